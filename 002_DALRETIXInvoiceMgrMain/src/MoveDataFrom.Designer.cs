namespace DALRETIX.InvoiceMgr.Main
{
    partial class MoveDataFrom
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MoveDataFrom));
            this.lblTitle = new DevComponents.DotNetBar.LabelX();
            this.pbMoveProgress = new System.Windows.Forms.ProgressBar();
            this.lblAlert = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(20, 31);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(315, 18);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "正在获取历史数据，这可能需要几分钟时间，请稍候……";
            this.lblTitle.WordWrap = true;
            // 
            // pbMoveProgress
            // 
            this.pbMoveProgress.Location = new System.Drawing.Point(20, 50);
            this.pbMoveProgress.Name = "pbMoveProgress";
            this.pbMoveProgress.Size = new System.Drawing.Size(356, 11);
            this.pbMoveProgress.TabIndex = 1;
            // 
            // lblAlert
            // 
            this.lblAlert.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblAlert.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.lblAlert.Location = new System.Drawing.Point(0, 95);
            this.lblAlert.Name = "lblAlert";
            this.lblAlert.Size = new System.Drawing.Size(396, 12);
            this.lblAlert.TabIndex = 2;
            this.lblAlert.Text = "请勿取消、中断当前操作，否则可能将导致程序无法正常运行！";
            this.lblAlert.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MoveDataFrom
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(396, 107);
            this.ControlBox = false;
            this.Controls.Add(this.lblAlert);
            this.Controls.Add(this.pbMoveProgress);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MoveDataFrom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据迁移";
            this.Load += new System.EventHandler(this.MoveDataFrom_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevComponents.DotNetBar.LabelX lblTitle;
        private System.Windows.Forms.ProgressBar pbMoveProgress;
        private System.Windows.Forms.Label lblAlert;
    }
}

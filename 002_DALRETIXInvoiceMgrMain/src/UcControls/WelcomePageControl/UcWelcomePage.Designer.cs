namespace DALRETIX.InvoiceMgr.Main.UcControls.WelcomePageControl
{
    partial class UcWelcomePage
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.picMain = new System.Windows.Forms.PictureBox();
            this.lblModifyPwd = new System.Windows.Forms.Label();
            this.lkbHowModifyPwd = new System.Windows.Forms.LinkLabel();
            this.lkbLinkUs = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.picMain)).BeginInit();
            this.SuspendLayout();
            // 
            // picMain
            // 
            this.picMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picMain.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.index_right_wel;
            this.picMain.Location = new System.Drawing.Point(0, 0);
            this.picMain.Name = "picMain";
            this.picMain.Size = new System.Drawing.Size(751, 331);
            this.picMain.TabIndex = 0;
            this.picMain.TabStop = false;
            // 
            // lblModifyPwd
            // 
            this.lblModifyPwd.AutoSize = true;
            this.lblModifyPwd.BackColor = System.Drawing.Color.Transparent;
            this.lblModifyPwd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblModifyPwd.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblModifyPwd.ForeColor = System.Drawing.Color.OrangeRed;
            this.lblModifyPwd.Location = new System.Drawing.Point(389, 206);
            this.lblModifyPwd.Name = "lblModifyPwd";
            this.lblModifyPwd.Size = new System.Drawing.Size(37, 14);
            this.lblModifyPwd.TabIndex = 1;
            this.lblModifyPwd.Text = "修改";
            this.lblModifyPwd.Click += new System.EventHandler(this.lblModifyPwd_Click);
            // 
            // lkbHowModifyPwd
            // 
            this.lkbHowModifyPwd.AutoSize = true;
            this.lkbHowModifyPwd.BackColor = System.Drawing.Color.Transparent;
            this.lkbHowModifyPwd.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lkbHowModifyPwd.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(101)))), ((int)(((byte)(190)))));
            this.lkbHowModifyPwd.Location = new System.Drawing.Point(460, 208);
            this.lkbHowModifyPwd.Name = "lkbHowModifyPwd";
            this.lkbHowModifyPwd.Size = new System.Drawing.Size(53, 12);
            this.lkbHowModifyPwd.TabIndex = 0;
            this.lkbHowModifyPwd.TabStop = true;
            this.lkbHowModifyPwd.Tag = "SystemMgr/UserMgr.html";
            this.lkbHowModifyPwd.Text = "如何修改";
            this.lkbHowModifyPwd.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(101)))), ((int)(((byte)(190)))));
            this.lkbHowModifyPwd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkbHowImport_LinkClicked);
            // 
            // lkbLinkUs
            // 
            this.lkbLinkUs.AutoSize = true;
            this.lkbLinkUs.BackColor = System.Drawing.Color.Transparent;
            this.lkbLinkUs.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lkbLinkUs.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(101)))), ((int)(((byte)(190)))));
            this.lkbLinkUs.Location = new System.Drawing.Point(502, 232);
            this.lkbLinkUs.Name = "lkbLinkUs";
            this.lkbLinkUs.Size = new System.Drawing.Size(53, 12);
            this.lkbLinkUs.TabIndex = 0;
            this.lkbLinkUs.TabStop = true;
            this.lkbLinkUs.Tag = "AboutUs.html";
            this.lkbLinkUs.Text = "联系我们";
            this.lkbLinkUs.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(101)))), ((int)(((byte)(190)))));
            this.lkbLinkUs.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkbHowImport_LinkClicked);
            // 
            // UcWelcomePage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lkbLinkUs);
            this.Controls.Add(this.lkbHowModifyPwd);
            this.Controls.Add(this.lblModifyPwd);
            this.Controls.Add(this.picMain);
            this.Name = "UcWelcomePage";
            this.Size = new System.Drawing.Size(751, 331);
            ((System.ComponentModel.ISupportInitialize)(this.picMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picMain;
        private System.Windows.Forms.Label lblModifyPwd;
        private System.Windows.Forms.LinkLabel lkbHowModifyPwd;
        private System.Windows.Forms.LinkLabel lkbLinkUs;
    }
}

namespace DALRETIX.InvoiceMgr.Main.UcControls.Controls
{
    partial class UcFieldControl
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
            this.lblFieldText = new DevComponents.DotNetBar.LabelX();
            this.txtFieldValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cmbFieldValue = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.SuspendLayout();
            // 
            // lblFieldText
            // 
            this.lblFieldText.BackColor = System.Drawing.Color.Transparent;
            this.lblFieldText.Location = new System.Drawing.Point(0, 4);
            this.lblFieldText.Name = "lblFieldText";
            this.lblFieldText.Size = new System.Drawing.Size(100, 23);
            this.lblFieldText.TabIndex = 0;
            this.lblFieldText.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtFieldValue
            // 
            this.txtFieldValue.Border.Class = "TextBoxBorder";
            this.txtFieldValue.Location = new System.Drawing.Point(102, 5);
            this.txtFieldValue.MaxLength = 50;
            this.txtFieldValue.Name = "txtFieldValue";
            this.txtFieldValue.Size = new System.Drawing.Size(198, 21);
            this.txtFieldValue.TabIndex = 1;
            // 
            // cmbFieldValue
            // 
            this.cmbFieldValue.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFieldValue.FormattingEnabled = true;
            this.cmbFieldValue.ItemHeight = 15;
            this.cmbFieldValue.Location = new System.Drawing.Point(102, 5);
            this.cmbFieldValue.Name = "cmbFieldValue";
            this.cmbFieldValue.Size = new System.Drawing.Size(198, 21);
            this.cmbFieldValue.TabIndex = 2;
            this.cmbFieldValue.Visible = false;
            // 
            // UcFieldControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblFieldText);
            this.Controls.Add(this.txtFieldValue);
            this.Controls.Add(this.cmbFieldValue);
            this.Name = "UcFieldControl";
            this.Size = new System.Drawing.Size(300, 30);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX lblFieldText;
        private DevComponents.DotNetBar.Controls.TextBoxX txtFieldValue;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbFieldValue;
    }
}

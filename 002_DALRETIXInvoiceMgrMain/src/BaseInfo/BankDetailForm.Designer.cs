namespace DALRETIX.InvoiceMgr.Main.BaseInfo
{
    partial class BankDetailForm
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.gpBankInfo = new System.Windows.Forms.GroupBox();
            this.txtBankCode = new DALRETIX.InvoiceMgr.Controls.TextBox();
            this.txtRemark = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblRemark = new DevComponents.DotNetBar.LabelX();
            this.lblBankCode = new DevComponents.DotNetBar.LabelX();
            this.txtBankName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblBankName = new DevComponents.DotNetBar.LabelX();
            this.gpBankInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpBankInfo
            // 
            this.gpBankInfo.Controls.Add(this.txtBankCode);
            this.gpBankInfo.Controls.Add(this.txtRemark);
            this.gpBankInfo.Controls.Add(this.lblRemark);
            this.gpBankInfo.Controls.Add(this.lblBankCode);
            this.gpBankInfo.Controls.Add(this.txtBankName);
            this.gpBankInfo.Controls.Add(this.lblBankName);
            this.gpBankInfo.Location = new System.Drawing.Point(14, 21);
            this.gpBankInfo.Name = "gpBankInfo";
            this.gpBankInfo.Size = new System.Drawing.Size(310, 201);
            this.gpBankInfo.TabIndex = 2;
            this.gpBankInfo.TabStop = false;
            this.gpBankInfo.Text = "银行帐号详细信息";
            // 
            // txtBankCode
            // 
            // 
            // 
            // 
            this.txtBankCode.Border.Class = "TextBoxBorder";
            this.txtBankCode.InputMode = DALRETIX.InvoiceMgr.Controls.InputMode.Zero;
            this.txtBankCode.Location = new System.Drawing.Point(92, 31);
            this.txtBankCode.MaxLength = 30;
            this.txtBankCode.MaxValue = 0D;
            this.txtBankCode.MinValue = 0D;
            this.txtBankCode.Name = "txtBankCode";
            this.txtBankCode.NullValue = null;
            this.txtBankCode.Precision = 0;
            this.txtBankCode.ShortcutsEnabled = false;
            this.txtBankCode.Size = new System.Drawing.Size(196, 21);
            this.txtBankCode.TabIndex = 1;
            // 
            // txtRemark
            // 
            // 
            // 
            // 
            this.txtRemark.Border.Class = "TextBoxBorder";
            this.txtRemark.Location = new System.Drawing.Point(92, 127);
            this.txtRemark.MaxLength = 100;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(196, 54);
            this.txtRemark.TabIndex = 3;
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(23, 129);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(75, 23);
            this.lblRemark.TabIndex = 0;
            this.lblRemark.Text = "备注：";
            // 
            // lblBankCode
            // 
            this.lblBankCode.Location = new System.Drawing.Point(23, 32);
            this.lblBankCode.Name = "lblBankCode";
            this.lblBankCode.Size = new System.Drawing.Size(75, 23);
            this.lblBankCode.TabIndex = 0;
            this.lblBankCode.Text = "银行帐号：";
            // 
            // txtBankName
            // 
            // 
            // 
            // 
            this.txtBankName.Border.Class = "TextBoxBorder";
            this.txtBankName.Location = new System.Drawing.Point(92, 63);
            this.txtBankName.MaxLength = 50;
            this.txtBankName.Multiline = true;
            this.txtBankName.Name = "txtBankName";
            this.txtBankName.Size = new System.Drawing.Size(196, 53);
            this.txtBankName.TabIndex = 2;
            // 
            // lblBankName
            // 
            this.lblBankName.Location = new System.Drawing.Point(23, 63);
            this.lblBankName.Name = "lblBankName";
            this.lblBankName.Size = new System.Drawing.Size(75, 23);
            this.lblBankName.TabIndex = 0;
            this.lblBankName.Text = "银行名称：";
            // 
            // BankDetailForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(338, 277);
            this.Controls.Add(this.gpBankInfo);
            this.DoubleBuffered = true;
            this.Name = "BankDetailForm";
            this.Text = "银行帐号详细信息";
            this.Controls.SetChildIndex(this.gpBankInfo, 0);
            this.gpBankInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gpBankInfo;
        private DevComponents.DotNetBar.Controls.TextBoxX txtRemark;
        private DevComponents.DotNetBar.LabelX lblRemark;
        private DevComponents.DotNetBar.LabelX lblBankCode;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBankName;
        private DevComponents.DotNetBar.LabelX lblBankName;
        private Controls.TextBox txtBankCode;
    }
}

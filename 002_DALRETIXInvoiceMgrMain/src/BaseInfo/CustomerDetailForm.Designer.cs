namespace DALRETIX.InvoiceMgr.Main.BaseInfo {
    partial class CustomerDetailForm {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.gpCustomerInfo = new System.Windows.Forms.GroupBox();
            this.txtAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblAddress = new DevComponents.DotNetBar.LabelX();
            this.txtCustomerTel = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblCustomerTel = new DevComponents.DotNetBar.LabelX();
            this.txtCustomerCode = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblCustomerCode = new DevComponents.DotNetBar.LabelX();
            this.txtCustomerName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblCustomerName = new DevComponents.DotNetBar.LabelX();
            this.gpCustomerInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpCustomerInfo
            // 
            this.gpCustomerInfo.Controls.Add(this.txtAddress);
            this.gpCustomerInfo.Controls.Add(this.lblAddress);
            this.gpCustomerInfo.Controls.Add(this.txtCustomerTel);
            this.gpCustomerInfo.Controls.Add(this.lblCustomerTel);
            this.gpCustomerInfo.Controls.Add(this.txtCustomerCode);
            this.gpCustomerInfo.Controls.Add(this.lblCustomerCode);
            this.gpCustomerInfo.Controls.Add(this.txtCustomerName);
            this.gpCustomerInfo.Controls.Add(this.lblCustomerName);
            this.gpCustomerInfo.Location = new System.Drawing.Point(14, 21);
            this.gpCustomerInfo.Name = "gpCustomerInfo";
            this.gpCustomerInfo.Size = new System.Drawing.Size(310, 201);
            this.gpCustomerInfo.TabIndex = 1;
            this.gpCustomerInfo.TabStop = false;
            this.gpCustomerInfo.Text = "客户详细信息";
            // 
            // txtAddress
            // 
            this.txtAddress.Border.Class = "TextBoxBorder";
            this.txtAddress.Location = new System.Drawing.Point(92, 128);
            this.txtAddress.MaxLength = 100;
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(196, 54);
            this.txtAddress.TabIndex = 4;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(23, 129);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(75, 23);
            this.lblAddress.TabIndex = 0;
            this.lblAddress.Text = "客户地址：";
            // 
            // txtCustomerTel
            // 
            this.txtCustomerTel.Border.Class = "TextBoxBorder";
            this.txtCustomerTel.Location = new System.Drawing.Point(92, 95);
            this.txtCustomerTel.MaxLength = 15;
            this.txtCustomerTel.Name = "txtCustomerTel";
            this.txtCustomerTel.Size = new System.Drawing.Size(196, 21);
            this.txtCustomerTel.TabIndex = 3;
            // 
            // lblCustomerTel
            // 
            this.lblCustomerTel.Location = new System.Drawing.Point(23, 96);
            this.lblCustomerTel.Name = "lblCustomerTel";
            this.lblCustomerTel.Size = new System.Drawing.Size(75, 23);
            this.lblCustomerTel.TabIndex = 0;
            this.lblCustomerTel.Text = "联系电话：";
            // 
            // txtCustomerCode
            // 
            this.txtCustomerCode.Border.Class = "TextBoxBorder";
            this.txtCustomerCode.Location = new System.Drawing.Point(92, 62);
            this.txtCustomerCode.MaxLength = 25;
            this.txtCustomerCode.Name = "txtCustomerCode";
            this.txtCustomerCode.Size = new System.Drawing.Size(196, 21);
            this.txtCustomerCode.TabIndex = 2;
            // 
            // lblCustomerCode
            // 
            this.lblCustomerCode.Location = new System.Drawing.Point(23, 63);
            this.lblCustomerCode.Name = "lblCustomerCode";
            this.lblCustomerCode.Size = new System.Drawing.Size(75, 23);
            this.lblCustomerCode.TabIndex = 0;
            this.lblCustomerCode.Text = "客户代码：";
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.Border.Class = "TextBoxBorder";
            this.txtCustomerName.Location = new System.Drawing.Point(92, 29);
            this.txtCustomerName.MaxLength = 50;
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.Size = new System.Drawing.Size(196, 21);
            this.txtCustomerName.TabIndex = 1;
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.Location = new System.Drawing.Point(23, 30);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Size = new System.Drawing.Size(75, 23);
            this.lblCustomerName.TabIndex = 0;
            this.lblCustomerName.Text = "客户名称：";
            // 
            // CustomerDetailForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(338, 277);
            this.Controls.Add(this.gpCustomerInfo);
            this.Name = "CustomerDetailForm";
            this.Text = "客户详细信息";
            this.Controls.SetChildIndex(this.gpCustomerInfo, 0);
            this.gpCustomerInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gpCustomerInfo;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCustomerName;
        private DevComponents.DotNetBar.LabelX lblCustomerName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCustomerCode;
        private DevComponents.DotNetBar.LabelX lblCustomerCode;
        private DevComponents.DotNetBar.Controls.TextBoxX txtAddress;
        private DevComponents.DotNetBar.LabelX lblAddress;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCustomerTel;
        private DevComponents.DotNetBar.LabelX lblCustomerTel;
    }
}

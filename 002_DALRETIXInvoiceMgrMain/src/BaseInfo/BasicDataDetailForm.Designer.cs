namespace DALRETIX.InvoiceMgr.Main.BaseInfo
{
    partial class BasicDataDetailForm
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
            this.gpCustomerInfo = new System.Windows.Forms.GroupBox();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.txtRemark = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblRemark = new DevComponents.DotNetBar.LabelX();
            this.txtDataTypeName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblName = new DevComponents.DotNetBar.LabelX();
            this.gpCustomerInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpCustomerInfo
            // 
            this.gpCustomerInfo.Controls.Add(this.labelX1);
            this.gpCustomerInfo.Controls.Add(this.txtRemark);
            this.gpCustomerInfo.Controls.Add(this.lblRemark);
            this.gpCustomerInfo.Controls.Add(this.txtDataTypeName);
            this.gpCustomerInfo.Controls.Add(this.txtName);
            this.gpCustomerInfo.Controls.Add(this.lblName);
            this.gpCustomerInfo.Location = new System.Drawing.Point(14, 21);
            this.gpCustomerInfo.Name = "gpCustomerInfo";
            this.gpCustomerInfo.Size = new System.Drawing.Size(310, 201);
            this.gpCustomerInfo.TabIndex = 3;
            this.gpCustomerInfo.TabStop = false;
            this.gpCustomerInfo.Text = "详细信息";
            // 
            // labelX1
            // 
            this.labelX1.Location = new System.Drawing.Point(16, 32);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(75, 23);
            this.labelX1.TabIndex = 5;
            this.labelX1.Text = "数据类型：";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtRemark
            // 
            // 
            // 
            // 
            this.txtRemark.Border.Class = "TextBoxBorder";
            this.txtRemark.Location = new System.Drawing.Point(92, 103);
            this.txtRemark.MaxLength = 100;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(196, 54);
            this.txtRemark.TabIndex = 4;
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(16, 104);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(75, 23);
            this.lblRemark.TabIndex = 0;
            this.lblRemark.Text = "备注：";
            this.lblRemark.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtDataTypeName
            // 
            this.txtDataTypeName.BackColor = System.Drawing.SystemColors.MenuBar;
            // 
            // 
            // 
            this.txtDataTypeName.Border.Class = "TextBoxBorder";
            this.txtDataTypeName.Location = new System.Drawing.Point(92, 32);
            this.txtDataTypeName.MaxLength = 50;
            this.txtDataTypeName.Name = "txtDataTypeName";
            this.txtDataTypeName.ReadOnly = true;
            this.txtDataTypeName.Size = new System.Drawing.Size(196, 21);
            this.txtDataTypeName.TabIndex = 1;
            this.txtDataTypeName.TabStop = false;
            this.txtDataTypeName.WatermarkColor = System.Drawing.SystemColors.ControlLight;
            // 
            // txtName
            // 
            // 
            // 
            // 
            this.txtName.Border.Class = "TextBoxBorder";
            this.txtName.Location = new System.Drawing.Point(92, 67);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(196, 21);
            this.txtName.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(16, 60);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(75, 37);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "车辆管理所信息：";
            this.lblName.TextAlignment = System.Drawing.StringAlignment.Far;
            this.lblName.WordWrap = true;
            // 
            // BasicDataDetailForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(338, 277);
            this.Controls.Add(this.gpCustomerInfo);
            this.Name = "BasicDataDetailForm";
            this.Text = "BasicDataDetailForm";
            this.Controls.SetChildIndex(this.gpCustomerInfo, 0);
            this.gpCustomerInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gpCustomerInfo;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtRemark;
        private DevComponents.DotNetBar.LabelX lblRemark;
        private DevComponents.DotNetBar.Controls.TextBoxX txtName;
        private DevComponents.DotNetBar.LabelX lblName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDataTypeName;
    }
}

namespace DALRETIX.InvoiceMgr.Main.SystemMgr
{
    partial class UserDetailForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gpUserInfo = new System.Windows.Forms.GroupBox();
            this.lblModifyPwd = new System.Windows.Forms.LinkLabel();
            this.lblPasswordTip = new DevComponents.DotNetBar.LabelX();
            this.cmbUserRole = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.txtRemark = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblRemark = new DevComponents.DotNetBar.LabelX();
            this.lblRoleName = new DevComponents.DotNetBar.LabelX();
            this.txtUserName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblUserName = new DevComponents.DotNetBar.LabelX();
            this.txtLoginId = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblLoginId = new DevComponents.DotNetBar.LabelX();
            this.gpUserInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpUserInfo
            // 
            this.gpUserInfo.Controls.Add(this.lblModifyPwd);
            this.gpUserInfo.Controls.Add(this.lblPasswordTip);
            this.gpUserInfo.Controls.Add(this.cmbUserRole);
            this.gpUserInfo.Controls.Add(this.txtRemark);
            this.gpUserInfo.Controls.Add(this.lblRemark);
            this.gpUserInfo.Controls.Add(this.lblRoleName);
            this.gpUserInfo.Controls.Add(this.txtUserName);
            this.gpUserInfo.Controls.Add(this.lblUserName);
            this.gpUserInfo.Controls.Add(this.txtLoginId);
            this.gpUserInfo.Controls.Add(this.lblLoginId);
            this.gpUserInfo.Location = new System.Drawing.Point(14, 21);
            this.gpUserInfo.Name = "gpUserInfo";
            this.gpUserInfo.Size = new System.Drawing.Size(310, 201);
            this.gpUserInfo.TabIndex = 2;
            this.gpUserInfo.TabStop = false;
            this.gpUserInfo.Text = "用户详细信息";
            // 
            // lblModifyPwd
            // 
            this.lblModifyPwd.AutoSize = true;
            this.lblModifyPwd.Location = new System.Drawing.Point(223, 181);
            this.lblModifyPwd.Name = "lblModifyPwd";
            this.lblModifyPwd.Size = new System.Drawing.Size(65, 12);
            this.lblModifyPwd.TabIndex = 7;
            this.lblModifyPwd.TabStop = true;
            this.lblModifyPwd.Text = "修改密码？";
            this.lblModifyPwd.Visible = false;
            this.lblModifyPwd.VisitedLinkColor = System.Drawing.Color.Blue;
            this.lblModifyPwd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblModifyPwd_LinkClicked);
            // 
            // lblPasswordTip
            // 
            this.lblPasswordTip.ForeColor = System.Drawing.Color.Red;
            this.lblPasswordTip.Location = new System.Drawing.Point(92, 178);
            this.lblPasswordTip.Name = "lblPasswordTip";
            this.lblPasswordTip.Size = new System.Drawing.Size(196, 18);
            this.lblPasswordTip.TabIndex = 6;
            this.lblPasswordTip.Text = "新增用户的默认密码为 123";
            this.lblPasswordTip.Visible = false;
            // 
            // cmbUserRole
            // 
            this.cmbUserRole.DisplayMember = "Text";
            this.cmbUserRole.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbUserRole.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUserRole.FormattingEnabled = true;
            this.cmbUserRole.ItemHeight = 15;
            this.cmbUserRole.Location = new System.Drawing.Point(92, 95);
            this.cmbUserRole.Name = "cmbUserRole";
            this.cmbUserRole.Size = new System.Drawing.Size(196, 21);
            this.cmbUserRole.TabIndex = 5;
            // 
            // txtRemark
            // 
            this.txtRemark.Border.Class = "TextBoxBorder";
            this.txtRemark.Location = new System.Drawing.Point(92, 128);
            this.txtRemark.MaxLength = 50;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(196, 43);
            this.txtRemark.TabIndex = 4;
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(23, 129);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(75, 23);
            this.lblRemark.TabIndex = 0;
            this.lblRemark.Text = "备    注：";
            // 
            // lblRoleName
            // 
            this.lblRoleName.Location = new System.Drawing.Point(23, 96);
            this.lblRoleName.Name = "lblRoleName";
            this.lblRoleName.Size = new System.Drawing.Size(75, 23);
            this.lblRoleName.TabIndex = 0;
            this.lblRoleName.Text = "用户角色：";
            // 
            // txtUserName
            // 
            this.txtUserName.Border.Class = "TextBoxBorder";
            this.txtUserName.Location = new System.Drawing.Point(92, 62);
            this.txtUserName.MaxLength = 20;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(196, 21);
            this.txtUserName.TabIndex = 2;
            this.txtUserName.WatermarkText = "关联到开票界面的开票人";
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(23, 63);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(75, 23);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "真实姓名：";
            // 
            // txtLoginId
            // 
            this.txtLoginId.Border.Class = "TextBoxBorder";
            this.txtLoginId.Location = new System.Drawing.Point(92, 29);
            this.txtLoginId.MaxLength = 12;
            this.txtLoginId.Name = "txtLoginId";
            this.txtLoginId.Size = new System.Drawing.Size(196, 21);
            this.txtLoginId.TabIndex = 1;
            this.txtLoginId.WatermarkText = "保存后不可以再修改";
            // 
            // lblLoginId
            // 
            this.lblLoginId.Location = new System.Drawing.Point(23, 30);
            this.lblLoginId.Name = "lblLoginId";
            this.lblLoginId.Size = new System.Drawing.Size(75, 23);
            this.lblLoginId.TabIndex = 0;
            this.lblLoginId.Text = "登 录 名：";
            // 
            // UserDetailForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(338, 277);
            this.Controls.Add(this.gpUserInfo);
            this.Name = "UserDetailForm";
            this.Text = "用户详细信息";
            this.Controls.SetChildIndex(this.gpUserInfo, 0);
            this.gpUserInfo.ResumeLayout(false);
            this.gpUserInfo.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gpUserInfo;
        private DevComponents.DotNetBar.Controls.TextBoxX txtRemark;
        private DevComponents.DotNetBar.LabelX lblRemark;
        private DevComponents.DotNetBar.LabelX lblRoleName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtUserName;
        private DevComponents.DotNetBar.LabelX lblUserName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLoginId;
        private DevComponents.DotNetBar.LabelX lblLoginId;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbUserRole;
        private DevComponents.DotNetBar.LabelX lblPasswordTip;
        private System.Windows.Forms.LinkLabel lblModifyPwd;
    }
}

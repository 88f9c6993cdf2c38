namespace DALRETIX.InvoiceMgr.Main.SystemMgr
{
    partial class UserPasswordForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.gpModifyPwd = new System.Windows.Forms.GroupBox();
            this.chkShowPwd = new System.Windows.Forms.CheckBox();
            this.txtRePwd = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblPasswordTip = new DevComponents.DotNetBar.LabelX();
            this.lblRePwd = new DevComponents.DotNetBar.LabelX();
            this.txtNewPwd = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblNewPwd = new DevComponents.DotNetBar.LabelX();
            this.txtOldPwd = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblOldPwd = new DevComponents.DotNetBar.LabelX();
            this.gpModifyPwd.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpModifyPwd
            // 
            this.gpModifyPwd.Controls.Add(this.chkShowPwd);
            this.gpModifyPwd.Controls.Add(this.txtRePwd);
            this.gpModifyPwd.Controls.Add(this.lblPasswordTip);
            this.gpModifyPwd.Controls.Add(this.lblRePwd);
            this.gpModifyPwd.Controls.Add(this.txtNewPwd);
            this.gpModifyPwd.Controls.Add(this.lblNewPwd);
            this.gpModifyPwd.Controls.Add(this.txtOldPwd);
            this.gpModifyPwd.Controls.Add(this.lblOldPwd);
            this.gpModifyPwd.Location = new System.Drawing.Point(14, 21);
            this.gpModifyPwd.Name = "gpModifyPwd";
            this.gpModifyPwd.Size = new System.Drawing.Size(310, 186);
            this.gpModifyPwd.TabIndex = 3;
            this.gpModifyPwd.TabStop = false;
            this.gpModifyPwd.Text = "修改用户密码";
            // 
            // chkShowPwd
            // 
            this.chkShowPwd.AutoSize = true;
            this.chkShowPwd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkShowPwd.Location = new System.Drawing.Point(92, 125);
            this.chkShowPwd.Name = "chkShowPwd";
            this.chkShowPwd.Size = new System.Drawing.Size(94, 16);
            this.chkShowPwd.TabIndex = 8;
            this.chkShowPwd.Text = "显示明文密码";
            this.chkShowPwd.UseVisualStyleBackColor = true;
            this.chkShowPwd.CheckedChanged += new System.EventHandler(this.chkShowPwd_CheckedChanged);
            // 
            // txtRePwd
            // 
            this.txtRePwd.Border.Class = "TextBoxBorder";
            this.txtRePwd.Location = new System.Drawing.Point(92, 95);
            this.txtRePwd.MaxLength = 12;
            this.txtRePwd.Name = "txtRePwd";
            this.txtRePwd.PasswordChar = '●';
            this.txtRePwd.Size = new System.Drawing.Size(196, 21);
            this.txtRePwd.TabIndex = 7;
            // 
            // lblPasswordTip
            // 
            this.lblPasswordTip.ForeColor = System.Drawing.Color.Red;
            this.lblPasswordTip.Location = new System.Drawing.Point(92, 157);
            this.lblPasswordTip.Name = "lblPasswordTip";
            this.lblPasswordTip.Size = new System.Drawing.Size(196, 18);
            this.lblPasswordTip.TabIndex = 6;
            this.lblPasswordTip.Text = "新增用户的默认密码为 123";
            // 
            // lblRePwd
            // 
            this.lblRePwd.Location = new System.Drawing.Point(23, 96);
            this.lblRePwd.Name = "lblRePwd";
            this.lblRePwd.Size = new System.Drawing.Size(75, 23);
            this.lblRePwd.TabIndex = 0;
            this.lblRePwd.Text = "确认密码：";
            // 
            // txtNewPwd
            // 
            this.txtNewPwd.Border.Class = "TextBoxBorder";
            this.txtNewPwd.Location = new System.Drawing.Point(92, 62);
            this.txtNewPwd.MaxLength = 12;
            this.txtNewPwd.Name = "txtNewPwd";
            this.txtNewPwd.PasswordChar = '●';
            this.txtNewPwd.Size = new System.Drawing.Size(196, 21);
            this.txtNewPwd.TabIndex = 2;
            // 
            // lblNewPwd
            // 
            this.lblNewPwd.Location = new System.Drawing.Point(23, 63);
            this.lblNewPwd.Name = "lblNewPwd";
            this.lblNewPwd.Size = new System.Drawing.Size(75, 23);
            this.lblNewPwd.TabIndex = 0;
            this.lblNewPwd.Text = "新 密 码：";
            // 
            // txtOldPwd
            // 
            this.txtOldPwd.Border.Class = "TextBoxBorder";
            this.txtOldPwd.Location = new System.Drawing.Point(92, 29);
            this.txtOldPwd.MaxLength = 12;
            this.txtOldPwd.Name = "txtOldPwd";
            this.txtOldPwd.PasswordChar = '●';
            this.txtOldPwd.Size = new System.Drawing.Size(196, 21);
            this.txtOldPwd.TabIndex = 1;
            // 
            // lblOldPwd
            // 
            this.lblOldPwd.Location = new System.Drawing.Point(23, 30);
            this.lblOldPwd.Name = "lblOldPwd";
            this.lblOldPwd.Size = new System.Drawing.Size(75, 23);
            this.lblOldPwd.TabIndex = 0;
            this.lblOldPwd.Text = "原 密 码：";
            // 
            // UserPasswordForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(338, 260);
            this.Controls.Add(this.gpModifyPwd);
            this.Name = "UserPasswordForm";
            this.Text = "修改用户密码";
            this.Controls.SetChildIndex(this.gpModifyPwd, 0);
            this.gpModifyPwd.ResumeLayout(false);
            this.gpModifyPwd.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gpModifyPwd;
        private DevComponents.DotNetBar.LabelX lblRePwd;
        private DevComponents.DotNetBar.Controls.TextBoxX txtNewPwd;
        private DevComponents.DotNetBar.LabelX lblNewPwd;
        private DevComponents.DotNetBar.Controls.TextBoxX txtOldPwd;
        private DevComponents.DotNetBar.LabelX lblOldPwd;
        private DevComponents.DotNetBar.LabelX lblPasswordTip;
        private DevComponents.DotNetBar.Controls.TextBoxX txtRePwd;
        private System.Windows.Forms.CheckBox chkShowPwd;
    }
}

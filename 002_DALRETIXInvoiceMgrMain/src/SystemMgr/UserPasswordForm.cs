/*
 * Lets a user change their own password by checking the old, new and confirmation entries against
 * the `UserInfo` object, then saving the new password through `UserManager`. `UserInfo` must be
 * set, through the second constructor or the property, before validation runs, because
 * `ValidateInput` reads `UserInfo.LoginPwd`. All fields are trimmed before they are compared or
 * stored.
 */
using System;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Logic;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.Main.SystemMgr
{
    public partial class UserPasswordForm : DALRETIX.InvoiceMgr.Main.DialogBaseForm.DialogDetailForm
    {
        /// <summary>
        /// 用户信息体
        /// </summary>
        public User UserInfo { get; set; }

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public UserPasswordForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public UserPasswordForm(User userInfo)
        {
            InitializeComponent();
            UserInfo = userInfo;
        }

        #endregion

        #region 窗体事件

        private void chkShowPwd_CheckedChanged(object sender, EventArgs e)
        {
            //显示明文密码
            if (chkShowPwd.Checked)
            {
                // A `PasswordChar` of '\0' turns masking off, so all three boxes show plain text.
                txtOldPwd.PasswordChar = new char();
                txtNewPwd.PasswordChar = new char();
                txtRePwd.PasswordChar = new char();
            }
            else
            {
                txtOldPwd.PasswordChar = '●';
                txtNewPwd.PasswordChar = '●';
                txtRePwd.PasswordChar = '●';
            }
        }

        /// <summary>
        /// 验证输入
        /// </summary>
        protected override bool ValidateInput()
        {
            if (string.IsNullOrEmpty(txtOldPwd.Text.Trim()))
            {
                MessageBox.Show(this, "原密码不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtOldPwd.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txtNewPwd.Text.Trim()))
            {
                MessageBox.Show(this, "新密码不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtNewPwd.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txtRePwd.Text.Trim()))
            {
                MessageBox.Show(this, "确认密码不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtRePwd.Focus();
                return false;
            }
            // Both sides are trimmed, so "abc " and "abc" count as a match.
            if (!txtNewPwd.Text.Trim().Equals(txtRePwd.Text.Trim()))
            {
                MessageBox.Show(this, "您输入的新密码和确认密码不一致！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtRePwd.Focus();
                txtRePwd.SelectAll();
                return false;
            }
            // The old password is checked against the in-memory `LoginPwd` with a case-sensitive
            // ordinal comparison, so `UserInfo` has to hold the current stored password.
            if (!UserInfo.LoginPwd.Equals(txtOldPwd.Text.Trim()))
            {
                MessageBox.Show(this, "您输入的原密码不正确！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtOldPwd.Focus();
                txtOldPwd.SelectAll();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 确定按钮的单击事件
        /// </summary>
        protected override void OkButtonClick()
        {
            // The previous value is kept so a failed save can put it back, leaving `UserInfo`
            // unchanged.
            string oldPwd = UserInfo.LoginPwd;
            try
            {
                UserInfo.LoginPwd = txtNewPwd.Text.Trim();
                new UserManager().Modify(UserInfo);
                MessageBox.Show(this, "保存用户密码成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // `DialogResult` is set only after `Modify` returns, so a modal caller sees OK
                // only when the save succeeded.
                DialogResult = DialogResult.OK;
            }
            catch
            {
                // Any exception from `Modify` ends here and the form stays open for another try.
                UserInfo.LoginPwd = oldPwd;
                MessageBox.Show(this, "保存用户密码失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}

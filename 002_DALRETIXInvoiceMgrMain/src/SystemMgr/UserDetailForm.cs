/*
 * Adds or edits one user account in a modal dialog. The constructor picks the mode: a null
 * UserInfo means a new account, while a supplied user means editing that object in place. FormLoad
 * fills the role list and copies the user into the controls. ValidateInput checks the required
 * fields. OkButtonClick writes the controls back into a User, saves it through UserManager, and
 * raises LoginUserInfoChanged when the edited account is the signed-in one.
 */
using System;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Util;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Logic;
using DALRETIX.InvoiceMgr.Model.EventHandlers;
using DALRETIX.InvoiceMgr.Main.DialogBaseForm;

namespace DALRETIX.InvoiceMgr.Main.SystemMgr
{
    /// <summary>
    /// 用户详细信息
    /// </summary>
    public partial class UserDetailForm : DialogDetailForm
    {
        /// <summary>
        /// 登录用户信息修改后触发的事件
        /// </summary>
        public event UserInfoUpdatedEventHandler LoginUserInfoChanged;

        /// <summary>
        /// 用户信息
        /// </summary>
        public User UserInfo { get; set; }

        /// <summary>
        /// 用户详细信息
        /// </summary>
        public UserDetailForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 用户详细信息(新增时使用)
        /// </summary>
        /// <param name="loginUserInfo">当前登录用户信息</param>
        public UserDetailForm(User loginUserInfo) :
            base(loginUserInfo)
        {
            this.InitializeComponent();
            // New-account mode shows the red note about the default password that OkButtonClick
            // assigns.
            this.lblPasswordTip.Visible = true;
        }

        /// <summary>
        /// 用户详细信息(用于修改用户信息时使用)
        /// </summary>
        /// <param name="loginUserInfo">当前登录用户信息</param>
        /// <param name="userInfo">用户信息</param>
        public UserDetailForm(User loginUserInfo, User userInfo) :
            base(loginUserInfo)
        {
            this.InitializeComponent();
            // A non-null UserInfo is what switches FormLoad and OkButtonClick into edit mode.
            this.UserInfo = userInfo;
            // The login name cannot change once saved, and the password link only appears here, so
            // UserPasswordForm always receives a non-null user.
            this.txtLoginId.ReadOnly = this.lblModifyPwd.Visible = true;
        }

        /// <summary>
        /// 窗体数据绑定
        /// </summary>
        protected override void FormLoad()
        {
            // The item order is the stored value: RoleId is the combo index, so 0 is the first
            // item and 1 the second, and inserting an item would shift every saved role.
            this.cmbUserRole.Items.Add("普通用户");
            this.cmbUserRole.Items.Add("系统管理员");

            if (UserInfo != null)
            {
                this.txtLoginId.Text = UserInfo.LoginId;
                this.txtUserName.Text = UserInfo.UserName;
                this.cmbUserRole.SelectedIndex = UserInfo.RoleId;
                this.txtRemark.Text = UserInfo.Remark;
                // The role can only be changed when the signed-in user has RoleId 1.
                this.cmbUserRole.Enabled = (this.LoginUserInfo.RoleId == 1);
            }
        }

        /// <summary>
        /// 确定按钮点击
        /// </summary>
        protected override void OkButtonClick()
        {
            User edited = null;
            string oldLoginId = null, oldUserName = null, oldRemark = null;
            int oldRoleId = 0;
            try
            {
                User user = null;

                if (UserInfo == null)
                {
                    user = new User();
                }
                else
                {
                    // Edits go onto the caller's own User object rather than a copy; the catch puts
                    // the old values back.
                    user = UserInfo;
                    edited = user;
                    oldLoginId = user.LoginId;
                    oldUserName = user.UserName;
                    oldRoleId = user.RoleId;
                    oldRemark = user.Remark;
                }

                user.LoginId = this.txtLoginId.Text.Trim();
                user.UserName = this.txtUserName.Text.Trim();
                user.RoleId = this.cmbUserRole.SelectedIndex;
                user.Remark = this.txtRemark.Text.Trim();

                UserManager um = new UserManager(); 

                if (UserInfo == null)
                {
                    // A new user takes the taxpayer info of the signed-in user, gets a fresh id,
                    // and gets the default password shown in lblPasswordTip.
                    user.TaxpayerInfo = this.LoginUserInfo.TaxpayerInfo;
                    user.UserId = Common.GuidString;
                    user.LoginPwd = "123";

                    // The duplicate login name check runs only on insert, since the login name is
                    // read-only when editing; returning here leaves the dialog open with no
                    // DialogResult.
                    if (um.ExistsLoginId(user))
                    {
                        MessageBox.Show(this, "此用户登录已经存在，请重新定义！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.txtLoginId.Focus();
                        this.txtLoginId.SelectAll();
                        return;
                    }

                    um.Insert(user);
                }
                else
                {
                    um.Modify(user);
                    edited = null;
                    // The match is by UserId, so the event fires only when the signed-in user
                    // edits their own account.
                    if (user.UserId.Equals(this.LoginUserInfo.UserId))
                    {
                        if (this.LoginUserInfoChanged != null)
                        {
                            this.LoginUserInfoChanged(user);
                        }
                    }
                }

                // After a successful save the caller can read the saved user, including the
                // generated id, from UserInfo.
                UserInfo = user;

                MessageBox.Show(this, "保存用户信息成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Setting DialogResult closes the modal dialog and reports OK to the caller.
                this.DialogResult = DialogResult.OK;
            }
            catch
            {
                if (edited != null)
                {
                    edited.LoginId = oldLoginId;
                    edited.UserName = oldUserName;
                    edited.RoleId = oldRoleId;
                    edited.Remark = oldRemark;
                }
                // Any exception from the save ends up here, and the dialog stays open for another
                // try.
                MessageBox.Show(this, "保存用户信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 检验输入内容
        /// </summary>
        /// <returns>true--（输入内容合法性校验通过）；false--（输入内容合法性校验不通过）</returns>
        protected override bool ValidateInput()
        {
            // Input is trimmed first, so a value of only spaces counts as empty.
            if (string.IsNullOrEmpty(this.txtLoginId.Text.Trim()))
            {
                MessageBox.Show(this, "用户登录名不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtLoginId.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(this.txtUserName.Text.Trim()))
            {
                MessageBox.Show(this, "用户名称不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtUserName.Focus();
                return false;
            }

            // A SelectedIndex of -1 means no role was picked, because the DropDownList style does
            // not allow typed text.
            if (this.cmbUserRole.SelectedIndex == -1)
            {
                MessageBox.Show(this, "请选择用户角色名称！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.cmbUserRole.Focus();
                return false;
            }

            return true;
        }

        private void lblModifyPwd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (UserPasswordForm form = new UserPasswordForm(this.UserInfo))
            {
                form.ShowDialog();
            }
        }
    }
}

/*
 * Shows the logged-in taxpayer's users in a read-only grid bound to a List<User>, and handles the
 * add, edit and delete buttons of the base list dialog. Each change edits that list in place and
 * then rebinds the grid. Each rebinding refills the role column from RoleId in the
 * binding-complete handler. Edits go through UserDetailForm. When that dialog reports a change to
 * the logged-in account, this form replaces its own LoginUserInfo and raises the event again for
 * its own subscribers.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Logic;
using DALRETIX.InvoiceMgr.Model.EventHandlers;
using DALRETIX.InvoiceMgr.Main.DialogBaseForm;

namespace DALRETIX.InvoiceMgr.Main.SystemMgr
{
    public partial class UserMgrForm : DialogListForm
    {
        /// <summary>
        /// Raised with the new User after the logged-in account was edited, relayed from the detail
        /// dialog by the handler at the end of the class.
        /// </summary>
        public event UserInfoUpdatedEventHandler LoginUserInfoChanged;

        public UserMgrForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the logged-in user in the base form as LoginUserInfo, which the loading step and
        /// every button below read.
        /// </summary>
        public UserMgrForm(User loginUserInfo)
            : base(loginUserInfo)
        {
            InitializeComponent();
        }

        #region FormLoad
        protected override void FormLoad()
        {
            base.FormLoad();
            // Set before binding so only the three designer columns appear; the role column has no
            // data property and is filled by hand.
            this.dgvUserList.AutoGenerateColumns = false;
            UserManager userManager = new UserManager();
            this.dgvUserList.DataSource = userManager.SelectUserList(this.LoginUserInfo.TaxpayerInfo.TaxpayerId, true);
        }
        #endregion FormLoad

        #region 列表数据绑定完成事件
        /// <summary>
        /// Runs after every binding, including the null-then-list rebinds below, and maps RoleId 0
        /// to ordinary user and any other value to system administrator.
        /// </summary>
        private void dgvUserList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow row in this.dgvUserList.Rows)
            {
                User user = row.DataBoundItem as User;
                if (user != null)
                {
                    row.Cells["colRoleName"].Value = user.RoleId == 0 ? "普通用户" : "系统管理员";
                }
            }
        }
        #endregion

        #region 新增按钮按下事件
        protected override void InsertButtonOnClick()
        {
            using (UserDetailForm userDetailForm = new UserDetailForm(this.LoginUserInfo))
            {
                if (userDetailForm.ShowDialog() == DialogResult.OK)
                {
                    IList<User> userList = this.dgvUserList.DataSource as List<User>;
                    userList.Add(userDetailForm.UserInfo);

                    // A plain List raises no change notifications, so clearing and re-setting
                    // DataSource makes the grid re-read it and show the new row.
                    this.dgvUserList.DataSource = null;
                    this.dgvUserList.DataSource = userList;
                }
            }
        }
        #endregion 新增按钮按下事件

        #region 编辑按钮按下事件
        protected override void EditButtonOnClick()
        {
            if (this.dgvUserList.SelectedRows.Count == 0)
            {
                MessageBox.Show(this, "请选择您要编辑的用户信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // With MultiSelect off and full-row selection, the current row is the selected one.
            User selectedUser = this.dgvUserList.CurrentRow.DataBoundItem as User;
            if (selectedUser == null)
            {
                return;
            }

            using (UserDetailForm userDetailForm = new UserDetailForm(this.LoginUserInfo, selectedUser))
            {
                // Lets edits of the logged-in account reach this form and, through it, the rest of
                // the application.
                userDetailForm.LoginUserInfoChanged += new DALRETIX.InvoiceMgr.Model.EventHandlers.UserInfoUpdatedEventHandler(userDetailForm_LoginUserInfoChanged);
                if (userDetailForm.ShowDialog() == DialogResult.OK)
                {
                    // Only the visible cells are updated here; the grid is not rebound.
                    this.dgvUserList.CurrentRow.Cells["colLoginId"].Value = userDetailForm.UserInfo.LoginId;
                    this.dgvUserList.CurrentRow.Cells["colUserName"].Value = userDetailForm.UserInfo.UserName;
                    this.dgvUserList.CurrentRow.Cells["colRoleName"].Value = userDetailForm.UserInfo.RoleId == 0 ? "普通用户" : "系统管理员";
                }
            }
        }
        #endregion 编辑按钮按下事件

        #region 删除按钮按下事件
        protected override void DeleteButtonOnClick()
        {
            try
            {
                if (this.dgvUserList.SelectedRows.Count == 0)
                {
                    MessageBox.Show(this, "请选择您要删除的用户信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                User user = this.dgvUserList.CurrentRow.DataBoundItem as User;

                // The logged-in user is refused before any confirmation or deletion.
                if (user.UserId.Equals(this.LoginUserInfo.UserId))
                {
                    MessageBox.Show(this, "不能删除当前登录用户信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (MessageBox.Show(this, "您确定要删除当前选择的用户信息吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                {
                    return;
                }

                // The user record is deleted first, then its login data; an exception from either
                // lands in the catch before the row leaves the list.
                UserManager userManager = new UserManager();
                userManager.Delete(user);

                LoginUserManager loginUserManager = new LoginUserManager();
                loginUserManager.DeleteLoginInfo(user);

                IList<User> userList = this.dgvUserList.DataSource as List<User>;
                // CurrentRow.Index equals the list position because the grid is bound directly to
                // this list.
                userList.RemoveAt(this.dgvUserList.CurrentRow.Index);

                this.dgvUserList.DataSource = null;
                // A new list: Mono's grid keeps the old list's position, which is past the end once its last row is removed.
                this.dgvUserList.DataSource = new List<User>(userList);

                MessageBox.Show(this, "删除用户信息成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch
            {
                MessageBox.Show(this, "删除用户信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion 删除按钮按下事件

        #region 编辑当前登录用户信息
        private void userDetailForm_LoginUserInfoChanged(User userInfo)
        {
            // Replaces the base form's copy first, so later deletes compare against the updated
            // account.
            this.LoginUserInfo = userInfo;
            this.LoginUserInfoChanged(userInfo);
        }
        #endregion
    }
}

/*
 * Welcome-page control that opens the password dialog for the logged-in user and opens topics in
 * the help file from its links. When the password dialog closes, the user object it returns is
 * passed up through LoginUserPasswordChanged, so the host can replace its copy of the login user.
 */
using System;

using System.Windows.Forms;
using System.IO;

using DALRETIX.InvoiceMgr.Util;

using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Model.EventHandlers;
using DALRETIX.InvoiceMgr.Main.UserControls;
using DevComponents.DotNetBar;

namespace DALRETIX.InvoiceMgr.Main.UcControls.WelcomePageControl
{
    /// <summary>
    /// 系统欢迎页控件
    /// </summary>
    public partial class UcWelcomePage : UcBaseControl
    {
        /// <summary>
        /// 登录用户信息被密码更新事件
        /// </summary>
        public event UserInfoUpdatedEventHandler LoginUserPasswordChanged;

        #region 构造函数

        public UcWelcomePage()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 系统公告控件构造函数
        /// </summary>
        /// <param name="loginUserInfo">登录用户信息</param>
        public UcWelcomePage(User loginUserInfo)
            : base(loginUserInfo)
        {
            InitializeComponent();
        }
        #endregion

        #region 鼠标事件

        /// <summary>
        /// 修改密码标签单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblModifyPwd_Click(object sender, EventArgs e)
        {
            using (SystemMgr.UserPasswordForm userPasswordForm = new SystemMgr.UserPasswordForm(LoginUserInfo))
            {
                // ShowDialog blocks until the dialog closes. The event is then raised with the
                // dialog's UserInfo whatever the dialog result, before the using block disposes
                // the form.
                userPasswordForm.ShowDialog();
                this.LoginUserPasswordChanged(userPasswordForm.UserInfo);
            }
        }

        /// <summary>
        /// 链接单击事件响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lkbHowImport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Both links share this handler, and each link's Tag holds a topic path inside
            // help.chm. For example, the password-help link opens SystemMgr/UserMgr.html.
            string tag = (sender as LinkLabel).Tag.ToString();

            // The help file is looked for in the application folder; if it is absent, a warning is
            // shown and Help.ShowHelp is not called.
            if (File.Exists(string.Format("{0}\\help.chm", Common.AppFullPath)))
            {
                Help.ShowHelp(this, string.Format("{0}\\help.chm", Common.AppFullPath), HelpNavigator.Topic, tag);
            }
            else
            {
                MessageBox.Show(this, "找不到可用的系统操作帮助手册！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
    }
}

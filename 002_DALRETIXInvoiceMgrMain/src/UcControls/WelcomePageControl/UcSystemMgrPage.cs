/*
 * System-management page whose menu panel sends clicks on its three buttons to the user dialogs,
 * to a message list shown in place, or to the about box. Login-user changes reported by the user
 * dialogs come back through one handler. That handler updates this control's LoginUserInfo and
 * then raises LoginUserInfoChanged for the host. The message list is added to this control's
 * parent, and disposing the list removes the title that opening it added.
 */
using System;

using System.Windows.Forms;

using DALRETIX.InvoiceMgr.Util;

using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Model.EventHandlers;
using DALRETIX.InvoiceMgr.Main.UserControls;
using DALRETIX.InvoiceMgr.Main.SystemMgr;
using DevComponents.DotNetBar;

namespace DALRETIX.InvoiceMgr.Main.UcControls.WelcomePageControl
{
    /// <summary>
    /// 系统管理页控件
    /// </summary>
    public partial class UcSystemMgrPage : UcBaseControl
    {
        /// <summary>
        /// Raised with the updated login user after a user-management dialog reports a change.
        /// </summary>
        public event UserInfoUpdatedEventHandler LoginUserInfoChanged;
        #region 构造函数

        public UcSystemMgrPage()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 系统管理页控件构造函数
        /// </summary>
        /// <param name="loginUserInfo">登录用户信息</param>
        public UcSystemMgrPage(User loginUserInfo)
            : base(loginUserInfo)
        {
            InitializeComponent();
        }

        #endregion

        #region 鼠标事件

        /// <summary>
        /// 菜单项单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void itpMenu_ItemClick(object sender, EventArgs e)
        {
            if (sender is ButtonItem)
            {                
                // Routing goes by item Name, so renaming a button in the designer stops its
                // action. Items that are not buttons, such as the split label, and unknown names
                // do nothing.
                switch ((sender as ButtonItem).Name)
                {
                    case "btnUserMgr":
                        this.OpenUserMgrForm();
                        break;                    
                    case "btnMsgMgr":
                        this.OpenMessageListForm();
                        break;                    
                    case "btnAbout":
                        this.OpenAboutForm();
                        break;
                }

            }
        }
        /// <summary>
        /// 打开用户管理窗口
        /// </summary>
        private void OpenUserMgrForm()
        {
            // Role 0 edits only the logged-in user's own record, passed as both the acting and the
            // edited user; every other role gets the user list form.
            if (LoginUserInfo.RoleId == 0)//单位管理员
            {
                using (SystemMgr.UserDetailForm userDetailForm = new UserDetailForm(LoginUserInfo, LoginUserInfo))
                {
                    userDetailForm.LoginUserInfoChanged += new UserInfoUpdatedEventHandler(userDetailForm_LoginUserInfoChanged);
                    userDetailForm.ShowDialog();
                }
            }
            else
            {
                using (SystemMgr.UserMgrForm userMgrForm = new UserMgrForm(LoginUserInfo))
                {
                    userMgrForm.LoginUserInfoChanged += new UserInfoUpdatedEventHandler(userDetailForm_LoginUserInfoChanged);
                    userMgrForm.ShowDialog();
                }
            }
        }
        /// <summary>
        /// LoginUserInfo is updated before forwarding, so dialogs opened later from this page start
        /// with the new user data.
        /// </summary>
        void userDetailForm_LoginUserInfoChanged(User userInfo)
        {
            this.LoginUserInfo = userInfo;
            this.LoginUserInfoChanged(userInfo);
        }
        /// <summary>
        /// 打开消息管理窗口
        /// </summary>
        private void OpenMessageListForm()
        {
            UcMessageList ucMessageList = new UcMessageList(LoginUserInfo);
            ucMessageList.Dock = DockStyle.Fill;
            ucMessageList.Disposed += new EventHandler(ucMessageList_Disposed);
            // Needs a parent control. The list is docked to fill it and brought to the front over
            // this page, and each click adds a new list.
            this.Parent.Controls.Add(ucMessageList);
            ucMessageList.BringToFront();
            // Pairs with RemoveControlTitle in the Disposed handler, which uses the same button
            // text.
            this.SetControlTitle(this.btnMsgMgr.Text);
        }
        /// <summary>
        /// 消息管理窗口关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ucMessageList_Disposed(object sender, EventArgs e)
        {
            this.RemoveControlTitle(this.btnMsgMgr.Text);
        }

        /// <summary>
        /// 打开关于窗口
        /// </summary>
        private void OpenAboutForm()
        {
            // The about box is shown modally and disposed when it closes.
            using (AboutForm aboutForm = new AboutForm())
            {
                aboutForm.ShowDialog();
            }
        }
        #endregion

    }
}

/*
 * Hosts the main window. A side menu of labels shares one click handler that picks a page by the
 * control's Name, loads it into pnlMain, and keeps a breadcrumb in lblNavTitle that child pages
 * extend and trim through their opened and disposed events. LoginUserInfo is the shared state: the
 * constructor sets it, pages that report a changed user replace it, and every page and the
 * background worker read it. After Load shows the welcome page and labels, a BackgroundWorker
 * uploads pending taxpayer data and fetches the newest notice. On the UI thread it then either
 * idles the timer for an hour or adds a popup that the timer slides up into view.
 */
using DALRETIX.InvoiceMgr.Logic;
using DALRETIX.InvoiceMgr.Main.UcControls;
using DALRETIX.InvoiceMgr.Main.UcControls.WelcomePageControl;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Model.EventHandlers;
using DALRETIX.InvoiceMgr.Service;
using DALRETIX.InvoiceMgr.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Message = DALRETIX.InvoiceMgr.Model.Message;

namespace DALRETIX.InvoiceMgr.Main
{
    /// <summary>
    /// 主窗口
    /// </summary>
    public partial class MainForm : DALRETIX.InvoiceMgr.Main.DialogBaseForm.BaseForm
    {
        #region 构造方法区
        /// <summary>
        /// 构造方法
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="loginUserInfo">当前登录用户信息</param>
        public MainForm(User loginUserInfo)
        {
            // Load reads LoginUserInfo right away for the labels and the worker, so the form is
            // meant to be shown only after this constructor has supplied a user.
            InitializeComponent();
            this.LoginUserInfo = loginUserInfo;
        }
        #endregion

        #region 窗体加载、关闭等事件触发方法定义区
        /// <summary>
        /// 窗口加载触发方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // The welcome page is opened before the labels are filled, and the worker starts last,
            // so the window is complete before any notice can pop up.
            try
            {
                //打开系统登录默认页面
                this.OpenWelcomePageControl();
                //初始化显示当前登录用户
                this.DisplayLoginUserName(this.LoginUserInfo);
                this.lblLoginUserName.Focus();
                //初始化显示当前纳税人
                this.DisplayTaxpayerName(this.LoginUserInfo);
                //开启异步线程检查是否还有报税数据需要上传，还有中心通知
                BackgroundWorker worker = new BackgroundWorker();
                // The worker is a local with no other reference kept, so nothing here ever cancels
                // it even though cancellation is enabled.
                worker.WorkerSupportsCancellation = true;
                worker.DoWork += new DoWorkEventHandler(bgWorker_DoWork);
                worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted);
                // DoWork runs on a pool thread. RunWorkerCompleted is raised back on the UI thread
                // because the worker is started from Load.
                worker.RunWorkerAsync(this.LoginUserInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 窗体关闭触发方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Button2 ("No") is the default, so pressing Enter does not quit. Setting e.Cancel
            // keeps the form open. "Yes" ends this thread's message loop.
            if (MessageBox.Show(this, "您确定要退出系统吗？", "系统退出", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                e.Cancel = true;
            }
            else
            {
                Application.ExitThread();
            }
        }
        #endregion

        #region 鼠标移入移除菜单项触发事件方法定义区
        /// <summary>
        /// 鼠标移入菜单项触发方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblInvoiceCreate_MouseEnter(object sender, EventArgs e)
        {
            // Only the menu LabelX items are wired to this handler and the MouseLeave one in the
            // designer, so the cast always finds a LabelX there.
            DevComponents.DotNetBar.LabelX lblControl = sender as DevComponents.DotNetBar.LabelX;
            lblControl.BackgroundImage = Properties.Resources.menuitem_bg_normal_focus;
        }

        /// <summary>
        /// 鼠标移除菜单项触发方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblInvoiceCreate_MouseLeave(object sender, EventArgs e)
        {
            DevComponents.DotNetBar.LabelX lblControl = sender as DevComponents.DotNetBar.LabelX;
            lblControl.BackgroundImage = Properties.Resources.menuitem_bg_normal;
        }
        #endregion

        #region 菜单项点击相应方法定义区
        /// <summary>
        /// 菜单项点击相应方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblInvoiceCreate_Click(object sender, EventArgs e)
        {
            // All nine menu labels share this handler, so the page is chosen by the sender's Name.
            // A name added to the designer but not to this switch hits default and does nothing.
            DevComponents.DotNetBar.LabelX lblControl = sender as DevComponents.DotNetBar.LabelX;
            UserControls.UcBaseControl baseUserControl = null;
            switch (lblControl.Name)
            {
                //发票开具
                case "lblInvoiceCreate":
                    baseUserControl = new UcControls.WelcomePageControl.UcInvoiceOperPage(this.LoginUserInfo, InvoiceOper.Create);
                    break;
                //发票查询
                case "lblInvoiceSearch":
                    baseUserControl = new UcControls.UcInvoiceList(this.LoginUserInfo);
                    break;
                //发票作废
                case "lblInvoiceDump":
                    baseUserControl = new UcControls.WelcomePageControl.UcInvoiceDumpToRedOperPage(this.LoginUserInfo, InvoiceOper.Dump);
                    break;
                //发票冲红
                case "lblInvoiceToRed":
                    baseUserControl = new UcControls.WelcomePageControl.UcInvoiceDumpToRedOperPage(this.LoginUserInfo, InvoiceOper.Red);
                    break;
                //统计分析
                case "lblInvoiceStat":
                    baseUserControl = new UcControls.WelcomePageControl.UcInvoiceStatOperPage(this.LoginUserInfo);
                    break;
                //基础设置
                case "lblBaseDataSet":
                    // Base settings can rename the taxpayer, so its TaxpayerUpdated event reuses
                    // DisplayTaxpayerName to refresh the banner.
                    baseUserControl = new UcControls.WelcomePageControl.UcBaseDataOperPage(this.LoginUserInfo);
                    (baseUserControl as UcBaseDataOperPage).TaxpayerUpdated += new UserInfoUpdatedEventHandler(DisplayTaxpayerName);
                    break;
                //数据管理
                case "lblDataMgr":
                    baseUserControl = new UcControls.WelcomePageControl.UcDataMgrPage(this.LoginUserInfo);
                    break;
                //系统设置
                case "lblSystemOption":
                    // System settings can change the logged-in user. DisplayLoginUserName both
                    // relabels the status bar and replaces LoginUserInfo for pages opened later.
                    baseUserControl = new UcControls.WelcomePageControl.UcSystemMgrPage(this.LoginUserInfo);
                    (baseUserControl as UcSystemMgrPage).LoginUserInfoChanged += new UserInfoUpdatedEventHandler(DisplayLoginUserName);
                    break;
                //系统帮助
                case "lblHelpFile":
                    // Help opens an external viewer and loads no page, so it returns before the
                    // breadcrumb and hookup code that follows.
                    this.OpenHelpFile();
                    return;
                default:
                    // Returning here keeps a null baseUserControl from reaching the event hookups
                    // below.
                    return;
            }
            // Base settings and data management get no breadcrumb hooks, so their inner pages
            // never extend or trim lblNavTitle.
            if (!"lblBaseDataSet".Equals(lblControl.Name) && !"lblDataMgr".Equals(lblControl.Name))
            {
                baseUserControl.UserControlOpened += new UserControlTitleEventHandler(ucBaseControl_UserControlOpened);
                baseUserControl.UserControlDisposed += new UserControlTitleEventHandler(ucBaseControl_UserControlDisposed);
            }
            // Only the invoice list goes through OpenChildForm. Every other page uses
            // OpenChildFormNotFill.
            if ("lblInvoiceSearch".Equals(lblControl.Name))
            {
                this.OpenChildForm(baseUserControl, pnlMain);
            }
            else
            {
                this.OpenChildFormNotFill(baseUserControl, pnlMain);
            }
            // This resets the breadcrumb to the menu text. For example, clicking 发票开具 gives
            // "当前位置：发票开具", and pages then append " >> title" through
            // ucBaseControl_UserControlOpened.
            lblNavTitle.Text = string.Format("当前位置：{0}", lblControl.Text.Trim());
        }

        /// <summary>
        /// 用户操作窗口标题发生变化时触发方法
        /// </summary>
        /// <param name="title"></param>
        private void ucBaseControl_UserControlOpened(string title)
        {
            lblNavTitle.Text = string.Format("{0} >> {1}", lblNavTitle.Text, title);
        }

        /// <summary>
        /// 用户操作窗口关闭标题恢复
        /// </summary>
        /// <param name="title"></param>
        private void ucBaseControl_UserControlDisposed(string title)
        {
            // For example, with "当前位置：发票开具 >> 新增" and title "新增", the search finds ">> 新增".
            // Remove(index - 1) also drops the space before it, giving "当前位置：发票开具". Everything
            // after the match is cut too, so deeper crumbs go with it. A title not present leaves
            // the text untouched.
            int index = lblNavTitle.Text.IndexOf(string.Format(">> {0}", title));
            if (index == -1)
            {
                return;
            }
            lblNavTitle.Text = lblNavTitle.Text.Remove(index - 1);
        }
        #endregion

        #region 页面功能图片按钮的点击相应方法
        /// <summary>
        /// 页面功能图片按钮的点击相应方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picWelcomePage_Click(object sender, EventArgs e)
        {
            // Dispatch is by the PictureBox Name set in the designer, the same as the MouseEnter
            // and MouseLeave handlers below.
            PictureBox picControl = sender as PictureBox;
            switch (picControl.Name)
            {
                //更换登录用户
                case "picChangeLoginUser":
                    this.ChangeLoginUser();
                    break;
                //进入页面
                case "picWelcomePage":
                    this.OpenWelcomePageControl();
                    break;
                //系统更新
                case "picAppUpdate":
                    this.CheckUpdate();
                    break;
                //系统退出
                case "picAppExit":
                    this.ExitApplication();
                    break;
            }
        }

        /// <summary>
        /// 更换登录用户
        /// </summary>
        private void ChangeLoginUser()
        {
            // The main form is hidden rather than closed while the login dialog runs, so its state
            // survives a cancelled switch.
            base.Hide();
            using (LoginForm loginForm = new LoginForm(true))
            {
                // Cancel brings this window back unchanged. Any other result disposes it.
                if (loginForm.ShowDialog() == DialogResult.Cancel)
                {
                    base.Visible = true;
                }
                else
                {
                    base.Dispose();
                }
            }
        }

        /// <summary>
        /// 检查系统更新
        /// </summary>
        private void CheckUpdate()
        {
            try
            {
                // Update.exe is looked up in Common.BinFullPath. Any failure to start it,
                // including a missing file, is reported as a damaged update file.
                Process.Start(string.Format("{0}\\Update.exe", Common.BinFullPath));
            }
            catch
            {
                MessageBox.Show(this, "系统更新文件已被损坏！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 退出系统
        /// </summary>
        private void ExitApplication()
        {
            // This is the same confirmation as in MainForm_FormClosing, with "No" as the default.
            // Declining returns without exiting.
            if (MessageBox.Show(this, "您确定要退出系统吗？", "系统退出", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }
            Application.ExitThread();
        }

        /// <summary>
        /// 鼠标移入页面功能图片按钮的相应方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picWelcomePage_MouseEnter(object sender, EventArgs e)
        {
            // Each known button swaps to its _focus image. MouseLeave restores the matching
            // _normal image, so the two switches must list the same names.
            PictureBox picControl = sender as PictureBox;
            switch (picControl.Name)
            {
                //更换用户
                case "picChangeLoginUser":
                    picControl.Image = Properties.Resources.changeuser_focus;
                    break;
                //进入页面
                case "picWelcomePage":
                    picControl.Image = Properties.Resources.welcomepage_focus;
                    break;
                //系统更新
                case "picAppUpdate":
                    picControl.Image = Properties.Resources.udpate_focus;
                    break;
                //系统退出
                case "picAppExit":
                    picControl.Image = Properties.Resources.appexit_focus;
                    break;
            }
        }

        /// <summary>
        /// 鼠标移除页面功能图片按钮的相应方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picWelcomePage_MouseLeave(object sender, EventArgs e)
        {
            PictureBox picControl = sender as PictureBox;
            switch (picControl.Name)
            {
                //更换用户
                case "picChangeLoginUser":
                    picControl.Image = Properties.Resources.changeuser_normal;
                    break;
                //进入页面
                case "picWelcomePage":
                    picControl.Image = Properties.Resources.welcomepage_normal;
                    break;
                //系统更新
                case "picAppUpdate":
                    picControl.Image = Properties.Resources.udpate_normal;
                    break;
                //系统退出
                case "picAppExit":
                    picControl.Image = Properties.Resources.appexit_normal;
                    break;
            }
        }

        #endregion

        #region 打开主窗口下各项功能的方法定义区
        /// <summary>
        /// 打开系统登录默认页面
        /// </summary>
        private void OpenWelcomePageControl()
        {
            // A new welcome page is built on every call. Its password-change event feeds
            // DisplayLoginUserName, so LoginUserInfo stays current.
            UcControls.WelcomePageControl.UcWelcomePage wcPage = new UcControls.WelcomePageControl.UcWelcomePage(this.LoginUserInfo);
            wcPage.LoginUserPasswordChanged += new UserInfoUpdatedEventHandler(DisplayLoginUserName);
            this.OpenChildFormNotFill(wcPage, this.pnlMain);
            // lblNavTitle.Tag holds the fixed welcome text, which replaces any breadcrumb left by
            // an earlier page.
            this.lblNavTitle.Text = lblNavTitle.Tag.ToString();
        }

        /// <summary>
        /// 打开帮助文档
        /// </summary>
        private void OpenHelpFile()
        {
            // A missing help file gives a warning box instead of an exception.
            if (File.Exists(string.Format("{0}\\Help.chm", Common.AppFullPath)))
            {
                string filePath = string.Format("{0}\\help.chm", Common.AppFullPath);
                Help.ShowHelp(this, filePath);
            }
            else
            {
                MessageBox.Show(this, "找不到可用的系统操作帮助手册！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 显示当前登录用户
        /// </summary>
        /// <param name="userInfo"></param>
        private void DisplayLoginUserName(User userInfo)
        {
            // Storing the user here is what makes changes reported by child pages reach
            // LoginUserInfo. userInfo must not be null.
            LoginUserInfo = userInfo;
            lblLoginUserName.Text = string.Format("当前登录用户：{0}({1})", userInfo.UserName, userInfo.LoginId);
        }

        /// <summary>
        /// 更新显示当前纳税人名称相关信息
        /// </summary>
        /// <param name="userInfo"></param>
        private void DisplayTaxpayerName(User userInfo)
        {
            // lblWelcomeTitle.Tag keeps the template with {0}, so repeated updates always format
            // from the original text and never from the already-filled Text.
            lblWelcomeTitle.Text = string.Format(lblWelcomeTitle.Tag.ToString(), userInfo.TaxpayerInfo.TaxpayerName);
            // The template has nine characters (eight plus a space) before {0}, so the link area
            // starting at 9 with the name's length highlights exactly the taxpayer name.
            lblWelcomeTitle.LinkArea = new LinkArea(9, userInfo.TaxpayerInfo.TaxpayerName.Length);
        }
        #endregion

        /// <summary>
        /// Runs off the UI thread. It touches only the user passed in as its argument and services, and passes any new
        /// notice back through e.Result.
        /// </summary>
        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                User loginUser = e.Argument as User;
                #region 如果用户数据还需要上传
                // The upload runs only while UploadState is false. The stored state is updated
                // only after a successful upload, so a failed one is retried on the next login.
                if (!loginUser.TaxpayerInfo.UploadState)
                {
                    loginUser.TaxpayerInfo.UploadState = new TaxpayerSyncService(loginUser.TaxpayerInfo).Upload();
                    if (loginUser.TaxpayerInfo.UploadState)
                    {
                        //更新纳税人报税数据上传状态
                        new TaxpayerManager().ModifyUploadState(loginUser.TaxpayerInfo);
                    }
                }
                #endregion

                #region 如果中心有通知，后台弹出消息提示
                //数据增量下载
                int messageId = new MessageManager().SelectLastMessageId(loginUser.TaxpayerInfo.TaxpayerId);
                //从云平台下载信息
                Message message = new TaxpayerSyncService().DownloadMessage(messageId);
                // With no new notice, e.Result stays null, which sends the completion handler down
                // its no-message path.
                if (message == null)
                {
                    return;
                }
                // The downloaded notice is stamped with the current taxpayer and the local
                // download time before it goes to the UI thread.
                message.TaxpayerId = loginUser.TaxpayerInfo.TaxpayerId;
                message.DownloadDate = DateTime.Now;

                // Any exception in this method is swallowed by the catch below, so e.Result is
                // left null and the completion handler treats it like "no message".
                e.Result = message;
                #endregion
            }
            catch
            {
                //no-op
            }
        }

        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Result is read on the UI thread, so creating and adding controls below is allowed.
            Message message = e.Result as Message;
            if (message == null)
            {
                //没有新消息时，1h后重新启动时间器
                timer.Interval = 1 * 60 * 60 * 1000;
                // A null Tag makes timer_Tick return at once. The Stop/Start pair restarts the
                // timer on the one-hour interval (3,600,000 ms).
                timer.Tag = null;
                timer.Stop();
                timer.Start();
                return;
            }
            UcMessageControl ucMessage = new UcMessageControl(message);
            ucMessage.IsFormCloseing = false;
            ucMessage.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            // The popup starts just below pnlMain's bottom edge and 1 px in from its right edge,
            // so it is hidden until the timer raises it.
            ucMessage.Location = new Point(pnlMain.Right - ucMessage.Width - 1, pnlMain.Bottom);
            ucMessage.OnFormCloseing += new UcMessageControl.FormCloseingEventHandler(ucMessageControl_OnFormCloseing);
            //添加Controls
            this.Controls.Add(ucMessage);
            // The popup is added to the form itself rather than pnlMain. BringToFront draws it
            // above the docked panels.
            ucMessage.BringToFront();

            // The timer's Tag carries the popup to timer_Tick, and a 10 ms interval drives the
            // slide.
            timer.Tag = ucMessage;
            timer.Interval = 10;
            // The Tick handler is attached here each time a notice arrives, not in the designer.
            timer.Tick += new EventHandler(timer_Tick);
            timer.Start();
        }

        /// <summary>
        /// 通过移动窗口的Location来实现增加新UserControl时自动向前移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_Tick(object sender, EventArgs e)
        {
            // A null Tag means no popup is sliding, as in the idle state or after the popup has
            // closed.
            UcMessageControl ucMessage = timer.Tag as UcMessageControl;
            if (ucMessage == null)
            {
                return;
            }
            // Each tick raises the popup 2 px. For a popup 150 px tall, it takes 75 ticks to reach
            // full view.
            ucMessage.Location = new Point(ucMessage.Left, ucMessage.Top - 2);
            // The slide stops once the popup's bottom is at or above pnlMain.Bottom, which means
            // it is fully visible.
            if (ucMessage.Top <= pnlMain.Bottom - ucMessage.Height)
            {
                timer.Stop();
            }
        }

        /// <summary>
        /// 外部UserControl窗口被关闭以后触发该移除事件
        /// </summary>
        /// <param name="sender"></param>
        private void ucMessageControl_OnFormCloseing(object sender)
        {
            // The popup is removed from the form and disposed when its own close event fires.
            UcMessageControl ucMessage = sender as UcMessageControl;
            this.Controls.Remove(ucMessage);
            ucMessage.Dispose();

            // Clearing the Tag turns later ticks into no-ops before the timer restarts on the
            // one-hour interval.
            timer.Tag = null;
            timer.Interval = 1 * 60 * 60 * 1000;
            timer.Start();
        }
    }
}

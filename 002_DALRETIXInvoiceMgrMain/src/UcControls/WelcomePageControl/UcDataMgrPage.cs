/*
 * Routes clicks on the page's item panel, by the clicked button's Name, to the maintenance
 * actions. Backup opens a modal dialog. Restore picks a file starting in the backup folder, asks
 * for confirmation, decompresses it over GInvoice.db in the document folder, and then ends the UI
 * thread. The clear action compacts the database through TransOperManager and reports the outcome
 * in a message box.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using global::DALRETIX.InvoiceMgr.Util;
using System.Xml.Serialization;
using System.Data.OleDb;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Main.DataMgr;
using DALRETIX.InvoiceMgr.Logic;
using DALRETIX.InvoiceMgr.Main.UserControls;

namespace DALRETIX.InvoiceMgr.Main.UcControls.WelcomePageControl
{
    /// <summary>
    /// 数据维护界面
    /// </summary>
    public partial class UcDataMgrPage : UcBaseControl
    {
        #region UcDataMgrPage

        /// <summary>
        /// 数据维护界面
        /// </summary>
        public UcDataMgrPage()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// 数据维护界面
        /// </summary>
        /// <param name="loginUserInfo">登录账户信息</param>
        public UcDataMgrPage(User loginUserInfo)
            : base(loginUserInfo)
        {
            InitializeComponent();
        }

        #endregion
        private void itpDataMgr_ItemClick(object sender, EventArgs e)
        {
            // ItemClick can be raised by any item in the panel; the cast gives null for senders
            // that are not ButtonItem, and those clicks are ignored.
            ButtonItem button = sender as ButtonItem;
            if (button == null)
            {
                return;
            }
            // Cases match the Name strings set in the designer, so renaming a button there leaves
            // its click with no action.
            switch (button.Name)
            {
                case "btnBackup":
                    //数据备份
                    OpenDataBackupForm();
                    break;
                case "btnRestore":
                    //数据还原
                    OpenDataRestoreForm();
                    break;
                case "btnDataClear":
                    //数据清理
                    DataClear();
                    break;
            }
        }
        /// <summary>
        /// 数据备份
        /// </summary>
        private void OpenDataBackupForm()
        {
            using (var frm = new DataBackupForm())
            {
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// 数据还原
        /// </summary>
        private void OpenDataRestoreForm()
        {
            try
            {
                using (var fileDialog = new OpenFileDialog())
                {
                    //打开备份目录
                    fileDialog.InitialDirectory = Common.BackupFullPath;
                    // Makes the dialog reset the process's current directory when it closes, so
                    // later relative paths do not follow the chosen folder.
                    fileDialog.RestoreDirectory = true;
                    if (fileDialog.ShowDialog() == DialogResult.OK)
                    {
                        if (DialogResult.Cancel == MessageBox.Show(this, "您确定要还原系统数据吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                        {
                            return;
                        }
                        // The target path is built by plain concatenation, so DocumentFullPath
                        // must already end with a separator.
                        Compress.DecompressFileCheckHeader(fileDialog.FileName, string.Format("{0}GInvoice.db", Common.DocumentFullPath));
                        MessageBox.Show(this, "还原系统数据成功，系统将退出！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        //还原成功后,自动退出系统
                        Application.ExitThread();

                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the dialog or decompression lands here: only its message is
                // shown, and the application keeps running.
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }



        /// <summary>
        /// 数据备还
        /// </summary>
        /// <param name="dataMode"></param>
        private void OpenDataBackupForm(DataOperMode dataMode)
        {
            // The form is modal, and the using block disposes it once the dialog closes.
            using (var frm = new DataBackupForm1(LoginUserInfo, dataMode))
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// 数据清理
        /// </summary>
        private void DataClear()
        {
            try
            {
                TransOperManager transOperManager = new TransOperManager();
                transOperManager.CompactAccessDB();
                MessageBox.Show(this, "数据清理成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch
            {
                // Every exception ends in this same message, whatever its cause, and the exception
                // object is discarded.
                MessageBox.Show(this, "数据清理失败，系统数据正在被使用！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
    }
}

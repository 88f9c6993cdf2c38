/*
 * Starts the application. It sets up WinForms and a handler for UI-thread exceptions, and on first
 * run creates the database and the login config. It then shows the migration form when Invoice.db
 * is in the document folder, or the login form otherwise. Application.Run gets no main form.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Data.Sqlite;
using DALRETIX.InvoiceMgr.Util;

namespace DALRETIX.InvoiceMgr.Main
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // Registered before any form is shown, so exceptions raised in their event
                // handlers reach AppThreadException.
                Application.ThreadException += new ThreadExceptionEventHandler(AppThreadException);

                InitData();
                //旧版 Access 数据存在时先迁移数据，迁移完成后再打开登录窗口
                if (File.Exists(string.Format("{0}Invoice.db", Common.DocumentFullPath)))
                {
                    new MoveDataFrom().Show();
                }
                else
                {
                    new LoginForm().Show();
                }
                //登录窗口打开主窗口后自行关闭，所有退出都经过 Application.ExitThread()
                Application.Run();
            }
            catch (Exception ex)
            {
                // Sends startup failures to the same handler, so they get the same message and
                // exit.
                Application.OnThreadException(ex);
            }
        }

        /// <summary>
        /// 首次运行时创建数据库和登录配置文件
        /// </summary>
        public static void InitData()
        {
            if (!File.Exists(string.Format("{0}GInvoice.db", Common.DocumentFullPath)))
            {
                // The schema script comes from the application folder, but the existence check
                // looks in the document folder.
                DbHelper.ExecuteNonQuery(File.ReadAllText(string.Format("{0}GInvoice.sql", Common.AppFullPath), Encoding.UTF8));
            }
            string loginConfig = string.Format("{0}Loginconfig.dat", Common.DocumentFullPath);
            if (!File.Exists(loginConfig))
            {
                // Writes a compressed login document with empty taxpayer and user lists.
                Compress.CompressStringToFile(loginConfig, "<LoginUsers><Taxpayers /><Users /></LoginUsers>", Encoding.UTF8);
            }
        }

        /// <summary>
        /// 未知异常错误
        /// </summary>
        /// <param name="source">Object</param>
        /// <param name="e">ThreadExceptionEventArgs</param>
        private static void AppThreadException(object source, ThreadExceptionEventArgs e)
        {
            MessageBox.Show(null, "程序遇到未知的异常错误，需要重新启动！", "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Ends the message loop started by Application.Run, so Main returns.
            Application.ExitThread();
        }
    }
}

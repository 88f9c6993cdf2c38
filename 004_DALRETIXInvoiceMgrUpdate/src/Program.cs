/*
 * Starts the updater's Windows Forms UI while keeping a single running copy. Main scans other
 * processes with the same name. If this copy can bring the first match to the front, it restores
 * that window and exits. Otherwise it kills that process and starts UpdateForm. Unhandled
 * UI-thread exceptions go to AppThreadException, which shows an error box and ends the message
 * loop.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;

namespace DALRETIX.InvoiceMgr.Update
{
    static class Program
    {
        /// <summary>
        /// Win32 system-command message and its restore argument, used to un-minimise the existing
        /// instance.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x112;
        public const int SC_RESTORE = 0xF120;

        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        public static extern int SetForegroundWindow(IntPtr hwnd);

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hwnd,
           int wMsg, int wParam, int lParam);

        [STAThread]
        static void Main()
        {
            try
            {
                Process currentP = Process.GetCurrentProcess();
                Process[] proceses = Process.GetProcesses();
                foreach (Process p in proceses)
                {
                    if (p.Id != currentP.Id)       //各个进程ID不同
                    {
                        string name;
                        try { name = p.ProcessName; } catch { continue; }   //进程已退出，名称不可读
                        if (name == currentP.ProcessName)   //有相同进程名称
                        {
                            try
                            {
                                // A zero return means the window could not be made foreground. The
                                // old copy is then killed and the loop stops so this one takes
                                // over.
                                if (SetForegroundWindow(p.MainWindowHandle) == 0)
                                {
                                    if (!p.HasExited)
                                    {
                                        p.Kill();
                                    }
                                    break;
                                }
                                SendMessage(p.MainWindowHandle, WM_SYSCOMMAND, SC_RESTORE, 0);
                                // The existing copy now has focus, so this process ends without
                                // showing any UI.
                                return;
                            }
                            catch
                            {
                                // Any failure while activating, such as reading MainWindowHandle
                                // of a process that has exited, is handled like a failed
                                // activation.
                                if (!p.HasExited)
                                {
                                    p.Kill();
                                }
                                break;
                            }
                        }
                    }
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // Registered before Run so that exceptions on the UI thread reach
                // AppThreadException.
                Application.ThreadException += new ThreadExceptionEventHandler(AppThreadException);
                Application.Run(new UpdateForm());
            }
            catch (Exception ex)
            {
                // Failures during the process scan happen before the handler is attached, so
                // WinForms shows its default exception dialog for them.
                Application.OnThreadException(ex);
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
            // Ends the message loop started by Application.Run, which closes the form.
            Application.ExitThread();
        }
    }
}

/*
 * Checks for a newer release off the UI thread, then downloads its zip package and unpacks it. The
 * UpdateXml returned by CheckUpdate().Check() is kept in updateXml and decides whether the update
 * button is offered. The download goes to a temp file held in updateFileName, which the completion
 * handler extracts and then deletes. Every state change passes through SetMode, which sets the
 * label text and which buttons are enabled.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Windows.Forms;

namespace DALRETIX.InvoiceMgr.Update
{
    public partial class UpdateForm : Form
    {
        /// <summary>
        /// Non-null only when a newer version was found; btnUpdate_Click reads its size and URL.
        /// </summary>
        private UpdateXml updateXml;
        private string updateFileName;

        public UpdateForm()
        {
            InitializeComponent();
        }

        private void UpdateForm_Load(object sender, EventArgs e)
        {
            SetMode(UpdateMode.Checking, null);
            bgWorker.RunWorkerAsync();
        }

        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread, so an exception thrown by Check reaches the completed
            // handler as e.Error instead of crashing the form.
            e.Result = new CheckUpdate().Check();
        }

        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                SetMode(UpdateMode.Error, e.Error.Message);
                return;
            }
            // A null result, or a result of another type, counts as already up to date and leaves
            // the update button disabled.
            updateXml = e.Result as UpdateXml;
            SetMode(updateXml == null ? UpdateMode.Latest : UpdateMode.None, null);
        }

        /// <summary>
        /// 下载更新文件
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            SetMode(UpdateMode.Downloading, null);
            updateFileName = Path.GetTempFileName();
            // The progress bar counts bytes, so its maximum is the advertised package size.
            pbUpdate.Maximum = updateXml.UpdateFileSize;
            WebClient webClient = new WebClient();
            webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(webClient_DownloadProgressChanged);
            webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(webClient_DownloadFileCompleted);
            webClient.DownloadFileAsync(new Uri(updateXml.UpdateFileUrl), updateFileName);
        }

        private void webClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // Clamped because setting Value above Maximum throws; with a size of 1000 and 1200
            // bytes received, the bar shows 1000.
            pbUpdate.Value = (int)Math.Min(e.BytesReceived, pbUpdate.Maximum);
        }

        /// <summary>
        /// 下载完成后将更新包（zip）解压到程序目录，即 CheckUpdate 读取 Invoice.exe 版本的目录
        /// </summary>
        private void webClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                // Rethrown so that a failed download lands in the same catch as extraction errors
                // and shows its message.
                if (e.Error != null)
                    throw e.Error;

                SetMode(UpdateMode.Updating, null);
                using (ZipArchive archive = ZipFile.OpenRead(updateFileName))
                {
                    foreach (ZipArchiveEntry entry in archive.Entries)
                    {
                        // Entry paths are relative, so GetFullPath resolves them against the
                        // process's current directory; for "bin/a.dll" the bin folder is created
                        // first.
                        string fileName = Path.GetFullPath(entry.FullName);
                        Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                        // Directory entries have an empty Name; their folder was already created
                        // above, so nothing is extracted for them.
                        if (string.IsNullOrEmpty(entry.Name))
                            continue;

                        //Invoice.exe 读取版本后仍被打开，先删除再写入新文件，不在原文件上覆盖
                        File.Delete(fileName);
                        entry.ExtractToFile(fileName);
                    }
                }
                File.Delete(updateFileName);
                SetMode(UpdateMode.Complete, null);
            }
            catch (Exception ex)
            {
                SetMode(UpdateMode.Error, ex.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 按更新状态显示提示及按钮
        /// </summary>
        /// <param name="mode">UpdateMode</param>
        /// <param name="message">错误信息</param>
        private void SetMode(UpdateMode mode, string message)
        {
            switch (mode)
            {
                case UpdateMode.Checking:
                    lblState.Text = "正在检测新版本，请稍候……";
                    break;
                case UpdateMode.None:
                    lblState.Text = string.Format("发现新版本：{0}　发布日期：{1:yyyy-MM-dd}", updateXml.LatestVersion, updateXml.UpdateDate);
                    txtContent.Text = updateXml.UpdateContent;
                    break;
                case UpdateMode.Downloading:
                    lblState.Text = "正在下载更新文件，请稍候……";
                    break;
                case UpdateMode.Updating:
                    lblState.Text = "正在更新程序文件，请勿中断……";
                    break;
                case UpdateMode.Complete:
                    lblState.Text = "更新完成，请重新启动程序！";
                    break;
                case UpdateMode.Error:
                    lblState.Text = string.Format("更新失败：{0}", message);
                    break;
                case UpdateMode.Latest:
                    lblState.Text = "当前已是最新版本，无需更新！";
                    break;
            }
            // Only the None mode, set when updateXml holds a newer version, offers the update;
            // Close stays disabled while downloading or extracting.
            btnUpdate.Enabled = mode == UpdateMode.None;
            btnClose.Enabled = mode != UpdateMode.Downloading && mode != UpdateMode.Updating;
        }
    }
}

/*
 * Builds one XML string from a list of invoices on a background thread while a borderless window
 * shows a count and progress bar, then writes it to the chosen file and closes with OK, or Cancel
 * if saving fails. The builder raises an event per finished invoice on the worker thread, which is
 * marshalled back to the UI thread to advance the bar. Load and the worker read the list, mode,
 * user and file name that only the four-argument constructor sets.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Logic;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Main.InvoiceToXml;
using DALRETIX.InvoiceMgr.Util;
using System.IO;
using System.ComponentModel;

namespace DALRETIX.InvoiceMgr.Main.InvoiceOperater
{
    /// <summary>
    /// 开票信息转化成xml文件
    /// </summary>
    public partial class InvoiceToXmlForm : Form
    {
        private User LoginUserInfo
        {
            get;
            set;
        }
        private IList<Invoice> InvoiceList
        {
            get;
            set;
        }
        private ExportMode InvoiceExportMode
        {
            get;
            set;
        }
        private string SaveFileName
        {
            get;
            set;
        }
        public InvoiceToXmlForm()
        {
            InitializeComponent();
        }
        public InvoiceToXmlForm(string saveFileName, ExportMode invoiceExportMode, User loginUserInfo, IList<Invoice> invoiceList)
            : this()
        {
            this.SaveFileName = saveFileName;
            this.InvoiceExportMode = invoiceExportMode;
            this.LoginUserInfo = loginUserInfo;
            this.InvoiceList = invoiceList;
        }

        private void InvoiceToXmlForm_Load(object sender, EventArgs e)
        {
            this.lblAlert.Text = "正在导出发票信息，已完成：";
            // With 3 invoices the label starts at "0/3" and the maximum is 3, so each finished
            // invoice moves the bar one step.
            this.lblCurrentProgress.Text = string.Format("0/{0}", this.InvoiceList.Count);
            this.pgbProgress.Maximum = this.InvoiceList.Count;
            this.lblCurrentProgress.Visible = true;

            BackgroundWorker bgWorker = new BackgroundWorker();
            bgWorker.DoWork += new DoWorkEventHandler(bgWorker_DoWork);
            bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted);
            // The worker is created on the UI thread, so its completion handler runs there and may
            // touch controls directly.
            bgWorker.RunWorkerAsync();
        }

        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            InvoiceXml invoiceXml = null;
            //启用服务接口导出
            if (this.InvoiceExportMode == ExportMode.UsedServices)
            {
                invoiceXml = new InvoiceToService(this.LoginUserInfo.TaxpayerInfo, this.InvoiceList);
            }
            else//导出本地文件
            {
                // The first invoice's mode picks the builder for the whole list, so the list must
                // be non-empty here.
                switch (this.InvoiceList[0].InvoiceMode)
                {
                    case InvoiceMode.General:
                        invoiceXml = new UniversalInvoiceXml(this.LoginUserInfo.TaxpayerInfo, this.InvoiceList);
                        break;
                    case InvoiceMode.Usedcar:
                        invoiceXml = new UsedcarInvoiceXml(this.LoginUserInfo.TaxpayerInfo, this.InvoiceList);
                        break;
                    default:
                        break;
                }
            }
            // The handler must be attached before ToXmlString runs, or its per-invoice events pass
            // unseen and the bar stays at zero.
            invoiceXml.OneInvoiceToXmlCompleted += new EventHandler(invoiceXml_OneInvoiceToXmlCompleted);
            e.Result = invoiceXml.ToXmlString();
        }

        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {   
                // If DoWork threw, reading e.Result throws too, and the catch below turns that
                // into Cancel.
                this.lblAlert.Text = "正在将发票信息保存到文件，请稍候……";
                this.lblCurrentProgress.Visible = false;
                if (this.InvoiceExportMode == ExportMode.ZipFile)
                {
                    Compress.CompressStringToFile(this.SaveFileName,e.Result.ToString(), Encoding.UTF8);
                }
                else
                {
                    // FileMode.Create replaces any existing file; the StreamWriter uses its
                    // default UTF-8 encoding.
                    string xml = e.Result.ToString();
                    using (FileStream fs = new FileStream(this.SaveFileName, FileMode.Create, FileAccess.Write))
                    using (StreamWriter sw = new StreamWriter(fs))
                    {
                        sw.Write(xml);
                    }
                }
                this.DialogResult = DialogResult.OK;
            }
            catch
            {
                // A failed save closes the window with Cancel and the exception goes no further.
                this.DialogResult = DialogResult.Cancel;
            }
        }
        #region 事件处理
        void invoiceXml_OneInvoiceToXmlCompleted(object sender, EventArgs e)
        {
            // Each event counts as one finished invoice.
            this.SetProgressLabelValue(1);
        }
        #endregion
        /// <summary>
        /// 同步调用，设置进度条显示值
        /// </summary>
        /// <param name="value"></param>
        private void SetProgressLabelValue(int value)
        {
            //如果调用线程不为创建线程，则同步调用
            if (this.pgbProgress.InvokeRequired)
            {
                SetProgressValue d = new SetProgressValue(this.SetProgressLabelValue);
                // Invoke blocks the worker until this method has rerun on the UI thread with the
                // same value.
                this.Invoke(d, new object[] { value });
            }
            else
            {
                this.pgbProgress.Value += value;
                this.lblCurrentProgress.Text = string.Format("{0}/{1}", this.pgbProgress.Value, this.pgbProgress.Maximum);
            }
        }

        /// <summary>
        /// Matches SetProgressLabelValue so it can be handed to Invoke.
        /// </summary>
        delegate void SetProgressValue(int value);
    }
}

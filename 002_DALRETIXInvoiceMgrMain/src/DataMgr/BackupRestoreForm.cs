/*
 * Runs a two-phase backup or restore behind a borderless progress dialog, with the slow work done
 * on BackgroundWorker threads. The Load handler starts a counting worker that gathers the chosen
 * data sets into ProjectList and adds their sizes to the progress maximum. For a restore, that
 * worker first loads the file into xmlDoc. A second worker then either serializes ProjectList into
 * a new XML document, or inserts the restored data into the database inside one TransOperManager
 * transaction. Progress calls marshal back to the UI thread, and the last completion handler
 * writes the backup file and sets DialogResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using DALRETIX.InvoiceMgr.Util;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Logic;
using Message = DALRETIX.InvoiceMgr.Model.Message;


namespace DALRETIX.InvoiceMgr.Main.DataMgr
{
    /// <summary>
    /// 进度条窗口类
    /// </summary>
    public partial class BackupRestoreForm : Form
    {
        /// <summary>
        /// One int-taking signature used by both SetMaxCount and SetProgressValue, so either can
        /// re-invoke itself on the UI thread through Control.Invoke.
        /// </summary>
        private delegate void SetMaxCountCallBack(int value);

        /// <summary>
        /// Shared between the phases: a restore loads it in the counting worker and later reads
        /// invoices from it. A backup builds it in the second worker, and the completion handler
        /// saves its OuterXml.
        /// </summary>
        private XmlDocument xmlDoc;

        #region 属性

        /// <summary>
        /// 当前登录用户的对象实例
        /// </summary>
        private User LoginUserInfo { get; set; }

        /// <summary>
        /// 备份文件的全路径名称
        /// </summary>
        private string BackupFileName { get; set; }

        /// <summary>
        /// 当前运行的功能，备份或还原
        /// </summary>
        private DataOperMode DataMode { get; set; }

        /// <summary>
        /// ztree数据列表
        /// </summary>
        private Dictionary<string, bool> BackupRestoreList { get; set; }

        /// <summary>
        /// 备份/还原数据
        /// </summary>
        private Dictionary<string, object> ProjectList { get; set; }

        /// <summary>
        /// 数据库中是否已经存在还原数据
        /// </summary>
        private bool InvoiceExists { get; set; }
        #endregion

        #region 构造函数
        /// <summary>
        /// 无参构造函数（由设计器使用）
        /// </summary>
        public BackupRestoreForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 带参构造函数
        /// </summary>
        /// <param name="loginUserInfo">当前登录用户的对象实例</param>
        /// <param name="backupFileName">备份文件的全路径名称</param>
        /// <param name="dataMode">当前运行的功能，备份或还原</param>
        /// <param name="backupRestoreList">ztree数据列表</param>
        public BackupRestoreForm(User loginUserInfo, string backupFileName, DataOperMode dataMode, Dictionary<string, bool> backupRestoreList)
        {
            // Designer setup runs first so the progress controls exist before the Load handler
            // touches them.
            InitializeComponent();

            // These four values drive every later step, and the parameterless constructor above
            // leaves them unset.
            LoginUserInfo = loginUserInfo;
            BackupFileName = backupFileName;
            DataMode = dataMode;
            BackupRestoreList = backupRestoreList;
        }
        #endregion

        /// <summary>
        /// Runs on the UI thread when the form first loads. It resets the bar so SetMaxCount can
        /// add each data set's count from zero, then starts the counting phase in the background.
        /// </summary>
        private void BackupRestoreForm_Load(object sender, EventArgs e)
        {
            // The same status line serves both modes; only the inserted word switches between the
            // backup and restore wording.
            lblAlert.Text = string.Format("正在统计{0}数据……", DataMode == DataOperMode.Backup ? "备份" : "还原");
            lblCurrentProgress.Text = "0/0";
            // Maximum starts at zero because SetMaxCount only ever adds to it. With Customers at 3
            // rows and Invoices at 2, it ends at 5 and the label shows "0/5".
            pgbProgress.Maximum = 0;
            lblCurrentProgress.Visible = true;
            BackgroundWorker bgWorker = new BackgroundWorker();
            bgWorker.DoWork += new DoWorkEventHandler(bgWorker_DoWork_ForCount);
            bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted_ForCount);
            bgWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Counting phase, run on a worker thread. For a restore it decompresses and parses the
        /// file, then checks that its root TaxpayerNo attribute equals the logged-in taxpayer's
        /// RegistryNo. Any failure in that block sets Cancel, which the completion handler turns
        /// into an invalid-file message and an Abort result. It then fills ProjectList with one
        /// entry per ticked data set, reading from the database for a backup or from xmlDoc for a
        /// restore.
        /// </summary>
        private void bgWorker_DoWork_ForCount(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (DataMode == DataOperMode.Restore)
                {
                    xmlDoc = new XmlDocument();
                    // With no resolver, the parser does not fetch external DTDs or entities named
                    // in the file.
                    xmlDoc.XmlResolver = null;
                    // The file is a compressed UTF-8 string, the same shape that
                    // bgWorker_RunWorkerCompleted writes for a backup.
                    xmlDoc.LoadXml(Compress.DecompressStringFromFile(BackupFileName, Encoding.UTF8));

                    // Rejects files made for another taxpayer. A missing root attribute also ends
                    // up here, because the resulting exception lands in the same catch.
                    if (!xmlDoc.DocumentElement.Attributes["TaxpayerNo"].Value.Equals(LoginUserInfo.TaxpayerInfo.RegistryNo))
                    {
                        // Thrown only to reach the catch below and mark the run as cancelled.
                        throw new Exception();
                    }
                }
            }
            catch
            {
                e.Cancel = true;
            }

            // Rebuilt on every run. Its keys decide which sections the second phase processes.
            ProjectList = new Dictionary<string, object>();

            foreach (string key in BackupRestoreList.Keys)
            {
                // Only entries marked true are gathered. Keys not handled by the switches below
                // add nothing to ProjectList.
                if (BackupRestoreList[key])
                {
                    if (DataMode == DataOperMode.Backup)
                    {
                        GetBackupProjectFromDB(key);
                    }
                    else
                    {
                        GetRestoreProjectFromXml(key);
                    }
                }
            }
        }

        /// <summary>
        /// Raised back on the UI thread after counting. A cancelled count ends the dialog with
        /// Abort. Otherwise it relabels the status and starts the worker that does the real backup
        /// or restore.
        /// </summary>
        private void bgWorker_RunWorkerCompleted_ForCount(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled || e.Error != null)
            {
                MessageBox.Show(this, "无效的系统备份文件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Setting DialogResult closes the form when it is shown as a dialog, so no second
                // phase runs.
                DialogResult = DialogResult.Abort;
            }
            else
            {
                lblAlert.Text = string.Format("正在为您{0}数据，已完成：", DataMode == DataOperMode.Backup ? "备份" : "还原");

                BackgroundWorker bgWorker = new BackgroundWorker();
                bgWorker.DoWork += new DoWorkEventHandler(bgWorker_DoWork);
                bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted);
                bgWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Second phase, on a worker thread. A backup creates a "Backup" root carrying the
        /// taxpayer's RegistryNo and adds one child per ProjectList key, holding that list's
        /// serialized text; invoices are handled by SetInvoiceToXml. A restore calls the matching
        /// Restore method for each key and treats any exception as a failure of the whole run.
        /// </summary>
        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (DataMode == DataOperMode.Backup)
            {
                xmlDoc = new XmlDocument();
                XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
                xmlDoc.AppendChild(xmldecl);

                XmlElement xmlRoot = xmlDoc.CreateElement("Backup");
                // This attribute is what the restore's counting phase compares against the
                // logged-in taxpayer.
                xmlRoot.SetAttribute("TaxpayerNo", LoginUserInfo.TaxpayerInfo.RegistryNo);

                XmlElement xmlNode = null;

                foreach (string projectName in ProjectList.Keys)
                {
                    // The element name is the project key itself. GetRestoreProjectFromXml later
                    // finds each section with the path "Backup/<key>".
                    xmlNode = xmlDoc.CreateElement(projectName);
                    switch (projectName)
                    {
                        case "Customers":
                            List<Customer> customerInfoList = ProjectList[projectName] as List<Customer>;
                            // Each plain list goes in as one text value. The progress bar then
                            // advances by the whole list's count at once, whereas invoices advance
                            // one at a time.
                            xmlNode.InnerText = Compress.SerialiazeObject(customerInfoList);
                            SetProgressValue(customerInfoList.Count);
                            break;
                        case "Products":
                            List<Product> productInfoList = ProjectList[projectName] as List<Product>;
                            xmlNode.InnerText = Compress.SerialiazeObject(productInfoList);
                            SetProgressValue(productInfoList.Count);
                            break;
                        case "BasicDatas":
                            List<BasicData> basicDataInfoList = ProjectList[projectName] as List<BasicData>;
                            xmlNode.InnerText = Compress.SerialiazeObject(basicDataInfoList);
                            SetProgressValue(basicDataInfoList.Count);
                            break;
                        case "Users":
                            List<User> userInfoList = ProjectList[projectName] as List<User>;
                            xmlNode.InnerText = Compress.SerialiazeObject(userInfoList);
                            SetProgressValue(userInfoList.Count);
                            break;
                        case "Invoices":
                            // Invoices get one child element per invoice, and SetInvoiceToXml
                            // reports progress itself, so there is no bulk SetProgressValue call
                            // here.
                            SetInvoiceToXml(xmlNode, ProjectList[projectName] as IList<Invoice>);
                            break;
                        case "UserFields":
                            List<UserField> userFieldList = ProjectList[projectName] as List<UserField>;
                            xmlNode.InnerText = Compress.SerialiazeObject(userFieldList);
                            SetProgressValue(userFieldList.Count);
                            break;
                        case "Messages":
                            List<Message> messageList = ProjectList[projectName] as List<Message>;
                            xmlNode.InnerText = Compress.SerialiazeObject(messageList);
                            SetProgressValue(messageList.Count);
                            break;
                    }

                    xmlRoot.AppendChild(xmlNode);
                }

                // The root is attached only after all sections are filled, and the declaration was
                // appended first, so it stays the document's first node.
                xmlDoc.AppendChild(xmlRoot);
            }
            else
            {
                // Every Restore method below runs between BeginTransaction and Commit on this
                // manager.
                TransOperManager manager = new TransOperManager();
                try
                {
                    // Each Restore method rethrows its exceptions. The first failure therefore
                    // skips the remaining sections and the commit, and goes straight to the
                    // rollback.
                    manager.BeginTransaction();
                    foreach (string projectName in ProjectList.Keys)
                    {
                        switch (projectName)
                        {
                            case "Customers":
                                RestoreCustomers();
                                break;
                            case "Products":
                                RestoreProducts();
                                break;
                            case "Users":
                                RestoreUsers();
                                break;
                            case "BasicDatas":
                                RestoreBasicDatas();
                                break;
                            case "UserFields":
                                RestoreUserFields();
                                break;
                            case "Messages":
                                RestoreMessages();
                                break;
                            // In restore mode the Invoices entry in ProjectList is null.
                            // RestoreInvoices reads its data straight from xmlDoc instead.
                            case "Invoices":
                                RestoreInvoices();
                                break;
                        }
                    }
                    manager.Commit();
                }
                catch
                {
                    // rollback
                    manager.RollBack();
                    // Cancel makes the completion handler return Abort. The records skipped as
                    // already present are not reported either way.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Raised on the UI thread when the second phase ends. For a backup it compresses the built
        /// document into BackupFileName here, so the file is written only after every section is
        /// serialized.
        /// </summary>
        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (DataMode == DataOperMode.Backup && e.Error == null)
            {
                lblAlert.Text = "正在保存备份文件信息：";
                Compress.CompressStringToFile(BackupFileName, xmlDoc.OuterXml, Encoding.UTF8);
            }

            // OK when the phase finished without cancelling or error; Abort otherwise.
            DialogResult = (e.Cancelled || e.Error != null) ? DialogResult.Abort : DialogResult.OK;
        }

        /// <summary>
        /// Adds value to the bar's maximum and resets the label to "0/total". When called from a
        /// worker thread, it re-invokes itself synchronously on the UI thread first.
        /// </summary>
        private void SetMaxCount(int value)
        {
            if (this.InvokeRequired)
            {
                SetMaxCountCallBack callBack = SetMaxCount;
                this.Invoke(callBack, value);
            }
            else
            {
                // Cumulative. Every data set counted adds to the same total, so one bar covers all
                // chosen sets.
                pgbProgress.Maximum += value;
                lblCurrentProgress.Text = string.Format("0/{0}", pgbProgress.Maximum);
            }
        }

        /// <summary>
        /// Advances the bar by value and shows "done/total". Like SetMaxCount, it marshals to the
        /// UI thread with a blocking Invoke.
        /// </summary>
        private void SetProgressValue(int value)
        {
            if (this.InvokeRequired)
            {
                SetMaxCountCallBack callBack = SetProgressValue;
                this.Invoke(callBack, value);
            }
            else
            {
                // Value accumulates. For example, Customers at 3 rows followed by 2 invoices
                // reports 3, then 1 and 1, ending at "5/5".
                pgbProgress.Value += value;
                lblCurrentProgress.Text = string.Format("{0}/{1}", pgbProgress.Value, pgbProgress.Maximum);
            }
        }

        /// <summary>
        /// 获取备份数据集合
        /// </summary>
        /// <param name="projectName">项目名称</param>
        private void GetBackupProjectFromDB(string projectName)
        {
            // Each case loads the taxpayer's rows with the matching manager, stores the list under
            // the same key, and adds its count to the progress maximum. The switch only recognises
            // these seven names.
            switch (projectName)
            {
                case "Customers":
                    IList<Customer> customerInfoList = new CustomerManager().SelectCustomerList(LoginUserInfo.TaxpayerInfo.TaxpayerId);
                    ProjectList.Add(projectName, customerInfoList);
                    SetMaxCount(customerInfoList.Count);
                    break;
                case "Products":
                    IList<Product> productInfoList = new ProductManager().SelectProductList(LoginUserInfo.TaxpayerInfo.TaxpayerId);
                    ProjectList.Add(projectName, productInfoList);
                    SetMaxCount(productInfoList.Count);
                    break;
                case "BasicDatas":
                    IList<BasicData> basicDataInfoList = new BasicDataManager().SelectBasicDataList(LoginUserInfo.TaxpayerInfo.TaxpayerId);
                    ProjectList.Add(projectName, basicDataInfoList);
                    SetMaxCount(basicDataInfoList.Count);
                    break;
                case "Users":
                    IList<User> userInfoList = new UserManager().SelectUserList(LoginUserInfo.TaxpayerInfo.TaxpayerId, false);
                    ProjectList.Add(projectName, userInfoList);
                    SetMaxCount(userInfoList.Count);
                    break;
                case "Invoices":
                    IList<Invoice> invoiceInfoList = new InvoiceManager().SelectInvoiceList(LoginUserInfo.TaxpayerInfo.TaxpayerId);
                    ProjectList.Add(projectName, invoiceInfoList);
                    SetMaxCount(invoiceInfoList.Count);
                    break;
                case "UserFields":
                    IList<UserField> userFieldList = new UserFieldManager().SelectUserFieldListByTaxpayerId(LoginUserInfo.TaxpayerInfo.TaxpayerId);
                    ProjectList.Add(projectName, userFieldList);
                    SetMaxCount(userFieldList.Count);
                    break;
                case "Messages":
                    IList<Message> messageList = new MessageManager().SelectMessageList(LoginUserInfo.TaxpayerInfo.TaxpayerId);
                    ProjectList.Add(projectName, messageList);
                    SetMaxCount(messageList.Count);
                    break;
            }
        }

        /// <summary>
        /// 获取还原数据集合
        /// </summary>
        /// <param name="projectName">项目名称</param>
        private void GetRestoreProjectFromXml(string projectName)
        {
            // The path is relative to the document node, so it matches a root element named
            // Backup, as written by the backup phase.
            XmlNode xmlNode = xmlDoc.SelectSingleNode(string.Format("Backup/{0}", projectName));

            // A ticked data set that is absent from the file is skipped quietly. It adds no entry
            // and no count, so its Restore method is never called.
            if (xmlNode == null)
            {
                return;
            }

            switch (projectName)
            {
                case "Customers":
                    IList<Customer> customerInfoList = Compress.DeserializeObject(xmlNode.InnerText, typeof(List<Customer>)) as IList<Customer>;
                    ProjectList.Add(projectName, customerInfoList);
                    SetMaxCount(customerInfoList.Count);
                    break;
                case "Products":
                    IList<Product> productInfoList = Compress.DeserializeObject(xmlNode.InnerText, typeof(List<Product>)) as IList<Product>;
                    ProjectList.Add(projectName, productInfoList);
                    SetMaxCount(productInfoList.Count);
                    break;
                case "BasicDatas":
                    IList<BasicData> basicDataInfoList = Compress.DeserializeObject(xmlNode.InnerText, typeof(List<BasicData>)) as IList<BasicData>;
                    ProjectList.Add(projectName, basicDataInfoList);
                    SetMaxCount(basicDataInfoList.Count);
                    break;
                case "Users":
                    IList<User> userInfoList = Compress.DeserializeObject(xmlNode.InnerText, typeof(List<User>)) as IList<User>;
                    ProjectList.Add(projectName, userInfoList);
                    SetMaxCount(userInfoList.Count);
                    break;
                case "Invoices":
                    // The count comes from the Invoice child elements, one per invoice written by
                    // SetInvoiceToXml, without deserializing anything yet.
                    int invoiceNodeCount = xmlDoc.SelectNodes("Backup/Invoices/Invoice").Count;
                    // A null placeholder. Only the key matters, so that the restore switch calls
                    // RestoreInvoices.
                    ProjectList.Add(projectName, null);
                    SetMaxCount(invoiceNodeCount);
                    break;
                case "UserFields":
                    IList<UserField> userFieldList = Compress.DeserializeObject(xmlNode.InnerText, typeof(List<UserField>)) as IList<UserField>;
                    ProjectList.Add(projectName, userFieldList);
                    SetMaxCount(userFieldList.Count);
                    break;
                case "Messages":
                    IList<Message> messageList = Compress.DeserializeObject(xmlNode.InnerText, typeof(List<Message>)) as IList<Message>;
                    ProjectList.Add(projectName, messageList);
                    SetMaxCount(messageList.Count);
                    break;
            }
        }

        /// <summary>
        /// 从数据库中查询并设置发票数据
        /// </summary>
        /// <param name="parentElement">父节点元素</param>
        private void SetInvoiceToXml(XmlElement parentElement, IList<Invoice> invoiceList)
        {
            // Writes one "Invoice" element per invoice, with an InvoiceMode attribute and
            // type-specific children, and advances progress by one for each. Its layout must match
            // what RestoreInvoices reads back.
            RedInvoiceManager redInvoiceManager = new RedInvoiceManager();

            XmlElement xmlNode = null;
            XmlElement xmlInnerNode = null;

            foreach (Invoice invoice in invoiceList)
            {
                xmlNode = xmlDoc.CreateElement("Invoice");
                // The enum's name is stored as text, and RestoreInvoices turns it back into the
                // mode with Enum.Parse.
                xmlNode.SetAttribute("InvoiceMode", invoice.InvoiceMode.ToString());

                xmlInnerNode = xmlDoc.CreateElement("InvoiceInfo");
                switch (invoice.InvoiceMode)
                {
                    case InvoiceMode.普通发票:
                        UniversalInvoice universalInvoice = new UniversalInvoiceManager().SelectUniversalInvoice(invoice);
                        universalInvoice.ProductList = new UniversalInvoiceProductManager().SelectUniversalInvoiceProductList(invoice);
                        universalInvoice.UserColumnValueList = new UserColumnValueManager().SelectUserColumnValueList(invoice);
                        universalInvoice.UserFieldValueList = new UserFieldValueManager().SelectUserFieldValueList(invoice);

                        // The related collections are copied into List<T> instances before
                        // serializing. Each copy goes into its own element, apart from the
                        // InvoiceInfo text.
                        List<UniversalInvoiceProduct> productList = new List<UniversalInvoiceProduct>();
                        foreach (UniversalInvoiceProduct item in universalInvoice.ProductList)
                        {
                            productList.Add(item);
                        }

                        List<UserColumnValue> userValueList = new List<UserColumnValue>();
                        // UserColumnValueList is iterated through its Values here, so only the
                        // values are kept. On restore, each value gets a fresh GUID key.
                        foreach (UserColumnValue item in universalInvoice.UserColumnValueList.Values)
                        {
                            userValueList.Add(item);
                        }

                        List<UserFieldValue> userFieldList = new List<UserFieldValue>();
                        foreach (UserFieldValue item in universalInvoice.UserFieldValueList)
                        {
                            userFieldList.Add(item);
                        }

                        xmlInnerNode.InnerText = Compress.SerialiazeObject(universalInvoice);
                        XmlElement itemsNode = xmlDoc.CreateElement("InvoiceItems");
                        itemsNode.InnerText = Compress.SerialiazeObject(productList);

                        xmlNode.AppendChild(xmlInnerNode);
                        xmlNode.AppendChild(itemsNode);

                        // Both user-data elements are always added for this mode. They stay empty
                        // when there are no items, so the restore side always finds the nodes.
                        XmlElement userFieldNode = xmlDoc.CreateElement("InvoiceUserFields");
                        if (userFieldList.Count > 0)
                        {
                            userFieldNode.InnerText = Compress.SerialiazeObject(userFieldList);
                        }
                        xmlNode.AppendChild(userFieldNode);

                        XmlElement userValueNode = xmlDoc.CreateElement("InvoiceUserColumns");
                        if (userValueList.Count > 0)
                        {
                            userValueNode.InnerText = Compress.SerialiazeObject(userValueList);
                        }
                        xmlNode.AppendChild(userValueNode);
                        break;
                    // Used-car and passenger invoices carry only InvoiceInfo, with no item list.
                    case InvoiceMode.二手车发票:
                        UsedcarInvoice usedcarInvoice = new UsedcarInvoiceManager().SelectUsedcarInvoice(invoice);

                        xmlInnerNode.InnerText = Compress.SerialiazeObject(usedcarInvoice);
                        xmlNode.AppendChild(xmlInnerNode);
                        break;
                    case InvoiceMode.增值税发票:
                        OutfallInvoice outfallInvoice = new OutfallInvoiceManager().SelectOutfallInvoice(invoice);
                        outfallInvoice.ProductList = new UniversalInvoiceProductManager().SelectUniversalInvoiceProductList(invoice);

                        List<UniversalInvoiceProduct> outfallProductList = new List<UniversalInvoiceProduct>();
                        foreach (UniversalInvoiceProduct item in outfallInvoice.ProductList)
                        {
                            outfallProductList.Add(item);
                        }

                        xmlInnerNode.InnerText = Compress.SerialiazeObject(outfallInvoice);
                        xmlNode.AppendChild(xmlInnerNode);
                        XmlElement outfallItemsNode = xmlDoc.CreateElement("InvoiceItems");
                        outfallItemsNode.InnerText = Compress.SerialiazeObject(outfallProductList);
                        xmlNode.AppendChild(outfallItemsNode);
                        break;
                    case InvoiceMode.货物运输发票:
                        TransportInvoice transportInvoice = new TransportInvoiceManager().SelectTransportInvoice(invoice);
                        transportInvoice.ProjectList = new TransportInvoiceProjectManager().SelectProjectsByInvoiceId(invoice);

                        List<TransportInvoiceProject> transportProjectList = new List<TransportInvoiceProject>();
                        foreach (TransportInvoiceProject item in transportInvoice.ProjectList)
                        {
                            transportProjectList.Add(item);
                        }

                        xmlInnerNode.InnerText = Compress.SerialiazeObject(transportInvoice);
                        xmlNode.AppendChild(xmlInnerNode);
                        XmlElement transportItemsNode = xmlDoc.CreateElement("InvoiceItems");
                        transportItemsNode.InnerText = Compress.SerialiazeObject(transportProjectList);
                        xmlNode.AppendChild(transportItemsNode);
                        break;
                    case InvoiceMode.通用机打客票:
                        PassengerInvoice passengerInvoice = new PassengerInvoiceManager().SelectPassengerInvoice(invoice);

                        xmlInnerNode.InnerText = Compress.SerialiazeObject(passengerInvoice);
                        xmlNode.AppendChild(xmlInnerNode);
                        break;
                    default:
                        break;
                }

                // Red invoices get an extra RedInvoiceInfo child, looked up by InvoiceId. Restore
                // inserts it only when the invoice itself was new.
                if (invoice.IsRed)
                {
                    RedInvoice redInvoice = redInvoiceManager.SelectRedInvoice(invoice.InvoiceId);
                    XmlElement redInvoiceNode = xmlDoc.CreateElement("RedInvoiceInfo");
                    redInvoiceNode.InnerText = Compress.SerialiazeObject(redInvoice);
                    xmlNode.AppendChild(redInvoiceNode);
                }

                parentElement.AppendChild(xmlNode);
                // Progress counts whole invoices, matching the Invoice-element count used as this
                // set's maximum during a restore.
                SetProgressValue(1);
            }
        }

        #region 还原数据操作
        /// <summary>
        /// Inserts each backed-up customer under the current taxpayer unless the manager reports it
        /// already exists. New rows get a fresh GuidString id. Exceptions go up to bgWorker_DoWork,
        /// which rolls the transaction back.
        /// </summary>
        private void RestoreCustomers()
        {
            try
            {
                IList<Customer> customerInfoList = ProjectList["Customers"] as IList<Customer>;
                CustomerManager manager = new CustomerManager();
                foreach (Customer info in customerInfoList)
                {
                    // The taxpayer is overwritten before the existence check, so the check and the
                    // insert both apply to the current account rather than the one in the file.
                    info.TaxpayerId = LoginUserInfo.TaxpayerInfo.TaxpayerId;
                    if (!manager.Exists(info))
                    {
                        // The id is replaced only when inserting, so rows that are already present
                        // leave the database untouched.
                        info.CustomerId = Common.GuidString;
                        manager.Insert(info);
                    }
                    // Progress advances for skipped rows as well, so the bar still reaches the
                    // total counted earlier.
                    SetProgressValue(1);
                }
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same flow as RestoreCustomers: the taxpayer id is reassigned, existing products are
        /// skipped, and new ones get a fresh ProductId.
        /// </summary>
        private void RestoreProducts()
        {
            try
            {
                IList<Product> ProductInfoList = ProjectList["Products"] as IList<Product>;
                ProductManager manager = new ProductManager();
                foreach (Product info in ProductInfoList)
                {
                    info.TaxpayerId = LoginUserInfo.TaxpayerInfo.TaxpayerId;
                    if (!manager.Exists(info))
                    {
                        info.ProductId = Common.GuidString;
                        manager.Insert(info);
                    }
                    SetProgressValue(1);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same pattern as the other lists, except that the new Id is assigned before the Exists
        /// call rather than only on insert.
        /// </summary>
        private void RestoreBasicDatas()
        {
            try
            {
                IList<BasicData> BasicDataInfoList = ProjectList["BasicDatas"] as IList<BasicData>;
                BasicDataManager manager = new BasicDataManager();
                foreach (BasicData info in BasicDataInfoList)
                {
                    info.Id = Common.GuidString;
                    info.TaxpayerId = LoginUserInfo.TaxpayerInfo.TaxpayerId;

                    if (!manager.Exists(info))
                    {
                        manager.Insert(info);
                    }
                    SetProgressValue(1);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Users take the whole logged-in TaxpayerInfo object rather than just an id. Existing
        /// users are skipped, and new ones receive a fresh UserId.
        /// </summary>
        private void RestoreUsers()
        {
            try
            {
                IList<User> UserInfoList = ProjectList["Users"] as IList<User>;
                UserManager manager = new UserManager();
                foreach (User info in UserInfoList)
                {
                    info.TaxpayerInfo = LoginUserInfo.TaxpayerInfo;

                    if (!manager.Exists(info))
                    {
                        info.UserId = Common.GuidString;
                        manager.Insert(info);
                    }
                    SetProgressValue(1);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Restores messages like the other lists: the current TaxpayerId is set, existing entries
        /// are skipped, and new ones get a fresh Id.
        /// </summary>
        private void RestoreMessages()
        {
            try
            {
                IList<Message> messageList = ProjectList["Messages"] as IList<Message>;
                MessageManager manager = new MessageManager();
                foreach (Message info in messageList)
                {
                    info.TaxpayerId = LoginUserInfo.TaxpayerInfo.TaxpayerId;
                    if (!manager.Exists(info))
                    {
                        info.Id = Common.GuidString;
                        manager.Insert(info);
                    }
                    SetProgressValue(1);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Restores user-defined fields under the current taxpayer. A field that already exists is
        /// left alone; a new one gets a fresh FieldId.
        /// </summary>
        private void RestoreUserFields()
        {
            try
            {
                IList<UserField> userFieldList = ProjectList["UserFields"] as IList<UserField>;
                UserFieldManager manager = new UserFieldManager();
                foreach (UserField info in userFieldList)
                {
                    info.TaxpayerId = LoginUserInfo.TaxpayerInfo.TaxpayerId;
                    if (!manager.Exists(info))
                    {
                        info.FieldId = Common.GuidString;
                        manager.Insert(info);
                    }
                    SetProgressValue(1);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Walks every Invoice element under Backup/Invoices. For each, it deserializes the
        /// InvoiceInfo object for its mode and moves it to the current taxpayer.
        /// SaveInvoiceBookInfo then decides whether the invoice is new. Only new invoices get their
        /// child lists loaded and are inserted, along with any red-invoice record.
        /// </summary>
        private void RestoreInvoices()
        {
            try
            {
                // Only reached when an Invoices section exists, because GetRestoreProjectFromXml
                // adds the key only in that case.
                XmlNode rootNode = xmlDoc.SelectSingleNode("Backup/Invoices");

                InvoiceMode mode;
                XmlNode node;

                UniversalInvoice universalInvoice;
                IList<UserColumnValue> userColumnList;

                UsedcarInvoice usedcarInvoice;
                OutfallInvoice outfallInvoice;
                TransportInvoice transportInvoice;
                PassengerInvoice passengerInvoice;

                RedInvoice redInvoice;

                foreach (XmlNode invoiceNode in rootNode.ChildNodes)
                {
                    // The attribute holds the enum name written during backup, so Enum.Parse
                    // restores the same InvoiceMode value.
                    mode = (InvoiceMode)Enum.Parse(typeof(InvoiceMode), invoiceNode.Attributes["InvoiceMode"].Value);
                    node = invoiceNode.SelectSingleNode("InvoiceInfo");

                    switch (mode)
                    {
                        case InvoiceMode.普通发票:
                            universalInvoice = Compress.DeserializeObject(node.InnerText, typeof(UniversalInvoice)) as UniversalInvoice;
                            // A chained assignment: the invoice and its book's invoice type both
                            // take the current TaxpayerId before any existence check or insert.
                            universalInvoice.TaxpayerId = universalInvoice.InvoiceBookInfo.InvoiceTypeInfo.TaxpayerId = LoginUserInfo.TaxpayerInfo.TaxpayerId;
                            // False means the invoice is new and its book and type are now in
                            // place. Only then are the item and user-data nodes read and the
                            // invoice inserted.
                            if (!SaveInvoiceBookInfo(universalInvoice))
                            {
                                node = invoiceNode.SelectSingleNode("InvoiceItems");
                                universalInvoice.ProductList = Compress.DeserializeObject(node.InnerText, typeof(List<UniversalInvoiceProduct>)) as IList<UniversalInvoiceProduct>;

                                node = invoiceNode.SelectSingleNode("InvoiceUserFields");
                                if (node != null)
                                {
                                    universalInvoice.UserFieldValueList = Compress.DeserializeObject(node.InnerText, typeof(List<UserFieldValue>)) as IList<UserFieldValue>;
                                }

                                node = invoiceNode.SelectSingleNode("InvoiceUserColumns");
                                if (node != null)
                                {
                                    userColumnList = Compress.DeserializeObject(node.InnerText, typeof(List<UserColumnValue>)) as IList<UserColumnValue>;
                                    if (userColumnList != null)
                                    {
                                        foreach (UserColumnValue item in userColumnList)
                                        {
                                            // Each restored column value gets a new GuidString key
                                            // in the invoice's dictionary. The keys used before
                                            // the backup are not kept in the file.
                                            universalInvoice.UserColumnValueList.Add(Common.GuidString, item);
                                        }
                                    }
                                }

                                new UniversalInvoiceManager().Insert(universalInvoice);
                            }
                            break;
                        case InvoiceMode.二手车发票:
                            usedcarInvoice = Compress.DeserializeObject(node.InnerText, typeof(UsedcarInvoice)) as UsedcarInvoice;
                            usedcarInvoice.TaxpayerId = usedcarInvoice.InvoiceBookInfo.InvoiceTypeInfo.TaxpayerId = LoginUserInfo.TaxpayerInfo.TaxpayerId;
                            if (!SaveInvoiceBookInfo(usedcarInvoice))
                            {
                                new UsedcarInvoiceManager().Insert(usedcarInvoice);
                            }
                            break;
                        case InvoiceMode.增值税发票:
                            outfallInvoice = Compress.DeserializeObject(node.InnerText, typeof(OutfallInvoice)) as OutfallInvoice;
                            outfallInvoice.TaxpayerId = outfallInvoice.InvoiceBookInfo.InvoiceTypeInfo.TaxpayerId = LoginUserInfo.TaxpayerInfo.TaxpayerId;
                            if (!SaveInvoiceBookInfo(outfallInvoice))
                            {
                                node = invoiceNode.SelectSingleNode("InvoiceItems");
                                outfallInvoice.ProductList = Compress.DeserializeObject(node.InnerText, typeof(List<UniversalInvoiceProduct>)) as IList<UniversalInvoiceProduct>;
                                new OutfallInvoiceManager().Insert(outfallInvoice);
                            }
                            break;
                        case InvoiceMode.货物运输发票:
                            transportInvoice = Compress.DeserializeObject(node.InnerText, typeof(TransportInvoice)) as TransportInvoice;
                            transportInvoice.TaxpayerId = transportInvoice.InvoiceBookInfo.InvoiceTypeInfo.TaxpayerId = LoginUserInfo.TaxpayerInfo.TaxpayerId;
                            if (!SaveInvoiceBookInfo(transportInvoice))
                            {
                                node = invoiceNode.SelectSingleNode("InvoiceItems");
                                transportInvoice.ProjectList = Compress.DeserializeObject(node.InnerText, typeof(List<TransportInvoiceProject>)) as IList<TransportInvoiceProject>;
                                new TransportInvoiceManager().Insert(transportInvoice);
                            }
                            break;
                        case InvoiceMode.通用机打客票:
                            passengerInvoice = Compress.DeserializeObject(node.InnerText, typeof(PassengerInvoice)) as PassengerInvoice;
                            passengerInvoice.TaxpayerId = passengerInvoice.InvoiceBookInfo.InvoiceTypeInfo.TaxpayerId = LoginUserInfo.TaxpayerInfo.TaxpayerId;
                            if (!SaveInvoiceBookInfo(passengerInvoice))
                            {
                                new PassengerInvoiceManager().Insert(passengerInvoice);
                            }
                            break;
                    }

                    // InvoiceExists holds whatever the latest SaveInvoiceBookInfo call stored, so
                    // red-invoice data is inserted only alongside a newly inserted invoice.
                    if (!InvoiceExists)
                    {
                        node = invoiceNode.SelectSingleNode("RedInvoiceInfo");
                        if (node != null)
                        {
                            redInvoice = Compress.DeserializeObject(node.InnerText, typeof(RedInvoice)) as RedInvoice;
                            new RedInvoiceManager().Insert(redInvoice);
                        }
                    }

                    // Advances once per Invoice element, matching the count taken during the
                    // counting phase.
                    SetProgressValue(1);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns true when the invoice already exists, in which case the caller skips it.
        /// Otherwise it makes sure the invoice's type and book exist in the database, inserting
        /// them if needed, and returns false. It also records the existence result in InvoiceExists
        /// for the red-invoice step in RestoreInvoices.
        /// </summary>
        private bool SaveInvoiceBookInfo(Invoice invoiceInfo)
        {
            try
            {
                // Stored on the form, not returned alone, because RestoreInvoices checks it again
                // after the per-mode switch.
                InvoiceExists = new InvoiceManager().Exists(invoiceInfo);

                if (InvoiceExists)
                {
                    return true;
                }

                // Set only for new invoices: a red invoice that is not a hand invoice counts as
                // having a red invoice.
                invoiceInfo.HasRedInvoice = invoiceInfo.IsRed && !invoiceInfo.IsHandInvoice;

                InvoiceTypeManager invoiceTypeManager = new InvoiceTypeManager();
                InvoiceBookManager invoiceBookManager = new InvoiceBookManager();

                // An existing type is swapped for the database copy so that the book refers to the
                // stored type. A missing type is inserted under a fresh TypeId.
                if (invoiceTypeManager.Exists(invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo))
                {
                    invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo = invoiceTypeManager.SelectInvoiceType(invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo);
                }
                else
                {
                    invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.TypeId = Common.GuidString;
                    invoiceTypeManager.Insert(invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo);
                }

                // The book is looked up after the type is settled, since InvoiceTypeInfo may just
                // have been replaced above.
                InvoiceBook bookInfo = invoiceBookManager.SelectInvoiceBook(invoiceInfo.InvoiceBookInfo);

                if (bookInfo == null)
                {
                    invoiceInfo.InvoiceBookInfo.BookId = Common.GuidString;
                    // A recreated book is closed at the number before NextNo. For example, NextNo
                    // 51 gives EndNo 50, and the book is marked finished and not the default.
                    invoiceInfo.InvoiceBookInfo.EndNo = invoiceInfo.InvoiceBookInfo.NextNo - 1;
                    invoiceInfo.InvoiceBookInfo.IsDefault = false;
                    invoiceInfo.InvoiceBookInfo.IsFinished = true;
                    invoiceBookManager.Insert(invoiceInfo.InvoiceBookInfo);
                }
                else
                {
                    invoiceInfo.InvoiceBookInfo.BookId = bookInfo.BookId;
                }

                // False tells the caller to insert the invoice, now linked to an existing or
                // freshly inserted book and type.
                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}

/*
 * Copies every historical record from the old Access store into the new SQLite store on a
 * BackgroundWorker, and advances a progress bar one step per record. The Get methods run while
 * Common.DALNAMESPACE names the Access data layer; each stores its list in OldDataList under a
 * fixed key and adds its count to MaxValue. The namespace is then reset, and the Move methods read
 * the lists back by the same keys and insert them inside one TransOperManager transaction. The
 * login config header is updated last, just before commit. On success the old Invoice.db is
 * deleted and a new LoginForm replaces this dialog; on failure the error message is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;

using DALRETIX.InvoiceMgr.Logic;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Main.DialogBaseForm;
using DALRETIX.InvoiceMgr.Util;

namespace DALRETIX.InvoiceMgr.Main
{
    /// <summary>
    /// 数据迁移窗口。
    /// </summary>
    public partial class MoveDataFrom : BaseForm
    {
        #region 构造函数
        /// <summary>
        /// 数据迁移窗口构造函数。
        /// </summary>
        public MoveDataFrom()
        {
            this.InitializeComponent();
            // Must exist before GetAllOldData runs. Its Add calls throw on a repeated key, so one
            // form instance can gather data only once.
            OldDataList = new Dictionary<string, object>();
        }
        #endregion

        #region 窗口事件
        private void MoveDataFrom_Load(object sender, EventArgs e)
        {
            // Starts the bar empty; the worker later sets Maximum to the record total and adds one
            // per record.
            pbMoveProgress.Value = 0;
            bgWorker = new BackgroundWorker();
            // Must be true before the ReportProgress calls in the Move methods, which otherwise
            // throw InvalidOperationException.
            bgWorker.WorkerReportsProgress = true;
            bgWorker.DoWork += new DoWorkEventHandler(bgWorker_DoWork);
            bgWorker.ProgressChanged += new ProgressChangedEventHandler(bgWorker_ProgressChanged);
            bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted);

            // Migration starts as soon as the form loads. The designer hides the control box, so
            // the dialog offers no way to close it while the work runs.
            bgWorker.RunWorkerAsync();
        }
        #endregion

        #region 线程事件
        /// <summary>
        /// 线程执行函数。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // All reads finish before the transaction opens, so MaxValue already holds the full
            // record count when the bar's maximum is set.
            GetAllOldData();
            // Runs on the worker thread, so this call and SetProgressTitle marshal to the UI
            // thread through Invoke.
            SetProgressMaxValue(MaxValue);
            SetProgressTitle("正在将历史数据迁移至新版本中，请稍候……");
            TransOperManager transOperManager = new TransOperManager();
            // Begun after GetAllOldData has set Common.DALNAMESPACE back to the SQLite layer, so
            // the managers created by the Move methods run under that setting.
            transOperManager.BeginTransaction();
            try
            {
                // Each key must match the one its Get method used, or the indexer throws
                // KeyNotFoundException. A stored list of another type would make the as cast yield
                // null.
                MoveUsers(OldDataList["Users"] as IList<User>);
                MoveCustomers(OldDataList["Customers"] as IList<Customer>);
                MoveProducts(OldDataList["Products"] as IList<Product>);
                MoveInvoiceBook(OldDataList["InvoiceBook"] as IList<InvoiceBook>);
                MoveUserFields(OldDataList["UserField"] as IList<UserField>);
                MoveInvoices(OldDataList["Invoices"] as IList<Invoice>);
                MoveRedInvoices(OldDataList["RedInvoices"] as IList<RedInvoice>);
                // Runs inside the try, so an exception here also rolls back the database inserts.
                UpdateAppFile();
                transOperManager.Commit();
            }
            catch
            {
                // The exception is rethrown so that RunWorkerCompleted receives it in e.Error,
                // which the completed handler uses to choose the failure branch.
                transOperManager.RollBack();
                e.Result = -1;
                throw;
            }
        }

        /// <summary>
        /// 线程工作进度变化事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Raised on the UI thread. ProgressPercentage is always 1 here and is added as a step,
            // not treated as a percentage.
            AddProgressValue(e.ProgressPercentage);
        }

        /// <summary>
        /// 线程完成事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Error is tested first because reading Result when Error is set throws. Success
            // therefore means that DoWork finished without an exception.
            if (e.Error == null && e.Result == null)
            {
                // The path is built by plain concatenation, so Common.DocumentFullPath must end
                // with a directory separator.
                File.Delete(string.Format(@"{0}Invoice.db", Common.DocumentFullPath));
                Hide();
                this.DialogResult = DialogResult.OK;
                this.Dispose(false);

                // A fresh login form is shown before this dialog closes, so the user goes back to
                // sign-in.
                LoginForm loginForm = new LoginForm();
                loginForm.Show();
                Close();
            }
            else
            {
                // Only the exception message is shown; the dialog stays open and the old file is
                // not deleted.
                MessageBox.Show(this, string.Format("迁移数据失败，失败原因如下：\n{0}", e.Error.Message), "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region 私有方法
        #region MoveDataForm类中方法
        /// <summary>
        /// 从Access中取得所有信息。
        /// </summary>
        private void GetAllOldData()
        {
            try
            {
                // The Get calls below run while this static namespace names the Access layer. The
                // Move methods run only after it is set to the SQLite layer in the finally block
                // below, so the order of these assignments and calls matters.
                Common.DALNAMESPACE = "DALRETIX.InvoiceMgr.Data.Access";
                GetUsers();
                GetCustomers();
                GetProducts();
                GetInvoiceBook();
                GetUserFields();
                GetInvoices();
                GetRedInvoices();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Common.DALNAMESPACE = "DALRETIX.InvoiceMgr.Data.Sqlite";
            }
        }
        #endregion

        #region 获取旧数据方法
        /// <summary>
        /// 获取旧用户列表。
        /// </summary>
        private void GetUsers()
        {
            try
            {
                IList<User> userList = new UserManager().SelectAllUser();
                // Each Get method adds its list's count to MaxValue, matching the one
                // ReportProgress(1) that its Move method issues per record. With 3 users and 5
                // customers, the total so far is 8.
                MaxValue += userList.Count;
                // This is the key that bgWorker_DoWork reads back. Add throws ArgumentException if
                // the key is already present.
                OldDataList.Add("Users", userList);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取旧客户列表。
        /// </summary>
        private void GetCustomers()
        {
            try
            {
                IList<Customer> customerList = new CustomerManager().SelectAllCustomer();
                MaxValue += customerList.Count;
                OldDataList.Add("Customers", customerList);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取旧商品列表。
        /// </summary>
        private void GetProducts()
        {
            try
            {
                IList<Product> productList = new ProductManager().SelectAllProduct();
                MaxValue += productList.Count;
                OldDataList.Add("Products", productList);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取旧发票卷列表。
        /// </summary>
        private void GetInvoiceBook()
        {
            try
            {
                IList<InvoiceBook> invoiceBookList = new InvoiceBookManager().SelectAllInvoiceBook();
                MaxValue += invoiceBookList.Count;
                OldDataList.Add("InvoiceBook", invoiceBookList);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取旧用户字段信息列表。
        /// </summary>
        private void GetUserFields()
        {
            try
            {
                IList<UserField> userFieldList = new UserFieldManager().SelectAllUserField();
                MaxValue += userFieldList.Count;
                OldDataList.Add("UserField", userFieldList);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取旧发票列表。
        /// </summary>
        private void GetInvoices()
        {
            try
            {
                // Invoices come back as base records first. Each is then reloaded by mode as its
                // concrete type with its detail lists attached, which MoveInvoices relies on when
                // it casts.
                IList<Invoice> invoiceTempList = new InvoiceManager().SelectAllInvoices();
                IList<Invoice> invoiceList = new List<Invoice>();
                foreach (Invoice invoice in invoiceTempList)
                {
                    // An invoice whose mode has no case here is not added to invoiceList.
                    switch (invoice.InvoiceMode)
                    {
                        case InvoiceMode.Universal://通用定额发票
                            UniversalInvoice universal = new UniversalInvoiceManager().SelectUniversalInvoice(invoice);//发票基本信息
                            universal.ProductList = new UniversalInvoiceProductManager().SelectUniversalInvoiceProductList(invoice);//发票商品信息
                            universal.UserColumnValueList = new UserColumnValueManager().SelectUserColumnValueList(invoice);//发票赋名字段信息
                            universal.UserFieldValueList = new UserFieldValueManager().SelectUserFieldValueList(invoice);//发票用户自定义字段信息
                            // Only universal invoices whose IndustryName equals this literal get
                            // Discount set to 0.13; all others keep what the manager loaded.
                            if ("农产品收购业".Equals(invoice.IndustryName))
                            {
                                universal.Discount = 0.13;
                            }
                            invoiceList.Add(universal);
                            break;
                        case InvoiceMode.Usedcar://旧机动车统一销售发票
                            UsedcarInvoice usedcar = new UsedcarInvoiceManager().SelectUsedcarInvoice(invoice);//发票基本信息
                            invoiceList.Add(usedcar);
                            break;
                        case InvoiceMode.Outfall://旧海洋石油
                            OutfallInvoice outfall = new OutfallInvoiceManager().SelectOutfallInvoice(invoice);//发票基本信息
                            // Outfall product lines are read through the universal product
                            // manager.
                            outfall.ProductList = new UniversalInvoiceProductManager().SelectUniversalInvoiceProductList(invoice);//发票商品信息
                            invoiceList.Add(outfall);
                            break;
                        case InvoiceMode.Transport://旧公路行业通用
                            TransportInvoice transport = new TransportInvoiceManager().SelectTransportInvoice(invoice);//发票基本信息
                            transport.ProjectList = new TransportInvoiceProjectManager().SelectProjectsByInvoiceId(invoice);//发票项目信息
                            invoiceList.Add(transport);
                            break;
                        case InvoiceMode.Passenger:
                            PassengerInvoice passenger = new PassengerInvoiceManager().SelectPassengerInvoice(invoice);//发票基本信息
                            invoiceList.Add(passenger);
                            break;
                    }
                }
                MaxValue += invoiceTempList.Count;
                OldDataList.Add("Invoices", invoiceList);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取旧红字发票列表。
        /// </summary>
        private void GetRedInvoices()
        {
            try
            {
                IList<RedInvoice> redInvoiceList = new RedInvoiceManager().SelectAllRedInvoice();
                MaxValue += redInvoiceList.Count;
                OldDataList.Add("RedInvoices", redInvoiceList);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 更新旧数据方法
        /// <summary>
        /// 更新用户相关信息。
        /// </summary>
        /// <param name="userList"></param>
        private void MoveUsers(IList<User> userList)
        {
            try
            {
                TaxpayerManager taxpayerManager = new TaxpayerManager();
                UserManager userManager = new UserManager();
                foreach (User user in userList)
                {
                    // A taxpayer is inserted only when its RegistryNo is not yet stored. Two users
                    // who share one taxpayer therefore insert it once, and both user rows are
                    // still inserted.
                    if (!taxpayerManager.Exists(user.TaxpayerInfo.RegistryNo))
                        taxpayerManager.Insert(user.TaxpayerInfo);
                    userManager.Insert(user);
                    //显示进度条
                    bgWorker.ReportProgress(1);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// 更新客户信息。
        /// </summary>
        /// <param name="customerList"></param>
        private void MoveCustomers(IList<Customer> customerList)
        {
            try
            {
                CustomerManager customerManager = new CustomerManager();
                foreach (Customer customer in customerList)
                {
                    customerManager.Insert(customer);
                    //显示进度条
                    bgWorker.ReportProgress(1);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 更新商品信息。
        /// </summary>
        /// <param name="productList"></param>
        private void MoveProducts(IList<Product> productList)
        {
            try
            {
                ProductManager productManager = new ProductManager();
                foreach (Product product in productList)
                {
                    productManager.Insert(product);
                    //显示进度条
                    bgWorker.ReportProgress(1);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 更新发票卷信息。
        /// </summary>
        /// <param name="invoiceBookList"></param>
        private void MoveInvoiceBook(IList<InvoiceBook> invoiceBookList)
        {
            try
            {
                InvoiceTypeManager invoiceTypeManager = new InvoiceTypeManager();
                InvoiceBookManager invoiceBookManager = new InvoiceBookManager();
                foreach (InvoiceBook invoiceBook in invoiceBookList)
                {
                    // Uses the same pattern for invoice types: each distinct InvoiceTypeInfo is
                    // inserted before the first book that refers to it. A type with no book comes
                    // with an empty BookId, and only its type is moved.
                    if (!invoiceTypeManager.Exists(invoiceBook.InvoiceTypeInfo))
                        invoiceTypeManager.Insert(invoiceBook.InvoiceTypeInfo);
                    if (invoiceBook.BookId != "")
                        invoiceBookManager.Insert(invoiceBook);
                    //显示进度条
                    bgWorker.ReportProgress(1);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 更新用户定义字段名称信息。
        /// </summary>
        /// <param name="userFieldList"></param>
        private void MoveUserFields(IList<UserField> userFieldList)
        {
            try
            {
                UserFieldManager userfiledManager = new UserFieldManager();
                foreach (UserField userField in userFieldList)
                {
                    userfiledManager.Insert(userField);
                    //显示进度条
                    bgWorker.ReportProgress(1);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 更新发票相关信息。
        /// </summary>
        /// <param name="invoiceList"></param>
        private void MoveInvoices(IList<Invoice> invoiceList)
        {
            try
            {
                foreach (Invoice invoice in invoiceList)
                {
                    //显示进度条
                    bgWorker.ReportProgress(1);
                    // Red invoices that are not hand invoices go through the base InvoiceManager
                    // and skip the per-mode insert; every other invoice is inserted by its mode.
                    // Progress is reported before the insert, so a record that fails has already
                    // advanced the bar.
                    if (invoice.IsRed && !invoice.IsHandInvoice)
                    {
                        new InvoiceManager().Insert(invoice);
                        continue;
                    }
                    switch (invoice.InvoiceMode)
                    {
                        case InvoiceMode.Universal:
                            // The as casts succeed because GetInvoices built an object of the
                            // matching subtype for each mode; a mismatch would pass null to
                            // Insert.
                            new UniversalInvoiceManager().Insert(invoice as UniversalInvoice);
                            break;
                        case InvoiceMode.Usedcar:
                            new UsedcarInvoiceManager().Insert(invoice as UsedcarInvoice);
                            break;
                        case InvoiceMode.Outfall:
                            new OutfallInvoiceManager().Insert(invoice as OutfallInvoice);
                            break;
                        case InvoiceMode.Transport:
                            new TransportInvoiceManager().Insert(invoice as TransportInvoice);
                            break;
                        case InvoiceMode.Passenger:
                            new PassengerInvoiceManager().Insert(invoice as PassengerInvoice);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 更新红字发票相关信息。
        /// </summary>
        /// <param name="redInvoiceList"></param>
        private void MoveRedInvoices(IList<RedInvoice> redInvoiceList)
        {
            try
            {
                RedInvoiceManager redInvoiceManager = new RedInvoiceManager();
                foreach (RedInvoice redInvoice in redInvoiceList)
                {
                    redInvoiceManager.Insert(redInvoice);
                    //显示进度条
                    bgWorker.ReportProgress(1);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 更新登录配置文件头。
        /// </summary>
        private void UpdateAppFile()
        {
            try
            {
                try
                {
                    // This first read only probes the file with the current
                    // Common.CompressFileHeader. If it succeeds, the file is left unchanged.
                    Compress.DecompressStringFromFile(string.Format(@"{0}Loginconfig.dat", Common.DocumentFullPath), Encoding.UTF8);
                }
                catch (FieldAccessException)
                {
                    // Only a FieldAccessException leads to the rewrite. The header is cleared so
                    // the file can be read without one, the literal is prepended to the decoded
                    // text, and the result is written back. Any other exception propagates and
                    // rolls back the transaction.
                    Common.CompressFileHeader = "";
                    string passWord = Compress.DecompressStringFromFile(string.Format(@"{0}Loginconfig.dat", Common.DocumentFullPath), Encoding.UTF8);
                    passWord = string.Concat("dalretix", passWord);
                    Compress.CompressStringToFile(string.Format(@"{0}Loginconfig.dat", Common.DocumentFullPath), passWord, Encoding.UTF8);
                    // Restores the shared header so that later reads of the file use the one just
                    // written.
                    Common.CompressFileHeader = "dalretix";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 进度条目事件
        /// <summary>
        /// 增加进度条数值。
        /// </summary>
        /// <param name="value"></param>
        private void AddProgressValue(int value)
        {
            // Calls from the worker thread re-enter this method on the UI thread through a
            // synchronous Invoke. Calls from ProgressChanged are already on that thread and update
            // directly.
            if (this.pbMoveProgress.InvokeRequired)
            {
                ProgressValueCallBack progressValueCallBack = new ProgressValueCallBack(AddProgressValue);
                this.Invoke(progressValueCallBack, new object[] { value });
                return;
            }
            // ProgressBar throws if Value goes above Maximum, so the steps reported must not
            // exceed the MaxValue set earlier.
            this.pbMoveProgress.Value += value;
        }

        /// <summary>
        /// 设置进度条最大值。
        /// </summary>
        /// <param name="maxValue"></param>
        private void SetProgressMaxValue(int maxValue)
        {
            if (this.pbMoveProgress.InvokeRequired)
            {
                ProgressValueCallBack progressValueCallBack = new ProgressValueCallBack(SetProgressMaxValue);
                this.Invoke(progressValueCallBack, new object[] { maxValue });
                return;
            }
            // Set once, after all reads, to the total of all list counts.
            this.pbMoveProgress.Maximum = maxValue;
        }

        /// <summary>
        /// 设置进度条标题文本。
        /// </summary>
        /// <param name="text"></param>
        private void SetProgressTitle(string text)
        {
            // Uses the same marshalling as AddProgressValue, through the string delegate.
            if (this.lblTitle.InvokeRequired)
            {
                ProgressTitleCallBack progressTitleCallBack = new ProgressTitleCallBack(SetProgressTitle);
                this.Invoke(progressTitleCallBack, new object[] { text });
                return;
            }
            this.lblTitle.Text = text;
        }
        #endregion
        #endregion
        #region 变量
        /// <summary>
        /// 进读条委托。
        /// </summary>
        /// <param name="value"></param>
        private delegate void ProgressValueCallBack(int value);

        /// <summary>
        /// 进度条标题委托。
        /// </summary>
        /// <param name="text"></param>
        private delegate void ProgressTitleCallBack(string text);

        /// <summary>
        /// 线程。
        /// </summary>
        private BackgroundWorker bgWorker;

        /// <summary>
        /// 进度条最大值。
        /// </summary>
        private int MaxValue;

        /// <summary>
        /// 旧数据列表。
        /// </summary>
        private Dictionary<string, object> OldDataList;
        #endregion
    }
}

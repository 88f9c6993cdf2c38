/*
 * Drives one invoice screen in five modes fixed at construction: issuing, viewing, voiding, and
 * reversing either a system-issued or a hand-entered invoice. On load, the code, number and date
 * come from the invoice book or from an existing invoice. Virtual hooks then let derived screens
 * bind their own fields and build, save and print the typed invoice. The action button validates
 * first, then either voids the invoice or runs save, print and next-number update in one
 * transaction. Code, number and date live only in label text, so each read parses them back from
 * the screen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Util;
using DALRETIX.InvoiceMgr.Logic;

namespace DALRETIX.InvoiceMgr.Main.UserControls
{
    /// <summary>
    /// 各类发票界面基类
    /// </summary>
    public partial class UcInvoiceBase : UcBaseControl
    {
        public UcInvoiceBase()
        {
            InitializeComponent();

            // The designer leaves the date label without text, and the DrawTime getter parses that
            // label, so it is filled with a date here.
            DrawTime = DateTime.Now;
        }

        /// <summary>
        /// 开票
        /// </summary>
        public UcInvoiceBase(User loginUserInfo, InvoiceOper invoiceOperMode)
            : base(loginUserInfo, invoiceOperMode)
        {
            InitializeComponent();
        }

        /// <summary>
        /// 查看、作废
        /// </summary>
        public UcInvoiceBase(User loginUserInfo, Invoice invoiceInfo, InvoiceOper invoiceOperMode)
            : base(loginUserInfo, invoiceOperMode)
        {
            InitializeComponent();

            // Only InvoiceInfo is set, so the Select and DumpInvoice paths of Load read the book
            // through InvoiceInfo.InvoiceBookInfo, not InvoiceBookInfo.
            InvoiceInfo = invoiceInfo;
        }

        /// <summary>
        /// 普通发票、非系统发票冲红
        /// </summary>
        public UcInvoiceBase(User loginUserInfo, InvoiceBook invoiceBookInfo, InvoiceOper invoiceOperMode)
            : base(loginUserInfo, invoiceOperMode)
        {
            InitializeComponent();

            // Only InvoiceBookInfo is set. For RedInvoiceAtSystem, Load reads both InvoiceBookInfo
            // and InvoiceInfo, so both public properties must be assigned before the control
            // loads.
            InvoiceBookInfo = invoiceBookInfo;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            // Centres the work area horizontally: a 900-wide control with an 880-wide work area
            // gives Left = 10.
            pnlWorkArea.Left = (this.Width - pnlWorkArea.Width) / 2;

            base.OnLayout(e);
        }

        private void UcInvoiceBaseControl_Load(object sender, EventArgs e)
        {
            // Runs before the mode switch so the issuing modes already show the book's code, next
            // number and today's date. Select and DumpInvoice later overwrite these in
            // BindInvoiceInfo.
            FormControlInit();
            Disposed += delegate { Microsoft.Win32.SystemEvents.TimeChanged -= SystemEvents_TimeChanged; };

            switch (InvoiceOperMode)
            {
                case InvoiceOper.New:
                    // Keeps the date label in step with changes to the system clock in every mode
                    // that issues a new invoice.
                    Microsoft.Win32.SystemEvents.TimeChanged += new EventHandler(SystemEvents_TimeChanged);

                    NavigationTitle = string.Format("发票开具 >> {0}", InvoiceBookInfo.InvoiceTypeInfo.TypeName);
                    BindIndustry();
                    BindDefaultBasicData();

                    break;

                case InvoiceOper.Select:
                case InvoiceOper.DumpInvoice:

                    // In Select mode the button is hidden and has no caption, so only DumpInvoice
                    // exposes it, relabelled for voiding.
                    NavigationTitle = InvoiceOperMode == InvoiceOper.Select ? string.Format("发票查询 >> {0}", InvoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.TypeName) : "";
                    btnPrintView.Caption = InvoiceOperMode == InvoiceOper.Select ? "" : "作废";
                    btnPrintView.Visible = (InvoiceOperMode == InvoiceOper.DumpInvoice);

                    SetReadOnly();
                    BindInvoiceInfo();
                    break;

                case InvoiceOper.RedInvoiceAtSystem:
                    Microsoft.Win32.SystemEvents.TimeChanged += new EventHandler(SystemEvents_TimeChanged);

                    NavigationTitle = string.Format("发票冲红 >> 系统发票冲红 >> {0}", InvoiceBookInfo.InvoiceTypeInfo.TypeName);
                    // A system reversal takes the blue code and number from the invoice being
                    // reversed. SetReadOnly below keeps the user from editing them.
                    BlueCatagoryCode = InvoiceInfo.InvoiceBookInfo.CatagoryCode;
                    BlueInvoiceNo = InvoiceInfo.InvoiceNo;
                    BlueInvoiceInfoVisible = true;

                    SetReadOnly();
                    BindInvoiceInfo();
                    break;

                case InvoiceOper.RedInvoiceAtHand:
                    Microsoft.Win32.SystemEvents.TimeChanged += new EventHandler(SystemEvents_TimeChanged);

                    NavigationTitle = string.Format("发票冲红 >> 非系统发票冲红 >> {0}", InvoiceBookInfo.InvoiceTypeInfo.TypeName);
                    // A hand reversal has no stored blue invoice, so the user types its code and
                    // number. ValidateInput checks them later.
                    txtBlueCatagoryCode.ReadOnly = txtBlueInvoiceNo.ReadOnly = false;
                    BlueInvoiceInfoVisible = true;

                    BindIndustry();
                    break;
            }

            // Runs last so derived screens see every base field already bound.
            FormLoad();
        }

        protected virtual void FormLoad()
        {

        }

        /// <summary>
        /// 开票初始化各控件值
        /// </summary>
        protected virtual void FormControlInit()
        {
            switch (InvoiceOperMode)
            {
                case InvoiceOper.New:
                case InvoiceOper.RedInvoiceAtSystem:
                case InvoiceOper.RedInvoiceAtHand:
                    CatagoryCode = InvoiceBookInfo.CatagoryCode;
                    // The value passes through the InvoiceNo setter, which left-pads it to eight
                    // digits when shorter.
                    InvoiceNo = Common.CreateInvoiceNo(InvoiceBookInfo.NextNo);
                    DrawTime = DateTime.Now;
                    break;
            }
        }

        /// <summary>
        /// 重置发票代码、发票号码、开票日期
        /// </summary>
        protected virtual void ResetControlValue()
        {
            // Called after a successful issue, once ModifyNextNo has advanced NextNo, so the
            // screen shows the number for the next invoice.
            InvoiceNo = Common.CreateInvoiceNo(InvoiceBookInfo.NextNo);
            BlueCatagoryCode = txtBlueInvoiceNo.Text = "";
        }

        /// <summary>
        /// 设置所有备注等区域只读状态
        /// </summary>
        protected virtual void SetReadOnly()
        {
            // Also used in the viewing modes, where the blue fields only display data.
            txtBlueCatagoryCode.ReadOnly = txtBlueInvoiceNo.ReadOnly = true;
            txtBlueCatagoryCode.BackColor = txtBlueInvoiceNo.BackColor = TextBoxReadOnlyBgColor;
        }

        /// <summary>
        /// 绑定行业信息
        /// </summary>
        protected virtual void BindIndustry()
        {

        }

        /// <summary>
        /// 绑定当前登陆人的基本信息
        /// </summary>
        protected virtual void BindDefaultBasicData()
        {

        }

        /// <summary>
        /// 绑定发票信息
        /// </summary>
        protected virtual void BindInvoiceInfo()
        {
            if (InvoiceOperMode == InvoiceOper.Select || InvoiceOperMode == InvoiceOper.DumpInvoice)
            {
                // The void stamp shows for any state other than Effective.
                picDumpLogo.Visible = (InvoiceInfo.InvoiceState != InvoiceStateMode.Effective);

                CatagoryCode = InvoiceInfo.InvoiceBookInfo.CatagoryCode;
                InvoiceNo = InvoiceInfo.InvoiceNo;
                DrawTime = InvoiceInfo.DrawTime;

                if (InvoiceInfo.IsRed)
                {
                    BlueInvoiceInfoVisible = true;

                    // Element 0 is used as the blue code and element 1 as the blue number.
                    string[] blueInvoiceInfo = (new RedInvoiceManager()).SelectBlueInvoiceInfo(InvoiceInfo.InvoiceId);
                    BlueCatagoryCode = blueInvoiceInfo[0].ToString();
                    BlueInvoiceNo = blueInvoiceInfo[1];
                }
            }
        }

        private void btnPrintView_Click(object sender, EventArgs e)
        {
            // Nothing is saved or changed when validation fails. The base checks apply only to
            // RedInvoiceAtHand.
            if (!ValidateInput())
            {
                return;
            }

            // Select has no case because its button is hidden.
            switch (InvoiceOperMode)
            {
                case InvoiceOper.New:
                case InvoiceOper.RedInvoiceAtHand:
                    SaveNormalInvoiceInfo();
                    break;

                case InvoiceOper.DumpInvoice:
                    InvoiceDump();
                    break;

                case InvoiceOper.RedInvoiceAtSystem:
                    InvoiceToRed();
                    break;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Dispose();
        }

        /// <summary>
        /// 保存正常发票信息（保存失败回滚事务）
        /// </summary>
        private void SaveNormalInvoiceInfo()
        {
            // Step order: begin, build, save, optional reversal record, print, advance NextNo,
            // commit. Print failure or any exception rolls everything back, so the printed number
            // is consumed only when the whole chain succeeds.
            TransOperManager transManager = new TransOperManager();

            try
            {
                transManager.BeginTransaction();

                // The base overload returns null, so derived screens must override it to build
                // their typed invoice. They can call the overload taking an Invoice to fill the
                // shared fields.
                InvoiceInfo = PackageInvoiceInfo();

                SaveInvoiceInfo(InvoiceInfo);

                if (InvoiceOperMode == InvoiceOper.RedInvoiceAtHand)
                {
                    //插入非系统冲红信息
                    RedInvoice redInvoice = new RedInvoice();
                    redInvoice.Id = Common.GuidString;
                    // Both ids point at the new red invoice because the blue invoice is not held
                    // in the system. Its identity is kept only by the code and number entered.
                    redInvoice.InvoiceId = redInvoice.BlueInvoiceId = InvoiceInfo.InvoiceId;
                    redInvoice.BlueCatagoryCode = BlueCatagoryCode;
                    redInvoice.BlueInvoiceNo = BlueInvoiceNo;

                    (new RedInvoiceManager()).Insert(redInvoice);
                }

                if (PrintInvoiceInfo(InvoiceInfo))
                {
                    // Runs before Commit so the number update belongs to the same transaction. It
                    // may also close the control when the book is used up.
                    ModifyNextNo();

                    transManager.Commit();
                }
                else
                {
                    transManager.RollBack();
                }
            }
            catch
            {
                // Every failure lands here after the rollback, with one generic message and no
                // exception detail.
                transManager.RollBack();
                MessageBox.Show(this, "发票信息保存失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 保存发票信息
        /// </summary>
        protected virtual void SaveInvoiceInfo(Invoice invoiceInfo)
        {

        }

        /// <summary>
        /// 打包发票信息
        /// </summary>
        protected virtual Invoice PackageInvoiceInfo()
        {
            return null;
        }

        /// <summary>
        /// 打包发票信息
        /// </summary>
        protected virtual void PackageInvoiceInfo(Invoice invoiceInfo)
        {
            // Fills the fields common to all invoice kinds. The number and date are read back from
            // the labels, so they match what the user saw.
            invoiceInfo.InvoiceId = Common.GuidString;
            invoiceInfo.InvoiceBookInfo = InvoiceBookInfo;
            invoiceInfo.InvoiceNo = InvoiceNo;
            invoiceInfo.InvoiceWithNo = "";
            // Because the getter parses a yyyy-MM-dd label, the stored time is midnight of the
            // drawing day.
            invoiceInfo.DrawTime = DrawTime;
            invoiceInfo.InvoiceState = InvoiceStateMode.Effective;

            // Both flags are true only for a hand reversal. A plain issue sets both to false.
            invoiceInfo.IsRed = invoiceInfo.IsHandInvoice = (InvoiceOperMode == InvoiceOper.RedInvoiceAtHand);
            invoiceInfo.IsExport = invoiceInfo.IsUpload = false;

            invoiceInfo.TaxpayerId = LoginUserInfo.TaxpayerInfo.TaxpayerId;

            // These machine and tax-control fields are left empty for invoices issued here.
            invoiceInfo.MachinePrintCode = invoiceInfo.MachinePrintNo = invoiceInfo.MachineNo = invoiceInfo.TaxControlCode = "";
            invoiceInfo.TaxpayerName = LoginUserInfo.TaxpayerInfo.TaxpayerName;
            invoiceInfo.TaxpayerNo = LoginUserInfo.TaxpayerInfo.RegistryNo;
            invoiceInfo.TaxpayerAddr = LoginUserInfo.TaxpayerInfo.Address;
            invoiceInfo.TaxpayerTel = LoginUserInfo.TaxpayerInfo.TaxpayerTel;
        }

        /// <summary>
        /// 查询作废
        /// </summary>
        protected void InvoiceDump()
        {
            try
            {
                DateTime finalDrawDate = InvoiceInfo.DrawTime;

                // Comparing yyyy-MM strings matches on year and month only, so an invoice can be
                // voided on any day of the month it was drawn, but not later.
                if (finalDrawDate.ToString("yyyy-MM").Equals(System.DateTime.Now.ToString("yyyy-MM")))
                {
                    if (MessageBox.Show(this, "您确定要将此发票作废吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                    {
                        return;
                    }

                    // The state changes in memory first, then Modify writes the whole invoice.
                    // This runs outside any transaction.
                    InvoiceInfo.InvoiceState = InvoiceStateMode.Dump;

                    (new InvoiceManager()).Modify(InvoiceInfo);

                    MessageBox.Show(this, "作废发票信息成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    Dispose();
                }
                else
                {
                    MessageBox.Show(this, "只能作废本月开具的发票！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch
            {
                MessageBox.Show(this, "作废发票信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 系统发票冲红
        /// </summary>
        private void InvoiceToRed()
        {
            // Refuses invoices drawn in the current month or at any later moment, so only invoices
            // from earlier months can be reversed here.
            if (InvoiceInfo.DrawTime >= DateTime.Now || InvoiceInfo.DrawTime.ToString("yyyy-MM").Equals(DateTime.Now.ToString("yyyy-MM")))
            {
                MessageBox.Show(this, "只能对本月以前开具的发票进行冲红！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            TransOperManager transManager = new TransOperManager();

            try
            {
                transManager.BeginTransaction();

                // The base returns null, so derived screens must override this to save the red
                // invoice inside the open transaction and return it for printing.
                Invoice redInvoice = SaveRedInvoiceInfo();

                if (PrintInvoiceInfo(redInvoice))
                {
                    ModifyNextNo();

                    transManager.Commit();

                    // The control closes only after the commit. A failed print leaves it open
                    // after the rollback.
                    Dispose();
                }
                else
                {
                    transManager.RollBack();
                }
            }
            catch
            {
                transManager.RollBack();
                MessageBox.Show(this, "冲红发票信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 保存系统发票冲红发票信息
        /// </summary>
        protected virtual Invoice SaveRedInvoiceInfo()
        {
            return null;
        }

        /// <summary>
        /// 输入合法性验证
        /// </summary>
        protected virtual bool ValidateInput()
        {
            // Checks stop at the first failure. Both fields are trimmed before the empty tests, so
            // blank input counts as empty.
            if (InvoiceOperMode == InvoiceOper.RedInvoiceAtHand)
            {
                //为空性校验
                if (string.IsNullOrEmpty(txtBlueCatagoryCode.Text.Trim()))
                {
                    MessageBox.Show(this, "对应蓝票代码不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtBlueCatagoryCode.Focus(); return false;
                }

                if (string.IsNullOrEmpty(txtBlueInvoiceNo.Text.Trim()))
                {
                    MessageBox.Show(this, "对应蓝票号码不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtBlueInvoiceNo.Focus(); return false;
                }

                //冲红限制验证
                if ((new RedInvoiceManager()).Exists(BlueCatagoryCode, BlueInvoiceNo, LoginUserInfo.TaxpayerInfo.TaxpayerId))
                {
                    MessageBox.Show(this, "对应蓝票信息已被冲红，不能再冲红！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else if ((new InvoiceBookManager()).Exists(BlueCatagoryCode, BlueInvoiceNo, LoginUserInfo.TaxpayerInfo.TaxpayerId))
                {
                    MessageBox.Show(this, "对应蓝票信息尚未开具，不能冲红！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else if ((new InvoiceManager()).Exists(InvoiceBookInfo.InvoiceTypeInfo.TypeCode, BlueCatagoryCode, BlueInvoiceNo, LoginUserInfo.TaxpayerInfo.TaxpayerId))
                {
                    MessageBox.Show(this, "此冲红的发票为系统开具的发票，请在[系统发票冲红]里对其冲红！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 更新发票本下次起始号码
        /// </summary>
        private void ModifyNextNo()
        {
            try
            {
                // The increment is made in memory, then written through the manager inside the
                // caller's open transaction. Example: EndNo 100 and NextNo 100 become 101, which
                // exceeds EndNo, so the book is reported as used up.
                InvoiceBookInfo.NextNo += 1;

                new InvoiceBookManager().ModifyNextNo(InvoiceBookInfo);

                // Issuing modes either close on an exhausted book or show the next number. A
                // system reversal only warns, because InvoiceToRed closes the control itself.
                if (InvoiceOperMode == InvoiceOper.New || InvoiceOperMode == InvoiceOper.RedInvoiceAtHand)
                {
                    if (InvoiceBookInfo.NextNo > InvoiceBookInfo.EndNo)
                    {
                        MessageBox.Show(this, "当前发票本已经用完，请选择其他发票本继续开票！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Dispose();
                    }
                    else
                    {
                        ResetControlValue();
                    }
                }
                else
                {
                    if (InvoiceBookInfo.NextNo > InvoiceBookInfo.EndNo)
                    {
                        MessageBox.Show(this, "当前发票本已经用完！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrowing lets the caller's catch roll back the transaction.
                throw ex;
            }
        }

        /// <summary>
        /// 发票打印及报表显示
        /// </summary>
        private bool PrintInvoiceInfo(Invoice invoiceInfo)
        {
            // When the report component check fails, false is returned, so the caller rolls back.
            if (ReportRegister.NeedForReport())
            {
                DALRETIX.InvoiceMgr.Report.ReportShop reportShop = null;

                // The report is chosen by InvoiceMode, and the invoice must be the matching model
                // subclass for the cast. InvoiceMode must be one of these five values for a report
                // to be built.
                switch (invoiceInfo.InvoiceMode)
                {
                    case InvoiceMode.Universal:
                        Model.UniversalInvoice universalInvoice = invoiceInfo as Model.UniversalInvoice;
                        reportShop = new DALRETIX.InvoiceMgr.Report.UniversalInvoiceReport(universalInvoice);
                        break;

                    case InvoiceMode.Usedcar:
                        Model.UsedcarInvoice usedInvoice = invoiceInfo as Model.UsedcarInvoice;
                        reportShop = new DALRETIX.InvoiceMgr.Report.UsedcarInvoiceReport(usedInvoice);
                        break;

                    case InvoiceMode.Outfall:
                        Model.OutfallInvoice outfallInvoice = invoiceInfo as Model.OutfallInvoice;
                        reportShop = new DALRETIX.InvoiceMgr.Report.OutfallInvoiceReport(outfallInvoice);
                        break;

                    case InvoiceMode.Transport:
                        Model.TransportInvoice transInvoice = invoiceInfo as Model.TransportInvoice;
                        reportShop = new DALRETIX.InvoiceMgr.Report.TransportInvoiceReport(transInvoice);
                        break;
                    case InvoiceMode.Passenger:
                        Model.PassengerInvoice passengerInvoice = invoiceInfo as Model.PassengerInvoice;
                        reportShop = new DALRETIX.InvoiceMgr.Report.PassengerInvoiceReport(passengerInvoice);
                        break;
                }

                // The viewer's result decides commit or rollback. It is also told the operation
                // mode.
                return reportShop.ShowReportViewer(InvoiceOperMode);
            }
            else
            {
                MessageBox.Show(this, "打印报表组件注册失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return false;
        }

        /// <summary>
        /// 文本输入框数据输入控制为货币类型
        /// </summary>
        /// <param name="txtBox">文本输入框</param>
        /// <param name="precision">允许输出的小数点显示位数</param>
        protected virtual bool TextBoxForMoneyFormat(TextBox txtBox, int precision, ref char inputChar)
        {
            // Backspace (8) and Enter (13) pass through unchanged.
            if (inputChar == (char)8 || inputChar == (char)13)//退格和回车
            {
                return true;
            }
            else
            {
                // The key goes through Ime.ToNumber first, and only digits and a dot continue.
                char numericChar = Ime.ToNumber(inputChar);

                if ((numericChar >= '0' && numericChar <= '9') || numericChar == '.')
                {
                    string textValue = txtBox.Text.Trim();

                    // Limits decimals when typing after the dot with no selection. With precision
                    // 2 and text "12.34", 5 - 2 - 1 = 2 ≥ 2, so the key is refused.
                    if (txtBox.SelectionStart > textValue.IndexOf(".") && textValue.IndexOf(".") >= 0 && txtBox.SelectionLength <= 0 && (textValue.Length - textValue.IndexOf(".") - 1) >= precision)
                    {
                        return false;
                    }
                    else if (numericChar == ' ' || numericChar == '-')
                    {
                        return false;
                    }
                    else if (numericChar == '.' && string.IsNullOrEmpty(textValue))
                    {
                        // A dot cannot start the value.
                        return false;
                    }
                    else if (numericChar == '.' && textValue.IndexOf(".") >= 0)
                    {
                        // Only one dot is allowed.
                        return false;
                    }
                    else if (numericChar == '0' && textValue.Equals("0"))
                    {
                        // Stops a second leading zero after a lone "0".
                        return false;
                    }
                    else if ((textValue.IndexOf(".") == -1) && (numericChar != '.') && (textValue.Length >= (txtBox.MaxLength - precision + 1)))
                    {
                        return false;
                    }
                    else
                    {
                        // The converted character goes back through ref, so the caller can use it
                        // in place of the raw key.
                        inputChar = numericChar;
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
        }

        private void SystemEvents_TimeChanged(object sender, EventArgs e)
        {
            // Only the date label changes; an invoice already built keeps its date.
            DrawTime = DateTime.Now;
        }

        #region Properties

        /// <summary>
        /// The book the numbers come from. NextNo supplies the shown number, and ModifyNextNo
        /// advances it.
        /// </summary>
        public InvoiceBook InvoiceBookInfo { get; set; }

        /// <summary>
        /// 发票代码
        /// </summary>
        protected string CatagoryCode
        {
            // The code is stored only in the label and read back trimmed.
            get { return lblCatagoryCode.Text.Trim(); }
            set { lblCatagoryCode.Text = value; }
        }

        /// <summary>
        /// 发票号码
        /// </summary>
        protected string InvoiceNo
        {
            get { return lblInvoiceNo.Text.Trim(); }

            set
            {
                // Shorter values are parsed and zero-padded: "123" becomes "00000123". A shorter
                // value that is not an integer makes Convert.ToInt32 throw. Values of eight or
                // more characters are shown as given.
                if (value.Length < 8)
                {
                    value = Common.CreateInvoiceNo(Convert.ToInt32(value));
                }

                lblInvoiceNo.Text = value;
            }
        }

        /// <summary>
        /// 开票日期
        /// </summary>
        protected DateTime DrawTime
        {
            // The value round-trips through the label as yyyy-MM-dd, so the time of day is lost. A
            // value set at any hour reads back as midnight.
            get { return Convert.ToDateTime(lblDrawTime.Text.Trim()); }
            set { lblDrawTime.Text = value.ToString("yyyy-MM-dd"); }
        }

        /// <summary>
        /// 对应发票Visible属性
        /// </summary>
        protected bool BlueInvoiceInfoVisible
        {
            set
            {
                // One value shows or hides both blue labels and both blue text boxes together.
                // There is no getter.
                lblBlueCatagoryCode.Visible = lblBlueInvoiceNo.Visible = txtBlueCatagoryCode.Visible = txtBlueInvoiceNo.Visible = value;
            }
        }

        /// <summary>
        /// 对应蓝票发票代码
        /// </summary>
        protected string BlueCatagoryCode
        {
            get { return txtBlueCatagoryCode.Text.Trim(); }
            set { txtBlueCatagoryCode.Text = value; }
        }

        /// <summary>
        /// 对应蓝票发票号码
        /// </summary>
        protected string BlueInvoiceNo
        {
            get { return txtBlueInvoiceNo.Text.Trim(); }

            set
            {
                txtBlueInvoiceNo.Text = value;
            }
        }

        /// <summary>
        /// In viewing modes this is the loaded invoice. In issuing modes SaveNormalInvoiceInfo
        /// replaces it with the newly built one.
        /// </summary>
        public Invoice InvoiceInfo { get; set; }

        public Image InvoiceImage
        {
            get { return picInvoiceImage.Image; }

            set
            {
                picInvoiceImage.Image = value;

                // The work area takes the image's size, and OnLayout then centres it. The value
                // must be an actual image, since its size is read.
                pnlWorkArea.Height = value.Height;
                pnlWorkArea.Width = value.Width;
            }
        }

        protected Color TextBoxReadOnlyBgColor
        {
            // The background that SetReadOnly gives the read-only blue fields.
            get { return Color.White; }
        }
        #endregion
    }
}

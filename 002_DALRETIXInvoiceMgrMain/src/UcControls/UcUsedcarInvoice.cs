/*
 * Fills, validates and saves machine-printed used-car invoices, and shows stored ones, as a set of
 * overrides on UcInvoiceBase. FormControlInit seeds the print code, next number, draw unit and
 * drawer from the invoice book and the logged-in user. ValidateInput checks the required fields in
 * order. PackageInvoiceInfo turns the controls into a UsedcarInvoice, which SaveInvoiceInfo
 * stores. SaveRedInvoiceInfo instead clones the bound InvoiceInfo into a red record linked to it.
 * BindInvoiceInfo and SetReadOnly reverse the flow to display a stored record, and both bank
 * fields travel as one "name|number" string in each direction.
 */
#region

using System;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Logic;
using DALRETIX.InvoiceMgr.Main.Properties;
using DALRETIX.InvoiceMgr.Main.UserControls;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Util;

#endregion

namespace DALRETIX.InvoiceMgr.Main.UcControls
{
    /// <summary>
    ///     二手车拓印发票
    /// </summary>
    public class UcUsedcarInvoice : UcInvoiceBase
    {
        #region Construction

        /// <summary>
        /// Parameterless constructor; it only builds the controls.
        /// </summary>
        public UcUsedcarInvoice()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each overload hands its arguments to the matching base constructor, then builds this
        /// form's controls. The book and invoice passed here become InvoiceBookInfo and
        /// InvoiceInfo, which the overrides below read.
        /// </summary>
        public UcUsedcarInvoice(User loginUserInfo, InvoiceOper invoiceOperMode)
            : base(loginUserInfo, invoiceOperMode)
        {
            InitializeComponent();
        }

        public UcUsedcarInvoice(User loginUserInfo, Invoice invoiceInfo, InvoiceOper invoiceOperMode)
            : base(loginUserInfo, invoiceInfo, invoiceOperMode)
        {
            InitializeComponent();
        }

        public UcUsedcarInvoice(User loginUserInfo, InvoiceBook invoiceBookInfo, InvoiceOper invoiceOperMode)
            : base(loginUserInfo, invoiceBookInfo, invoiceOperMode)
        {
            InitializeComponent();
        }

        #endregion

        private void txtCarTypeName_ButtonCustomClick(object sender, EventArgs e)
        {
            // One handler serves the three lookup boxes, and the sender's Name picks the reference
            // list. Any other sender leaves basicDataMode at the enum's default value.
            var basicDataMode = default(BasicDataMode);
            var control = sender as Control;
            // The case labels must match the Name strings set in InitializeComponent, or the
            // lookup falls through to the default list.
            switch (control.Name)
            {
                case "txtCarTypeName":
                    basicDataMode = BasicDataMode.CarType;
                    break;
                case "txtManagementName":
                    basicDataMode = BasicDataMode.Management;
                    break;
                case "txtBrandModelName":
                    basicDataMode = BasicDataMode.BrandModel;
                    break;
            }
            using (var frm = new InvoiceOperater.SelectBasicDataForm(LoginUserInfo, basicDataMode))
            {
                // Only OK writes the choice back into the clicked box, so cancelling keeps the
                // text already typed.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    control.Text = frm.SelectedBasicData;
                }
            }
        }

        #region Override

        protected override void FormControlInit()
        {
            // The base setup runs first so the values set below are applied last.
            base.FormControlInit();

            switch (InvoiceOperMode)
            {
                case InvoiceOper.Bill:
                case InvoiceOper.BillStamp:
                case InvoiceOper.BlankBill:
                    // All three issuing modes seed the header from the invoice book. "d8"
                    // zero-pads the next number to eight digits, so NextNo 123 shows as
                    // "00000123".
                    txtMachintPrintCode.Text = InvoiceBookInfo.CatagoryCode;
                    txtMachinePrintNo.Text = Common.CreateInvoiceNo(InvoiceBookInfo.NextNo);
                    lblDrawUnitName.Text = LoginUserInfo.TaxpayerInfo.TaxpayerName;
                    txtDrawer.Text = LoginUserInfo.UserName;
                    // BillStamp is left out, so the amount there is never re-signed or reformatted
                    // on leave and keeps the value BindInvoiceInfo shows.
                    if (InvoiceOperMode != InvoiceOper.BillStamp)
                    {
                        txtTotalMoney.Leave += txtTotalMoney_Lever;
                    }
                    break;
            }

            // The designer sets MinValue to 0. BlankBill lowers it to the negative of MaxValue so
            // the negative amounts produced by txtTotalMoney_Lever stay in range.
            if (InvoiceOperMode == InvoiceOper.BlankBill)
            {
                txtTotalMoney.MinValue = -99999999.99;
            }
        }

        protected override bool ValidateInput()
        {
            // Each value is trimmed before the test, so a field holding only spaces counts as
            // empty. The first failing field gets a warning and focus, and the method stops there.
            if (string.IsNullOrEmpty(txtBuyerName.Text.Trim()))
            {
                MessageBox.Show(this, "买方单位/个人名称不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtBuyerName.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txtBuyerCode.Text.Trim()))
            {
                MessageBox.Show(this, "买方单位代码/身份证号码不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtBuyerCode.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txtBuyerAddr.Text.Trim()))
            {
                MessageBox.Show(this, "买方单位/个人住址不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtBuyerAddr.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txtBuyerTel.Text.Trim()))
            {
                MessageBox.Show(this, "买方单位/个人联系电话不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtBuyerTel.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txtSellerName.Text.Trim()))
            {
                MessageBox.Show(this, "卖方单位/个人名称不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtSellerName.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txtSellerCode.Text.Trim()))
            {
                MessageBox.Show(this, "卖方单位代码/身份证号码不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtSellerCode.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txtSellerAddr.Text.Trim()))
            {
                MessageBox.Show(this, "卖方单位/个人住址不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtSellerAddr.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txtSellerTel.Text.Trim()))
            {
                MessageBox.Show(this, "卖方单位/个人联系电话不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtSellerTel.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txtCarSignNo.Text.Trim()))
            {
                MessageBox.Show(this, "车牌照号不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtCarSignNo.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txtRegisterNo.Text.Trim()))
            {
                MessageBox.Show(this, "登记证号不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtRegisterNo.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txtCarTypeName.Text.Trim()))
            {
                MessageBox.Show(this, "车辆类型不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtCarTypeName.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txtCarCode.Text.Trim()))
            {
                MessageBox.Show(this, "车架号/车辆识别码不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtCarCode.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txtBrandModelName.Text.Trim()))
            {
                MessageBox.Show(this, "厂牌型号不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtBrandModelName.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txtManagementName.Text.Trim()))
            {
                MessageBox.Show(this, "转入地车管所名称不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtManagementName.Focus();
                return false;
            }
            // A positive total is enforced only for Bill. BlankBill and BillStamp pass with zero
            // or negative amounts, since those modes carry negated values.
            if (txtTotalMoney.DoubleValue <= 0.0 && InvoiceOperMode == InvoiceOper.Bill)
            {
                MessageBox.Show(this, "合计金额应该大于0！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtTotalMoney.Focus();
                txtTotalMoney.SelectAll();
                return false;
            }
            // This form's own checks run first, and the base checks run only if all of them pass.
            return base.ValidateInput();
        }

        protected override Invoice PackageInvoiceInfo()
        {
            // The base overload fills the shared invoice fields first. The assignments below then
            // set the used-car fields and replace some of the shared ones.
            var usedcarInvoice = new UsedcarInvoice();
            PackageInvoiceInfo(usedcarInvoice);

            // Every call creates a new GUID string, so packaging the same screen twice yields two
            // distinct records.
            usedcarInvoice.Id = Common.GuidString;

            // IndustryName and the shared BankName are blanked. The bank data for this invoice
            // lives in CompanyBankName and MarketBankName instead.
            usedcarInvoice.IndustryName = usedcarInvoice.BankName = "";

            usedcarInvoice.Drawer = txtDrawer.Text.Trim();
            usedcarInvoice.InvoiceMode = InvoiceMode.Usedcar;
            usedcarInvoice.MachinePrintCode = txtMachintPrintCode.Text.Trim();
            usedcarInvoice.MachinePrintNo = txtMachinePrintNo.Text.Trim();
            usedcarInvoice.MachineNo = txtMachineNo.Text.Trim();

            usedcarInvoice.BuyerName = txtBuyerName.Text.Trim();
            usedcarInvoice.BuyerCode = txtBuyerCode.Text.Trim();
            usedcarInvoice.BuyerAddr = txtBuyerAddr.Text.Trim();
            usedcarInvoice.BuyerTel = txtBuyerTel.Text.Trim();
            usedcarInvoice.SellerName = txtSellerName.Text.Trim();
            usedcarInvoice.SellerCode = txtSellerCode.Text.Trim();
            usedcarInvoice.SellerAddr = txtSellerAddr.Text.Trim();
            usedcarInvoice.SellerTel = txtSellerTel.Text.Trim();
            usedcarInvoice.CarSignNo = txtCarSignNo.Text.Trim();
            usedcarInvoice.RegisterNo = txtRegisterNo.Text.Trim();
            usedcarInvoice.BrandModelName = txtBrandModelName.Text.Trim();
            usedcarInvoice.CarCode = txtCarCode.Text.Trim();
            usedcarInvoice.CarTypeName = txtCarTypeName.Text.Trim();
            usedcarInvoice.ManagementName = txtManagementName.Text.Trim();
            // DoubleValue is read as entered. In BlankBill the leave handler has already made it
            // negative.
            usedcarInvoice.TotalMoney = txtTotalMoney.DoubleValue;
            usedcarInvoice.AuctionCompany = txtAuctionCompany.Text.Trim();
            usedcarInvoice.CompayTaxpayerNo = txtCompayTaxpayerNo.Text.Trim();
            usedcarInvoice.CompanyAddress = txtCompanyAddress.Text.Trim();
            usedcarInvoice.CompanyTel = txtCompanyTel.Text.Trim();
            // Bank name and account are packed into one field with a pipe. "Bank A" and "6222"
            // become "Bank A|6222", and two empty boxes become "|". BindInvoiceInfo splits on the
            // same pipe, so the two must change together.
            usedcarInvoice.CompanyBankName = string.Format("{0}|{1}", txtCompanyBankName.Text.Trim(), txtCompanyBankNo.Text.Trim());
            usedcarInvoice.UsedcarMarket = txtUsedCarMarket.Text.Trim();
            usedcarInvoice.MarketAddress = txtMarketAddress.Text.Trim();
            usedcarInvoice.MarketTaxpayerNo = txtMarketTaxpayerNo.Text.Trim();
            usedcarInvoice.MarketBankName = string.Format("{0}|{1}", txtMarketBankName.Text.Trim(), txtMarketBankNo.Text.Trim());
            usedcarInvoice.MarketTel = txtMarketTel.Text.Trim();
            usedcarInvoice.Remark = txtRemark.Text.Trim();

            // The draw unit comes from the login's taxpayer record, not from lblDrawUnitName.
            usedcarInvoice.DrawUnitName = LoginUserInfo.TaxpayerInfo.TaxpayerName;
            return usedcarInvoice;
        }

        protected override void SaveInvoiceInfo(Invoice invoiceInfo)
        {
            try
            {
                var manager = new UsedcarInvoiceManager();
                // The invoice is expected to be the UsedcarInvoice built by PackageInvoiceInfo.
                var usedcarInvoice = invoiceInfo as UsedcarInvoice;
                manager.Insert(usedcarInvoice);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        protected override Invoice SaveRedInvoiceInfo()
        {
            try
            {
                // The red invoice starts as a clone of the bound InvoiceInfo. It then gets its own
                // id, book, number, draw time, drawer and amount from the current screen.
                var invoiceInfo = new Invoice();
                InvoiceInfo.Clone(invoiceInfo);
                invoiceInfo.InvoiceId = Common.GuidString;
                invoiceInfo.InvoiceBookInfo = InvoiceBookInfo;
                invoiceInfo.InvoiceNo = InvoiceNo;
                invoiceInfo.DrawTime = DrawTime;
                invoiceInfo.Drawer = txtDrawer.Text.Trim();
                // The amount comes from the text box. When the form was bound in BillStamp mode,
                // that box holds the stored amount with its sign flipped.
                invoiceInfo.TotalMoney = txtTotalMoney.DoubleValue;
                invoiceInfo.IsRed = true;
                // The red copy starts with the upload, export and hand-invoice flags cleared,
                // whatever the clone carried over.
                invoiceInfo.IsUpload = invoiceInfo.IsExport = invoiceInfo.IsHandInvoice = false;

                // The link record points from the new red id to the original's InvoiceId. It also
                // carries the blue category code and number held by the form.
                var redInvoiceInfo = new RedInvoice
                                         {
                                             Id = Common.GuidString,
                                             InvoiceId = invoiceInfo.InvoiceId,
                                             BlueInvoiceId = InvoiceInfo.InvoiceId,
                                             BlueCatagoryCode = BlueCatagoryCode,
                                             BlueInvoiceNo = BlueInvoiceNo
                                         };

                var invoiceManager = new InvoiceManager();
                var redInvoiceManager = new RedInvoiceManager();
                var usedcarInvoiceManager = new UsedcarInvoiceManager();

                // The invoice row is inserted before the link row that refers to its id. The
                // result is then read back through the used-car manager, keyed by the new invoice.
                invoiceManager.Insert(invoiceInfo);
                redInvoiceManager.Insert(redInvoiceInfo);
                return usedcarInvoiceManager.SelectUsedcarInvoice(invoiceInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        protected override void ResetControlValue()
        {
            // The base reset runs first. Then the print number moves on to the book's next number,
            // and every entry box is cleared.
            base.ResetControlValue();

            txtMachinePrintNo.Text = Common.CreateInvoiceNo(InvoiceBookInfo.NextNo);
            // The drawer, print code and machine number are not in this chain, so they keep their
            // values for the next invoice.
            txtBuyerName.Text = txtBuyerCode.Text = txtBuyerAddr.Text = txtBuyerTel.Text = txtSellerName.Text = txtSellerCode.Text = txtSellerAddr.Text = txtSellerTel.Text = txtTotalMoney.Text = txtCarSignNo.Text = txtRegisterNo.Text = txtBrandModelName.Text = txtCarCode.Text = txtCarTypeName.Text = txtManagementName.Text = txtAuctionCompany.Text = txtCompayTaxpayerNo.Text = txtCompanyAddress.Text = txtCompanyTel.Text = txtCompanyBankName.Text = txtCompanyBankNo.Text = txtUsedCarMarket.Text = txtMarketTaxpayerNo.Text = txtMarketAddress.Text = txtMarketTel.Text = txtMarketBankName.Text = txtMarketBankNo.Text = txtRemark.Text = "";
            // This restores the same zero-amount text the designer puts in the label.
            lblUpperMoney.Text = "零元整";
        }

        protected override void SetReadOnly()
        {
            base.SetReadOnly();

            // The header fields are locked only when viewing in Query or QueryLog. In the other
            // modes they stay editable.
            if (InvoiceOperMode == InvoiceOper.QueryLog || InvoiceOperMode == InvoiceOper.Query)
            {
                txtMachintPrintCode.ReadOnly = txtMachinePrintNo.ReadOnly = txtMachineNo.ReadOnly = true;
                txtMachintPrintCode.BackColor = txtMachinePrintNo.BackColor = txtMachineNo.BackColor = TextBoxReadOnlyBgColor;
            }

            // The lookup buttons are hidden and the watermarks turned off, so empty bank boxes
            // show nothing instead of hint text.
            txtBrandModelName.ButtonCustom.Visible = txtCarTypeName.ButtonCustom.Visible = txtManagementName.ButtonCustom.Visible = txtCompanyBankName.ButtonCustom.Visible = txtMarketBankName.ButtonCustom.Visible = false;
            txtCompanyBankName.WatermarkEnabled = txtCompanyBankNo.WatermarkEnabled = txtMarketBankName.WatermarkEnabled = txtMarketBankNo.WatermarkEnabled = false;
            // All entry fields are locked on every call, whatever the mode.
            txtBuyerName.ReadOnly = txtBuyerCode.ReadOnly = txtBuyerAddr.ReadOnly = txtBuyerTel.ReadOnly = txtSellerName.ReadOnly = txtSellerCode.ReadOnly = txtSellerAddr.ReadOnly = txtSellerTel.ReadOnly = txtTotalMoney.ReadOnly = txtCarSignNo.ReadOnly = txtRegisterNo.ReadOnly = txtBrandModelName.ReadOnly = txtCarCode.ReadOnly = txtCarTypeName.ReadOnly = txtManagementName.ReadOnly = txtAuctionCompany.ReadOnly = txtCompayTaxpayerNo.ReadOnly = txtCompanyAddress.ReadOnly = txtCompanyTel.ReadOnly = txtCompanyBankName.ReadOnly = txtCompanyBankNo.ReadOnly = txtUsedCarMarket.ReadOnly = txtMarketTaxpayerNo.ReadOnly = txtMarketAddress.ReadOnly = txtMarketTel.ReadOnly = txtMarketBankName.ReadOnly = txtMarketBankNo.ReadOnly = txtRemark.ReadOnly = true;
            txtBuyerName.BackColor = txtBuyerCode.BackColor = txtBuyerAddr.BackColor = txtBuyerTel.BackColor = txtSellerName.BackColor = txtSellerCode.BackColor = txtSellerAddr.BackColor = txtSellerTel.BackColor = txtTotalMoney.BackColor = txtCarSignNo.BackColor = txtRegisterNo.BackColor = txtBrandModelName.BackColor = txtCarCode.BackColor = txtCarTypeName.BackColor = txtManagementName.BackColor = txtAuctionCompany.BackColor = txtCompayTaxpayerNo.BackColor = txtCompanyAddress.BackColor = txtCompanyTel.BackColor = txtCompanyBankName.BackColor = txtCompanyBankNo.BackColor = txtUsedCarMarket.BackColor = txtMarketTaxpayerNo.BackColor = txtMarketAddress.BackColor = txtMarketTel.BackColor = txtMarketBankName.BackColor = txtMarketBankNo.BackColor = txtRemark.BackColor = TextBoxReadOnlyBgColor;

            // The drawer is locked only when viewing. In the other modes, such as BillStamp, it
            // stays editable and the red copy takes its text.
            if (InvoiceOperMode == InvoiceOper.QueryLog || InvoiceOperMode == InvoiceOper.Query)
            {
                txtDrawer.ReadOnly = true;
                txtDrawer.BackColor = TextBoxReadOnlyBgColor;
            }
        }

        protected override void BindInvoiceInfo()
        {
            base.BindInvoiceInfo();
            // The used-car details are loaded separately for the current InvoiceInfo after the
            // base binds the shared fields.
            var usedcarInvoice = new UsedcarInvoiceManager().SelectUsedcarInvoice(InvoiceInfo);

            // The header and drawer are overwritten only when viewing. In issuing modes they keep
            // the book and user values that FormControlInit put there.
            if (InvoiceOperMode == InvoiceOper.Query || InvoiceOperMode == InvoiceOper.QueryLog)
            {
                txtMachintPrintCode.Text = usedcarInvoice.MachinePrintCode;
                txtMachinePrintNo.Text = usedcarInvoice.MachinePrintNo;
                txtMachineNo.Text = usedcarInvoice.MachineNo;
                txtDrawer.Text = usedcarInvoice.Drawer;
            }
            txtBuyerName.Text = usedcarInvoice.BuyerName;
            txtBuyerCode.Text = usedcarInvoice.BuyerCode;
            txtBuyerAddr.Text = usedcarInvoice.BuyerAddr;
            txtBuyerTel.Text = usedcarInvoice.BuyerTel;
            txtSellerName.Text = usedcarInvoice.SellerName;
            txtSellerCode.Text = usedcarInvoice.SellerCode;
            txtSellerAddr.Text = usedcarInvoice.SellerAddr;
            txtSellerTel.Text = usedcarInvoice.SellerTel;
            txtCarSignNo.Text = usedcarInvoice.CarSignNo;
            txtRegisterNo.Text = usedcarInvoice.RegisterNo;
            txtBrandModelName.Text = usedcarInvoice.BrandModelName;
            txtCarCode.Text = usedcarInvoice.CarCode;
            txtCarTypeName.Text = usedcarInvoice.CarTypeName;
            txtManagementName.Text = usedcarInvoice.ManagementName;
            // BillStamp shows the stored amount with its sign flipped, so 1500 is displayed as
            // "-1500.00", and the upper-case label follows the negated value.
            if (InvoiceOperMode == InvoiceOper.BillStamp)
            {
                usedcarInvoice.TotalMoney *= -1;
            }
            // "f2" always shows two decimals, so 80 becomes "80.00".
            txtTotalMoney.Text = string.Format("{0:f2}", usedcarInvoice.TotalMoney);
            lblUpperMoney.Text = Rmb.ToUpper(usedcarInvoice.TotalMoney);
            txtAuctionCompany.Text = usedcarInvoice.AuctionCompany;
            txtCompayTaxpayerNo.Text = usedcarInvoice.CompayTaxpayerNo;
            txtCompanyAddress.Text = usedcarInvoice.CompanyAddress;
            txtCompanyTel.Text = usedcarInvoice.CompanyTel;
            // The field is split on the pipe written by PackageInvoiceInfo: "Bank A|6222" gives
            // "Bank A" and "6222", and "|" gives two empty strings.
            string[] info = usedcarInvoice.CompanyBankName.Split('|');
            txtCompanyBankName.Text = info[0];
            txtCompanyBankNo.Text = info[1];
            txtUsedCarMarket.Text = usedcarInvoice.UsedcarMarket;
            txtMarketTaxpayerNo.Text = usedcarInvoice.MarketTaxpayerNo;
            txtMarketAddress.Text = usedcarInvoice.MarketAddress;
            txtMarketTel.Text = usedcarInvoice.MarketTel;
            info = usedcarInvoice.MarketBankName.Split('|');
            txtMarketBankName.Text = info[0];
            txtMarketBankNo.Text = info[1];
            txtRemark.Text = usedcarInvoice.Remark;
            lblDrawUnitName.Text = usedcarInvoice.DrawUnitName;
            
        }

        #endregion

        #region Events

        /// <summary>
        /// Runs when the amount box loses focus. FormControlInit attaches it only in Bill and
        /// BlankBill. The sign the user typed is dropped first, then the mode decides it.
        /// </summary>
        private void txtTotalMoney_Lever(object sender, EventArgs e)
        {
            var invoiceValue = Math.Abs(txtTotalMoney.DoubleValue);
            if (InvoiceOperMode == InvoiceOper.BlankBill)
            {
                // BlankBill always stores a negative amount, so "120.5" and "-120.5" both become
                // "-120.50". In Bill the same entries become "120.50".
                invoiceValue = invoiceValue *= -1;
            }
            // The text is rewritten with two decimals, and the amount in words is refreshed to
            // match.
            txtTotalMoney.Text = string.Format("{0:f2}", invoiceValue);
            lblUpperMoney.Text = Rmb.ToUpper(invoiceValue);
        }

        private void txtCompanyBankName_ButtonCustomClick(object sender, EventArgs e)
        {
            // This handler is shared by both bank name boxes, and one picker serves either.
            using (InvoiceOperater.SelectBankForm frm = new InvoiceOperater.SelectBankForm(LoginUserInfo))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Only the company bank box fills the company pair. Any other sender fills the
                    // market pair, and cancelling changes neither.
                    if (((Control)sender).Name.Equals("txtCompanyBankName"))
                    {
                        txtCompanyBankName.Text = frm.SelectedBankInfo.Content;
                        txtCompanyBankNo.Text = frm.SelectedBankInfo.Code;
                    }
                    else
                    {
                        txtMarketBankName.Text = frm.SelectedBankInfo.Content;
                        txtMarketBankNo.Text = frm.SelectedBankInfo.Code;
                    }
                }
            }
        }

        #endregion

        #region Windows Designer Generated members

        /// <summary>
        /// Releases the designer components container when the form is disposed, then lets the base
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBuyerName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBuyerCode;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBuyerAddr;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBuyerTel;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSellerName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSellerCode;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSellerAddr;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCarTypeName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBrandModelName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtRegisterNo;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCarCode;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCarSignNo;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSellerTel;
        private DevComponents.DotNetBar.Controls.TextBoxX txtManagementName;
        /// <summary>
        /// The amount box is the project's own numeric TextBox, not a TextBoxX. Its DoubleValue,
        /// MinValue and MaxValue are used by validation and the leave handler.
        /// </summary>
        private DALRETIX.InvoiceMgr.Controls.TextBox txtTotalMoney;
        private DevComponents.DotNetBar.LabelX lblUpperMoney;
        private DevComponents.DotNetBar.Controls.TextBoxX txtAuctionCompany;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCompanyAddress;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCompayTaxpayerNo;
        /// <summary>
        /// Holds the bank name, while txtCompanyBankNo holds the account. The pair is stored as one
        /// pipe-joined field.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX txtCompanyBankName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCompanyTel;
        private DevComponents.DotNetBar.Controls.TextBoxX txtUsedCarMarket;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMarketTaxpayerNo;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMarketAddress;
        /// <summary>
        /// Holds the market's bank name, paired with txtMarketBankNo in the same pipe-joined form.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX txtMarketBankName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMarketTel;
        private DevComponents.DotNetBar.Controls.TextBoxX txtRemark;
        private DevComponents.DotNetBar.LabelX lblDrawUnitName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDrawer;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMachintPrintCode;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMachineNo;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMachinePrintNo;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMarketBankNo;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCompanyBankNo;

        /// <summary>
        /// Builds the controls and places them on pnlWorkArea over the invoice background image.
        /// The Name values set here are the keys the lookup handlers compare against. The amount
        /// box is set to two decimals between 0 and 99999999.99, and FormControlInit widens that
        /// range in BlankBill. The three reference lookups share one click handler, as do the two
        /// bank lookups.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtBuyerName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtBuyerCode = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtBuyerAddr = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtBuyerTel = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSellerName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSellerCode = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSellerAddr = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSellerTel = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtCarSignNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtCarCode = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtRegisterNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtBrandModelName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtCarTypeName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtManagementName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblUpperMoney = new DevComponents.DotNetBar.LabelX();
            this.txtTotalMoney = new DALRETIX.InvoiceMgr.Controls.TextBox();
            this.txtAuctionCompany = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtCompanyAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtCompayTaxpayerNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtCompanyBankName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtCompanyTel = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtUsedCarMarket = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtMarketTaxpayerNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtMarketAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtMarketBankName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtMarketTel = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtRemark = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblDrawUnitName = new DevComponents.DotNetBar.LabelX();
            this.txtDrawer = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtMachintPrintCode = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtMachinePrintNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtMachineNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtCompanyBankNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtMarketBankNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.pnlWorkArea.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlWorkArea
            // 
            this.pnlWorkArea.Controls.Add(this.txtMarketBankNo);
            this.pnlWorkArea.Controls.Add(this.txtCompanyBankNo);
            this.pnlWorkArea.Controls.Add(this.txtMachineNo);
            this.pnlWorkArea.Controls.Add(this.txtMachinePrintNo);
            this.pnlWorkArea.Controls.Add(this.txtMachintPrintCode);
            this.pnlWorkArea.Controls.Add(this.txtDrawer);
            this.pnlWorkArea.Controls.Add(this.lblDrawUnitName);
            this.pnlWorkArea.Controls.Add(this.txtRemark);
            this.pnlWorkArea.Controls.Add(this.txtMarketTel);
            this.pnlWorkArea.Controls.Add(this.txtMarketBankName);
            this.pnlWorkArea.Controls.Add(this.txtMarketAddress);
            this.pnlWorkArea.Controls.Add(this.txtMarketTaxpayerNo);
            this.pnlWorkArea.Controls.Add(this.txtUsedCarMarket);
            this.pnlWorkArea.Controls.Add(this.txtCompanyTel);
            this.pnlWorkArea.Controls.Add(this.txtCompanyBankName);
            this.pnlWorkArea.Controls.Add(this.txtCompayTaxpayerNo);
            this.pnlWorkArea.Controls.Add(this.txtCompanyAddress);
            this.pnlWorkArea.Controls.Add(this.txtAuctionCompany);
            this.pnlWorkArea.Controls.Add(this.txtTotalMoney);
            this.pnlWorkArea.Controls.Add(this.lblUpperMoney);
            this.pnlWorkArea.Controls.Add(this.txtManagementName);
            this.pnlWorkArea.Controls.Add(this.txtCarTypeName);
            this.pnlWorkArea.Controls.Add(this.txtBrandModelName);
            this.pnlWorkArea.Controls.Add(this.txtRegisterNo);
            this.pnlWorkArea.Controls.Add(this.txtCarCode);
            this.pnlWorkArea.Controls.Add(this.txtCarSignNo);
            this.pnlWorkArea.Controls.Add(this.txtSellerTel);
            this.pnlWorkArea.Controls.Add(this.txtSellerAddr);
            this.pnlWorkArea.Controls.Add(this.txtSellerCode);
            this.pnlWorkArea.Controls.Add(this.txtSellerName);
            this.pnlWorkArea.Controls.Add(this.txtBuyerTel);
            this.pnlWorkArea.Controls.Add(this.txtBuyerAddr);
            this.pnlWorkArea.Controls.Add(this.txtBuyerCode);
            this.pnlWorkArea.Controls.Add(this.txtBuyerName);
            this.pnlWorkArea.Size = new System.Drawing.Size(880, 635);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtBuyerName, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtBuyerCode, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtBuyerAddr, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtBuyerTel, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtSellerName, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtSellerCode, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtSellerAddr, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtSellerTel, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtCarSignNo, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtCarCode, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtRegisterNo, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtBrandModelName, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtCarTypeName, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtManagementName, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.lblUpperMoney, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtTotalMoney, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtAuctionCompany, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtCompanyAddress, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtCompayTaxpayerNo, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtCompanyBankName, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtCompanyTel, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtUsedCarMarket, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtMarketTaxpayerNo, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtMarketAddress, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtMarketBankName, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtMarketTel, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtRemark, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.lblDrawUnitName, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtDrawer, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtMachintPrintCode, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtMachinePrintNo, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtMachineNo, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtCompanyBankNo, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtMarketBankNo, 0);
            // 
            // txtBuyerName
            // 
            this.txtBuyerName.Location = new System.Drawing.Point(203, 152);
            this.txtBuyerName.MaxLength = 40;
            this.txtBuyerName.Multiline = true;
            this.txtBuyerName.Name = "txtBuyerName";
            this.txtBuyerName.Size = new System.Drawing.Size(388, 27);
            this.txtBuyerName.TabIndex = 4;
            // 
            // txtBuyerCode
            // 
            this.txtBuyerCode.Location = new System.Drawing.Point(685, 152);
            this.txtBuyerCode.MaxLength = 25;
            this.txtBuyerCode.Multiline = true;
            this.txtBuyerCode.Name = "txtBuyerCode";
            this.txtBuyerCode.Size = new System.Drawing.Size(156, 27);
            this.txtBuyerCode.TabIndex = 5;
            // 
            // txtBuyerAddr
            // 
            this.txtBuyerAddr.Location = new System.Drawing.Point(203, 182);
            this.txtBuyerAddr.MaxLength = 50;
            this.txtBuyerAddr.Multiline = true;
            this.txtBuyerAddr.Name = "txtBuyerAddr";
            this.txtBuyerAddr.Size = new System.Drawing.Size(479, 27);
            this.txtBuyerAddr.TabIndex = 6;
            // 
            // txtBuyerTel
            // 
            this.txtBuyerTel.Location = new System.Drawing.Point(735, 182);
            this.txtBuyerTel.MaxLength = 20;
            this.txtBuyerTel.Multiline = true;
            this.txtBuyerTel.Name = "txtBuyerTel";
            this.txtBuyerTel.Size = new System.Drawing.Size(106, 27);
            this.txtBuyerTel.TabIndex = 7;
            // 
            // txtSellerName
            // 
            this.txtSellerName.Location = new System.Drawing.Point(203, 212);
            this.txtSellerName.MaxLength = 40;
            this.txtSellerName.Multiline = true;
            this.txtSellerName.Name = "txtSellerName";
            this.txtSellerName.Size = new System.Drawing.Size(388, 27);
            this.txtSellerName.TabIndex = 8;
            // 
            // txtSellerCode
            // 
            this.txtSellerCode.Location = new System.Drawing.Point(685, 212);
            this.txtSellerCode.MaxLength = 25;
            this.txtSellerCode.Multiline = true;
            this.txtSellerCode.Name = "txtSellerCode";
            this.txtSellerCode.Size = new System.Drawing.Size(156, 27);
            this.txtSellerCode.TabIndex = 9;
            // 
            // txtSellerAddr
            // 
            this.txtSellerAddr.Location = new System.Drawing.Point(203, 242);
            this.txtSellerAddr.MaxLength = 50;
            this.txtSellerAddr.Multiline = true;
            this.txtSellerAddr.Name = "txtSellerAddr";
            this.txtSellerAddr.Size = new System.Drawing.Size(479, 27);
            this.txtSellerAddr.TabIndex = 10;
            // 
            // txtSellerTel
            // 
            this.txtSellerTel.Location = new System.Drawing.Point(735, 242);
            this.txtSellerTel.MaxLength = 20;
            this.txtSellerTel.Multiline = true;
            this.txtSellerTel.Name = "txtSellerTel";
            this.txtSellerTel.Size = new System.Drawing.Size(106, 27);
            this.txtSellerTel.TabIndex = 11;
            // 
            // txtCarSignNo
            // 
            this.txtCarSignNo.Location = new System.Drawing.Point(203, 272);
            this.txtCarSignNo.MaxLength = 20;
            this.txtCarSignNo.Multiline = true;
            this.txtCarSignNo.Name = "txtCarSignNo";
            this.txtCarSignNo.Size = new System.Drawing.Size(154, 27);
            this.txtCarSignNo.TabIndex = 12;
            // 
            // txtCarCode
            // 
            this.txtCarCode.Location = new System.Drawing.Point(203, 302);
            this.txtCarCode.MaxLength = 20;
            this.txtCarCode.Multiline = true;
            this.txtCarCode.Name = "txtCarCode";
            this.txtCarCode.Size = new System.Drawing.Size(154, 27);
            this.txtCarCode.TabIndex = 15;
            // 
            // txtRegisterNo
            // 
            this.txtRegisterNo.Location = new System.Drawing.Point(444, 272);
            this.txtRegisterNo.MaxLength = 20;
            this.txtRegisterNo.Multiline = true;
            this.txtRegisterNo.Name = "txtRegisterNo";
            this.txtRegisterNo.Size = new System.Drawing.Size(147, 27);
            this.txtRegisterNo.TabIndex = 13;
            // 
            // txtBrandModelName
            // 
            this.txtBrandModelName.ButtonCustom.Text = "…";
            this.txtBrandModelName.ButtonCustom.Visible = true;
            this.txtBrandModelName.Location = new System.Drawing.Point(444, 302);
            this.txtBrandModelName.MaxLength = 20;
            this.txtBrandModelName.Multiline = true;
            this.txtBrandModelName.Name = "txtBrandModelName";
            this.txtBrandModelName.Size = new System.Drawing.Size(147, 27);
            this.txtBrandModelName.TabIndex = 16;
            this.txtBrandModelName.ButtonCustomClick += new System.EventHandler(this.txtCarTypeName_ButtonCustomClick);
            // 
            // txtCarTypeName
            // 
            this.txtCarTypeName.ButtonCustom.Text = "…";
            this.txtCarTypeName.ButtonCustom.Visible = true;
            this.txtCarTypeName.Location = new System.Drawing.Point(685, 272);
            this.txtCarTypeName.MaxLength = 20;
            this.txtCarTypeName.Multiline = true;
            this.txtCarTypeName.Name = "txtCarTypeName";
            this.txtCarTypeName.Size = new System.Drawing.Size(157, 27);
            this.txtCarTypeName.TabIndex = 14;
            this.txtCarTypeName.ButtonCustomClick += new System.EventHandler(this.txtCarTypeName_ButtonCustomClick);
            // 
            // txtManagementName
            // 
            this.txtManagementName.ButtonCustom.Text = "…";
            this.txtManagementName.ButtonCustom.Visible = true;
            this.txtManagementName.Location = new System.Drawing.Point(685, 302);
            this.txtManagementName.MaxLength = 26;
            this.txtManagementName.Multiline = true;
            this.txtManagementName.Name = "txtManagementName";
            this.txtManagementName.Size = new System.Drawing.Size(157, 27);
            this.txtManagementName.TabIndex = 17;
            this.txtManagementName.ButtonCustomClick += new System.EventHandler(this.txtCarTypeName_ButtonCustomClick);
            // 
            // lblUpperMoney
            // 
            this.lblUpperMoney.Location = new System.Drawing.Point(203, 332);
            this.lblUpperMoney.Name = "lblUpperMoney";
            this.lblUpperMoney.Size = new System.Drawing.Size(479, 27);
            this.lblUpperMoney.TabIndex = 72;
            this.lblUpperMoney.Text = "零元整";
            this.lblUpperMoney.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtTotalMoney
            // 
            this.txtTotalMoney.InputMode = DALRETIX.InvoiceMgr.Controls.InputMode.Numeric;
            this.txtTotalMoney.Location = new System.Drawing.Point(735, 332);
            this.txtTotalMoney.MaxValue = 99999999.99;
            this.txtTotalMoney.MinValue = 0;
            this.txtTotalMoney.Multiline = true;
            this.txtTotalMoney.Name = "txtTotalMoney";
            this.txtTotalMoney.NullValue = null;
            this.txtTotalMoney.Precision = 2;
            this.txtTotalMoney.ShortcutsEnabled = false;
            this.txtTotalMoney.Size = new System.Drawing.Size(106, 27);
            this.txtTotalMoney.TabIndex = 18;
            this.txtTotalMoney.Text = "0.00";
            this.txtTotalMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtAuctionCompany
            // 
            this.txtAuctionCompany.Location = new System.Drawing.Point(203, 362);
            this.txtAuctionCompany.MaxLength = 50;
            this.txtAuctionCompany.Multiline = true;
            this.txtAuctionCompany.Name = "txtAuctionCompany";
            this.txtAuctionCompany.Size = new System.Drawing.Size(638, 27);
            this.txtAuctionCompany.TabIndex = 19;
            // 
            // txtCompanyAddress
            // 
            this.txtCompanyAddress.Location = new System.Drawing.Point(203, 392);
            this.txtCompanyAddress.MaxLength = 50;
            this.txtCompanyAddress.Multiline = true;
            this.txtCompanyAddress.Name = "txtCompanyAddress";
            this.txtCompanyAddress.Size = new System.Drawing.Size(388, 27);
            this.txtCompanyAddress.TabIndex = 20;
            // 
            // txtCompayTaxpayerNo
            // 
            this.txtCompayTaxpayerNo.Location = new System.Drawing.Point(685, 392);
            this.txtCompayTaxpayerNo.MaxLength = 25;
            this.txtCompayTaxpayerNo.Multiline = true;
            this.txtCompayTaxpayerNo.Name = "txtCompayTaxpayerNo";
            this.txtCompayTaxpayerNo.Size = new System.Drawing.Size(157, 27);
            this.txtCompayTaxpayerNo.TabIndex = 21;
            // 
            // txtCompanyBankName
            // 
            this.txtCompanyBankName.ButtonCustom.Text = "…";
            this.txtCompanyBankName.ButtonCustom.Visible = true;
            this.txtCompanyBankName.Location = new System.Drawing.Point(203, 422);
            this.txtCompanyBankName.MaxLength = 40;
            this.txtCompanyBankName.Multiline = true;
            this.txtCompanyBankName.Name = "txtCompanyBankName";
            this.txtCompanyBankName.Size = new System.Drawing.Size(238, 27);
            this.txtCompanyBankName.TabIndex = 22;
            this.txtCompanyBankName.WatermarkText = "开户银行名称";
            this.txtCompanyBankName.ButtonCustomClick += new System.EventHandler(this.txtCompanyBankName_ButtonCustomClick);
            // 
            // txtCompanyTel
            // 
            this.txtCompanyTel.Location = new System.Drawing.Point(735, 422);
            this.txtCompanyTel.MaxLength = 20;
            this.txtCompanyTel.Multiline = true;
            this.txtCompanyTel.Name = "txtCompanyTel";
            this.txtCompanyTel.Size = new System.Drawing.Size(106, 27);
            this.txtCompanyTel.TabIndex = 24;
            // 
            // txtUsedCarMarket
            // 
            this.txtUsedCarMarket.Location = new System.Drawing.Point(203, 452);
            this.txtUsedCarMarket.MaxLength = 50;
            this.txtUsedCarMarket.Multiline = true;
            this.txtUsedCarMarket.Name = "txtUsedCarMarket";
            this.txtUsedCarMarket.Size = new System.Drawing.Size(238, 57);
            this.txtUsedCarMarket.TabIndex = 25;
            // 
            // txtMarketTaxpayerNo
            // 
            this.txtMarketTaxpayerNo.Location = new System.Drawing.Point(539, 452);
            this.txtMarketTaxpayerNo.MaxLength = 25;
            this.txtMarketTaxpayerNo.Multiline = true;
            this.txtMarketTaxpayerNo.Name = "txtMarketTaxpayerNo";
            this.txtMarketTaxpayerNo.Size = new System.Drawing.Size(302, 27);
            this.txtMarketTaxpayerNo.TabIndex = 26;
            // 
            // txtMarketAddress
            // 
            this.txtMarketAddress.Location = new System.Drawing.Point(539, 482);
            this.txtMarketAddress.MaxLength = 50;
            this.txtMarketAddress.Multiline = true;
            this.txtMarketAddress.Name = "txtMarketAddress";
            this.txtMarketAddress.Size = new System.Drawing.Size(302, 27);
            this.txtMarketAddress.TabIndex = 27;
            // 
            // txtMarketBankName
            // 
            this.txtMarketBankName.ButtonCustom.Text = "…";
            this.txtMarketBankName.ButtonCustom.Visible = true;
            this.txtMarketBankName.Location = new System.Drawing.Point(203, 512);
            this.txtMarketBankName.MaxLength = 40;
            this.txtMarketBankName.Multiline = true;
            this.txtMarketBankName.Name = "txtMarketBankName";
            this.txtMarketBankName.Size = new System.Drawing.Size(238, 27);
            this.txtMarketBankName.TabIndex = 28;
            this.txtMarketBankName.WatermarkText = "开户银行名称";
            this.txtMarketBankName.ButtonCustomClick += new System.EventHandler(this.txtCompanyBankName_ButtonCustomClick);
            // 
            // txtMarketTel
            // 
            this.txtMarketTel.Location = new System.Drawing.Point(735, 512);
            this.txtMarketTel.MaxLength = 20;
            this.txtMarketTel.Multiline = true;
            this.txtMarketTel.Name = "txtMarketTel";
            this.txtMarketTel.Size = new System.Drawing.Size(106, 27);
            this.txtMarketTel.TabIndex = 30;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(129, 542);
            this.txtRemark.MaxLength = 50;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(712, 27);
            this.txtRemark.TabIndex = 31;
            // 
            // lblDrawUnitName
            // 
            this.lblDrawUnitName.AutoSize = true;
            this.lblDrawUnitName.Location = new System.Drawing.Point(171, 581);
            this.lblDrawUnitName.Name = "lblDrawUnitName";
            this.lblDrawUnitName.Size = new System.Drawing.Size(50, 16);
            this.lblDrawUnitName.TabIndex = 85;
            this.lblDrawUnitName.Text = "labelX2";
            // 
            // txtDrawer
            // 
            this.txtDrawer.Location = new System.Drawing.Point(706, 581);
            this.txtDrawer.MaxLength = 10;
            this.txtDrawer.Name = "txtDrawer";
            this.txtDrawer.Size = new System.Drawing.Size(93, 14);
            this.txtDrawer.TabIndex = 32;
            // 
            // txtMachintPrintCode
            // 
            this.txtMachintPrintCode.Location = new System.Drawing.Point(208, 91);
            this.txtMachintPrintCode.MaxLength = 20;
            this.txtMachintPrintCode.Name = "txtMachintPrintCode";
            this.txtMachintPrintCode.Size = new System.Drawing.Size(228, 14);
            this.txtMachintPrintCode.TabIndex = 1;
            // 
            // txtMachinePrintNo
            // 
            this.txtMachinePrintNo.Location = new System.Drawing.Point(208, 111);
            this.txtMachinePrintNo.MaxLength = 10;
            this.txtMachinePrintNo.Name = "txtMachinePrintNo";
            this.txtMachinePrintNo.Size = new System.Drawing.Size(228, 14);
            this.txtMachinePrintNo.TabIndex = 2;
            // 
            // txtMachineNo
            // 
            this.txtMachineNo.Location = new System.Drawing.Point(208, 132);
            this.txtMachineNo.MaxLength = 20;
            this.txtMachineNo.Name = "txtMachineNo";
            this.txtMachineNo.Size = new System.Drawing.Size(228, 14);
            this.txtMachineNo.TabIndex = 3;
            // 
            // txtCompanyBankNo
            // 
            this.txtCompanyBankNo.Location = new System.Drawing.Point(444, 422);
            this.txtCompanyBankNo.MaxLength = 30;
            this.txtCompanyBankNo.Multiline = true;
            this.txtCompanyBankNo.Name = "txtCompanyBankNo";
            this.txtCompanyBankNo.Size = new System.Drawing.Size(238, 27);
            this.txtCompanyBankNo.TabIndex = 23;
            this.txtCompanyBankNo.WatermarkText = "开户银行帐号";
            // 
            // txtMarketBankNo
            // 
            this.txtMarketBankNo.Location = new System.Drawing.Point(444, 512);
            this.txtMarketBankNo.MaxLength = 30;
            this.txtMarketBankNo.Multiline = true;
            this.txtMarketBankNo.Name = "txtMarketBankNo";
            this.txtMarketBankNo.Size = new System.Drawing.Size(238, 27);
            this.txtMarketBankNo.TabIndex = 29;
            this.txtMarketBankNo.WatermarkText = "开户银行帐号";
            // 
            // UcUsedcarInvoice
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.InvoiceImage = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.usedcar_invoice_bg;
            this.Name = "UcUsedcarInvoice";
            this.pnlWorkArea.ResumeLayout(false);
            this.pnlWorkArea.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

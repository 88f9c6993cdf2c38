using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Main.InvoiceOperater;
using DALRETIX.InvoiceMgr.Main.Properties;
using DALRETIX.InvoiceMgr.Main.UcControls.Controls;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Logic;
using DALRETIX.InvoiceMgr.Util;
using DevComponents.DotNetBar;

namespace DALRETIX.InvoiceMgr.Main.UcControls
{
    /// <summary>
    /// 通用机打发票
    /// </summary>
    public partial class UcUniversalInvoice : UserControls.UcInvoiceBase
    {
        /// <summary>
        /// UcUniversalInvoice类的实例化
        /// </summary>
        public UcUniversalInvoice()
        {
            InitializeComponent();
        }
        /// <summary>
        /// UcUniversalInvoice类的实例化
        /// </summary>
        /// <param name="loginUserInfo">当前登录用户信息</param>
        /// <param name="invoiceOperMode">开票操作方式（开具发票/作废发票/红冲发票/换票/补打）</param>
        public UcUniversalInvoice(User loginUserInfo, InvoiceOper invoiceOperMode)
            : base(loginUserInfo, invoiceOperMode)
        {
            InitializeComponent();
        }
        /// <summary>
        /// UcUniversalInvoice类的实例化
        /// </summary>
        /// <param name="loginUserInfo">当前登录用户信息</param>
        /// <param name="invoiceInfo">发票信息</param>
        /// <param name="invoiceOperMode">开票操作方式（开具发票/作废发票/红冲发票/换票/补打）</param>
        public UcUniversalInvoice(User loginUserInfo, Invoice invoiceInfo, InvoiceOper invoiceOperMode)
            : base(loginUserInfo, invoiceInfo, invoiceOperMode)
        {
            // Used to show an existing invoice; FormControlInit and ResetControlValue then take
            // the type code and MaxItem from InvoiceInfo's own book instead of InvoiceBookInfo.
            InitializeComponent();
        }
        /// <summary>
        /// UcUniversalInvoice类的实例化
        /// </summary>
        /// <param name="loginUserInfo">当前登录用户信息</param>
        /// <param name="invoiceBookInfo">发票账簿信息</param>
        /// <param name="invoiceOperMode">开票操作方式（开具发票/作废发票/红冲发票/换票/补打）</param>
        public UcUniversalInvoice(User loginUserInfo, InvoiceBook invoiceBookInfo, InvoiceOper invoiceOperMode)
            : base(loginUserInfo, invoiceBookInfo, invoiceOperMode)
        {
            InitializeComponent();
        }
        #region 窗体加载事件
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        protected override void FormLoad()
        {
            // The base load runs first; everything inside the following if is wired only for
            // issuing and exchange modes, so other modes never get the overlay combo boxes, the
            // custom-field binding or the editing handlers.
            base.FormLoad();
            //开具发票
            if (InvoiceOperMode == InvoiceOper.Drawer || InvoiceOperMode == InvoiceOper.ChangeInvoice)
            {
                // The two combo boxes are children of the grid itself, so cell rectangles from
                // GetCellDisplayRectangle serve directly as their Location; they start hidden and
                // are shown only while a name or specification cell is current.
                cmbProduct = new DevComponents.DotNetBar.Controls.ComboBoxEx();
                cmbSpecification = new DevComponents.DotNetBar.Controls.ComboBoxEx();
                cmbProduct.Visible = cmbSpecification.Visible = false;
                cmbProduct.DrawMode = cmbSpecification.DrawMode = DrawMode.OwnerDrawFixed;
                cmbProduct.Style = cmbSpecification.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                dgvProductList.Controls.Add(cmbProduct);
                dgvProductList.Controls.Add(cmbSpecification);
                // The boxes are the only editors of these two columns (Mono would open the grid's
                // own editor over them), and no cell is current yet, so the first click enters one.
                colProductName.ReadOnly = colSpecification.ReadOnly = true;
                dgvProductList.CurrentCell = null;
                // Both SelectedIndexChanged handlers act only while their combo box is visible,
                // which lets the code below change selections and data sources without wiping row
                // values.
                cmbProduct.SelectedIndexChanged += new EventHandler(cmbProduct_SelectedIndexChanged);
                cmbSpecification.SelectedIndexChanged += new EventHandler(cmbSpecification_SelectedIndexChanged);
                //绑定产品信息下拉框，绑定自定义列
                cmbProduct.DataSource = new ProductManager().SelectProductName(LoginUserInfo.TaxpayerInfo.TaxpayerId);
                // Adds the configured custom fields and columns with empty values and keeps their
                // lists in the two setting buttons' Tag properties.
                BindUserFieldAndColumnList();
                //绑定行业性质
                cmbIndustryName.DisplayMember = "IndustryName";
                // Each item is an Industry whose code, Rat and MaxMoney later drive the discount
                // display and the validation limit.
                cmbIndustryName.DataSource = new IndustryManager().SelectIndustryList(InvoiceBookInfo.InvoiceTypeInfo.TypeCode);
                //绑定事件
                dgvProductList.CellEnter += new DataGridViewCellEventHandler(dgvProductList_CellEnter);
                dgvProductList.CellLeave += new DataGridViewCellEventHandler(dgvProductList_CellLeave);
                dgvProductList.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dgvProductList_EditingControlShowing);
                txtDiscount.TextChanged += new EventHandler(txtDiscount_TextChanged);
                // Payment items exist only for book type code 21340; their order matters because
                // PackageInvoiceInfo converts cmbPayment.SelectedIndex straight into a Payment
                // value, so index 0 maps to the Payment member numbered 0.
                if (InvoiceBookInfo.InvoiceTypeInfo.TypeCode.Equals("21340"))
                {
                    cmbPayment.Items.Add("现金");
                    cmbPayment.Items.Add("现金支票");
                    cmbPayment.Items.Add("银行转账");
                }
            }
            //设置默认值
            switch (InvoiceOperMode)
            {
                // Issuing, red and exchange invoices default the drawer to the logged-in user's
                // name; void and reprint keep the stored drawer that BindInvoiceInfo fills.
                case InvoiceOper.Drawer:
                case InvoiceOper.RedInvoice:
                case InvoiceOper.ChangeInvoice:
                    txtDrawer.Text = LoginUserInfo.UserName;
                    break;
            }
        }
        #endregion
        #region 窗体控件初始化
        protected override void FormControlInit()
        {
            base.FormControlInit();
            // The type code comes from the shown invoice's book when InvoiceInfo is set and from
            // InvoiceBookInfo otherwise; for type 21330 only the name column's header text
            // changes.
            if ("21330".Equals(InvoiceInfo == null ? InvoiceBookInfo.InvoiceTypeInfo.TypeCode : InvoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.TypeCode))
            {
                dgvProductList.Columns["colProductName"].HeaderText = Common.ColumnText21330;
            }
            // Rows.Add(count) creates MaxItem empty rows up front; since the designer turns off
            // AllowUserToAddRows these are the only item lines available, and their positions are
            // what RowIndex saves and restores.
            dgvProductList.Rows.Add(InvoiceInfo == null ? InvoiceBookInfo.InvoiceTypeInfo.MaxItem : InvoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.MaxItem);
            // Row numbers are painted in every mode, unlike the editing handlers that FormLoad
            // hooks only for issuing and exchange.
            dgvProductList.RowPostPaint += new DataGridViewRowPostPaintEventHandler(dgvProductList_RowPostPaint);
        }
        #endregion
        #region 绑定默认的基础数据（开户银行、银行帐号、税目<自定义>、数量单位）
        /// <summary>
        /// 绑定默认的基础数据（开户银行、银行帐号、税目<自定义>、数量单位）
        /// </summary>
        protected override void BindDefaultBasicData()
        {
            // Looks up the taxpayer's default bank entry; Content is the bank name and Code the
            // account number, the same mapping btnSelectBank_Click uses. When no default exists
            // the two boxes keep whatever they held.
            BasicData basicDataInfo = new BasicDataManager().SelectDefaultBasicData(BasicDataMode.Bank, LoginUserInfo.TaxpayerInfo.TaxpayerId);
            if (basicDataInfo != null)
            {
                txtBankName.Text = basicDataInfo.Content;
                txtBankNo.Text = basicDataInfo.Code;
            }
        }
        #endregion
        #region 编辑控件处理
        #region 客户信息
        /// <summary>
        /// 选择客户
        /// </summary>
        private void txtCustomerName_ButtonCustomClick(object sender, EventArgs e)
        {
            using (SelectCustomerForm selectCustomerForm = new SelectCustomerForm(LoginUserInfo))
            {
                // Cancelling leaves all four customer boxes unchanged; on OK the chosen customer
                // object is also kept in txtCustomerName.Tag while its name, code, address and
                // phone are copied into the text boxes.
                if (selectCustomerForm.ShowDialog() == DialogResult.OK)
                {
                    txtCustomerName.Tag = selectCustomerForm.SelectedCustomerInfo;
                    txtCustomerName.Text = selectCustomerForm.SelectedCustomerInfo.CustomerName;
                    txtCustomerCode.Text = selectCustomerForm.SelectedCustomerInfo.CustomerCode;
                    txtCustomerAddress.Text = selectCustomerForm.SelectedCustomerInfo.Address;
                    txtCustomerTel.Text = selectCustomerForm.SelectedCustomerInfo.Tel;
                }
            }
        }
        #endregion
        #region 行业性质
        /// <summary>
        /// 行业性质下拉改变事件
        /// </summary>
        private void cmbIndustryName_SelectedIndexChanged(object sender, EventArgs e)
        {
            Industry indsutryInfo = cmbIndustryName.SelectedItem as Industry;
            // Code 005 selects the alternate background; only when its Rat is above zero is the
            // discount box swapped for the rate label and payment combo. With Rat at zero or below
            // only the image changes and the earlier visibility stays.
            if (indsutryInfo.IndustryCode.Equals("005"))
            {
                InvoiceImage = Resources.universal_invoice_bg_21340;
                if (indsutryInfo.Rat > 0)
                {
                    // Hiding txtDiscount before CalcTotalMoney makes that method take its rate
                    // branch, so the discount amount is no longer subtracted from the total.
                    txtDiscount.Visible = false;
                    lblDisountRat.Visible = cmbPayment.Visible = true;
                    CalcTotalMoney();
                    // The rate label is rewritten from the absolute total, negated again in
                    // exchange mode. Example with Rat 0.1 and items totalling 140.50: the text
                    // gets 10, 14.05 and 140.50; in exchange mode the last two become -14.05 and
                    // -140.50.
                    double totalMoney = Math.Abs(Convert.ToDouble(lblTotalMoney.Text.Trim()));
                    if (InvoiceOperMode == InvoiceOper.ChangeInvoice)
                    {
                        totalMoney *= -1;
                    }
                    lblDisountRat.Text = string.Format(Common.InvoiceDisountRatText, indsutryInfo.Rat * 100, totalMoney * indsutryInfo.Rat, totalMoney);
                }
            }
            else
            {
                // Any other industry restores the standard image and the discount box, so the
                // recalculation subtracts txtDiscount again.
                InvoiceImage = Resources.universal_invoice_bg;
                txtDiscount.Visible = true;
                lblDisountRat.Visible = cmbPayment.Visible = false;
                CalcTotalMoney();
            }
        }
        #endregion
        #region 商品列表
        #region 行号样式
        private void dgvProductList_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // The number is drawn over the row header after the row paints. With the designer's
            // RowHeadersWidth of 18 the text area starts at x (18-11)/2 = 3 and is 14 wide; row
            // index 0 is shown as 1.
            Rectangle rect = new Rectangle((dgvProductList.RowHeadersWidth - 11) / 2, e.RowBounds.Location.Y, dgvProductList.RowHeadersWidth - 4, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), dgvProductList.RowHeadersDefaultCellStyle.Font, rect, Color.FromArgb(21, 66, 139), TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
        #endregion
        #region CellEnter--弹出CellComboBox
        private void dgvProductList_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Only the product name column (0) and the specification column (1) get an overlay
            // combo box; quantity, price, amount and custom columns use the grid's own text
            // editor.
            if (e.ColumnIndex > 1)
            {
                return;
            }
            // Passing true cuts the rectangle to the visible part of the cell, so the combo box
            // covers only what is on screen.
            Rectangle rect = dgvProductList.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
            if (e.ColumnIndex == 0)
            {
                ShowProductNameBox(rect);
            }
            else
            {
                ShowProductSpecificationBox(rect);
            }
        }
        #endregion
        #region CellLeave--保存值至DataGridView
        private void dgvProductList_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells and columns after the specification column have no overlay whose text
            // must be read back.
            if (e.RowIndex == -1 || e.ColumnIndex > 1)
            {
                return;
            }
            switch (e.ColumnIndex)
            {
                case 0:
                    // CurrentCell is still the cell being left here, so the combo box text becomes
                    // that cell's value, including typed text that matches no list item.
                    dgvProductList.CurrentCell.Value = cmbProduct.Text;
                    // The box is hidden before its selection is reset; swapping these two lines
                    // would let cmbProduct_SelectedIndexChanged see a visible box and blank the
                    // row's specification, unit, price and amount.
                    cmbProduct.Visible = false;
                    cmbProduct.SelectedIndex = -1;
                    break;
                case 1:
                    dgvProductList.CurrentCell.Value = cmbSpecification.Text;
                    cmbSpecification.Visible = false;
                    break;
            }
        }
        #endregion
        #region EditingControlShowing
        private void dgvProductList_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Returns early unless the current cell lies in the quantity, price or amount columns
            // (colProductNum through colMoney); name, specification and custom columns get no
            // numeric handling.
            if (dgvProductList.CurrentCell == null)
            {
                return;
            }
            if (dgvProductList.CurrentCell.RowIndex == -1)
            {
                return;
            }
            if (dgvProductList.CurrentCell.ColumnIndex < colProductNum.Index || dgvProductList.CurrentCell.ColumnIndex > colMoney.Index)
            {
                return;
            }
            // The grid reuses one editing text box across cells, so these handlers are attached
            // each time editing starts and txtInput_Leave removes them again, itself included, so
            // they do not stack.
            TextBox _txtEdit = e.Control as TextBox;
            // Shortcuts are turned off so pasting cannot bypass the key filter; txtInput_Leave
            // turns them back on for the shared editor.
            _txtEdit.ShortcutsEnabled = false;
            _txtEdit.KeyPress += new KeyPressEventHandler(txtInput_KeyPress);
            _txtEdit.TextChanged += new EventHandler(txtInput_TextChanged);
            _txtEdit.Leave += new EventHandler(txtInput_Leave);
        }

        public void txtInput_KeyPress(Object sender, KeyPressEventArgs e)
        {
            char keyChar = e.KeyChar;
            TextBox txtValue = sender as TextBox;
            // Each key goes through the base's TextBoxForMoneyFormat with 2 for the amount column
            // and 5 for quantity and price. When it returns true the possibly rewritten key char
            // is kept; otherwise Handled swallows the key.
            if (TextBoxForMoneyFormat(txtValue, dgvProductList.CurrentCell.ColumnIndex == colMoney.Index ? 2 : 5, ref keyChar))
            {
                e.KeyChar = keyChar;
                return;
            }
            e.Handled = true;
        }

        private void txtInput_TextChanged(object sender, EventArgs e)
        {
            TextBox txtValue = sender as TextBox;
            int columnIndex = dgvProductList.CurrentCell.ColumnIndex;
            // For quantity or price edits the line amount is recomputed; for amount edits only the
            // total is refreshed, since CalcTotalMoney reads the editing cell's
            // EditedFormattedValue.
            if (columnIndex == colProductNum.Index || columnIndex == colPrice.Index)
            {
                // An emptied box leaves the amount as it was until a value is typed.
                if (string.IsNullOrEmpty(txtValue.Text.Trim()))
                {
                    return;
                }
                double productNum = 0, price = 0;
                object temp = dgvProductList.CurrentRow.Cells["colProductNum"].Value;
                // The cell being edited still holds its old Value, so its number comes from the
                // editor text and the other factor from the committed cell. Example: the price
                // cell holds 2.5 and the user types 3 as quantity, so the amount becomes 3 × 2.5 =
                // 7.50.
                if (columnIndex == colProductNum.Index)
                {
                    productNum = string.IsNullOrEmpty(txtValue.Text.Trim()) ? 0 : Convert.ToDouble(txtValue.Text.Trim());
                }
                else
                {
                    productNum = temp == null || string.IsNullOrEmpty(temp.ToString()) ? 0 : Convert.ToDouble(temp);
                }
                temp = dgvProductList.CurrentRow.Cells["colPrice"].Value;
                if (columnIndex == colPrice.Index)
                {
                    price = string.IsNullOrEmpty(txtValue.Text.Trim()) ? 0 : Convert.ToDouble(txtValue.Text.Trim());
                }
                else
                {
                    price = temp == null || string.IsNullOrEmpty(temp.ToString()) ? 0 : Convert.ToDouble(temp);
                }
                dgvProductList.CurrentRow.Cells["colMoney"].Value = string.Format("{0:f2}", productNum * price);
            }
            CalcTotalMoney();
        }

        private void txtInput_Leave(object sender, EventArgs e)
        {
            TextBox txtValue = sender as TextBox;
            // Restores shortcuts and unhooks the per-edit handlers so the next cell that reuses
            // this editor starts without them.
            txtValue.ShortcutsEnabled = true;
            txtValue.KeyPress -= new KeyPressEventHandler(txtInput_KeyPress);
            txtValue.TextChanged -= new EventHandler(txtInput_TextChanged);
            txtValue.Leave -= new EventHandler(txtInput_Leave);
        }
        #endregion
        #region SelectedComboBoxValue
        private void SelectedComboBoxValue(DevComponents.DotNetBar.Controls.ComboBoxEx com, object cellValue)
        {
            // Selection is cleared before the text is set so the box shows the cell value rather
            // than a leftover list item; a null cell gives an empty box.
            com.SelectedIndex = -1;
            if (cellValue == null)
            {
                com.Text = "";
                return;
            }
            com.Text = cellValue.ToString();
        }
        #endregion
        #region ShowProductNameBox
        private void ShowProductNameBox(Rectangle rect)
        {
            // The combo box is placed and filled while still hidden so SelectedComboBoxValue
            // cannot trigger the row clearing in cmbProduct_SelectedIndexChanged; only then is it
            // shown and focused.
            cmbProduct.Location = rect.Location;
            cmbProduct.Size = rect.Size;
            cmbProduct.MaxLength = 30;
            SelectedComboBoxValue(cmbProduct, dgvProductList.CurrentCell.Value);
            cmbProduct.Visible = true;
            cmbProduct.Focus();
        }
        #endregion
        #region ShowProductSpecificationBox
        private void ShowProductSpecificationBox(Rectangle rect)
        {
            object prodName = dgvProductList.CurrentRow.Cells["colProductName"].Value;
            // Specifications are listed only for the product named in the same row; an empty name
            // leaves the list unbound, so only free text can be entered.
            if (prodName == null || string.IsNullOrEmpty(prodName.ToString()))
            {
                cmbSpecification.DataSource = null;
            }
            else
            {
                // Rebinding happens while the box is hidden, so selection changes caused by the
                // new data source are ignored by cmbSpecification_SelectedIndexChanged.
                cmbSpecification.DataSource = new ProductManager().SelectProductListByName(prodName.ToString(), LoginUserInfo.TaxpayerInfo.TaxpayerId);
                cmbSpecification.DisplayMember = "Specification";
            }
            cmbSpecification.Location = rect.Location;
            cmbSpecification.Size = rect.Size;
            cmbSpecification.MaxLength = 30;
            object specVal = dgvProductList.CurrentRow.Cells["colSpecification"].Value;
            // An existing specification is shown and, when FindStringExact finds it in the new
            // list, selected; FindStringExact gives -1 when no item matches.
            if (specVal != null && !string.IsNullOrEmpty(specVal.ToString()))
            {
                cmbSpecification.Text = specVal.ToString();
                int index = cmbSpecification.FindStringExact(specVal.ToString());
                cmbSpecification.SelectedIndex = index;
            }
            else
            {
                // Clearing the selection does not clear the typed text under Mono.
                cmbSpecification.SelectedIndex = -1;
                cmbSpecification.Text = "";
            }
            cmbSpecification.Visible = true;
            cmbSpecification.Focus();
            // SelectAll after Focus lets typing replace the existing specification text.
            cmbSpecification.SelectAll();
        }
        #endregion
        #region cmbProduct_SelectedIndexChanged
        private void cmbProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dgvProductList.CurrentRow == null)
            {
                return;
            }
            // Reacts only to user choices while the box is visible; a new product invalidates the
            // old specification, unit, price and amount, so they are blanked and the total drops
            // that line, while the quantity is kept.
            if (cmbProduct.Visible)
            {
                dgvProductList.CurrentRow.Cells["colSpecification"].Value = "";
                dgvProductList.CurrentRow.Cells["colProductUnit"].Value = "";
                dgvProductList.CurrentRow.Cells["colPrice"].Value = "";
                dgvProductList.CurrentRow.Cells["colMoney"].Value = "";
                CalcTotalMoney();
            }
        }
        #endregion
        #region cmbSpecification_SelectedIndexChanged
        private void cmbSpecification_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Works only while the box is visible and an item is selected; the row comes from
            // CurrentCell, which is still the specification cell while the box is open.
            if (cmbSpecification.Visible)
            {
                int rowIndex = dgvProductList.CurrentCell.RowIndex;
                if (cmbSpecification.SelectedIndex == -1)
                {
                    return;
                }
                Product productInfo = cmbSpecification.SelectedItem as Product;
                object cellValue = dgvProductList.Rows[rowIndex].Cells["colSpecification"].Value;
                // A Product item fills specification, unit and price and recomputes the amount
                // from the row's quantity. Example: quantity 4 and price 12.5 give 50.00; an empty
                // quantity counts as 0 and gives 0.00.
                if (productInfo != null)
                {
                    dgvProductList.Rows[rowIndex].Cells["colSpecification"].Value = productInfo.Specification;
                    dgvProductList.Rows[rowIndex].Cells["colProductUnit"].Value = productInfo.ProductUnit;
                    dgvProductList.Rows[rowIndex].Cells["colPrice"].Value = Ime.DoubleFormat(productInfo.Price);
                    cellValue = dgvProductList.Rows[rowIndex].Cells["colProductNum"].Value;
                    double productNum = cellValue == null || string.IsNullOrEmpty(cellValue.ToString()) ? 0 : Convert.ToDouble(cellValue);
                    dgvProductList.CurrentRow.Cells["colMoney"].Value = string.Format("{0:f2}", productNum * productInfo.Price);
                }
                else
                {
                    // When the selected item is not a Product the unit is cleared and the price
                    // shows 0.00.
                    dgvProductList.Rows[rowIndex].Cells["colProductUnit"].Value = "";
                    dgvProductList.Rows[rowIndex].Cells["colPrice"].Value = "0.00";
                }
                CalcTotalMoney();
            }
        }
        #endregion
        #region CalTotalMoney
        private void CalcTotalMoney()
        {
            // Sums every row's amount, skipping empty ones; a cell still being edited is read from
            // EditedFormattedValue so the total follows typing before the value is committed.
            double totalMoney = 0;
            foreach (DataGridViewRow row in dgvProductList.Rows)
            {
                if (row.Cells["colMoney"].IsInEditMode)
                {
                    if (row.Cells["colMoney"].EditedFormattedValue == null || string.IsNullOrEmpty(row.Cells["colMoney"].EditedFormattedValue.ToString()))
                    {
                        continue;
                    }
                    totalMoney += Convert.ToDouble(row.Cells["colMoney"].EditedFormattedValue);
                }
                else
                {
                    if (row.Cells["colMoney"].Value == null || string.IsNullOrEmpty(row.Cells["colMoney"].Value.ToString()))
                    {
                        continue;
                    }
                    totalMoney += Convert.ToDouble(row.Cells["colMoney"].Value);
                }
            }
            // With the discount box visible the discount is subtracted and the result negated in
            // exchange mode. Example: amounts 100.00 and 50.50 with discount 10 give 140.50, or
            // -140.50 when exchanging.
            if (txtDiscount.Visible)
            {
                totalMoney -= txtDiscount.DoubleValue;
                if (InvoiceOperMode == InvoiceOper.ChangeInvoice)
                {
                    totalMoney *= -1;
                }
            }
            else
            {
                // In rate mode nothing is subtracted; the rate label gets Rat × 100, total × Rat
                // and the total. This branch needs an Industry selected, since SelectedItem is
                // dereferenced.
                if (InvoiceOperMode == InvoiceOper.ChangeInvoice)
                {
                    totalMoney *= -1;
                }
                Industry indsutryInfo = cmbIndustryName.SelectedItem as Industry;
                lblDisountRat.Text = string.Format(Common.InvoiceDisountRatText, indsutryInfo.Rat * 100, totalMoney * indsutryInfo.Rat, totalMoney);
            }
            // The label text is the shared result that ValidateInput, PackageInvoiceInfo,
            // SaveRedInvoiceInfo, txtDiscount_TextChanged and the industry handler parse back, so
            // every change to amounts or discount has to end here; the amount in words comes from
            // Rmb.ToUpper of the same signed value.
            lblTotalMoney.Text = string.Format("{0:f2}", totalMoney);
            lblUpperMoney.Text = Rmb.ToUpper(totalMoney);
        }
        #endregion
        #endregion
        #region 自定义列、字段
        #region 绑定自定义列、字段
        private void BindUserFieldAndColumnList()
        {
            try
            {
                // Definitions for the book's type code are split by FieldMode: field entries
                // become UcFieldControl boxes in the panel, column entries become extra grid
                // columns after colMoney. Every entry starts with an empty value and a fresh Id.
                IList<UserField> userFieldList = new UserFieldManager().SelectUserFieldList(InvoiceBookInfo.InvoiceTypeInfo.TypeCode);
                IList<UserFieldValue> userFieldValueList = new List<UserFieldValue>();
                IList<UserFieldValue> userColumnValueList = new List<UserFieldValue>();
                foreach (UserField userField in userFieldList)
                {
                    UserFieldValue userFieldValue = new UserFieldValue();
                    userFieldValue.Id = Common.GuidString;
                    userFieldValue.FieldValue = "";
                    userFieldValue.FieldText = userField.FieldText;
                    if (userField.FieldMode == UserFieldMode.UserField)
                    {
                        AddUserFieldToForm(userFieldValue);
                        userFieldValueList.Add(userFieldValue);
                    }
                    else
                    {
                        AddUserColumnToDataGridView(userFieldValue);
                        userColumnValueList.Add(userFieldValue);
                    }
                }
                // btnUserField_Click hands these lists to the settings dialog, and
                // ResetControlValue clears the field values kept in btnUserField.Tag.
                btnUserColumn.Tag = userColumnValueList;
                btnUserField.Tag = userFieldValueList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region 按钮：自定义列、自定义字段设置
        /// <summary>
        /// 自定义列、字段设置
        /// </summary>
        private void btnUserField_Click(object sender, EventArgs e)
        {
            DevComponents.DotNetBar.ButtonX btn = sender as DevComponents.DotNetBar.ButtonX;
            // Both setting buttons use this handler; the button's Name decides the mode, so
            // renaming btnUserField would make it edit columns instead.
            UserFieldMode userFieldMode = btn.Name.Equals("btnUserField") ? UserFieldMode.UserField : UserFieldMode.UserColumn;
            using (UserFieldForm userFieldForm = new UserFieldForm(LoginUserInfo, userFieldMode, InvoiceBookInfo.InvoiceTypeInfo))
            {
                // The dialog starts from the list in the clicked button's Tag; nothing changes
                // unless it returns OK.
                userFieldForm.UserFieldValueList = btn.Tag as IList<UserFieldValue>;
                if (userFieldForm.ShowDialog() == DialogResult.OK)
                {
                    TransOperManager transOperMgr = new TransOperManager();
                    UserFieldManager userFieldMgr = new UserFieldManager();
                    try
                    {
                        transOperMgr.BeginTransaction();
                        // Sort order and control position move together: fields start at panel
                        // index 0, columns at colMoney.Index + 1, which is 6 with the six fixed
                        // columns.
                        int autoIndex = userFieldMode == UserFieldMode.UserField ? 0 : colMoney.Index + 1;
                        // All stored definitions of this mode for the type code are deleted and
                        // then reinserted in dialog order inside the transaction.
                        userFieldMgr.Delete(InvoiceBookInfo.InvoiceTypeInfo.TypeCode, userFieldMode);
                        foreach (UserFieldValue userFieldValue in userFieldForm.UserFieldValueList)
                        {
                            if (userFieldMode == UserFieldMode.UserField)
                            {
                                // An existing control at that position is relabelled and refilled;
                                // past the current count a new one is added.
                                if (autoIndex < pnlUserFieldsArea.Controls.Count)
                                {
                                    UcFieldControl fieldControl = pnlUserFieldsArea.Controls[autoIndex] as UcFieldControl;
                                    fieldControl.FieldText = userFieldValue.FieldText;
                                    fieldControl.FieldValue = userFieldValue.FieldValue;
                                }
                                else
                                {
                                    AddUserFieldToForm(userFieldValue);
                                }
                            }
                            else
                            {
                                // Existing custom columns only get their header updated, so values
                                // already typed into that column stay in place.
                                if (autoIndex < dgvProductList.ColumnCount)
                                {
                                    DataGridViewTextBoxColumn column = dgvProductList.Columns[autoIndex] as DataGridViewTextBoxColumn;
                                    if (!column.HeaderText.Equals(userFieldValue.FieldText))
                                    {
                                        column.HeaderText = userFieldValue.FieldText;
                                    }
                                }
                                else
                                {
                                    AddUserColumnToDataGridView(userFieldValue);
                                }
                            }
                            // autoIndex++ stores the current position as the definition's order,
                            // then moves on to the next control or column.
                            userFieldMgr.Insert(new UserField(Common.GuidString, userFieldValue.FieldText, InvoiceBookInfo.InvoiceTypeInfo.TypeCode, userFieldMode, true, autoIndex++, LoginUserInfo.TaxpayerInfo.TaxpayerId));
                        }
                        btn.Tag = userFieldForm.UserFieldValueList;
                        // Leftovers from a longer earlier list are removed. Example: custom
                        // columns at 6, 7 and 8 and a dialog list of two: columns 6 and 7 are
                        // relabelled, autoIndex ends at 8, and DeleteMoreControl(8, ...) removes
                        // column 8. When autoIndex equals the count nothing is removed.
                        if (autoIndex <= (userFieldMode == UserFieldMode.UserField ? pnlUserFieldsArea.Controls.Count : dgvProductList.ColumnCount))
                        {
                            DeleteMoreControl(autoIndex, userFieldMode);
                        }
                        transOperMgr.Commit();
                    }
                    catch
                    {
                        // Any failure rolls the transaction back and shows a warning instead of
                        // letting the exception escape the click.
                        transOperMgr.RollBack();
                        MessageBox.Show(this, "保存自定义信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }
        /// <summary>
        /// 往界面添加自定义字段
        /// </summary>
        private void AddUserFieldToForm(UserFieldValue userFieldValueInfo)
        {
            UcFieldControl userFieldControl = new UcFieldControl();
            // Controls are placed two per row in order of addition. With n controls already
            // present the new one goes to column n % 2 and row n / 2: the third (n = 2) starts at
            // x 4, y 4 + Height, the fourth at x 4 + Width + 60 on the same row.
            userFieldControl.FieldText = userFieldValueInfo.FieldText + "：";
            userFieldControl.FieldValue = userFieldValueInfo.FieldValue;
            userFieldControl.InputMode = InputStyle.TextInput;
            // Only issuing and exchange modes allow typing into custom fields; other modes show
            // them read-only with the read-only background.
            if (InvoiceOperMode != InvoiceOper.Drawer && InvoiceOperMode != InvoiceOper.ChangeInvoice)
            {
                userFieldControl.ReadOnly = true;
                userFieldControl.TextBoxBackColor = TextBoxReadOnlyBgColor;
            }
            int x = 4 + (userFieldControl.Width + 60) * (pnlUserFieldsArea.Controls.Count % 2);
            int y = 4 + userFieldControl.Height * (pnlUserFieldsArea.Controls.Count / 2);
            userFieldControl.Location = new Point(x, y);
            pnlUserFieldsArea.Controls.Add(userFieldControl);
        }
        /// <summary>
        /// 动态添加自定义列
        /// </summary>
        private void AddUserColumnToDataGridView(UserFieldValue userFieldValueInfo)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            // The column name is built from OrderId as col plus the number; BindInvoiceInfo checks
            // for the same name before adding a column.
            column.Name = string.Format("col{0}", userFieldValueInfo.OrderId);
            column.MaxInputLength = 50;
            column.HeaderText = userFieldValueInfo.FieldText;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvProductList.Columns.Add(column);
        }
        /// <summary>
        /// 删除多余的控件
        /// </summary>
        /// <param name="index">开始索引</param>
        /// <param name="userFieldMode">区分自定义字段,自定义列</param>
        private void DeleteMoreControl(int index, UserFieldMode userFieldMode)
        {
            if (userFieldMode == UserFieldMode.UserField)
            {
                // Removing the control at index shifts the later ones down, so the loop keeps
                // removing at the same index until the count falls to it; each removed field
                // control is disposed.
                while (index < pnlUserFieldsArea.Controls.Count)
                {
                    if (pnlUserFieldsArea.Controls[index] is UcFieldControl)
                    {
                        UcFieldControl fieldControl = pnlUserFieldsArea.Controls[index] as UcFieldControl;
                        pnlUserFieldsArea.Controls.Remove(fieldControl);
                        fieldControl.Dispose();
                    }
                }
            }
            else
            {
                // Columns are removed the same way, from index to the end.
                while (index < dgvProductList.ColumnCount)
                {
                    dgvProductList.Columns.RemoveAt(index);
                }
            }
        }
        #endregion
        #endregion
        #region txtDiscount文本发生改变
        private void txtDiscount_TextChanged(object sender, EventArgs e)
        {
            double diff = Math.Abs(Convert.ToDouble(lblTotalMoney.Text.Trim())) + Convert.ToDouble(txtDiscount.Tag) - txtDiscount.DoubleValue;
            if (diff < 0)
            {
                MessageBox.Show(this, "折扣金额不能大于当前合计金额！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The rejected text is replaced by the previous discount, or emptied when there
                // was none, and selected for retyping; setting Text runs this handler again with
                // the restored value.
                txtDiscount.Text = txtDiscount.Tag == null ? "" : txtDiscount.Tag.ToString();
                txtDiscount.Focus();
                txtDiscount.SelectAll();
            }
            else
            {
                // The accepted value becomes the baseline for the next check before the total is
                // recalculated with it.
                txtDiscount.Tag = txtDiscount.DoubleValue;
                CalcTotalMoney();
            }
        }
        #endregion
        #region IsValidRow
        private bool[] IsValidRow(DataGridViewRow row)
        {
            // Returns three flags: [0] the row has a name or an amount, [1] it has a name, [2] it
            // has an amount. Example: a name with no amount gives {true, true, false}; a blank row
            // gives all false and is skipped by ValidateInput and PackageInvoiceInfo.
            bool[] inputFlags = new bool[3] { false, false, false };
            if (!row.IsNewRow)
            {
                object obj = row.Cells[0].Value;
                if (obj == null || string.IsNullOrEmpty(obj.ToString()))
                {
                    inputFlags[1] = false;
                }
                else
                {
                    inputFlags[0] = inputFlags[1] = true;
                }
                obj = row.Cells[colMoney.Index].Value;
                if (obj == null || string.IsNullOrEmpty(obj.ToString()))
                {
                    inputFlags[2] = false;
                }
                else
                {
                    inputFlags[0] = inputFlags[2] = true;
                }
            }
            return inputFlags;
        }
        #endregion
        #endregion
        #region 输入数据校验
        /// <summary>
        /// 输入数据校验
        /// </summary>
        /// <returns>true/false</returns>
        protected override bool ValidateInput()
        {
            // All checks here apply only to issuing and exchange; other modes go straight to the
            // base validation. Each failure shows a warning, focuses the box concerned where there
            // is one, and returns false before the next check runs.
            if (InvoiceOperMode == InvoiceOper.Drawer || InvoiceOperMode == InvoiceOper.ChangeInvoice)
            {
                if (string.IsNullOrEmpty(txtCustomerName.Text.Trim()))
                {
                    // The wording depends on the industry text: 投售人 when it contains 收购业, 客户
                    // otherwise.
                    MessageBox.Show(this, string.Format("{0}名称不能为空！", cmbIndustryName.Text.Trim().IndexOf("收购业") >= 0 ? "投售人" : "客户"), "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtCustomerName.Focus();
                    return false;
                }
                Industry indsutryInfo = cmbIndustryName.SelectedItem as Industry;
                // For code 005 with a positive Rat the seller's ID number and address become
                // mandatory as well.
                if (indsutryInfo != null && indsutryInfo.IndustryCode.Equals("005") && indsutryInfo.Rat > 0)
                {
                    if (string.IsNullOrEmpty(txtCustomerCode.Text.Trim()))
                    {
                        MessageBox.Show(this, "投售人身份证号码不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtCustomerCode.Focus();
                        return false;
                    }
                    if (string.IsNullOrEmpty(txtCustomerAddress.Text.Trim()))
                    {
                        MessageBox.Show(this, "投售人地址不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtCustomerAddress.Focus();
                        return false;
                    }
                }   
                //判断明细是也存货
                bool[] inputFlags;
                int realRowNum = 0;
                string msg;
                foreach (DataGridViewRow row in dgvProductList.Rows)
                {
                    // Only rows with a name or an amount are counted; for such a row the first
                    // missing part is reported, the name before the amount.
                    inputFlags = IsValidRow(row);
                    if (inputFlags[0])
                    {
                        realRowNum++;
                        msg = string.Empty;
                        for (int i = 0; i < inputFlags.Length; i++)
                        {
                            if (!inputFlags[i])
                            {
                                msg = i == 1 ? "项目名称不能为空！" : "项目金额不能为空！";
                                break;
                            }
                        }
                        if (!string.IsNullOrEmpty(msg))
                        {
                            MessageBox.Show(this, msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                    }
                }
                if (realRowNum == 0)
                {
                    MessageBox.Show(this, "开票项目信息不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                if (string.IsNullOrEmpty(txtDrawer.Text.Trim()))
                {
                    MessageBox.Show(this, "开票人名称不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtDrawer.Focus();
                    return false;
                }
                double totalMoney = Convert.ToDouble(lblTotalMoney.Text.Trim());
                // The total is parsed from the label; the positive check applies only to issuing,
                // since exchange totals are negated by CalcTotalMoney. The limit further down is
                // compared on the absolute value.
                if (totalMoney <= 0 && InvoiceOperMode == InvoiceOper.Drawer)
                {
                    MessageBox.Show(this, "商品合计金额必须大于0！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                totalMoney = Math.Abs(totalMoney);
                // Payment is required only when the industry text is exactly 农产品收购业.
                if ("农产品收购业".Equals(cmbIndustryName.Text.Trim()) && cmbPayment.SelectedIndex == -1)
                {
                    MessageBox.Show(this, "请选择支付方式！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbPayment.Focus();
                    return false;
                }
                double maxMoney = (cmbIndustryName.SelectedItem as Industry).MaxMoney;
                // The limit is exclusive: with MaxMoney 10000, a total of 10000.00 is rejected and
                // 9999.99 passes.
                if (totalMoney >= maxMoney)
                {
                    MessageBox.Show(this, string.Format("合计金额不能超过最大开票限额({0:f2}元)！", maxMoney), "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            // The base checks run last, and only after every check here has passed.
            return base.ValidateInput();
        }
        #endregion
        #region 填充发票实体
        /// <summary>
        /// 填充发票实体
        /// </summary>
        /// <returns>发票实体</returns>
        protected override Invoice PackageInvoiceInfo()
        {
            try
            {
                UniversalInvoice universalInvoiceInfo = new UniversalInvoice();
                // The base fills the shared invoice fields first; the InvoiceId used below for
                // detail records is read from this object after that call.
                base.PackageInvoiceInfo(universalInvoiceInfo);
                Industry indsutryInfo = cmbIndustryName.SelectedItem as Industry;
                universalInvoiceInfo.Id = Common.GuidString;
                universalInvoiceInfo.IndustryName = indsutryInfo.IndustryName;
                universalInvoiceInfo.Drawer = txtDrawer.Text.Trim();
                // The total is the signed label text, so exchange invoices store a negative total.
                universalInvoiceInfo.TotalMoney = Convert.ToDouble(lblTotalMoney.Text.Trim());
                // Bank name and account are stored as one name|number string that BindInvoiceInfo
                // splits on '|'.
                universalInvoiceInfo.BankName = string.Format("{0}|{1}", txtBankName.Text.Trim(), txtBankNo.Text.Trim());
                universalInvoiceInfo.InvoiceMode = InvoiceMode.Universal;
                universalInvoiceInfo.Remark = txtRemark.Text.Trim();
                universalInvoiceInfo.CustomerName = txtCustomerName.Text.Trim();
                universalInvoiceInfo.CustomerCode = txtCustomerCode.Text.Trim();
                universalInvoiceInfo.CustomerAddr = txtCustomerAddress.Text.Trim();
                universalInvoiceInfo.CustomerTel = txtCustomerTel.Text.Trim();
                // Discount holds two kinds of value: for code 005 with a positive Rat it stores
                // the rate itself, otherwise the discount amount from txtDiscount; BindInvoiceInfo
                // tells them apart by industry name.
                universalInvoiceInfo.Discount = "005".Equals(indsutryInfo.IndustryCode) && indsutryInfo.Rat > 0 ? indsutryInfo.Rat : txtDiscount.DoubleValue;
                // SelectedIndex is turned into its digit string and parsed as Payment, so each
                // list position maps to the Payment value with that number.
                universalInvoiceInfo.Payment = (Payment)Enum.Parse(typeof(Payment), cmbPayment.SelectedIndex.ToString());
                universalInvoiceInfo.Chamblain = txtChamblain.Text.Trim();

                //packange UniversalInvoiceProduct
                bool[] inputFlags;
                foreach (DataGridViewRow row in dgvProductList.Rows)
                {
                    inputFlags = IsValidRow(row);
                    // Only rows with a name or an amount are packaged; ValidateInput has already
                    // required such rows to carry both, which the ProductName ToString and the
                    // amount conversion rely on.
                    if (inputFlags[0])
                    {
                        UniversalInvoiceProduct productInfo = new UniversalInvoiceProduct();
                        productInfo.Id = Common.GuidString;
                        productInfo.InvoiceId = universalInvoiceInfo.InvoiceId;
                        productInfo.OrderNo = "";
                        // The grid row index is saved so BindInvoiceInfo can put each item back on
                        // the same line.
                        productInfo.RowIndex = row.Index;
                        productInfo.ProductName = row.Cells["colProductName"].Value.ToString();
                        productInfo.Specification = row.Cells["colSpecification"].Value == null ? "" : row.Cells["colSpecification"].Value.ToString();
                        productInfo.ProductUnit = row.Cells["colProductUnit"].Value == null ? "" : row.Cells["colProductUnit"].Value.ToString();
                        productInfo.ProductNum = row.Cells["colProductNum"].Value == null || string.IsNullOrEmpty(row.Cells["colProductNum"].Value.ToString()) ? 0 : Convert.ToDouble(row.Cells["colProductNum"].Value);
                        productInfo.Price = row.Cells["colPrice"].Value == null || string.IsNullOrEmpty(row.Cells["colPrice"].Value.ToString()) ? 0 : Convert.ToDouble(row.Cells["colPrice"].Value);
                        productInfo.Money = Convert.ToDouble(row.Cells["colMoney"].Value);
                        universalInvoiceInfo.ProductList.Add(productInfo);
                        // Every custom column after colMoney yields one value keyed row_order,
                        // where order counts from 1 after colMoney. Example: row 2, column index 7
                        // gives order 7 − 5 = 2 and key 2_2; BindInvoiceInfo looks cells up with
                        // the same key.
                        for (int i = colMoney.Index + 1; i < dgvProductList.ColumnCount; i++)
                        {
                            UserColumnValue userColumnValueInfo = new UserColumnValue();
                            userColumnValueInfo.Id = Common.GuidString;
                            userColumnValueInfo.InvoiceId = universalInvoiceInfo.InvoiceId;
                            userColumnValueInfo.FieldText = dgvProductList.Columns[i].HeaderText;
                            userColumnValueInfo.FieldValue = row.Cells[i].Value == null ? "" : row.Cells[i].Value.ToString();
                            userColumnValueInfo.OrderId = i - colMoney.Index;
                            userColumnValueInfo.RowIndex = row.Index;
                            universalInvoiceInfo.UserColumnValueList.Add(string.Format("{0}_{1}", row.Index, i - colMoney.Index), userColumnValueInfo);
                        }
                    }
                }

                //package UserFieldValue
                UcFieldControl fieldControl;
                UserFieldValue userFieldValueInfo;
                // Custom field values are taken in panel order, and that position becomes their
                // OrderId.
                for (int i = 0; i < pnlUserFieldsArea.Controls.Count; i++)
                {
                    fieldControl = pnlUserFieldsArea.Controls[i] as UcFieldControl;
                    userFieldValueInfo = new UserFieldValue();
                    userFieldValueInfo.Id = Common.GuidString;
                    userFieldValueInfo.InvoiceId = universalInvoiceInfo.InvoiceId;
                    userFieldValueInfo.FieldText = fieldControl.FieldText;
                    userFieldValueInfo.FieldValue = fieldControl.FieldValue;
                    userFieldValueInfo.OrderId = i;
                    universalInvoiceInfo.UserFieldValueList.Add(userFieldValueInfo);
                }
                return universalInvoiceInfo;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region 保存发票实体
        /// <summary>
        /// 保存发票实体
        /// </summary>
        protected override void SaveInvoiceInfo(Invoice invoiceInfo)
        {
            try
            {
                UniversalInvoiceManager universalInvoiceMgr = new UniversalInvoiceManager();
                UniversalInvoice universalInvoiceInfo = invoiceInfo as UniversalInvoice;                
                // The universal invoice, with the product, field and column lists
                // PackageInvoiceInfo filled, is handed to UniversalInvoiceManager.Insert.
                universalInvoiceMgr.Insert(universalInvoiceInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region 保存红字发票的消息
        /// <summary>
        /// 保存红字发票的消息
        /// </summary>
        /// <returns>true/false</returns>
        protected override Invoice SaveRedInvoiceInfo()
        {
            try
            {
                Invoice redInvoiceInfo = new Invoice();
                // The red invoice starts as a Clone copy of the shown invoice's header, then gets
                // a new id, the current book, number, time and drawer, and blank machine codes.
                InvoiceInfo.Clone(redInvoiceInfo);
                redInvoiceInfo.InvoiceId = Common.GuidString;
                redInvoiceInfo.InvoiceBookInfo = InvoiceBookInfo;
                redInvoiceInfo.InvoiceNo = InvoiceNo;
                redInvoiceInfo.DrawTime = DrawTime;
                redInvoiceInfo.Drawer = txtDrawer.Text.Trim();
                redInvoiceInfo.MachinePrintCode = redInvoiceInfo.MachinePrintNo = redInvoiceInfo.MachineNo = "";
                // The total comes from the label, which BindInvoiceInfo negated in red-invoice
                // mode, so the red record carries the negative of the original amount.
                redInvoiceInfo.TotalMoney = Convert.ToDouble(lblTotalMoney.Text.Trim());
                redInvoiceInfo.IsRed = true;
                // The new record is marked red and not uploaded, exported or hand-written, with
                // taxpayer name, number, address and phone from the logged-in user.
                redInvoiceInfo.IsUpload = redInvoiceInfo.IsExport = redInvoiceInfo.IsHandInvoice = false;
                redInvoiceInfo.TaxpayerName = LoginUserInfo.TaxpayerInfo.TaxpayerName;
                redInvoiceInfo.TaxpayerNo = LoginUserInfo.TaxpayerInfo.RegistryNo;
                redInvoiceInfo.TaxpayerAddr = LoginUserInfo.TaxpayerInfo.Address;
                redInvoiceInfo.TaxpayerTel = LoginUserInfo.TaxpayerInfo.TaxpayerTel;
                // The RedInvoice record links the new red id to the original invoice's id,
                // category code and number.
                RedInvoice redInvoiceManager = new RedInvoice();
                redInvoiceManager.Id = Common.GuidString;
                redInvoiceManager.InvoiceId = redInvoiceInfo.InvoiceId;
                redInvoiceManager.BlueInvoiceId = InvoiceInfo.InvoiceId;
                redInvoiceManager.BlueCatagoryCode = BlueCatagoryCode;
                redInvoiceManager.BlueInvoiceNo = BlueInvoiceNo; 
                // The header is inserted before the link record that refers to it.
                new InvoiceManager().Insert(redInvoiceInfo);
                new RedInvoiceManager().Insert(redInvoiceManager);

                //datail
                UniversalInvoice universalInvoiceInfo = new UniversalInvoiceManager().SelectUniversalInvoice(redInvoiceInfo);
                universalInvoiceInfo.ProductList = new UniversalInvoiceProductManager().SelectUniversalInvoiceProductList(redInvoiceInfo);
                universalInvoiceInfo.UserFieldValueList = new UserFieldValueManager().SelectUserFieldValueList(redInvoiceInfo);
                universalInvoiceInfo.UserColumnValueList = new UserColumnValueManager().SelectUserColumnValueList(redInvoiceInfo);
                return universalInvoiceInfo;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region 控件属性设置
        #region 设置控件只读
        /// <summary>
        /// 设置控件只读
        /// </summary>
        protected override void SetReadOnly()
        {
            base.SetReadOnly();
            // Hides every editing control (industry combo, customer picker button, setting
            // buttons, bank picker, payment combo and bank watermarks) and shows lblIndustryName
            // in place of the combo.
            cmbIndustryName.Visible = txtCustomerName.ButtonCustom.Visible = btnUserColumn.Visible = btnUserField.Visible = btnSelectBank.Visible = txtBankName.WatermarkEnabled = txtBankNo.WatermarkEnabled = cmbPayment.Visible = false;
            lblIndustryName.Visible = txtCustomerName.ReadOnly = txtCustomerCode.ReadOnly = txtCustomerAddress.ReadOnly = txtCustomerTel.ReadOnly = txtBankName.ReadOnly = txtBankNo.ReadOnly = txtDiscount.ReadOnly = txtRemark.ReadOnly = txtChamblain.ReadOnly = true;
            txtCustomerName.BackColor = txtCustomerCode.BackColor = txtCustomerAddress.BackColor = txtCustomerTel.BackColor = txtBankName.BackColor = txtBankNo.BackColor = txtDiscount.BackColor = txtRemark.BackColor = txtChamblain.BackColor = TextBoxReadOnlyBgColor;
            // The whole grid becomes read-only; the rate label is widened to 300 to fit the longer
            // text BindInvoiceInfo writes into it.
            dgvProductList.ReadOnly = true;
            // Mono leaves the editor that EditOnEnter opened, empty, over the current first cell,
            // in front of the name BindInvoiceInfo writes there; no cell stays current.
            dgvProductList.CurrentCell = null;
            lblDisountRat.Width = 300;
            // The drawer box stays editable except in void and reprint modes, where it shows the
            // stored drawer.
            if (InvoiceOperMode == InvoiceOper.InvalidInvoice || InvoiceOperMode == InvoiceOper.RePrint)
            {
                txtDrawer.ReadOnly = true;
                txtDrawer.BackColor = TextBoxReadOnlyBgColor;
            }
        }
        #endregion

        #region ResetControlValue
        /// <summary>
        /// 重置控件的值
        /// </summary>
        protected override void ResetControlValue()
        {
            base.ResetControlValue();
            // Clears customer, bank, discount, remark and payee boxes and resets the total to 0.00
            // and its words; BindDefaultBasicData then refills the default bank.
            txtCustomerName.Text = txtCustomerCode.Text = txtCustomerAddress.Text = txtCustomerTel.Text = txtDiscount.Text = txtBankName.Text = txtBankNo.Text = txtRemark.Text = txtChamblain.Text = "";
            lblTotalMoney.Text = "0.00";
            lblUpperMoney.Text = "零元整";
            BindDefaultBasicData();
            // Rows are rebuilt as MaxItem empty lines, which also empties the custom column cells
            // while the custom columns themselves stay.
            dgvProductList.Rows.Clear();
            dgvProductList.Rows.Add(InvoiceInfo == null ? InvoiceBookInfo.InvoiceTypeInfo.MaxItem : InvoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.MaxItem);
            // Every child of pnlUserFieldsArea comes from AddUserFieldToForm; their values are
            // cleared, and the list in btnUserField.Tag is cleared too so the next settings dialog
            // shows empty values.
            foreach (UcFieldControl fieldControl in pnlUserFieldsArea.Controls)
            {
                fieldControl.FieldValue = "";
            }
            if (btnUserField.Tag != null)
            {
                IList<UserFieldValue> userFieldList = btnUserField.Tag as IList<UserFieldValue>;
                foreach (UserFieldValue userField in userFieldList)
                {
                    userField.FieldValue = "";
                }
                btnUserField.Tag = userFieldList;
            }
            // For 农产品收购业 the rate label is reset with zero amounts and the payment choice is
            // cleared.
            if ("农产品收购业".Equals(cmbIndustryName.Text.Trim()))
            {
                Industry indsutryInfo = cmbIndustryName.SelectedItem as Industry;
                lblDisountRat.Text = string.Format(Common.InvoiceDisountRatText, indsutryInfo.Rat * 100, 0, 0);
                cmbPayment.SelectedIndex = -1;
            }
        }
        #endregion
        #region BindInvoiceInfo
        /// <summary>
        /// 绑定发票信息
        /// </summary>
        protected override void BindInvoiceInfo()
        {
            base.BindInvoiceInfo();
            // Loads the stored universal invoice with its product, field and column lists for
            // InvoiceInfo and shows them in the controls.
            UniversalInvoice invoiceInfo = new UniversalInvoiceManager().SelectUniversalInvoice(InvoiceInfo);
            invoiceInfo.ProductList = new UniversalInvoiceProductManager().SelectUniversalInvoiceProductList(InvoiceInfo);
            invoiceInfo.UserFieldValueList = new UserFieldValueManager().SelectUserFieldValueList(InvoiceInfo);
            invoiceInfo.UserColumnValueList = new UserColumnValueManager().SelectUserColumnValueList(InvoiceInfo);
            lblIndustryName.Text = invoiceInfo.IndustryName;
            txtCustomerName.Text = invoiceInfo.CustomerName;
            txtCustomerCode.Text = invoiceInfo.CustomerCode;
            txtCustomerAddress.Text = invoiceInfo.CustomerAddr;
            txtCustomerTel.Text = invoiceInfo.CustomerTel;
            // A red invoice is shown with the original total negated, e.g. 200.00 becomes -200.00
            // with matching words; SaveRedInvoiceInfo later stores this label value.
            if (InvoiceOperMode == InvoiceOper.RedInvoice)
            {
                invoiceInfo.TotalMoney *= -1;
            }
            lblTotalMoney.Text = string.Format("{0:f2}", invoiceInfo.TotalMoney);
            lblUpperMoney.Text = Rmb.ToUpper(invoiceInfo.TotalMoney);
            // An empty BankName leaves both bank boxes empty; otherwise the name|number text from
            // PackageInvoiceInfo is split back apart.
            string[] bankInfos = new string[] { "", "" };
            if (!string.IsNullOrEmpty(invoiceInfo.BankName))
            {
                bankInfos = invoiceInfo.BankName.Split('|');
            }
            txtBankName.Text = bankInfos[0];
            txtBankNo.Text = bankInfos[1];
            txtRemark.Text = invoiceInfo.Remark;
            txtChamblain.Text = invoiceInfo.Chamblain;
            // The stored drawer is shown only for void and reprint; other modes keep the default
            // set in FormLoad.
            if (InvoiceOperMode == InvoiceOper.InvalidInvoice || InvoiceOperMode == InvoiceOper.RePrint)
            {
                txtDrawer.Text = invoiceInfo.Drawer;
            }
            #region 自定义字段
            // Stored custom fields are added as new panel controls in the order returned.
            foreach (UserFieldValue userFieldValueInfo in invoiceInfo.UserFieldValueList)
            {
                AddUserFieldToForm(userFieldValueInfo);
            }
            #endregion
            #region 自定义列
            // A custom column is added only when no column named col plus its OrderId exists yet.
            foreach (UserFieldValue userFieldValueInfo in invoiceInfo.UserColumnValueList.Values)
            {
                string colName = string.Format("col{0}", userFieldValueInfo.OrderId);
                if (!dgvProductList.Columns.Contains(colName))
                {
                    AddUserColumnToDataGridView(userFieldValueInfo);
                }
            }
            #endregion
            #region 明细
            // Rows are rebuilt only when the stored items need more lines than the grid has, so
            // that the RowIndex values below can index the rows.
            if (dgvProductList.Rows.Count < invoiceInfo.ProductList.Count)
            {
                dgvProductList.Rows.Clear();
                dgvProductList.Rows.Add(invoiceInfo.ProductList.Count);
            }
            foreach (UniversalInvoiceProduct productInfo in invoiceInfo.ProductList)
            {
                dgvProductList.Rows[productInfo.RowIndex].Cells["colProductName"].Value = productInfo.ProductName;
                dgvProductList.Rows[productInfo.RowIndex].Cells["colSpecification"].Value = productInfo.Specification;
                dgvProductList.Rows[productInfo.RowIndex].Cells["colProductUnit"].Value = productInfo.ProductUnit;
                dgvProductList.Rows[productInfo.RowIndex].Cells["colProductNum"].Value = Ime.DoubleFormat(productInfo.ProductNum);
                dgvProductList.Rows[productInfo.RowIndex].Cells["colPrice"].Value = Ime.DoubleFormat(productInfo.Price);
                dgvProductList.Rows[productInfo.RowIndex].Cells["colMoney"].Value = string.Format("{0:f2}", productInfo.Money);
                // Each custom cell is filled from the value stored under the RowIndex_order key
                // that PackageInvoiceInfo built.
                for (int i = colMoney.Index + 1; i < dgvProductList.ColumnCount; i++)
                {
                    string userColumnKey = string.Format("{0}_{1}", productInfo.RowIndex, i - colMoney.Index);
                    dgvProductList.Rows[productInfo.RowIndex].Cells[i].Value = invoiceInfo.UserColumnValueList[userColumnKey].FieldValue;
                }
            }
            #endregion
            #region 折扣、背景图片
            // The stored industry name decides how Discount is read: as an amount for 收购业 and the
            // default case, as a rate for 农产品收购业.
            switch (invoiceInfo.IndustryName)
            {
                case "收购业":
                    txtDiscount.Text = string.Format("{0:f2}", invoiceInfo.Discount);
                    InvoiceImage = Resources.universal_invoice_bg_21340;
                    break;
                // Rate mode uses the full label text with payment. Example: Discount 0.1 and total
                // 500 give 10, 50 and 500 plus the payment value.
                case "农产品收购业":
                    InvoiceImage = Resources.universal_invoice_bg_21340;
                    txtDiscount.Visible = false;
                    lblDisountRat.Visible = true;
                    lblDisountRat.Text = string.Format(Common.InvoiceDisountRatFullText, invoiceInfo.Discount * 100, invoiceInfo.Discount * invoiceInfo.TotalMoney, invoiceInfo.TotalMoney, invoiceInfo.Payment);
                    break;
                default:
                    txtDiscount.Text = string.Format("{0:f2}", invoiceInfo.Discount);
                    InvoiceImage = Resources.universal_invoice_bg;
                    break; 
            }
            #endregion
        }
        #endregion//end
        #region 选择银行
        private void btnSelectBank_Click(object sender, EventArgs e)
        {
            using (SelectBankForm selectBankForm = new SelectBankForm(LoginUserInfo))
            {
                // On OK the picked bank entry fills name (Content) and account (Code); cancelling
                // leaves both boxes as they were.
                if (selectBankForm.ShowDialog() == DialogResult.OK)
                {
                    txtBankName.Text = selectBankForm.SelectedBankInfo.Content;
                    txtBankNo.Text = selectBankForm.SelectedBankInfo.Code;
                }
            }
        }
        #endregion
        #endregion
        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container when one exists, then lets the base
            // dispose the control and its children.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}

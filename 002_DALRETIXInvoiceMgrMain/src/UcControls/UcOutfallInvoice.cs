/*
 * Drives an export-goods invoice entry form whose base control calls the overrides here to set up,
 * validate, package, save, bind and lock the form. Item lines sit in a grid with a fixed row count
 * taken from the invoice type's MaxItem. Numeric handlers are attached to the grid's editing text
 * box for each edit session, and every text change recomputes the line money and the two total
 * labels. The total label's text is later parsed into TotalMoney, so it is what actually gets
 * saved. Red modes negate totals: RedNew while summing and Original while showing a stored
 * invoice.
 */
using DALRETIX.InvoiceMgr.Logic;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Util;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DALRETIX.InvoiceMgr.Main.UcControls
{
    /// <summary>
    /// 出口商品（出口）发票控件。负责处理出口商品（出口）发票控件的业务逻辑处理。
    /// </summary>
    public class UcOutfallInvoice : DALRETIX.InvoiceMgr.Main.UserControls.UcInvoiceBase
    {
        #region 字段

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        #region 构造方法

        /// <summary>
        /// 实例化一个出口商品（出口）发票控件对象。
        /// </summary>
        public UcOutfallInvoice()
            : base()
        {
            // Each constructor only builds the designer controls after its base constructor has
            // run; grid rows and the drawer name are set later in FormControlInit, where the
            // invoice book data is used.
            InitializeComponent();
        }
        /// <summary>
        /// 使用指定的发票开具员信息和发票操作方式参数实例化一个出口商品（出口）发票控件对象。
        /// </summary>
        /// <param name="loginUserInfo">发票开具员信息</param>
        /// <param name="invoiceOperMode">发票操作方式</param>
        public UcOutfallInvoice(User loginUserInfo, InvoiceOper invoiceOperMode)
            : base(loginUserInfo, invoiceOperMode)
        {
            InitializeComponent();
        }
        /// <summary>
        /// 使用指定的发票开具员信息、发票信息和发票操作方式参数实例化一个出口商品（出口）发票控件对象。
        /// </summary>
        /// <param name="loginUserInfo">发票开具员信息</param>
        /// <param name="invoiceInfo">发票信息</param>
        /// <param name="invoiceOperMode">发票操作方式</param>
        public UcOutfallInvoice(User loginUserInfo, Invoice invoiceInfo, InvoiceOper invoiceOperMode)
            : base(loginUserInfo, invoiceInfo, invoiceOperMode)
        {
            InitializeComponent();
        }
        /// <summary>
        /// 使用指定的发票开具员信息、发票本信息和发票操作方式参数实例化一个出口商品（出口）发票控件对象。
        /// </summary>
        /// <param name="loginUserInfo">发票开具员信息</param>
        /// <param name="invoiceBookInfo">发票本信息</param>
        /// <param name="invoiceOperMode">发票操作方式</param>
        public UcOutfallInvoice(User loginUserInfo, InvoiceBook invoiceBookInfo, InvoiceOper invoiceOperMode)
            : base(loginUserInfo, invoiceBookInfo, invoiceOperMode)
        {
            InitializeComponent();
        }

        #endregion

        #region 重写父类方法

        /// <summary>
        /// 发票开具页面上的控件初始化，在开票页面加载完成时调用。
        /// </summary>
        protected override void FormControlInit()
        {
            base.FormControlInit();
            // The grid has AllowUserToAddRows off, so this is the only place rows appear: exactly
            // MaxItem blank rows, taken from the bound invoice's book when one exists and from the
            // given book otherwise. BindInvoiceInfo later writes lines into these rows by index,
            // so the count must cover every stored RowIndex.
            dgvProductList.Rows.Add(InvoiceInfo == null ? InvoiceBookInfo.InvoiceTypeInfo.MaxItem : InvoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.MaxItem);

            // The row-number painter is hooked up here rather than in the designer code.
            dgvProductList.RowPostPaint += new DataGridViewRowPostPaintEventHandler(dgvProductList_RowPostPaint);
            // For new blue, new red and Original modes the drawer defaults to the logged-in user;
            // in Redo and RedDelete, BindInvoiceInfo fills it from the stored invoice instead.
            if (this.InvoiceOperMode == InvoiceOper.New || this.InvoiceOperMode == InvoiceOper.RedNew || this.InvoiceOperMode == InvoiceOper.Original)
            {
                this.txtDrawer.Text = this.LoginUserInfo.UserName;
            }
        }

        #endregion

        #region 控件事件处理

        /// <summary>
        /// 客户信息弹出按钮单击事件处理。
        /// </summary>
        /// <param name="sender">指定引发事件的对象。</param>
        /// <param name="e">包含事件数据的 System.EventArgs。</param>
        private void txtCustomerName_ButtonCustomClick(object sender, EventArgs e)
        {
            // The selected customer object is kept in the name box's Tag, and its name, code,
            // address and phone overwrite the four customer boxes; on cancel nothing changes.
            using (InvoiceOperater.SelectCustomerForm frm = new InvoiceOperater.SelectCustomerForm(this.LoginUserInfo))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    this.txtCustomerName.Tag = frm.SelectedCustomerInfo;
                    this.txtCustomerName.Text = frm.SelectedCustomerInfo.CustomerName;
                    this.txtCustomerCode.Text = frm.SelectedCustomerInfo.CustomerCode;
                    this.txtCustomerAddr.Text = frm.SelectedCustomerInfo.Address;
                    this.txtCustomerTel.Text = frm.SelectedCustomerInfo.Tel;
                }
            }
        }

        /// <summary>
        /// 出发港弹出按钮单击事件处理。
        /// </summary>
        /// <param name="sender">指定引发事件的对象。</param>
        /// <param name="e">包含事件数据的 System.EventArgs。</param>
        private void txtStartPort_ButtonCustomClick(object sender, EventArgs e)
        {
            // One handler serves seven lookup boxes and picks the lookup category from the
            // sender's Name, so renaming any of these controls silently changes the category. A
            // name not listed keeps the enum's default value.
            BasicDataMode basicDataMode = default(BasicDataMode);
            switch ((sender as Control).Name)
            {
                case "txtStartPort":
                case "txtMidwayPort":
                case "txtDestnPort":
                    basicDataMode = BasicDataMode.地区信息;
                    break;
                case "txtTradeMode":
                    basicDataMode = BasicDataMode.贸易方式;
                    break;
                case "txtTransitMode":
                    basicDataMode = BasicDataMode.运输工具;
                    break;
                case "txtPayment":
                    basicDataMode = BasicDataMode.收汇方式;
                    break;
                case "txtMoneyType":
                    basicDataMode = BasicDataMode.币种信息;
                    break;
            }
            // The chosen value replaces the text of whichever box raised the click; a cancelled
            // dialog leaves it untouched.
            using (InvoiceOperater.SelectBasicDataForm frm = new InvoiceOperater.SelectBasicDataForm(this.LoginUserInfo, basicDataMode))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    (sender as Control).Text = frm.SelectedBasicData;
                }
            }
        }

        /// <summary>
        /// DataGridView 行绘制完成事件处理，绘制行号。
        /// </summary>
        /// <param name="sender">指定引发事件的对象。</param>
        /// <param name="e">包含事件数据的 System.Windows.Forms.DataGridViewRowPostPaintEventArgs。</param>
        private void dgvProductList_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Centres the 1-based row number in the row header. With RowHeadersWidth 18 the
            // rectangle starts at x = (18 - 11) / 2 = 3 and is 14 wide, spanning the full row
            // height.
            Rectangle rectRO = new Rectangle((dgvProductList.RowHeadersWidth - 11) / 2, e.RowBounds.Location.Y, dgvProductList.RowHeadersWidth - 4, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), dgvProductList.RowHeadersDefaultCellStyle.Font, rectRO, Color.FromArgb(21, 66, 139), TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        /// <summary>
        /// DataGridView 可视编辑控件展示时间处理。
        /// </summary>
        /// <param name="sender">指定引发事件的对象。</param>
        /// <param name="e">包含事件数据的 System.Windows.Forms.DataGridViewEditingControlShowingEventArgs。</param>
        private void dgvProductList_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only columns from the quantity column onward (quantity, price, money) get numeric
            // handling; order number and product name are left as free text because they come
            // before it in the column order.
            if (dgvProductList.CurrentCell == null) return;
            if (dgvProductList.CurrentCell.RowIndex == -1) return;
            if (dgvProductList.CurrentCell.ColumnIndex < colProductNum.Index) return;
            // The grid reuses one editing TextBox across cells, so handlers attached here persist
            // until txtInput_Leave removes them; without that removal the text columns would
            // inherit numeric filtering and a later edit would attach a second copy of each
            // handler.
            TextBox txt = e.Control as TextBox;
            // Turning shortcuts off blocks the context menu and clipboard keys, so pasted text
            // cannot bypass the key filter.
            txt.ShortcutsEnabled = false;
            txt.KeyPress += new KeyPressEventHandler(txtInput_KeyPress);
            txt.TextChanged += new EventHandler(txtInput_TextChanged);
            txt.Leave += new EventHandler(txtInput_Leave);
        }

        /// <summary>
        /// 文本框输入控制事件处理。
        /// </summary>
        /// <param name="sender">指定引发事件的对象。</param>
        /// <param name="e">包含事件数据的 System.Windows.Forms.KeyPressEventArgs。</param>
        public void txtInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            char KeyChar = e.KeyChar;
            TextBox txt = sender as TextBox;
            // The money column allows 2 decimal places while quantity and price allow 5.
            // TextBoxForMoneyFormat decides whether the key is accepted and may replace it through
            // the ref argument; a rejected key is swallowed by setting Handled.
            if (TextBoxForMoneyFormat(txt, dgvProductList.CurrentCell.ColumnIndex == colMoney.Index ? 2 : 5, ref KeyChar))
            {
                e.KeyChar = KeyChar;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 文本框文本改变事件处理。
        /// </summary>
        /// <param name="sender">指定引发事件的对象。</param>
        /// <param name="e">包含事件数据的 System.EventArgs。</param>
        private void txtInput_TextChanged(object sender, EventArgs e)
        {
            TextBox txt = sender as TextBox;
            int columnIndex = dgvProductList.CurrentCell.ColumnIndex;
            // Only quantity or price edits recompute the line money; editing money directly skips
            // to the total so the typed value is kept.
            if (columnIndex == colProductNum.Index || columnIndex == colPrice.Index)
            {
                // Empty text returns before any parse and before the total is recalculated.
                if (string.IsNullOrEmpty(txt.Text.Trim()))
                {
                    return;
                }
                double productNum = 0;
                double price = 0;
                // The cell Value still holds the last committed value while its editor is open, so
                // the column being edited is read from the text box and the other factor from the
                // stored cell.
                object value = dgvProductList.CurrentRow.Cells["colProductNum"].Value;
                if (columnIndex == colProductNum.Index)
                {
                    productNum = string.IsNullOrEmpty(txt.Text.Trim()) ? 0 : Convert.ToDouble(txt.Text.Trim());
                }
                else
                {
                    productNum = value == null || string.IsNullOrEmpty(value.ToString()) ? 0 : Convert.ToDouble(value);
                }
                value = dgvProductList.CurrentRow.Cells["colPrice"].Value;
                if (columnIndex == colPrice.Index)
                {
                    price = string.IsNullOrEmpty(txt.Text.Trim()) ? 0 : Convert.ToDouble(txt.Text.Trim());
                }
                else
                {
                    price = value == null || string.IsNullOrEmpty(value.ToString()) ? 0 : Convert.ToDouble(value);
                }
                // Line money is quantity × price rounded to two decimals as text, for example 3 ×
                // 2.5 gives "7.50". The value is written to the money cell of the current row
                // only.
                dgvProductList.CurrentRow.Cells["colMoney"].Value = (productNum * price).ToString("f2");
            }
            // Recomputed on every text change so the total labels track each keystroke.
            CalcTotalMoney();
        }

        /// <summary>
        /// 文本框失去焦点事件处理。
        /// </summary>
        /// <param name="sender">指定引发事件的对象。</param>
        /// <param name="e">包含事件数据的 System.EventArgs。</param>
        private void txtInput_Leave(object sender, EventArgs e)
        {
            TextBox txt = sender as TextBox;
            // Restores shortcuts and detaches the per-edit handlers attached in
            // dgvProductList_EditingControlShowing, so the shared editing box returns to plain
            // text behaviour for the next cell.
            txt.ShortcutsEnabled = true;
            txt.KeyPress -= new KeyPressEventHandler(txtInput_KeyPress);
            txt.TextChanged -= new EventHandler(txtInput_TextChanged);
            txt.Leave -= new EventHandler(txtInput_Leave);
        }

        #endregion

        #region 辅助方法

        /// <summary>
        /// 计算合计金额。
        /// </summary>
        private void CalcTotalMoney()
        {
            // Sums the money column over all rows, skipping empty cells. A cell still in edit mode
            // is read through EditedFormattedValue because its Value is not yet committed. Rows of
            // 12.50 and 7.50 give 20.00, shown as "20.00" and in capitals; in RedNew the sum
            // becomes -20.00.
            double money = 0;
            foreach (DataGridViewRow dr in dgvProductList.Rows)
            {
                if (dr.Cells["colMoney"].IsInEditMode)
                {
                    if (dr.Cells["colMoney"].EditedFormattedValue != null && !string.IsNullOrEmpty(dr.Cells["colMoney"].EditedFormattedValue.ToString()))
                    {
                        money += Convert.ToDouble(dr.Cells["colMoney"].EditedFormattedValue);
                    }
                }
                else
                {
                    if (dr.Cells["colMoney"].Value != null && !string.IsNullOrEmpty(dr.Cells["colMoney"].Value.ToString()))
                    {
                        money += Convert.ToDouble(dr.Cells["colMoney"].Value);
                    }
                }
            }
            // Red invoices carry a negative total, and since PackageInvoiceInfo and
            // SaveRedInvoiceInfo parse this label, the sign set here is the sign that is saved.
            if (this.InvoiceOperMode == InvoiceOper.RedNew)
            {
                money *= -1;
            }
            this.lblTotalMoney.Text = money.ToString("f2");

            // The capitals label is also the overflow signal: ValidateInput rejects the form when
            // this text equals "溢出".
            this.lblUpperMoney.Text = Rmb.ToUpper(money);
        }

        #endregion

        #region 重写父类方法

        /// <summary>
        /// 开票页面输入信息验证。
        /// </summary>
        /// <returns>true：通过验证；false：未通过验证。</returns>
        protected override bool ValidateInput()
        {
            // Field checks run only when a new blue or red invoice is being issued; other modes go
            // straight to the base validation. The first empty field in this order shows its
            // message, takes focus and stops the check.
            if (this.InvoiceOperMode == InvoiceOper.New || this.InvoiceOperMode == InvoiceOper.RedNew)
            {
                if (string.IsNullOrEmpty(this.txtCustomerName.Text.Trim()))
                {
                    MessageBox.Show(this, "客户名称不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txtCustomerName.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(this.txtStartPort.Text.Trim()))
                {
                    MessageBox.Show(this, "出发港不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txtStartPort.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(this.txtMidwayPort.Text.Trim()))
                {
                    MessageBox.Show(this, "转运港不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txtMidwayPort.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(this.txtDestnPort.Text.Trim()))
                {
                    MessageBox.Show(this, "目的港不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txtDestnPort.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(this.txtTradeMode.Text.Trim()))
                {
                    MessageBox.Show(this, "贸易方式不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txtTradeMode.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(this.txtPayment.Text.Trim()))
                {
                    MessageBox.Show(this, "收汇方式不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txtPayment.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(this.txtTransitMode.Text.Trim()))
                {
                    MessageBox.Show(this, "运输工具不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txtTransitMode.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(this.txtMoneyType.Text.Trim()))
                {
                    MessageBox.Show(this, "币种信息不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txtMoneyType.Focus();
                    return false;
                }
                // Credit number, bank name and account, fax, remark and payee are not required;
                // the contract number and the payee unit's name, phone and address are.
                if (string.IsNullOrEmpty(this.txtContractNo.Text.Trim()))
                {
                    MessageBox.Show(this, "合同号码不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txtContractNo.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(this.txtUnitName.Text.Trim()))
                {
                    MessageBox.Show(this, "收款单位名称不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txtUnitName.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(this.txtUnitTel.Text.Trim()))
                {
                    MessageBox.Show(this, "收款单位电话不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txtUnitTel.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(this.txtUnitAddress.Text.Trim()))
                {
                    MessageBox.Show(this, "收款单位地址不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txtUnitAddress.Focus();
                    return false;
                }

                bool[] Flag;
                int validRowCount = 0;
                string ErrorMessage;
                foreach (DataGridViewRow dr in dgvProductList.Rows)
                {
                    // A row counts as used when it has a product name or a money value; wholly
                    // blank rows are ignored. Flag[0] is always true inside this branch, so the
                    // scan begins at Flag[1] in effect: a row with money but no name yields index
                    // 1 and the name message, and a row with a name but no money yields index 2
                    // and the money message.
                    if ((Flag = IsValidRow(dr))[0])
                    {
                        validRowCount++;
                        ErrorMessage = string.Empty;
                        for (int i = 0; i < Flag.Length; i++)
                        {
                            if (!Flag[i])
                            {
                                ErrorMessage = i == 1 ? "品名规格不能为空！" : "品目金额不能为空！";
                                break;
                            }
                        }
                        if (!string.IsNullOrEmpty(ErrorMessage))
                        {
                            MessageBox.Show(this, ErrorMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                    }
                }
                // At least one used row is required, so a grid of only blank rows fails here.
                if (validRowCount == 0)
                {
                    MessageBox.Show(this, "开票品目信息不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                if (string.IsNullOrEmpty(this.txtDrawer.Text.Trim()))
                {
                    MessageBox.Show(this, "开票人名称不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txtDrawer.Focus();
                    return false;
                }
                // Runs after the row checks, so a per-row message is shown before an overflow one.
                if ("溢出".Equals(this.lblUpperMoney.Text.Trim()))
                {
                    MessageBox.Show(this, "商品合计金额溢出！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            // Reached after all local checks pass, or directly in non-issuing modes, so the base
            // rules always have the final say.
            return base.ValidateInput();
        }

        /// <summary>
        /// 验证单元格值有效性。
        /// </summary>
        /// <param name="row">DataGridView 行对象</param>
        /// <returns>[0]:是否是有效行；
        /// [1]:品名规格是否输入正确；
        /// [2]:品目金额是否输入正确。</returns>
        private bool[] IsValidRow(DataGridViewRow row)
        {
            // Index 0 is "row used", index 1 "name present", index 2 "money present". All three
            // stay false for the grid's new-row placeholder. Example: name "A" with empty money
            // gives {true, true, false}.
            bool[] Flag = new bool[3] { false, false, false };
            if (!row.IsNewRow)
            {
                object value = row.Cells[colProductName.Index].Value;
                if (value == null || string.IsNullOrEmpty(value.ToString()))
                {
                    Flag[1] = false;
                }
                else
                {
                    Flag[0] = Flag[1] = true;
                }
                value = row.Cells[colMoney.Index].Value;
                if (value == null || string.IsNullOrEmpty(value.ToString()))
                {
                    Flag[2] = false;
                }
                else
                {
                    Flag[0] = Flag[2] = true;
                }
            }
            return Flag;
        }

        /// <summary>
        /// 获取发票信息。
        /// </summary>
        /// <returns>发票信息</returns>
        protected override Invoice PackageInvoiceInfo()
        {
            // Base fields are filled first and then overwritten or extended here. Id gets a fresh
            // GUID string, the industry name is fixed, and the total is parsed from the label,
            // which already carries the red sign.
            var invoiceInfo = new OutfallInvoice();
            base.PackageInvoiceInfo(invoiceInfo);
            invoiceInfo.Id = Common.GuidString;
            invoiceInfo.IndustryName = "出口商品"; //对于指定卡种的文字内容
            invoiceInfo.Drawer = this.txtDrawer.Text.Trim();
            invoiceInfo.TotalMoney = Convert.ToDouble(this.lblTotalMoney.Text.Trim());
            // Bank name and account are stored as one "name|account" string; BindInvoiceInfo
            // splits on '|' to restore the two boxes, for example "BankA|123" becomes "BankA" and
            // "123".
            invoiceInfo.BankName = string.Format("{0}|{1}", this.txtBankName.Text.Trim(), this.txtBankNo.Text.Trim());//银行名称+银行账号
            invoiceInfo.InvoiceMode = InvoiceMode.OutfallInvoice;
            invoiceInfo.Remark = this.txtRemark.Text.Trim();

            invoiceInfo.CustomerName = this.txtCustomerName.Text.Trim();
            invoiceInfo.CustomerCode = this.txtCustomerCode.Text.Trim();
            invoiceInfo.CustomerAddr = this.txtCustomerAddr.Text.Trim();
            invoiceInfo.CustomerTel = this.txtCustomerTel.Text.Trim();
            invoiceInfo.StartPort = this.txtStartPort.Text.Trim();
            invoiceInfo.MidwayPort = this.txtMidwayPort.Text.Trim();
            invoiceInfo.DestnPort = this.txtDestnPort.Text.Trim();
            invoiceInfo.TradeMode = this.txtTradeMode.Text.Trim();
            invoiceInfo.Payment = this.txtPayment.Text.Trim();
            invoiceInfo.MoneyType = this.txtMoneyType.Text.Trim();
            invoiceInfo.TransitMode = this.txtTransitMode.Text.Trim();
            invoiceInfo.ContractNo = this.txtContractNo.Text.Trim();
            invoiceInfo.CreditNo = this.txtCreditNo.Text.Trim();
            invoiceInfo.UnitName = this.txtUnitName.Text.Trim();
            invoiceInfo.UnitAddress = this.txtUnitAddress.Text.Trim();
            invoiceInfo.UnitTel = this.txtUnitTel.Text.Trim();
            invoiceInfo.UnitFax = this.txtUnitFax.Text.Trim();
            invoiceInfo.PayeeName = this.txtPayeeName.Text.Trim();

            bool[] Flag;
            UniversalInvoiceProduct invoiceProduct;
            foreach (DataGridViewRow dr in dgvProductList.Rows)
            {
                // Only rows used by the IsValidRow rule become invoice lines, and empty rows
                // between them are skipped.
                if ((Flag = IsValidRow(dr))[0])
                {
                    invoiceProduct = new UniversalInvoiceProduct();
                    invoiceProduct.Id = Common.GuidString;
                    // Each line is linked through the invoice's InvoiceId as it stands at this
                    // point, while its own Id is a separate new GUID string.
                    invoiceProduct.InvoiceId = invoiceInfo.InvoiceId;
                    invoiceProduct.OrderNo = dr.Cells["colOrderNo"].Value == null ? "" : dr.Cells["colOrderNo"].Value.ToString();
                    invoiceProduct.ProductName = dr.Cells["colProductName"].Value.ToString();
                    // This invoice kind has no specification or unit column, so both are saved as
                    // empty strings.
                    invoiceProduct.Specification = invoiceProduct.ProductUnit = "";
                    // Empty quantity or price are stored as 0 while money is parsed directly,
                    // because a used row with no money has already failed validation for new
                    // invoices.
                    invoiceProduct.ProductNum = dr.Cells["colProductNum"].Value == null ? 0 : Convert.ToDouble(dr.Cells["colProductNum"].Value);
                    invoiceProduct.Price = dr.Cells["colPrice"].Value == null ? 0 : Convert.ToDouble(dr.Cells["colPrice"].Value);
                    invoiceProduct.Money = Convert.ToDouble(dr.Cells["colMoney"].Value);
                    // The grid index is saved so that BindInvoiceInfo can put each line back in
                    // the same row, keeping gaps intact.
                    invoiceProduct.RowIndex = dr.Index;
                    invoiceInfo.ProductList.Add(invoiceProduct);
                }
            }
            return invoiceInfo;
        }

        /// <summary>
        /// 保存蓝字发票信息
        /// </summary>
        /// <param name="invoiceInfo">蓝字发票信息</param>
        protected override void SaveInvoiceInfo(Invoice invoiceInfo)
        {
            try
            {
                // The packaged object is expected to be the OutfallInvoice built by
                // PackageInvoiceInfo; the cast yields null for any other Invoice type.
                OutfallInvoiceManager invoiceManager = new OutfallInvoiceManager();
                OutfallInvoice outfallInvoice = invoiceInfo as OutfallInvoice;
                invoiceManager.Insert(outfallInvoice);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 保存红字发票信息。
        /// </summary>
        /// <returns>红字发票信息</returns>
        protected override Invoice SaveRedInvoiceInfo()
        {
            try
            {
                // The red invoice starts as a copy of the blue invoice being reversed, then gets
                // its own id, book, number and draw time and a drawer taken from the form.
                Invoice invoiceInfo = new Invoice();
                InvoiceInfo.Clone(invoiceInfo);
                invoiceInfo.InvoiceId = Common.GuidString;
                invoiceInfo.InvoiceBookInfo = this.InvoiceBookInfo;
                invoiceInfo.InvoiceNo = this.InvoiceNo;
                invoiceInfo.DrawTime = this.DrawTime;
                invoiceInfo.Drawer = this.txtDrawer.Text.Trim();  //支持对蓝字发票的开票人进行修改，默认登录开票人
                // Machine print fields are cleared and upload, export and hand-invoice flags
                // reset, so the red copy does not inherit these from the blue one.
                invoiceInfo.MachinePrintCode = invoiceInfo.MachinePrintNo = invoiceInfo.MachineNo = "";
                // The total comes from the label, which CalcTotalMoney negated in RedNew mode.
                invoiceInfo.TotalMoney = Convert.ToDouble(this.lblTotalMoney.Text.Trim());
                invoiceInfo.IsRed = true;
                invoiceInfo.IsUpload = invoiceInfo.IsExport = invoiceInfo.IsHandInvoice = false;
                // The red record links the new invoice's id to the blue invoice's id, category
                // code and number.
                RedInvoice redInvoice = new RedInvoice();
                redInvoice.Id = Common.GuidString;
                redInvoice.InvoiceId = invoiceInfo.InvoiceId;
                redInvoice.BlueInvoiceId = InvoiceInfo.InvoiceId;
                redInvoice.BlueCatagoryCode = this.BlueCatagoryCode;
                redInvoice.BlueInvoiceNo = this.BlueInvoiceNo;
                //插入发票
                InvoiceManager invoiceManager = new InvoiceManager();
                // The invoice row is inserted before the red link record, and only then is it read
                // back as an export invoice with its product lines, using the new invoice's
                // identity.
                invoiceManager.Insert(invoiceInfo);
                //插入红字发票
                RedInvoiceManager redInvoiceManager = new RedInvoiceManager();
                redInvoiceManager.Insert(redInvoice);
                //查询出红字发票实体
                OutfallInvoiceManager OutfallInvoiceManager = new OutfallInvoiceManager();
                OutfallInvoice outfallInvoice = OutfallInvoiceManager.SelectOutfallInvoice(invoiceInfo);
                outfallInvoice.ProductList = new UniversalInvoiceProductManager().SelectUniversalInvoiceProductList(invoiceInfo);
                return outfallInvoice;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 发票信息页面控件设置只读状态。
        /// </summary>
        protected override void SetReadOnly()
        {
            base.SetReadOnly();
            // Hides every lookup button and the bank picker and turns off the bank watermarks, so
            // a read-only invoice shows no prompts or pickers.
            this.txtCustomerName.ButtonCustom.Visible = this.txtStartPort.ButtonCustom.Visible = this.txtMidwayPort.ButtonCustom.Visible = this.txtDestnPort.ButtonCustom.Visible = txtTradeMode.ButtonCustom.Visible = txtPayment.ButtonCustom.Visible = txtTransitMode.ButtonCustom.Visible = txtMoneyType.ButtonCustom.Visible = btnSelectBank.Visible = this.txtBankName.WatermarkEnabled = this.txtBankNo.WatermarkEnabled = false;
            this.txtCustomerName.ReadOnly = this.txtCustomerCode.ReadOnly = this.txtCustomerAddr.ReadOnly = this.txtCustomerTel.ReadOnly = this.txtStartPort.ReadOnly = this.txtMidwayPort.ReadOnly = this.txtDestnPort.ReadOnly = this.txtTradeMode.ReadOnly = this.txtPayment.ReadOnly = this.txtTransitMode.ReadOnly = this.txtMoneyType.ReadOnly = this.txtContractNo.ReadOnly = this.txtCreditNo.ReadOnly = this.txtBankName.ReadOnly = this.txtBankNo.ReadOnly = this.txtUnitName.ReadOnly = this.txtUnitAddress.ReadOnly = this.txtUnitTel.ReadOnly = this.txtUnitFax.ReadOnly = this.txtRemark.ReadOnly = this.txtPayeeName.ReadOnly = true;
            this.txtCustomerName.BackColor = this.txtCustomerCode.BackColor = this.txtCustomerAddr.BackColor = this.txtCustomerTel.BackColor = this.txtStartPort.BackColor = this.txtMidwayPort.BackColor = this.txtDestnPort.BackColor = this.txtTradeMode.BackColor = this.txtPayment.BackColor = this.txtTransitMode.BackColor = this.txtMoneyType.BackColor = this.txtContractNo.BackColor = this.txtCreditNo.BackColor = this.txtBankName.BackColor = this.txtBankNo.BackColor = this.txtUnitName.BackColor = this.txtUnitAddress.BackColor = this.txtUnitTel.BackColor = this.txtUnitFax.BackColor = this.txtRemark.BackColor = this.txtPayeeName.BackColor = this.TextBoxReadOnlyBgColor;
            // The whole grid is locked, which also keeps the numeric edit handlers from being
            // attached.
            this.dgvProductList.ReadOnly = true;
            // The drawer box stays editable in other read-only modes; only Redo and RedDelete,
            // which show the stored drawer, lock it.
            if (this.InvoiceOperMode == InvoiceOper.Redo || this.InvoiceOperMode == InvoiceOper.RedDelete)
            {
                this.txtDrawer.ReadOnly = true;
                this.txtDrawer.BackColor = this.TextBoxReadOnlyBgColor;
            }
        }

        /// <summary>
        /// 发票录入页面控件重置。
        /// </summary>
        protected override void ResetControlValue()
        {
            base.ResetControlValue();
            // Every entry box is blanked, including bank account and payee.
            txtCustomerName.Text = this.txtCustomerCode.Text = this.txtCustomerAddr.Text = this.txtCustomerTel.Text = this.txtStartPort.Text = this.txtMidwayPort.Text = this.txtDestnPort.Text = this.txtTradeMode.Text = this.txtPayment.Text = this.txtTransitMode.Text = this.txtMoneyType.Text = this.txtContractNo.Text = this.txtCreditNo.Text = this.txtBankName.Text = txtBankNo.Text = this.txtUnitName.Text = this.txtUnitAddress.Text = this.txtUnitTel.Text = this.txtUnitFax.Text = this.txtRemark.Text = this.txtPayeeName.Text = "";
            // The labels go back to the same "0.00" and capitals texts the designer sets, so a
            // reset form looks like a fresh one.
            this.lblTotalMoney.Text = "0.00";
            this.lblUpperMoney.Text = "零元整";
            // Rows are removed and re-added rather than cleared cell by cell, giving MaxItem blank
            // rows exactly as in FormControlInit.
            dgvProductList.Rows.Clear();
            dgvProductList.Rows.Add(InvoiceInfo == null ? InvoiceBookInfo.InvoiceTypeInfo.MaxItem : InvoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.MaxItem);
        }

        /// <summary>
        /// 发票信息页面绑定发票信息。
        /// </summary>
        protected override void BindInvoiceInfo()
        {
            base.BindInvoiceInfo();
            // The stored export-invoice record and its product lines are loaded for the invoice
            // held by the base control, and every form field is filled from them.
            OutfallInvoice invoiceInfo = new OutfallInvoiceManager().SelectOutfallInvoice(InvoiceInfo);
            invoiceInfo.ProductList = new UniversalInvoiceProductManager().SelectUniversalInvoiceProductList(InvoiceInfo);
            this.txtCustomerName.Text = invoiceInfo.CustomerName;
            this.txtCustomerCode.Text = invoiceInfo.CustomerCode;
            this.txtCustomerAddr.Text = invoiceInfo.CustomerAddr;
            this.txtCustomerTel.Text = invoiceInfo.CustomerTel;
            // In Original mode the stored total is shown negated, for example a stored 20.00 is
            // shown as "-20.00" with matching capitals.
            if (this.InvoiceOperMode == InvoiceOper.Original)
            {
                invoiceInfo.TotalMoney *= -1;
            }
            this.lblTotalMoney.Text = string.Format("{0:f2}", invoiceInfo.TotalMoney);
            this.lblUpperMoney.Text = Rmb.ToUpper(invoiceInfo.TotalMoney);
            this.txtStartPort.Text = invoiceInfo.StartPort;
            this.txtMidwayPort.Text = invoiceInfo.MidwayPort;
            this.txtDestnPort.Text = invoiceInfo.DestnPort;
            this.txtTradeMode.Text = invoiceInfo.TradeMode;
            this.txtPayment.Text = invoiceInfo.Payment;
            this.txtMoneyType.Text = invoiceInfo.MoneyType;
            this.txtTransitMode.Text = invoiceInfo.TransitMode;
            this.txtContractNo.Text = invoiceInfo.ContractNo;
            this.txtCreditNo.Text = invoiceInfo.CreditNo;
            this.txtUnitName.Text = invoiceInfo.UnitName;
            this.txtUnitAddress.Text = invoiceInfo.UnitAddress;
            this.txtUnitTel.Text = invoiceInfo.UnitTel;
            this.txtUnitFax.Text = invoiceInfo.UnitFax;
            // With no stored bank string both boxes get empty text; otherwise the stored
            // "name|account" value is split back into its two parts.
            string[] bankInfos = new string[2] { "", "" };
            if (!string.IsNullOrEmpty(invoiceInfo.BankName))
            {
                bankInfos = invoiceInfo.BankName.Split('|');
            }
            this.txtBankName.Text = bankInfos[0];
            this.txtBankNo.Text = bankInfos[1];
            this.txtRemark.Text = invoiceInfo.Remark;
            this.txtPayeeName.Text = invoiceInfo.PayeeName;
            // The drawer is shown from storage only in Redo and RedDelete; other modes keep the
            // login name set in FormControlInit.
            if (this.InvoiceOperMode == InvoiceOper.Redo || this.InvoiceOperMode == InvoiceOper.RedDelete)
            {
                this.txtDrawer.Text = invoiceInfo.Drawer;
            }

            // Each stored line goes to its saved RowIndex, so rows left empty when it was issued
            // stay empty; an index beyond the row count added at init would throw.
            foreach (UniversalInvoiceProduct invoiceProduct in invoiceInfo.ProductList)
            {
                dgvProductList.Rows[invoiceProduct.RowIndex].Cells["colOrderNo"].Value = invoiceProduct.OrderNo;
                dgvProductList.Rows[invoiceProduct.RowIndex].Cells["colProductName"].Value = invoiceProduct.ProductName;
                dgvProductList.Rows[invoiceProduct.RowIndex].Cells["colProductNum"].Value = Ime.DoubleFormat(invoiceProduct.ProductNum);
                dgvProductList.Rows[invoiceProduct.RowIndex].Cells["colPrice"].Value = Ime.DoubleFormat(invoiceProduct.Price);
                dgvProductList.Rows[invoiceProduct.RowIndex].Cells["colMoney"].Value = string.Format("{0:f2}", invoiceProduct.Money);
            }
        }

        #endregion

        /// <summary>
        /// 选择银行
        /// </summary>
        /// <param name="sender">指定引发事件的对象。</param>
        /// <param name="e">包含事件数据的 System.EventArgs。</param>
        private void btnSelectBank_Click(object sender, EventArgs e)
        {
            // The chosen bank's Content fills the bank name and its Code fills the account number;
            // on cancel both keep their text.
            using (InvoiceOperater.SelectBankForm selectBank = new InvoiceOperater.SelectBankForm(LoginUserInfo))
            {
                if (selectBank.ShowDialog() == DialogResult.OK)
                {
                    this.txtBankName.Text = selectBank.SelectedBankInfo.Content;
                    this.txtBankNo.Text = selectBank.SelectedBankInfo.Code;
                }
            }
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container, if one was created, before the base
            // control releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            this.lblIndustryName = new DevComponents.DotNetBar.LabelX();
            this.lblUpperMoney = new DevComponents.DotNetBar.LabelX();
            this.lblTotalMoney = new DevComponents.DotNetBar.LabelX();
            this.txtCustomerName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtCustomerAddr = new System.Windows.Forms.TextBox();
            this.txtCustomerCode = new System.Windows.Forms.TextBox();
            this.txtCustomerTel = new System.Windows.Forms.TextBox();
            this.txtStartPort = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtMidwayPort = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtDestnPort = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtTradeMode = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtPayment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtTransitMode = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtMoneyType = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtContractNo = new System.Windows.Forms.TextBox();
            this.txtCreditNo = new System.Windows.Forms.TextBox();
            this.txtBankName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtUnitName = new System.Windows.Forms.TextBox();
            this.txtUnitAddress = new System.Windows.Forms.TextBox();
            this.txtUnitTel = new System.Windows.Forms.TextBox();
            this.txtUnitFax = new System.Windows.Forms.TextBox();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.txtDrawer = new System.Windows.Forms.TextBox();
            this.txtPayeeName = new System.Windows.Forms.TextBox();
            this.dgvProductList = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colOrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProductName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProductNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtBankNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnSelectBank = new DevComponents.DotNetBar.ButtonX();
            this.pnlWorkArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductList)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlWorkArea
            // 
            this.pnlWorkArea.Controls.Add(this.btnSelectBank);
            this.pnlWorkArea.Controls.Add(this.txtBankNo);
            this.pnlWorkArea.Controls.Add(this.dgvProductList);
            this.pnlWorkArea.Controls.Add(this.txtPayeeName);
            this.pnlWorkArea.Controls.Add(this.txtDrawer);
            this.pnlWorkArea.Controls.Add(this.txtRemark);
            this.pnlWorkArea.Controls.Add(this.txtUnitFax);
            this.pnlWorkArea.Controls.Add(this.txtUnitTel);
            this.pnlWorkArea.Controls.Add(this.txtUnitAddress);
            this.pnlWorkArea.Controls.Add(this.txtUnitName);
            this.pnlWorkArea.Controls.Add(this.txtBankName);
            this.pnlWorkArea.Controls.Add(this.txtCreditNo);
            this.pnlWorkArea.Controls.Add(this.txtContractNo);
            this.pnlWorkArea.Controls.Add(this.txtMoneyType);
            this.pnlWorkArea.Controls.Add(this.txtTransitMode);
            this.pnlWorkArea.Controls.Add(this.txtPayment);
            this.pnlWorkArea.Controls.Add(this.txtTradeMode);
            this.pnlWorkArea.Controls.Add(this.txtDestnPort);
            this.pnlWorkArea.Controls.Add(this.txtMidwayPort);
            this.pnlWorkArea.Controls.Add(this.txtStartPort);
            this.pnlWorkArea.Controls.Add(this.txtCustomerTel);
            this.pnlWorkArea.Controls.Add(this.txtCustomerCode);
            this.pnlWorkArea.Controls.Add(this.txtCustomerAddr);
            this.pnlWorkArea.Controls.Add(this.txtCustomerName);
            this.pnlWorkArea.Controls.Add(this.lblTotalMoney);
            this.pnlWorkArea.Controls.Add(this.lblUpperMoney);
            this.pnlWorkArea.Controls.Add(this.lblIndustryName);
            this.pnlWorkArea.Size = new System.Drawing.Size(880, 650);
            this.pnlWorkArea.Controls.SetChildIndex(this.lblIndustryName, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.lblUpperMoney, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.lblTotalMoney, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtCustomerName, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtCustomerAddr, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtCustomerCode, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtCustomerTel, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtStartPort, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtMidwayPort, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtDestnPort, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtTradeMode, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtPayment, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtTransitMode, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtMoneyType, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtContractNo, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtCreditNo, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtBankName, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtUnitName, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtUnitAddress, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtUnitTel, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtUnitFax, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtRemark, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtDrawer, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtPayeeName, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.dgvProductList, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtBankNo, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.btnSelectBank, 0);
            // 
            // lblIndustryName
            // 
            this.lblIndustryName.AutoSize = true;
            this.lblIndustryName.Location = new System.Drawing.Point(364, 64);
            this.lblIndustryName.Name = "lblIndustryName";
            this.lblIndustryName.Size = new System.Drawing.Size(56, 18);
            this.lblIndustryName.TabIndex = 59;
            this.lblIndustryName.Text = "出口商品";
            // 
            // lblUpperMoney
            // 
            this.lblUpperMoney.Location = new System.Drawing.Point(138, 365);
            this.lblUpperMoney.Name = "lblUpperMoney";
            this.lblUpperMoney.Size = new System.Drawing.Size(400, 32);
            this.lblUpperMoney.TabIndex = 60;
            this.lblUpperMoney.Text = "零元整";
            this.lblUpperMoney.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblTotalMoney
            // 
            this.lblTotalMoney.Location = new System.Drawing.Point(636, 365);
            this.lblTotalMoney.Name = "lblTotalMoney";
            this.lblTotalMoney.Size = new System.Drawing.Size(201, 32);
            this.lblTotalMoney.TabIndex = 60;
            this.lblTotalMoney.Text = "0.00";
            this.lblTotalMoney.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.ButtonCustom.Text = "…";
            this.txtCustomerName.ButtonCustom.Visible = true;
            this.txtCustomerName.Location = new System.Drawing.Point(138, 88);
            this.txtCustomerName.MaxLength = 50;
            this.txtCustomerName.Multiline = true;
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.Size = new System.Drawing.Size(401, 31);
            this.txtCustomerName.TabIndex = 1;
            this.txtCustomerName.ButtonCustomClick += new System.EventHandler(this.txtCustomerName_ButtonCustomClick);
            // 
            // txtCustomerAddr
            // 
            this.txtCustomerAddr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCustomerAddr.Location = new System.Drawing.Point(138, 122);
            this.txtCustomerAddr.MaxLength = 50;
            this.txtCustomerAddr.Multiline = true;
            this.txtCustomerAddr.Name = "txtCustomerAddr";
            this.txtCustomerAddr.Size = new System.Drawing.Size(400, 31);
            this.txtCustomerAddr.TabIndex = 3;
            // 
            // txtCustomerCode
            // 
            this.txtCustomerCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCustomerCode.Location = new System.Drawing.Point(636, 88);
            this.txtCustomerCode.MaxLength = 30;
            this.txtCustomerCode.Multiline = true;
            this.txtCustomerCode.Name = "txtCustomerCode";
            this.txtCustomerCode.Size = new System.Drawing.Size(205, 31);
            this.txtCustomerCode.TabIndex = 2;
            // 
            // txtCustomerTel
            // 
            this.txtCustomerTel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCustomerTel.Location = new System.Drawing.Point(636, 122);
            this.txtCustomerTel.MaxLength = 20;
            this.txtCustomerTel.Multiline = true;
            this.txtCustomerTel.Name = "txtCustomerTel";
            this.txtCustomerTel.Size = new System.Drawing.Size(205, 31);
            this.txtCustomerTel.TabIndex = 4;
            // 
            // txtStartPort
            // 
            this.txtStartPort.ButtonCustom.Text = "…";
            this.txtStartPort.ButtonCustom.Visible = true;
            this.txtStartPort.Location = new System.Drawing.Point(121, 400);
            this.txtStartPort.MaxLength = 20;
            this.txtStartPort.Multiline = true;
            this.txtStartPort.Name = "txtStartPort";
            this.txtStartPort.Size = new System.Drawing.Size(184, 31);
            this.txtStartPort.TabIndex = 6;
            this.txtStartPort.ButtonCustomClick += new System.EventHandler(this.txtStartPort_ButtonCustomClick);
            // 
            // txtMidwayPort
            // 
            this.txtMidwayPort.ButtonCustom.Text = "…";
            this.txtMidwayPort.ButtonCustom.Visible = true;
            this.txtMidwayPort.Location = new System.Drawing.Point(390, 400);
            this.txtMidwayPort.MaxLength = 20;
            this.txtMidwayPort.Multiline = true;
            this.txtMidwayPort.Name = "txtMidwayPort";
            this.txtMidwayPort.Size = new System.Drawing.Size(184, 31);
            this.txtMidwayPort.TabIndex = 7;
            this.txtMidwayPort.ButtonCustomClick += new System.EventHandler(this.txtStartPort_ButtonCustomClick);
            // 
            // txtDestnPort
            // 
            this.txtDestnPort.ButtonCustom.Text = "…";
            this.txtDestnPort.ButtonCustom.Visible = true;
            this.txtDestnPort.Location = new System.Drawing.Point(659, 400);
            this.txtDestnPort.MaxLength = 20;
            this.txtDestnPort.Multiline = true;
            this.txtDestnPort.Name = "txtDestnPort";
            this.txtDestnPort.Size = new System.Drawing.Size(184, 31);
            this.txtDestnPort.TabIndex = 8;
            this.txtDestnPort.ButtonCustomClick += new System.EventHandler(this.txtStartPort_ButtonCustomClick);
            // 
            // txtTradeMode
            // 
            this.txtTradeMode.ButtonCustom.Text = "…";
            this.txtTradeMode.ButtonCustom.Visible = true;
            this.txtTradeMode.Location = new System.Drawing.Point(121, 434);
            this.txtTradeMode.MaxLength = 10;
            this.txtTradeMode.Multiline = true;
            this.txtTradeMode.Name = "txtTradeMode";
            this.txtTradeMode.Size = new System.Drawing.Size(117, 31);
            this.txtTradeMode.TabIndex = 9;
            this.txtTradeMode.ButtonCustomClick += new System.EventHandler(this.txtStartPort_ButtonCustomClick);
            // 
            // txtPayment
            // 
            this.txtPayment.ButtonCustom.Text = "…";
            this.txtPayment.ButtonCustom.Visible = true;
            this.txtPayment.Location = new System.Drawing.Point(323, 434);
            this.txtPayment.MaxLength = 10;
            this.txtPayment.Multiline = true;
            this.txtPayment.Name = "txtPayment";
            this.txtPayment.Size = new System.Drawing.Size(117, 31);
            this.txtPayment.TabIndex = 10;
            this.txtPayment.ButtonCustomClick += new System.EventHandler(this.txtStartPort_ButtonCustomClick);
            // 
            // txtTransitMode
            // 
            this.txtTransitMode.ButtonCustom.Text = "…";
            this.txtTransitMode.ButtonCustom.Visible = true;
            this.txtTransitMode.Location = new System.Drawing.Point(525, 434);
            this.txtTransitMode.MaxLength = 20;
            this.txtTransitMode.Multiline = true;
            this.txtTransitMode.Name = "txtTransitMode";
            this.txtTransitMode.Size = new System.Drawing.Size(117, 31);
            this.txtTransitMode.TabIndex = 11;
            this.txtTransitMode.ButtonCustomClick += new System.EventHandler(this.txtStartPort_ButtonCustomClick);
            // 
            // txtMoneyType
            // 
            this.txtMoneyType.ButtonCustom.Text = "…";
            this.txtMoneyType.ButtonCustom.Visible = true;
            this.txtMoneyType.Location = new System.Drawing.Point(727, 434);
            this.txtMoneyType.MaxLength = 10;
            this.txtMoneyType.Multiline = true;
            this.txtMoneyType.Name = "txtMoneyType";
            this.txtMoneyType.Size = new System.Drawing.Size(116, 31);
            this.txtMoneyType.TabIndex = 12;
            this.txtMoneyType.ButtonCustomClick += new System.EventHandler(this.txtStartPort_ButtonCustomClick);
            // 
            // txtContractNo
            // 
            this.txtContractNo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtContractNo.Location = new System.Drawing.Point(121, 468);
            this.txtContractNo.MaxLength = 50;
            this.txtContractNo.Multiline = true;
            this.txtContractNo.Name = "txtContractNo";
            this.txtContractNo.Size = new System.Drawing.Size(116, 31);
            this.txtContractNo.TabIndex = 13;
            // 
            // txtCreditNo
            // 
            this.txtCreditNo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCreditNo.Location = new System.Drawing.Point(323, 468);
            this.txtCreditNo.MaxLength = 50;
            this.txtCreditNo.Multiline = true;
            this.txtCreditNo.Name = "txtCreditNo";
            this.txtCreditNo.Size = new System.Drawing.Size(116, 31);
            this.txtCreditNo.TabIndex = 14;
            // 
            // txtBankName
            // 
            this.txtBankName.Location = new System.Drawing.Point(525, 468);
            this.txtBankName.MaxLength = 40;
            this.txtBankName.Name = "txtBankName";
            this.txtBankName.Size = new System.Drawing.Size(291, 14);
            this.txtBankName.TabIndex = 15;
            this.txtBankName.WatermarkText = "银行名称";
            // 
            // txtUnitName
            // 
            this.txtUnitName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUnitName.Location = new System.Drawing.Point(138, 502);
            this.txtUnitName.MaxLength = 50;
            this.txtUnitName.Multiline = true;
            this.txtUnitName.Name = "txtUnitName";
            this.txtUnitName.Size = new System.Drawing.Size(503, 31);
            this.txtUnitName.TabIndex = 17;
            // 
            // txtUnitAddress
            // 
            this.txtUnitAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUnitAddress.Location = new System.Drawing.Point(138, 536);
            this.txtUnitAddress.MaxLength = 50;
            this.txtUnitAddress.Multiline = true;
            this.txtUnitAddress.Name = "txtUnitAddress";
            this.txtUnitAddress.Size = new System.Drawing.Size(503, 31);
            this.txtUnitAddress.TabIndex = 19;
            // 
            // txtUnitTel
            // 
            this.txtUnitTel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUnitTel.Location = new System.Drawing.Point(727, 502);
            this.txtUnitTel.MaxLength = 15;
            this.txtUnitTel.Multiline = true;
            this.txtUnitTel.Name = "txtUnitTel";
            this.txtUnitTel.Size = new System.Drawing.Size(114, 31);
            this.txtUnitTel.TabIndex = 18;
            // 
            // txtUnitFax
            // 
            this.txtUnitFax.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUnitFax.Location = new System.Drawing.Point(727, 536);
            this.txtUnitFax.MaxLength = 15;
            this.txtUnitFax.Multiline = true;
            this.txtUnitFax.Name = "txtUnitFax";
            this.txtUnitFax.Size = new System.Drawing.Size(114, 31);
            this.txtUnitFax.TabIndex = 20;
            // 
            // txtRemark
            // 
            this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRemark.Location = new System.Drawing.Point(138, 570);
            this.txtRemark.MaxLength = 50;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(703, 30);
            this.txtRemark.TabIndex = 21;
            // 
            // txtDrawer
            // 
            this.txtDrawer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDrawer.Location = new System.Drawing.Point(104, 609);
            this.txtDrawer.MaxLength = 10;
            this.txtDrawer.Name = "txtDrawer";
            this.txtDrawer.Size = new System.Drawing.Size(95, 14);
            this.txtDrawer.TabIndex = 22;
            // 
            // txtPayeeName
            // 
            this.txtPayeeName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPayeeName.Location = new System.Drawing.Point(596, 609);
            this.txtPayeeName.MaxLength = 10;
            this.txtPayeeName.Name = "txtPayeeName";
            this.txtPayeeName.Size = new System.Drawing.Size(95, 14);
            this.txtPayeeName.TabIndex = 23;
            // 
            // dgvProductList
            // 
            this.dgvProductList.AllowUserToAddRows = false;
            this.dgvProductList.AllowUserToDeleteRows = false;
            this.dgvProductList.AllowUserToResizeColumns = false;
            this.dgvProductList.AllowUserToResizeRows = false;
            this.dgvProductList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvProductList.BackgroundColor = System.Drawing.Color.White;
            this.dgvProductList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProductList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvProductList.ColumnHeadersHeight = 24;
            this.dgvProductList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvProductList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colOrderNo,
            this.colProductName,
            this.colProductNum,
            this.colPrice,
            this.colMoney});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvProductList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvProductList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvProductList.EnableHeadersVisualStyles = false;
            this.dgvProductList.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvProductList.HighlightSelectedColumnHeaders = false;
            this.dgvProductList.Location = new System.Drawing.Point(36, 155);
            this.dgvProductList.MultiSelect = false;
            this.dgvProductList.Name = "dgvProductList";
            this.dgvProductList.PaintEnhancedSelection = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvProductList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvProductList.RowHeadersWidth = 18;
            this.dgvProductList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvProductList.RowTemplate.Height = 23;
            this.dgvProductList.SelectAllSignVisible = false;
            this.dgvProductList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvProductList.ShowCellErrors = false;
            this.dgvProductList.ShowCellToolTips = false;
            this.dgvProductList.ShowEditingIcon = false;
            this.dgvProductList.ShowRowErrors = false;
            this.dgvProductList.Size = new System.Drawing.Size(807, 208);
            this.dgvProductList.TabIndex = 5;
            this.dgvProductList.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvProductList_EditingControlShowing);
            // 
            // colOrderNo
            // 
            this.colOrderNo.FillWeight = 50F;
            this.colOrderNo.HeaderText = "订单号";
            this.colOrderNo.MaxInputLength = 25;
            this.colOrderNo.Name = "colOrderNo";
            this.colOrderNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colProductName
            // 
            this.colProductName.FillWeight = 70F;
            this.colProductName.HeaderText = "品名规格";
            this.colProductName.MaxInputLength = 20;
            this.colProductName.Name = "colProductName";
            this.colProductName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colProductNum
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colProductNum.DefaultCellStyle = dataGridViewCellStyle4;
            this.colProductNum.FillWeight = 40F;
            this.colProductNum.HeaderText = "数量";
            this.colProductNum.MaxInputLength = 12;
            this.colProductNum.Name = "colProductNum";
            this.colProductNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colPrice
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colPrice.DefaultCellStyle = dataGridViewCellStyle5;
            this.colPrice.FillWeight = 35F;
            this.colPrice.HeaderText = "单价";
            this.colPrice.MaxInputLength = 14;
            this.colPrice.Name = "colPrice";
            this.colPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colMoney
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colMoney.DefaultCellStyle = dataGridViewCellStyle6;
            this.colMoney.FillWeight = 45F;
            this.colMoney.HeaderText = "金额";
            this.colMoney.MaxInputLength = 12;
            this.colMoney.Name = "colMoney";
            this.colMoney.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // txtBankNo
            // 
            this.txtBankNo.Location = new System.Drawing.Point(525, 485);
            this.txtBankNo.MaxLength = 30;
            this.txtBankNo.Name = "txtBankNo";
            this.txtBankNo.ShortcutsEnabled = false;
            this.txtBankNo.Size = new System.Drawing.Size(291, 14);
            this.txtBankNo.TabIndex = 16;
            this.txtBankNo.WatermarkText = "银行帐号";
            // 
            // btnSelectBank
            // 
            this.btnSelectBank.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSelectBank.HotTrackingStyle = (DevComponents.DotNetBar.eHotTrackingStyle)2;
            this.btnSelectBank.Location = new System.Drawing.Point(819, 468);
            this.btnSelectBank.Name = "btnSelectBank";
            this.btnSelectBank.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.btnSelectBank.Size = new System.Drawing.Size(23, 31);
            this.btnSelectBank.TabIndex = 78;
            this.btnSelectBank.Text = "…";
            this.btnSelectBank.Click += new System.EventHandler(this.btnSelectBank_Click);
            // 
            // UcOutfallInvoice
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.InvoiceImage = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.outfall_invoice_bg;
            this.Name = "UcOutfallInvoice";
            this.pnlWorkArea.ResumeLayout(false);
            this.pnlWorkArea.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevComponents.DotNetBar.LabelX lblIndustryName;
        /// <summary>
        /// Holds the amount in capitals; ValidateInput treats its text as an overflow flag.
        /// </summary>
        private DevComponents.DotNetBar.LabelX lblUpperMoney;
        /// <summary>
        /// Holds the signed total as "f2" text, and PackageInvoiceInfo and SaveRedInvoiceInfo parse
        /// it into TotalMoney.
        /// </summary>
        private DevComponents.DotNetBar.LabelX lblTotalMoney;
        /// <summary>
        /// Besides its text, this box keeps the customer object picked in the lookup dialog in its
        /// Tag.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX txtCustomerName;
        private System.Windows.Forms.TextBox txtCustomerAddr;
        private System.Windows.Forms.TextBox txtCustomerTel;
        private System.Windows.Forms.TextBox txtCustomerCode;
        private DevComponents.DotNetBar.Controls.TextBoxX txtStartPort;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMidwayPort;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDestnPort;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMoneyType;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTransitMode;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPayment;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTradeMode;
        private System.Windows.Forms.TextBox txtCreditNo;
        private System.Windows.Forms.TextBox txtContractNo;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBankName;
        private System.Windows.Forms.TextBox txtUnitName;
        private System.Windows.Forms.TextBox txtUnitAddress;
        private System.Windows.Forms.TextBox txtUnitFax;
        private System.Windows.Forms.TextBox txtUnitTel;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.TextBox txtDrawer;
        private System.Windows.Forms.TextBox txtPayeeName;
        /// <summary>
        /// The item grid, whose fixed rows are created at init and on reset and whose money cells
        /// feed the total.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvProductList;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBankNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProductName;
        /// <summary>
        /// Quantity column; its index is the threshold from which edit cells get numeric filtering.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colProductNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrice;
        /// <summary>
        /// Money column, limited to 2 decimals during typing and summed into the total labels.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colMoney;
        private DevComponents.DotNetBar.ButtonX btnSelectBank;

        #endregion
    }
}

/*
 * Drives a road freight invoice form by reading its input fields and two grids: freight lines and
 * other fees. In the opening modes it pre-fills the carrier and drawer from the logged-in
 * taxpayer. While a cell is being edited, handlers attached to the grid's editing TextBox update
 * the freight, other and total labels by the difference from the cell's previous value; the total
 * is negated for red invoices. Those label texts act as the shared running totals that validation
 * and packing later read back. ValidateInput checks parties, rows and the industry limit.
 * PackageInvoiceInfo and BindInvoiceInfo move data between the form and TransportInvoice records,
 * using GoodsType 1 for freight rows and 2 for other-fee rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Util;
using DALRETIX.InvoiceMgr.Logic;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.Main.UcControls
{
    public partial class UcTransportInvoice : DALRETIX.InvoiceMgr.Main.UserControls.UcInvoiceBase
    {
        /// <summary>
        /// Only lays out the controls; no user, invoice or book is passed to the base.
        /// </summary>
        public UcTransportInvoice()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Used when there is neither an existing invoice nor an invoice book to hand to the base.
        /// </summary>
        public UcTransportInvoice(User loginUserInfo, InvoiceOper invoiceOperMode)
            : base(loginUserInfo, invoiceOperMode)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Takes an existing invoice, which BindInvoiceInfo later reads through this.InvoiceInfo.
        /// </summary>
        public UcTransportInvoice(User loginUserInfo, Invoice invoiceInfo, InvoiceOper invoiceOperMode)
            : base(loginUserInfo, invoiceInfo, invoiceOperMode)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Takes an invoice book, whose type code BindIndustry uses to pick the industries offered.
        /// </summary>
        public UcTransportInvoice(User loginUserInfo, InvoiceBook invoiceBookInfo, InvoiceOper invoiceOperMode)
            : base(loginUserInfo, invoiceBookInfo, invoiceOperMode)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both grids have AllowUserToAddRows off, so the six blank rows added here are the only
        /// rows in which lines can be typed.
        /// </summary>
        protected override void FormControlInit()
        {
            base.FormControlInit();

            //初始化货运清单表格和其他费用清单表格
            dgvTransport.Rows.Add(6);
            dgvOther.Rows.Add(6);

            //判断操作方式
            switch (InvoiceOperMode)
            {
                    //发票开具操作情况下
                case InvoiceOper.Open:
                case InvoiceOper.OpenRed://填充新发票时
                case InvoiceOper.ImportMachine://设备数据导入电子发票
                    // Only in the opening modes are the carrier and drawer taken from the login
                    // user; in other modes they stay empty until bound from a stored invoice.
                    txtTrafficName.Text = LoginUserInfo.TaxpayerInfo.TaxpayerName;
                    txtTrafficCode.Text = LoginUserInfo.TaxpayerInfo.RegistryNo;
                    txtDrawer.Text = LoginUserInfo.UserName;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// DisplayMember is set before DataSource so items show by IndustryName. Each item is an
        /// Industry, and ValidateInput reads MaxMoney from the selected item.
        /// </summary>
        protected override void BindIndustry()
        {
            cmbIndustryName.DisplayMember = "IndustryName";
            IndustryManager industryManager = new IndustryManager();
            cmbIndustryName.DataSource = industryManager.SelectIndustryList(InvoiceBookInfo.InvoiceTypeInfo.TypeCode);
        }

        //数据网格单元格编辑器显示事件
        private void dgvTransport_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Both grids share this handler (the designer wires both), so sender tells which grid
            // is editing.
            DataGridView dgv = sender as DataGridView;
            int colIndex = dgv.CurrentCell.ColumnIndex;
            TextBox tbx = e.Control as TextBox;
            // Column 0 is the name column in both grids and accepts free text.
            if (0 == colIndex)//货物名称列设置
            {
                tbx.ShortcutsEnabled = true;
            }
            else
            {
                // Turning shortcuts off stops paste and similar commands, so text reaches the cell
                // only through the filtered KeyPress.
                tbx.ShortcutsEnabled = false;
                // Tag keeps the value the cell had before editing, or "0" when it was empty.
                // txtMoney_TextChanged takes this value off the running total and then overwrites
                // it, so the totals move by the difference.
                tbx.Tag = string.IsNullOrEmpty(tbx.Text.Trim()) ? "0" : tbx.Text.Trim();//将旧值暂存至Tag
                tbx.KeyPress += new KeyPressEventHandler(txtInput_KeyPress);//事件注册
                // The last column is the money column in both grids: colMoney in the freight grid
                // and colProjectMoney in the other grid.
                if (colIndex == dgv.ColumnCount - 1)
                {
                    tbx.TextChanged += new EventHandler(txtMoney_TextChanged);//事件注册
                }
                // Only freight rows have quantity, rate and mileage from which the money can be
                // computed.
                if (dgv.Name.Equals(dgvTransport.Name))
                {
                    tbx.TextChanged += new EventHandler(txtInput_TextChanged);//事件注册
                }
                // The grid reuses one editing TextBox for cells of the same column type, so
                // txtInput_Leave detaches these handlers to stop them piling up and firing several
                // times.
                tbx.Leave += new EventHandler(txtInput_Leave);//事件注册
            }
        }

        //输入限制（Tag记录先前tb值）
        public void txtInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            // TextBoxForMoneyFormat, called with 2, may rewrite keyChar through ref. A key it
            // rejects is marked Handled and never reaches the box.
            char keyChar = e.KeyChar;
            TextBox tbx = sender as TextBox;

            bool result = TextBoxForMoneyFormat(tbx, 2, ref keyChar);//限制为货币格式

            if (result) e.KeyChar = keyChar;
            else e.Handled = true;
        }

        //依据金额而变化事件
        private void txtMoney_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke in a money cell. Example: freight 300.00, other 20.00, an
            // empty other-fee cell (Tag "0"); typing "4" gives other 24.00, then "45" gives 65.00
            // and a total of 365.00, or -365.00 on a red invoice.
            TextBox tbx = sender as TextBox;
            double freightMoney = Convert.ToDouble(lblFreightMoney.Text.Trim());
            double otherMoney = Convert.ToDouble(lblOtherMoney.Text.Trim());
            double oldMoney = Convert.ToDouble(tbx.Tag);
            double newMoney = string.IsNullOrEmpty(tbx.Text.Trim()) ? 0 : Convert.ToDouble(tbx.Text.Trim());
            double temp = 0;
            // Tag is replaced at once so the next keystroke's change is measured from this value.
            tbx.Tag = newMoney;
            // A null EditingControl on the freight grid means the edit is taking place in
            // dgvOther.
            if (dgvTransport.EditingControl == null)
            {
                temp = otherMoney - oldMoney + newMoney;
                lblOtherMoney.Text = string.Format("{0:f2}", temp);
            }
            else
            {
                temp = freightMoney - oldMoney + newMoney;
                lblFreightMoney.Text = string.Format("{0:f2}", temp);
            }

            // Both labels are read again after the update so the total reflects the one just
            // changed.
            freightMoney = Convert.ToDouble(lblFreightMoney.Text.Trim());
            otherMoney = Convert.ToDouble(lblOtherMoney.Text.Trim());
            temp = freightMoney + otherMoney;

            //如果是开红票则需要全部以负数形式显示
            if (InvoiceOperMode == InvoiceOper.OpenRed)
                temp *= -1;
            lblTotalMoney.Text = string.Format("{0:f2}", temp);
            // Rmb.ToUpper gets the signed total, so a red invoice's capital text matches its
            // negative figure.
            lblUpperMoney.Text = Rmb.ToUpper(temp);
        }

        //数量、单价、公里数 变化
        private void txtInput_TextChanged(object sender, EventArgs e)
        {
            //当前填写的是金额时取消计算
            if (dgvTransport.CurrentCell != null && dgvTransport.CurrentCell.ColumnIndex == colMoney.Index)
                return;

            // Edits to the money column are left to txtMoney_TextChanged so they are not counted
            // twice. The typed text is not yet in the cell's Value, so the other two factors come
            // from the row's stored cells, and the factor being edited is taken from the TextBox.
            TextBox tbx = sender as TextBox;

            object colObj = dgvTransport.CurrentCell.Value;//当前单元格数据
            int colRowIndex = dgvTransport.CurrentCell.RowIndex;//当前行号

            colObj = dgvTransport.Rows[colRowIndex].Cells["colGoodNum"].Value;
            double goodNum = colObj == null || string.IsNullOrEmpty(colObj.ToString()) ? 0 : Convert.ToDouble(colObj);//数量
            colObj = dgvTransport.Rows[colRowIndex].Cells["colPrice"].Value;
            double price = colObj == null || string.IsNullOrEmpty(colObj.ToString()) ? 0 : Convert.ToDouble(colObj);//单价
            colObj = dgvTransport.Rows[colRowIndex].Cells["colMileage"].Value;
            double mileage = colObj == null || string.IsNullOrEmpty(colObj.ToString()) ? 0 : Convert.ToDouble(colObj);//里程

            switch (dgvTransport.CurrentCell.OwningColumn.Name)
            {
                case "colGoodNum":
                    goodNum = string.IsNullOrEmpty(tbx.Text.Trim()) ? 0 : Convert.ToDouble(tbx.Text.Trim());
                    break;
                case "colPrice":
                    price = string.IsNullOrEmpty(tbx.Text.Trim()) ? 0 : Convert.ToDouble(tbx.Text.Trim());
                    break;
                case "colMileage":
                    mileage = string.IsNullOrEmpty(tbx.Text.Trim()) ? 0 : Convert.ToDouble(tbx.Text.Trim());
                    break;
                default:
                    break;
            }
            // All three factors are needed. While any of them is zero or empty, the money cell and
            // the totals keep their current values, including an amount typed by hand.
            if (goodNum == 0 || price == 0 || mileage == 0)
                return;

            // The old amount comes from the cell itself, so the freight label changes by the
            // difference. Example: 10 × 2.5 × 100 = 2500.00; if the cell held 1000.00, a freight
            // label of 1000.00 becomes 2500.00.
            double oldMoney = dgvTransport.Rows[colRowIndex].Cells["colMoney"].Value == null || string.IsNullOrEmpty(dgvTransport.Rows[colRowIndex].Cells["colMoney"].Value.ToString())
                ? 0
                : Convert.ToDouble(dgvTransport.Rows[colRowIndex].Cells["colMoney"].Value);//金额
            double newMoney = goodNum * price * mileage;
            // Written to the cell directly as a two-decimal string, which does not pass through
            // the money editor's handlers.
            dgvTransport.Rows[colRowIndex].Cells["colMoney"].Value = newMoney.ToString("f2");

            double freightMoney = Convert.ToDouble(lblFreightMoney.Text.Trim());
            double otherMoney = Convert.ToDouble(lblOtherMoney.Text.Trim());
            double temp = freightMoney - oldMoney + newMoney;
            //显示在界面
            lblFreightMoney.Text = string.Format("{0:f2}", temp);
            // Other money is added only after the freight label is written, so the freight label
            // stays unsigned and only the total carries the red sign.
            temp += otherMoney;
            //如果是开红票则需要全部以负数形式显示
            if (InvoiceOperMode == InvoiceOper.OpenRed)
                temp *= -1;
            lblTotalMoney.Text = string.Format("{0:f2}", temp);
            lblUpperMoney.Text = Rmb.ToUpper(temp);
        }

        //填写后离开事件
        public void txtInput_Leave(object sender, EventArgs e)
        {
            // The grid is picked the same way as in txtMoney_TextChanged. The column and grid
            // tests repeat those used at registration, so each removal matches an earlier
            // addition. Removing a delegate that was never added has no effect.
            TextBox tbx = sender as TextBox;
            DataGridView dgv = dgvTransport.EditingControl == null ? dgvOther : dgvTransport;
            tbx.KeyPress -= new KeyPressEventHandler(txtInput_KeyPress);//移除对输入限制的事件处理
            int colIndex = dgv.CurrentCell.ColumnIndex;
            //金额改变事件
            if (colIndex == dgv.ColumnCount - 1)
            {
                tbx.TextChanged -= new EventHandler(txtMoney_TextChanged);
            }
            //运输项目改变事件
            if (dgv.Name.Equals(dgvTransport.Name))
            {
                tbx.TextChanged -= new EventHandler(txtInput_TextChanged);
            }
            tbx.Leave -= new EventHandler(txtInput_Leave);//移除自身
        }

        /// <summary>
        /// Checks run only when opening a normal or red invoice. Other modes go straight to the
        /// base check.
        /// </summary>
        protected override bool ValidateInput()
        {
            if (InvoiceOperMode == InvoiceOper.Open || InvoiceOperMode == InvoiceOper.OpenRed)
            {
                if (string.IsNullOrEmpty(txtConsigneeName.Text.Trim()))
                {
                    MessageBox.Show(this, "收货人名称不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtConsigneeName.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(txtTrafficName.Text.Trim()))
                {
                    MessageBox.Show(this, "承运人名称不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtTrafficName.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(txtConsignorName.Text.Trim()))
                {
                    MessageBox.Show(this, "发货人名称不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtConsignorName.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(txtTaxOfficeName.Text.Trim()))
                {
                    MessageBox.Show(this, "主管税务机关名称不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtTaxOfficeName.Focus();
                    return false;
                }
                int count = 0;//有效记录行数
                // Freight rows come first, then other-fee rows, so one loop checks both grids.
                DataGridViewRow[] rows = new DataGridViewRow[dgvOther.RowCount + dgvTransport.RowCount];//数据网格行的集合
                dgvTransport.Rows.CopyTo(rows, 0);
                dgvOther.Rows.CopyTo(rows, dgvTransport.RowCount);
                foreach (DataGridViewRow row in rows)
                {
                    bool[] temp = this.IsValidRow(row);//获取某行是否是需要记录的状态
                    // A row counts as used when either its name or its money is filled. temp[0] is
                    // then true, so only a missing name (1) or a missing amount (2) can set msg.
                    if (temp[0])//记录行有数据
                    {
                        // Only freight rows are counted, so a form with nothing but other fees
                        // still fails the empty-items check below.
                        if (row.DataGridView.Name.Equals("dgvTransport")) count++;
                        string msg = string.Empty;
                        for (int i = 0; i < temp.Length; i++)
                        {
                            if (!temp[i])
                            {
                                if (row.DataGridView.Name.Equals("dgvTransport"))
                                {
                                    msg = i == 1 ? "货物名称不能为空！" : "货物运输金额不能为空！";
                                }
                                else
                                {
                                    msg = i == 1 ? "项目名称不能为空！" : "项目金额不能为空！";
                                }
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
                if (count == 0)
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
                // The comparison uses the absolute value because red totals are negative, and an
                // amount equal to the limit is rejected as well. Example: MaxMoney 10000 and a
                // total of -10000.00 fails.
                double maxMoney = (cmbIndustryName.SelectedItem as Industry).MaxMoney;
                double money = Math.Abs(Convert.ToDouble(lblTotalMoney.Text.Trim()));
                if (money >= maxMoney)
                {
                    MessageBox.Show(this, string.Format("合计金额不能超过最大开票限额({0:f2}元)！", maxMoney), "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            return base.ValidateInput();
        }

        //获取某行是否是需要记录的状态
        private bool[] IsValidRow(DataGridViewRow row)
        {
            // Returns [used, hasName, hasMoney], reading the first and last cells. A new-row
            // placeholder returns all false. Example: a name with no amount gives [true, true,
            // false].
            bool[] temp = new bool[3];//0--行、1--名称、2--金额
            if (!row.IsNewRow)
            {
                object obj = row.Cells[0].Value;
                if (obj == null || string.IsNullOrEmpty(obj.ToString()))
                    temp[1] = false;
                else
                    temp[0] = temp[1] = true;
                obj = row.Cells[row.Cells.Count - 1].Value;
                if (obj == null || string.IsNullOrEmpty(obj.ToString()))
                    temp[2] = false;
                else
                    temp[0] = temp[2] = true;
            }
            return temp;
        }

        /// <summary>
        /// Wired to the carrier name's TextChanged in the designer, so lblTraffic mirrors every
        /// change to that name.
        /// </summary>
        private void txtTraffic_TextChanged(object sender, EventArgs e)
        {
            lblTraffic.Text = txtTrafficName.Text.Trim();
        }

        /// <summary>
        /// The totals are taken from the label texts, so they hold the signed figures shown on
        /// screen.
        /// </summary>
        protected override Invoice PackageInvoiceInfo()
        {
            try
            {
                //构造货物运输发票信息对象
                TransportInvoice invoiceInfo = new TransportInvoice();
                base.PackageInvoiceInfo(invoiceInfo);

                // Id is a fresh GUID string, separate from the InvoiceId used below.
                invoiceInfo.Id = Common.GuidString;//数据库唯一标识字段
                invoiceInfo.IndustryName = cmbIndustryName.Text.Trim();//取出绑定的数据
                invoiceInfo.Drawer = txtDrawer.Text.Trim();//取出填写的值
                invoiceInfo.BankName = "";//无账号
                invoiceInfo.InvoiceMode = InvoiceMode.Invoice;//发票模式
                invoiceInfo.Remark = txtRemark.Text.Trim();

                invoiceInfo.ConsigneeName = txtConsigneeName.Text.Trim();
                invoiceInfo.ConsigneeCode = txtConsigneeCode.Text.Trim();
                invoiceInfo.TrafficName = txtTrafficName.Text.Trim();
                invoiceInfo.TrafficCode = txtTrafficCode.Text.Trim();
                invoiceInfo.ConsignorName = txtConsignorName.Text.Trim();
                invoiceInfo.ConsignorCode = txtConsignorCode.Text.Trim();
                invoiceInfo.TaxOfficeName = txtTaxOfficeName.Text.Trim();
                invoiceInfo.TaxOfficeCode = txtTaxOfficeCode.Text.Trim();
                invoiceInfo.FreightMoney = Convert.ToDouble(lblFreightMoney.Text.Trim());
                invoiceInfo.OtherMoney = Convert.ToDouble(lblOtherMoney.Text.Trim());
                invoiceInfo.TotalMoney = Convert.ToDouble(lblTotalMoney.Text.Trim());

                //0--行、1--名称、2--金额
                DataGridViewRow[] rows = new DataGridViewRow[dgvTransport.RowCount + dgvOther.RowCount];//数据网格行的集合
                dgvTransport.Rows.CopyTo(rows, 0);
                dgvOther.Rows.CopyTo(rows, dgvTransport.RowCount);
                foreach (DataGridViewRow row in rows)
                {
                    bool[] temp = this.IsValidRow(row);//获取某行是否是需要记录的状态
                    if (temp[0])//记录行有数据
                    {
                        //构造发票项目详细对象
                        TransportInvoiceProject invoiceProject = new TransportInvoiceProject();
                        invoiceProject.Id = Common.GuidString;
                        // InvoiceId is read after the base packing, so each line carries whatever
                        // id that step left on invoiceInfo.
                        invoiceProject.InvoiceId = invoiceInfo.InvoiceId;
                        // Relies on ValidateInput having already rejected rows that have money but
                        // no name.
                        invoiceProject.GoodsName = row.Cells[0].Value.ToString();
                        if ("dgvTransport".Equals(row.DataGridView.Name))
                        {
                            // Columns 1–3 exist only in the freight grid. A null cell converts to
                            // 0.
                            invoiceProject.GoodsNum = Convert.ToDouble(row.Cells[1].Value);
                            invoiceProject.Price = Convert.ToDouble(row.Cells[2].Value);
                            invoiceProject.Mileage = Convert.ToDouble(row.Cells[3].Value);
                            // GoodsType 1 marks freight and 2 marks other fees. BindInvoiceInfo
                            // uses the same codes to send lines back to the right grid.
                            invoiceProject.GoodsType = 1;
                        }
                        else
                        {
                            invoiceProject.GoodsType = 2;
                        }
                        // The last cell is the money column in both grids.
                        invoiceProject.Money = Convert.ToDouble(row.Cells[row.Cells.Count - 1].Value);
                        invoiceInfo.ProjectList.Add(invoiceProject);
                    }
                }
                return invoiceInfo;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        protected override void SaveInvoiceInfo(Invoice invoiceInfo)
        {
            try
            {
                TransportInvoiceManager invoiceManager = new TransportInvoiceManager();
                // The argument is expected to be the TransportInvoice that PackageInvoiceInfo
                // built; any other type turns into null after the as cast.
                TransportInvoice transportInvoiceInfo = invoiceInfo as TransportInvoice;
                invoiceManager.Insert(transportInvoiceInfo);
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
                // The red invoice starts as a copy of the loaded invoice. It then gets a new id,
                // the current book, number, time and drawer, and its total comes from the label,
                // which BindInvoiceInfo negates in OpenRed.
                Invoice tempInvoice = new Invoice();
                this.InvoiceInfo.Clone(tempInvoice);
                tempInvoice.InvoiceId = Common.GuidString;
                tempInvoice.InvoiceBookInfo = this.InvoiceBookInfo;
                tempInvoice.InvoiceNo = this.InvoiceNo;
                tempInvoice.DrawTime = this.DrawTime;
                tempInvoice.Drawer = txtDrawer.Text.Trim();
                // One chained assignment clears all three machine fields.
                tempInvoice.MachinePrintCode = tempInvoice.MachinePrintNo = tempInvoice.MachineNo = string.Empty;
                tempInvoice.TotalMoney = Convert.ToDouble(lblTotalMoney.Text.Trim());
                tempInvoice.IsRed = true;
                tempInvoice.IsUpload = tempInvoice.IsExport = tempInvoice.IsHandInvoice = false;

                RedInvoice redInvoiceInfo = new RedInvoice();
                redInvoiceInfo.Id = Common.GuidString;
                redInvoiceInfo.InvoiceId = tempInvoice.InvoiceId;
                redInvoiceInfo.BlueInvoiceId = this.InvoiceInfo.InvoiceId;
                redInvoiceInfo.BlueCatagoryCode = this.BlueCatagoryCode;
                redInvoiceInfo.BlueInvoiceNo = this.BlueInvoiceNo;

                // The invoice row is written before the RedInvoice row that links its new id to
                // the original's InvoiceId.
                InvoiceManager invoiceManager = new InvoiceManager();
                invoiceManager.Insert(tempInvoice);
                RedInvoiceManager redInvoiceManager = new RedInvoiceManager();
                redInvoiceManager.Insert(redInvoiceInfo);

                TransportInvoiceManager transportInvoiceManager = new TransportInvoiceManager();
                // The result is read back by the new invoice, but its project lines are loaded by
                // the original invoice, since no lines are inserted here.
                TransportInvoice newInvoiceInfo = transportInvoiceManager.SelectTransportInvoice(tempInvoice);
                TransportInvoiceProjectManager projectManager = new TransportInvoiceProjectManager();
                newInvoiceInfo.ProjectList = projectManager.SelectProjectsByInvoiceId(this.InvoiceInfo);
                return newInvoiceInfo;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        protected override void ResetControlValue()
        {
            try
            {
                base.ResetControlValue();

                // The carrier fields and the drawer are not cleared here.
                txtConsigneeName.Text = txtConsigneeCode.Text = txtConsignorName.Text = txtConsignorCode.Text = txtTaxOfficeName.Text = txtTaxOfficeCode.Text = txtRemark.Text = "";
                // These match the designer's starting texts, so the difference-based totals begin
                // from zero again.
                lblFreightMoney.Text = lblOtherMoney.Text = lblTotalMoney.Text = "0.00";
                lblUpperMoney.Text = "零元整";

                // Both grids are rebuilt with the freight grid's row count, which FormControlInit
                // sets to six for each grid.
                int temp = dgvTransport.RowCount;
                dgvTransport.Rows.Clear();
                dgvTransport.Rows.Add(temp);
                dgvOther.Rows.Clear();
                dgvOther.Rows.Add(temp);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        protected override void SetReadOnly()
        {
            base.SetReadOnly();

            // The combo is swapped for a label that BindInvoiceInfo fills with the stored industry
            // name.
            cmbIndustryName.Visible = false;
            lblIndustryName.Visible = true;

            this.txtConsigneeName.ReadOnly = this.txtConsigneeCode.ReadOnly = this.txtConsignorName.ReadOnly = this.txtConsignorCode.ReadOnly = this.txtTaxOfficeName.ReadOnly = this.txtTaxOfficeCode.ReadOnly = this.txtTrafficName.ReadOnly = this.txtTrafficCode.ReadOnly = this.txtRemark.ReadOnly =
                this.dgvOther.ReadOnly = this.dgvTransport.ReadOnly = true;
            // Watermarks are switched off so that empty code boxes show blank instead of hint
            // text.
            this.txtConsigneeCode.WatermarkEnabled = this.txtConsignorCode.WatermarkEnabled = this.txtTrafficCode.WatermarkEnabled = this.txtTaxOfficeCode.WatermarkEnabled = false;

            this.txtConsigneeName.BackColor = this.txtConsigneeCode.BackColor = this.txtConsignorName.BackColor = this.txtConsignorCode.BackColor = this.txtTaxOfficeName.BackColor = this.txtTaxOfficeCode.BackColor = this.txtTrafficName.BackColor = this.txtTrafficCode.BackColor = this.txtRemark.BackColor = this.txtDrawer.BackColor = TextBoxReadOnlyBgColor;

            // The drawer stays editable in every other read-only mode.
            if ((InvoiceOperMode == InvoiceOper.Verify || InvoiceOperMode == InvoiceOper.Print))
            {
                this.txtDrawer.ReadOnly = true;
                this.txtDrawer.BackColor = TextBoxReadOnlyBgColor;
            }
        }

        /// <summary>
        /// Loads the transport record and its lines for this.InvoiceInfo and places each line in
        /// the first free row of its grid.
        /// </summary>
        protected override void BindInvoiceInfo()
        {
            base.BindInvoiceInfo();
            TransportInvoiceManager invoiceManager = new TransportInvoiceManager();
            TransportInvoice invoiceInfo = invoiceManager.SelectTransportInvoice(this.InvoiceInfo);
            TransportInvoiceProjectManager projectManager = new TransportInvoiceProjectManager();
            invoiceInfo.ProjectList = projectManager.SelectProjectsByInvoiceId(this.InvoiceInfo);
            // In other modes the drawer keeps the login user's name set by FormControlInit.
            if ((InvoiceOperMode == InvoiceOper.Verify || InvoiceOperMode == InvoiceOper.Print))
            {
                txtDrawer.Text = invoiceInfo.Drawer;
            }
            lblIndustryName.Text = invoiceInfo.IndustryName;//绑定行业
            this.txtConsigneeName.Text = invoiceInfo.ConsigneeName;
            this.txtConsigneeCode.Text = invoiceInfo.ConsigneeCode;
            // lblTraffic is also set directly here, alongside what txtTraffic_TextChanged does.
            this.txtTrafficName.Text =  lblTraffic.Text = invoiceInfo.TrafficName;
            this.txtTrafficCode.Text = invoiceInfo.TrafficCode;
            this.txtConsignorName.Text = invoiceInfo.ConsignorName;
            this.txtConsignorCode.Text = invoiceInfo.ConsignorCode;
            this.txtTaxOfficeName.Text = invoiceInfo.TaxOfficeName;
            this.txtTaxOfficeCode.Text = invoiceInfo.TaxOfficeCode;
            this.txtRemark.Text = invoiceInfo.Remark;
            lblFreightMoney.Text = string.Format("{0:f2}", invoiceInfo.FreightMoney);
            lblOtherMoney.Text = string.Format("{0:f2}", invoiceInfo.OtherMoney);
            double totalMoney = invoiceInfo.TotalMoney;
            // Only the total is negated, for ImportMachine and OpenRed. Example: a stored total of
            // 1200 shows as -1200.00, while the freight and other labels stay positive.
            if (InvoiceOperMode == InvoiceOper.ImportMachine || InvoiceOperMode == InvoiceOper.OpenRed)
                totalMoney *= -1;
            this.lblTotalMoney.Text = string.Format("{0:f2}", totalMoney);
            this.lblUpperMoney.Text = Rmb.ToUpper(totalMoney);

            // i and j fill the freight and other grids separately from the top. This assumes
            // neither type has more lines than the rows FormControlInit added.
            int i = 0, j = 0;
            foreach (var item in invoiceInfo.ProjectList)
            {
                if (item.GoodsType == 1)
                {
                    dgvTransport.Rows[i].Cells[0].Value = item.GoodsName;
                    // Quantity, rate and mileage pass through Ime.DoubleFormat with 3, while money
                    // is shown with two decimals.
                    dgvTransport.Rows[i].Cells[1].Value = Ime.DoubleFormat(item.GoodsNum, 3);
                    dgvTransport.Rows[i].Cells[2].Value = Ime.DoubleFormat(item.Price, 3);
                    dgvTransport.Rows[i].Cells[3].Value = Ime.DoubleFormat(item.Mileage, 3);
                    dgvTransport.Rows[i].Cells[4].Value = string.Format("{0:f2}", item.Money);
                    i++;
                }
                else
                {
                    dgvOther.Rows[j].Cells[0].Value = item.GoodsName;
                    dgvOther.Rows[j].Cells[1].Value = string.Format("{0:f2}", item.Money);
                    j++;
                }
            }
        }
    }
}

/*
 * Implements a searchable list of issued invoices for the logged-in taxpayer, with row ticking, a
 * detail link and two XML export paths. OnLoad fills the filter controls, SetInvoiceSearchInfo
 * turns them into an InvoiceSearch, and BindInvoiceList binds the InvoiceManager results to the
 * grid. Selection state is shared through two Tag values: dgvInvoiceList.Tag holds the bound row
 * count and chkAllSelect.Tag holds the number of ticked rows. The click handlers keep that count
 * in step, and SetCheckState derives the header checkbox state from it. Both export handlers rely
 * on the count being above zero, collect the ticked rows, and hand them to InvoiceToXmlForm inside
 * a TransOperManager transaction.
 */
using DALRETIX.InvoiceMgr.Controls;
using DALRETIX.InvoiceMgr.Logic;
using DALRETIX.InvoiceMgr.Main.InvoiceOperater;
using DALRETIX.InvoiceMgr.Main.UserControls;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Util;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DALRETIX.InvoiceMgr.Main.UcControls
{
    /// <summary>
    /// 已开发票查询
    /// </summary>
    public class UcInvoiceList : UcBaseControl
    {
        /// <summary>
        /// 已开发票查询
        /// </summary>
        public UcInvoiceList()
        {
            // Leaves the logged-in user unset; OnLoad and the search and export paths all read
            // LoginUserInfo.TaxpayerInfo.
            InitializeComponent();
        }

        /// <summary>
        /// 已开发票查询
        /// </summary>
        /// <param name="loginUserInfo"></param>
        public UcInvoiceList(User loginUserInfo)
            : base(loginUserInfo)
        {

            // Passes the user to the base class, where LoginUserInfo comes from; OnLoad,
            // SetInvoiceSearchInfo and both exports need its TaxpayerInfo.
            InitializeComponent();
        }

        #region Event

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The default search window runs from one month before now to now; both values include
            // the current time of day.
            dtpEndTime.Value = System.DateTime.Now;
            dtpStartTime.Value = System.DateTime.Now.AddMonths(-1);
            // Item order matters: SetInvoiceSearchInfo sends SelectedIndex, so index 0 is all
            // states, 1 normal and 2 void.
            cmbInvoiceState.Items.Add("全部状态");
            cmbInvoiceState.Items.Add("正常");
            cmbInvoiceState.Items.Add("作废");          
            cmbInvoiceState.SelectedIndex = 0;

            // Same index mapping for export state: 0 all, 1 exported, 2 not exported; reordering
            // these lines changes the filter sent to the search.
            cmbExportState.Items.Add("全部状态");
            cmbExportState.Items.Add("已导出");
            cmbExportState.Items.Add("未导出");
            cmbExportState.SelectedIndex = 0;

            //绑定发票类型
            cmbInvoiceType.DisplayMember = "TypeName";
            // DisplayMember is set first so items show TypeName; the list holds only the current
            // taxpayer's invoice types, and each item is an InvoiceType that SetInvoiceSearchInfo
            // casts back.
            cmbInvoiceType.DataSource = new InvoiceTypeManager().SelectInvoiceTypeList(LoginUserInfo.TaxpayerInfo.TaxpayerId);
            // When the taxpayer has no invoice types, nothing is selected.
            if (cmbInvoiceType.Items.Count > 0)
            {
                cmbInvoiceType.SelectedIndex = 0;
            }
                       
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            //绑定发票信息
            BindInvoiceList();
            //清空全选
            chkAllSelect.Checked = false;
        }

        /// <summary>
        /// 设置发票查询条件
        /// </summary>
        /// <returns></returns>
        private DALRETIX.InvoiceMgr.Model.InvoiceSearch SetInvoiceSearchInfo()
        {
            var invoice = new DALRETIX.InvoiceMgr.Model.InvoiceSearch();
            // Reads TypeCode from the selected InvoiceType, so an invoice type must be selected
            // before a search.
            invoice.InvoiceTypeCode = (cmbInvoiceType.SelectedItem as DALRETIX.InvoiceMgr.Model.InvoiceType).TypeCode;
            // The picker shows yyyy-MM-dd, so converting its Text yields midnight of the start day
            // and drops the time part of Value.
            invoice.StartTime = System.Convert.ToDateTime(dtpStartTime.Text);
            // Appending 23:59:59 makes the whole end day inclusive; a picker showing a day D gives
            // D at 23:59:59 rather than D at midnight.
            invoice.EndTime = System.Convert.ToDateTime(dtpEndTime.Text + " 23:59:59");
            invoice.InvoiceNo = txtInvoiceNo.Text.Trim();
            invoice.Drawer = txtDrawer.Text.Trim();
            // Passes the combo index itself, not an enum value, following the item order built in
            // OnLoad.
            invoice.InvoiceState = cmbInvoiceState.SelectedIndex;
            invoice.ExportState = cmbExportState.SelectedIndex;
            invoice.OnlyRedInvoice = chkOnlyRedInvoice.Checked;
            // Limits results to the logged-in user's taxpayer.
            invoice.TaxpayerId = this.LoginUserInfo.TaxpayerInfo.TaxpayerId;
            return invoice;
        }

        /// <summary>
        /// 绑定条件查询出的发票信息
        /// </summary>
        public void BindInvoiceList()
        {
            try
            {
                // Compares the pickers' Value, which still carries a time of day, whereas the
                // search uses the Text dates; the warning aborts before the grid is touched.
                if (dtpEndTime.Value < dtpStartTime.Value)
                {
                    MessageBox.Show(this, "查询的开票开始时间不能大于结束时间", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (cmbInvoiceType.SelectedItem as DALRETIX.InvoiceMgr.Model.InvoiceType == null)
                {
                    MessageBox.Show(this, "请选择发票类型", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Turning off automatic columns keeps only the designer columns, which the
                // handlers locate by name and by position.
                dgvInvoiceList.AutoGenerateColumns = false;
                dgvInvoiceList.DataSource = new InvoiceManager().SelectInvoiceList(SetInvoiceSearchInfo());
                // Records the bound row count; SetCheckState compares against it to decide when
                // every row is ticked.
                dgvInvoiceList.Tag = dgvInvoiceList.Rows.Count;
                // Fresh rows start unticked, so the ticked count resets to zero; btnSearch_Click
                // also clears the header checkbox to match.
                chkAllSelect.Tag = 0;
            }
            catch (Exception ex)
            {
                // Rethrows to the caller of BindInvoiceList.
                throw ex;                
            }
        }
        /// <summary>
        /// 格式化数据显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvInvoiceList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Row index -1 is the header row, which has no bound invoice.
            if (e.RowIndex == -1)
            {
                return;
            }
            // The columns handled below have no DataPropertyName, so their text is computed here
            // from the bound Invoice on every paint.
            DALRETIX.InvoiceMgr.Model.Invoice invoice = dgvInvoiceList.Rows[e.RowIndex].DataBoundItem as DALRETIX.InvoiceMgr.Model.Invoice;
            switch (dgvInvoiceList.Columns[e.ColumnIndex].Name)
            {
                case "colCatagoryCode":
                    e.Value = invoice.InvoiceBookInfo.CatagoryCode;
                    break;
                case "colIsRed":
                    e.Value = invoice.IsRed ? "是" : "否";
                    // Sets both normal and selection fore colour so red-ink rows stay red while
                    // the full row is highlighted.
                    e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = invoice.IsRed ? System.Drawing.Color.Red : System.Drawing.Color.Black;
                    break;
                case "colInvoiceState":
                    // Any state other than Normal is shown as void.
                    e.Value = invoice.InvoiceState == InvoiceStateMode.Normal ? "正常" : "作废";
                    break;
                case "colExportState":
                    e.Value = invoice.IsExport ? "已导出" : "未导出";
                    break;
                case "colDetail":
                    // Mono ignores UseColumnTextForLinkValue: without this the link has no text to show or click.
                    e.Value = colDetail.Text;
                    break;
                default:
                    break;
            }
        }

        private void dgvInvoiceList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks are ignored.
            if (e.RowIndex == -1)
            {
                return;
            }
            // Only the last column, the 详细 link column, opens details; CellClick skips that same
            // column so that a link click does not also toggle the row.
            if (e.ColumnIndex != dgvInvoiceList.ColumnCount - 1)
            {
                return;
            }
            //详细
            DALRETIX.InvoiceMgr.Model.Invoice invoice = dgvInvoiceList.Rows[e.RowIndex].DataBoundItem as DALRETIX.InvoiceMgr.Model.Invoice;
            if (invoice != null)
            {
                // Opens the invoice in InvoiceOper.Detail mode inside this control's parent
                // container.
                OpenInviceControl(this.Parent, invoice, null, InvoiceOper.Detail);
            }
        }

        private void dgvInvoiceList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }
            if (e.ColumnIndex == dgvInvoiceList.ColumnCount - 1)
            {
                return;
            }
            //选择/取消选择
            int rowsCount = Convert.ToInt32(chkAllSelect.Tag);
            // colSelect is read-only, so ticking happens only here; the cell value may be null
            // before the first toggle, and Convert.ToBoolean reads null as false.
            bool isChecked = Convert.ToBoolean(dgvInvoiceList.Rows[e.RowIndex].Cells[colSelect.Index].Value);
            if (!isChecked)
            {
                // Ticking adds one to the shared count; for example, with 2 of 5 ticked the count
                // becomes 3 and SetCheckState shows Indeterminate.
                chkAllSelect.Tag = rowsCount + 1;
            }
            else
            {
                // Unticking subtracts one but never goes below zero.
                chkAllSelect.Tag = rowsCount - 1 < 0 ? 0 : rowsCount - 1;
            }            
            dgvInvoiceList.Rows[e.RowIndex].Cells[colSelect.Index].Value = !isChecked;
            // Refreshes the header checkbox from the updated count.
            this.SetCheckState();
        }
       
        /// <summary>
        /// 全选/全不选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkAllSelect_Click(object sender, EventArgs e)
        {
            // By the time Click fires, the checkbox has already switched its Checked value, so
            // every row takes the new value.
            foreach (DataGridViewRow dgvr in dgvInvoiceList.Rows)
            {
                dgvr.Cells[colSelect.Index].Value = chkAllSelect.Checked;
            }
            // The count jumps to the full row count or to zero, keeping it consistent with the
            // ticks just written.
            chkAllSelect.Tag = chkAllSelect.Checked ? Convert.ToInt32(dgvInvoiceList.Tag) : 0;
        }
        /// <summary>
        /// 设置选择状态
        /// </summary>
        private void SetCheckState()
        {
            // Unticked at zero, ticked when every bound row is ticked, Indeterminate otherwise;
            // for example, 5 of 5 shows Checked and 3 of 5 shows Indeterminate.
            int checkedRows = Convert.ToInt32(chkAllSelect.Tag);
            int count = Convert.ToInt32(dgvInvoiceList.Tag);
            if (checkedRows == 0)
            {
                chkAllSelect.CheckState = CheckState.Unchecked;
                return;
            }
            if (checkedRows == count)
            {
                chkAllSelect.CheckState = CheckState.Checked;
                return;
            }
            chkAllSelect.CheckState = CheckState.Indeterminate;
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // The Tag is null until the first search binds the grid, so this also blocks exporting
            // before any search.
            if (chkAllSelect.Tag == null || Convert.ToInt32(chkAllSelect.Tag) == 0)
            {
                MessageBox.Show(this, "请选择您要导出的发票信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            IList<DALRETIX.InvoiceMgr.Model.Invoice> invoiceList = new List<DALRETIX.InvoiceMgr.Model.Invoice>();
            foreach (DataGridViewRow dgvr in dgvInvoiceList.Rows)
            {
                if (Convert.ToBoolean(dgvr.Cells[colSelect.Index].Value))
                {
                    DALRETIX.InvoiceMgr.Model.Invoice invoice = dgvr.DataBoundItem as DALRETIX.InvoiceMgr.Model.Invoice;
                    if (invoice != null)
                    {
                        // Keeps only rows bound to an Invoice, in grid order.
                        invoiceList.Add(invoice);
                    }
                }
            }
            //只支持通用机打发票和二手车发票导出
            if (invoiceList[0].InvoiceMode != InvoiceMode.Normal && invoiceList[0].InvoiceMode != InvoiceMode.Vehicle)
            {
                // Reached when the first collected invoice is neither Normal nor Vehicle mode;
                // nothing is written.
                MessageBox.Show(this, "目前只支持对通用机打发票和二手车发票导出！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                // AddExtension with DefaultExt appends .xml when the user types a name without an
                // extension.
                sfd.DefaultExt = "xml";
                sfd.Filter = "导出文件(*.xml)|*.xml";
                sfd.AddExtension = true;
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    using (InvoiceToXmlForm eform = new InvoiceToXmlForm(sfd.FileName, ExportMode.NormalExport, LoginUserInfo, invoiceList))
                    {
                        // The transaction opens before the export form is shown and is committed
                        // only on DialogResult.OK; any other result rolls it back.
                        TransOperManager tom = new TransOperManager();
                        tom.BeginTransaction();
                        if (eform.ShowDialog() == DialogResult.OK)
                        {
                            tom.Commit();
                            // Writes the exported label into the export-state cell of every row
                            // still ticked.
                            foreach (DataGridViewRow dgvr in dgvInvoiceList.Rows)
                            {
                                if (Convert.ToBoolean(dgvr.Cells[colSelect.Index].Value))
                                {
                                    dgvr.Cells["colExportState"].Value = "已导出";
                                }
                            }
                            MessageBox.Show(this, "发票信息导出成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            tom.RollBack();
                            MessageBox.Show(this, "发票信息导出失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// 导出到申报信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExportToSBXX_Click(object sender, EventArgs e)
        {
            // Same guard as the plain export: needs at least one ticked row after a search.
            if (chkAllSelect.Tag == null || Convert.ToInt32(chkAllSelect.Tag) == 0)
            {
                MessageBox.Show(this, "请选择您要导出的发票信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //校验发票类型
            var type = cmbInvoiceType.SelectedItem as DALRETIX.InvoiceMgr.Model.InvoiceType;
            // Checks the type chosen in the filter combo, not each row; the export proceeds only
            // when its TypeCode equals this exact literal.
            if (type == null || !"21340".Equals(type.TypeCode))
            {
                MessageBox.Show(this, "只支持将农产品发票导出到申报信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Local copy of the ticked count, lowered as rows are rejected and written back to the
            // Tag.
            int count = Convert.ToInt32(chkAllSelect.Tag);
            IList<DALRETIX.InvoiceMgr.Model.Invoice> invoiceList = new List<DALRETIX.InvoiceMgr.Model.Invoice>();
            foreach (DataGridViewRow dgvr in dgvInvoiceList.Rows)
            {
                if (Convert.ToBoolean(dgvr.Cells[colSelect.Index].Value))
                {
                    DALRETIX.InvoiceMgr.Model.Invoice i = dgvr.DataBoundItem as DALRETIX.InvoiceMgr.Model.Invoice;
                    // Reloads each ticked invoice through UniversalInvoiceManager so the industry
                    // name and discount are available; the reloaded object, not the bound row, is
                    // exported.
                    var invoice = new UniversalInvoiceManager().SelectUniversalInvoice(i);
                    // A row qualifies only with that industry name, a discount above zero and a
                    // Normal state; void rows are always rejected.
                    if ("农产品收购业".Equals(invoice.IndustryName) && invoice.Discount > 0.00d && invoice.InvoiceState == InvoiceStateMode.Normal)
                    {
                        invoiceList.Add(invoice);
                    }
                    else
                    {
                        // Rejected rows are unticked on screen so that the post-export loop later
                        // marks only the rows actually exported.
                        dgvr.Cells[colSelect.Index].Value = false;
                        // Lowers the count but never below zero; for example, 3 ticked with 1
                        // rejected leaves 2.
                        count = count - 1 < 0 ? 0 : count - 1;
                        chkAllSelect.Tag = count;
                    }

                }
            }
            // Refreshes the header checkbox after any rejections.
            SetCheckState();
            if (invoiceList.Count == 0)
            {
                // Shown when every ticked row was rejected; those rows are already unticked.
                MessageBox.Show(this, "您选择的发票信息不符合导出到申报信息的条件：\n   1、必须是农产品收购业发票；\n   2、不能是作废的发票；", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.DefaultExt = "xml";
                sfd.Filter = "导出文件(*.xml)|*.xml";
                sfd.AddExtension = true;
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // ExportToBillsMgr selects the declaration-data output of InvoiceToXmlForm
                    // instead of the normal export.
                    using (InvoiceToXmlForm eform = new InvoiceToXmlForm(sfd.FileName, ExportMode.ExportToBillsMgr, LoginUserInfo, invoiceList))
                    {
                        // Same commit-on-OK, rollback-otherwise pattern as the plain export.
                        TransOperManager tom = new TransOperManager();
                        tom.BeginTransaction();
                        if (eform.ShowDialog() == DialogResult.OK)
                        {
                            tom.Commit();
                            foreach (DataGridViewRow dgvr in dgvInvoiceList.Rows)
                            {
                                if (Convert.ToBoolean(dgvr.Cells[colSelect.Index].Value))
                                {
                                    dgvr.Cells["colExportState"].Value = "已导出";
                                }
                            }
                            MessageBox.Show(this, "发票信息导出成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            tom.RollBack();
                            MessageBox.Show(this, "发票信息导出失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                }
            }
        }

        #endregion
        #region 设计器生成的代码
        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the component container when disposing, then lets the base control dispose
            // the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcInvoiceList));
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            this.pnlBottomToolbar = new DevComponents.DotNetBar.PanelEx();
            this.chkAllSelect = new System.Windows.Forms.CheckBox();
            this.btnExport = new DALRETIX.InvoiceMgr.Controls.Button();
            this.btnExportToSBXX = new DALRETIX.InvoiceMgr.Controls.Button();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.chkOnlyRedInvoice = new System.Windows.Forms.CheckBox();
            this.btnSearch = new DALRETIX.InvoiceMgr.Controls.Button();
            this.txtDrawer = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtInvoiceNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cmbExportState = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbInvoiceState = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbInvoiceType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.lblDrawer = new DevComponents.DotNetBar.LabelX();
            this.lblExportState = new DevComponents.DotNetBar.LabelX();
            this.lblInvoiceNo = new DevComponents.DotNetBar.LabelX();
            this.lblInvoiceState = new DevComponents.DotNetBar.LabelX();
            this.lblEndTime = new DevComponents.DotNetBar.LabelX();
            this.lblInvoiceType = new DevComponents.DotNetBar.LabelX();
            this.lblBeginTime = new DevComponents.DotNetBar.LabelX();
            this.grpInvoiceList = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.dgvInvoiceList = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colCatagoryCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInvoiceNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDrawer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDrawTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInvoiceState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsRed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExportState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDetail = new System.Windows.Forms.DataGridViewLinkColumn();
            this.pnlBottomToolbar.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.grpInvoiceList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInvoiceList)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBottomToolbar
            // 
            this.pnlBottomToolbar.AutoSize = true;
            this.pnlBottomToolbar.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlBottomToolbar.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlBottomToolbar.Controls.Add(this.chkAllSelect);
            this.pnlBottomToolbar.Controls.Add(this.btnExport);
            this.pnlBottomToolbar.Controls.Add(this.btnExportToSBXX);
            this.pnlBottomToolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottomToolbar.Location = new System.Drawing.Point(0, 497);
            this.pnlBottomToolbar.Name = "pnlBottomToolbar";
            this.pnlBottomToolbar.Size = new System.Drawing.Size(822, 36);
            // 
            // 
            // 
            this.pnlBottomToolbar.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlBottomToolbar.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlBottomToolbar.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlBottomToolbar.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlBottomToolbar.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBorder;
            this.pnlBottomToolbar.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Top;
            this.pnlBottomToolbar.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlBottomToolbar.Style.GradientAngle = 90;
            this.pnlBottomToolbar.TabIndex = 2;
            // 
            // chkAllSelect
            // 
            this.chkAllSelect.AutoSize = true;
            this.chkAllSelect.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkAllSelect.ForeColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(36)))), ((int)(((byte)(99)))));
            this.chkAllSelect.Location = new System.Drawing.Point(37, 10);
            this.chkAllSelect.Name = "chkAllSelect";
            this.chkAllSelect.Size = new System.Drawing.Size(88, 16);
            this.chkAllSelect.TabIndex = 11;
            this.chkAllSelect.Text = "全选/全不选";
            this.chkAllSelect.UseVisualStyleBackColor = true;
            this.chkAllSelect.Click += new System.EventHandler(this.chkAllSelect_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnExport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExport.BackgroundImage")));
            this.btnExport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExport.Caption = "导出";
            this.btnExport.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnExport.FocusImage = ((System.Drawing.Image)(resources.GetObject("btnExport.FocusImage")));
            this.btnExport.Image = null;
            this.btnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExport.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.btnExport.Location = new System.Drawing.Point(702, 3);
            this.btnExport.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btnExport.MouseDownImage")));
            this.btnExport.MouseMoveImage = ((System.Drawing.Image)(resources.GetObject("btnExport.MouseMoveImage")));
            this.btnExport.Name = "btnExport";
            this.btnExport.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnExport.NormalImage")));
            this.btnExport.Size = new System.Drawing.Size(78, 30);
            this.btnExport.TabIndex = 13;
            this.btnExport.ToolTip = null;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnExportToSBXX
            // 
            this.btnExportToSBXX.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnExportToSBXX.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExportToSBXX.BackgroundImage")));
            this.btnExportToSBXX.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExportToSBXX.Caption = "导出到申报信息";
            this.btnExportToSBXX.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnExportToSBXX.FocusImage = ((System.Drawing.Image)(resources.GetObject("btnExportToSBXX.FocusImage")));
            this.btnExportToSBXX.Image = null;
            this.btnExportToSBXX.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExportToSBXX.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.btnExportToSBXX.Location = new System.Drawing.Point(562, 3);
            this.btnExportToSBXX.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btnExportToSBXX.MouseDownImage")));
            this.btnExportToSBXX.MouseMoveImage = ((System.Drawing.Image)(resources.GetObject("btnExportToSBXX.MouseMoveImage")));
            this.btnExportToSBXX.Name = "btnExportToSBXX";
            this.btnExportToSBXX.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnExportToSBXX.NormalImage")));
            this.btnExportToSBXX.Size = new System.Drawing.Size(110, 30);
            this.btnExportToSBXX.TabIndex = 12;
            this.btnExportToSBXX.ToolTip = "";
            this.btnExportToSBXX.Click += new System.EventHandler(this.btnExportToSBXX_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            this.pnlMain.Controls.Add(this.chkOnlyRedInvoice);
            this.pnlMain.Controls.Add(this.btnSearch);
            this.pnlMain.Controls.Add(this.txtDrawer);
            this.pnlMain.Controls.Add(this.txtInvoiceNo);
            this.pnlMain.Controls.Add(this.cmbExportState);
            this.pnlMain.Controls.Add(this.cmbInvoiceState);
            this.pnlMain.Controls.Add(this.cmbInvoiceType);
            this.pnlMain.Controls.Add(this.dtpEndTime);
            this.pnlMain.Controls.Add(this.dtpStartTime);
            this.pnlMain.Controls.Add(this.lblDrawer);
            this.pnlMain.Controls.Add(this.lblExportState);
            this.pnlMain.Controls.Add(this.lblInvoiceNo);
            this.pnlMain.Controls.Add(this.lblInvoiceState);
            this.pnlMain.Controls.Add(this.lblEndTime);
            this.pnlMain.Controls.Add(this.lblInvoiceType);
            this.pnlMain.Controls.Add(this.lblBeginTime);
            this.pnlMain.Controls.Add(this.grpInvoiceList);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(822, 497);
            this.pnlMain.TabIndex = 3;
            // 
            // chkOnlyRedInvoice
            // 
            this.chkOnlyRedInvoice.AutoSize = true;
            this.chkOnlyRedInvoice.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkOnlyRedInvoice.ForeColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(36)))), ((int)(((byte)(99)))));
            this.chkOnlyRedInvoice.Location = new System.Drawing.Point(733, 18);
            this.chkOnlyRedInvoice.Name = "chkOnlyRedInvoice";
            this.chkOnlyRedInvoice.Size = new System.Drawing.Size(70, 16);
            this.chkOnlyRedInvoice.TabIndex = 8;
            this.chkOnlyRedInvoice.Text = "红字发票";
            this.chkOnlyRedInvoice.UseVisualStyleBackColor = true;
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSearch.Caption = "查询";
            this.btnSearch.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSearch.FocusImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.FocusImage")));
            this.btnSearch.Image = null;
            this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSearch.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.btnSearch.Location = new System.Drawing.Point(733, 42);
            this.btnSearch.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.MouseDownImage")));
            this.btnSearch.MouseMoveImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.MouseMoveImage")));
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.NormalImage")));
            this.btnSearch.Size = new System.Drawing.Size(73, 25);
            this.btnSearch.TabIndex = 9;
            this.btnSearch.ToolTip = null;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtDrawer
            // 
            // 
            // 
            // 
            this.txtDrawer.Border.Class = "TextBoxBorder";
            this.txtDrawer.Location = new System.Drawing.Point(460, 44);
            this.txtDrawer.Name = "txtDrawer";
            this.txtDrawer.Size = new System.Drawing.Size(94, 21);
            this.txtDrawer.TabIndex = 5;
            // 
            // txtInvoiceNo
            // 
            // 
            // 
            // 
            this.txtInvoiceNo.Border.Class = "TextBoxBorder";
            this.txtInvoiceNo.Location = new System.Drawing.Point(291, 44);
            this.txtInvoiceNo.Name = "txtInvoiceNo";
            this.txtInvoiceNo.Size = new System.Drawing.Size(94, 21);
            this.txtInvoiceNo.TabIndex = 4;
            // 
            // cmbExportState
            // 
            this.cmbExportState.DisplayMember = "Text";
            this.cmbExportState.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbExportState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExportState.FormattingEnabled = true;
            this.cmbExportState.ItemHeight = 15;
            this.cmbExportState.Location = new System.Drawing.Point(634, 44);
            this.cmbExportState.Name = "cmbExportState";
            this.cmbExportState.Size = new System.Drawing.Size(83, 21);
            this.cmbExportState.TabIndex = 7;
            // 
            // cmbInvoiceState
            // 
            this.cmbInvoiceState.DisplayMember = "Text";
            this.cmbInvoiceState.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbInvoiceState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInvoiceState.FormattingEnabled = true;
            this.cmbInvoiceState.ItemHeight = 15;
            this.cmbInvoiceState.Location = new System.Drawing.Point(634, 15);
            this.cmbInvoiceState.Name = "cmbInvoiceState";
            this.cmbInvoiceState.Size = new System.Drawing.Size(83, 21);
            this.cmbInvoiceState.TabIndex = 6;
            // 
            // cmbInvoiceType
            // 
            this.cmbInvoiceType.DisplayMember = "Text";
            this.cmbInvoiceType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbInvoiceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInvoiceType.FormattingEnabled = true;
            this.cmbInvoiceType.ItemHeight = 15;
            this.cmbInvoiceType.Location = new System.Drawing.Point(291, 15);
            this.cmbInvoiceType.Name = "cmbInvoiceType";
            this.cmbInvoiceType.Size = new System.Drawing.Size(263, 21);
            this.cmbInvoiceType.TabIndex = 3;
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.CustomFormat = "yyyy-MM-dd";
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(112, 44);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(94, 21);
            this.dtpEndTime.TabIndex = 2;
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.CustomFormat = "yyyy-MM-dd";
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new System.Drawing.Point(112, 15);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new System.Drawing.Size(94, 21);
            this.dtpStartTime.TabIndex = 1;
            // 
            // lblDrawer
            // 
            this.lblDrawer.AutoSize = true;
            this.lblDrawer.BackColor = System.Drawing.Color.Transparent;
            this.lblDrawer.Location = new System.Drawing.Point(401, 47);
            this.lblDrawer.Name = "lblDrawer";
            this.lblDrawer.Size = new System.Drawing.Size(56, 18);
            this.lblDrawer.TabIndex = 21;
            this.lblDrawer.Text = "开票人：";
            // 
            // lblExportState
            // 
            this.lblExportState.AutoSize = true;
            this.lblExportState.BackColor = System.Drawing.Color.Transparent;
            this.lblExportState.Location = new System.Drawing.Point(571, 47);
            this.lblExportState.Name = "lblExportState";
            this.lblExportState.Size = new System.Drawing.Size(68, 18);
            this.lblExportState.TabIndex = 20;
            this.lblExportState.Text = "导出状态：";
            // 
            // lblInvoiceNo
            // 
            this.lblInvoiceNo.AutoSize = true;
            this.lblInvoiceNo.BackColor = System.Drawing.Color.Transparent;
            this.lblInvoiceNo.Location = new System.Drawing.Point(222, 47);
            this.lblInvoiceNo.Name = "lblInvoiceNo";
            this.lblInvoiceNo.Size = new System.Drawing.Size(68, 18);
            this.lblInvoiceNo.TabIndex = 19;
            this.lblInvoiceNo.Text = "发票号码：";
            // 
            // lblInvoiceState
            // 
            this.lblInvoiceState.AutoSize = true;
            this.lblInvoiceState.BackColor = System.Drawing.Color.Transparent;
            this.lblInvoiceState.Location = new System.Drawing.Point(571, 18);
            this.lblInvoiceState.Name = "lblInvoiceState";
            this.lblInvoiceState.Size = new System.Drawing.Size(68, 18);
            this.lblInvoiceState.TabIndex = 22;
            this.lblInvoiceState.Text = "发票状态：";
            // 
            // lblEndTime
            // 
            this.lblEndTime.AutoSize = true;
            this.lblEndTime.BackColor = System.Drawing.Color.Transparent;
            this.lblEndTime.Location = new System.Drawing.Point(30, 47);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(81, 18);
            this.lblEndTime.TabIndex = 25;
            this.lblEndTime.Text = "开票日期止：";
            // 
            // lblInvoiceType
            // 
            this.lblInvoiceType.AutoSize = true;
            this.lblInvoiceType.BackColor = System.Drawing.Color.Transparent;
            this.lblInvoiceType.Location = new System.Drawing.Point(222, 18);
            this.lblInvoiceType.Name = "lblInvoiceType";
            this.lblInvoiceType.Size = new System.Drawing.Size(68, 18);
            this.lblInvoiceType.TabIndex = 24;
            this.lblInvoiceType.Text = "发票类型：";
            // 
            // lblBeginTime
            // 
            this.lblBeginTime.AutoSize = true;
            this.lblBeginTime.BackColor = System.Drawing.Color.Transparent;
            this.lblBeginTime.Location = new System.Drawing.Point(30, 18);
            this.lblBeginTime.Name = "lblBeginTime";
            this.lblBeginTime.Size = new System.Drawing.Size(81, 18);
            this.lblBeginTime.TabIndex = 23;
            this.lblBeginTime.Text = "开票日期起：";
            // 
            // grpInvoiceList
            // 
            this.grpInvoiceList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpInvoiceList.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpInvoiceList.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpInvoiceList.Controls.Add(this.dgvInvoiceList);
            this.grpInvoiceList.Location = new System.Drawing.Point(16, 79);
            this.grpInvoiceList.Name = "grpInvoiceList";
            this.grpInvoiceList.Size = new System.Drawing.Size(790, 403);
            // 
            // 
            // 
            this.grpInvoiceList.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.grpInvoiceList.Style.BackColorGradientAngle = 90;
            this.grpInvoiceList.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.grpInvoiceList.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpInvoiceList.Style.BorderBottomWidth = 1;
            this.grpInvoiceList.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBorder;
            this.grpInvoiceList.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpInvoiceList.Style.BorderLeftWidth = 1;
            this.grpInvoiceList.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpInvoiceList.Style.BorderRightWidth = 1;
            this.grpInvoiceList.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpInvoiceList.Style.BorderTopWidth = 1;
            this.grpInvoiceList.Style.CornerDiameter = 4;
            this.grpInvoiceList.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpInvoiceList.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpInvoiceList.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpInvoiceList.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpInvoiceList.TabIndex = 18;
            // 
            // dgvInvoiceList
            // 
            this.dgvInvoiceList.AllowUserToAddRows = false;
            this.dgvInvoiceList.AllowUserToDeleteRows = false;
            this.dgvInvoiceList.AllowUserToResizeColumns = false;
            this.dgvInvoiceList.AllowUserToResizeRows = false;
            this.dgvInvoiceList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvInvoiceList.BackgroundColor = System.Drawing.Color.White;
            this.dgvInvoiceList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvInvoiceList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvInvoiceList.ColumnHeadersHeight = 24;
            this.dgvInvoiceList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvInvoiceList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelect,
            this.colCatagoryCode,
            this.colInvoiceNo,
            this.colDrawer,
            this.colMoney,
            this.colDrawTime,
            this.colInvoiceState,
            this.colIsRed,
            this.colExportState,
            this.colDetail});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvInvoiceList.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvInvoiceList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvInvoiceList.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvInvoiceList.HighlightSelectedColumnHeaders = false;
            this.dgvInvoiceList.Location = new System.Drawing.Point(0, 0);
            this.dgvInvoiceList.Name = "dgvInvoiceList";
            this.dgvInvoiceList.PaintEnhancedSelection = false;
            this.dgvInvoiceList.ReadOnly = true;
            this.dgvInvoiceList.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvInvoiceList.RowHeadersWidth = 10;
            this.dgvInvoiceList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvInvoiceList.RowTemplate.Height = 23;
            this.dgvInvoiceList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvInvoiceList.Size = new System.Drawing.Size(784, 397);
            this.dgvInvoiceList.TabIndex = 10;
            this.dgvInvoiceList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvInvoiceList_CellClick);
            this.dgvInvoiceList.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvInvoiceList_CellFormatting);
            this.dgvInvoiceList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvInvoiceList_CellClick);
            this.dgvInvoiceList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvInvoiceList_CellContentClick);
            // 
            // colSelect
            // 
            this.colSelect.FillWeight = 18F;
            this.colSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colSelect.HeaderText = "";
            this.colSelect.Name = "colSelect";
            this.colSelect.ReadOnly = true;
            this.colSelect.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // colCatagoryCode
            // 
            this.colCatagoryCode.HeaderText = "发票代码";
            this.colCatagoryCode.Name = "colCatagoryCode";
            this.colCatagoryCode.ReadOnly = true;
            // 
            // colInvoiceNo
            // 
            this.colInvoiceNo.DataPropertyName = "InvoiceNo";
            dataGridViewCellStyle5.Format = "d8";
            this.colInvoiceNo.DefaultCellStyle = dataGridViewCellStyle5;
            this.colInvoiceNo.FillWeight = 90F;
            this.colInvoiceNo.HeaderText = "发票号码";
            this.colInvoiceNo.Name = "colInvoiceNo";
            this.colInvoiceNo.ReadOnly = true;
            // 
            // colDrawer
            // 
            this.colDrawer.DataPropertyName = "Drawer";
            this.colDrawer.FillWeight = 60F;
            this.colDrawer.HeaderText = "开票人";
            this.colDrawer.Name = "colDrawer";
            this.colDrawer.ReadOnly = true;
            // 
            // colMoney
            // 
            this.colMoney.DataPropertyName = "TotalMoney";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = null;
            this.colMoney.DefaultCellStyle = dataGridViewCellStyle6;
            this.colMoney.FillWeight = 60F;
            this.colMoney.HeaderText = "金额";
            this.colMoney.Name = "colMoney";
            this.colMoney.ReadOnly = true;
            // 
            // colDrawTime
            // 
            this.colDrawTime.DataPropertyName = "DrawTime";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.Format = "yyyy-MM-dd";
            this.colDrawTime.DefaultCellStyle = dataGridViewCellStyle7;
            this.colDrawTime.FillWeight = 90F;
            this.colDrawTime.HeaderText = "开票日期";
            this.colDrawTime.Name = "colDrawTime";
            this.colDrawTime.ReadOnly = true;
            // 
            // colInvoiceState
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colInvoiceState.DefaultCellStyle = dataGridViewCellStyle8;
            this.colInvoiceState.FillWeight = 60F;
            this.colInvoiceState.HeaderText = "发票状态";
            this.colInvoiceState.Name = "colInvoiceState";
            this.colInvoiceState.ReadOnly = true;
            // 
            // colIsRed
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colIsRed.DefaultCellStyle = dataGridViewCellStyle9;
            this.colIsRed.FillWeight = 60F;
            this.colIsRed.HeaderText = "是否红票";
            this.colIsRed.Name = "colIsRed";
            this.colIsRed.ReadOnly = true;
            // 
            // colExportState
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colExportState.DefaultCellStyle = dataGridViewCellStyle10;
            this.colExportState.FillWeight = 60F;
            this.colExportState.HeaderText = "导出状态";
            this.colExportState.Name = "colExportState";
            this.colExportState.ReadOnly = true;
            // 
            // colDetail
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colDetail.DefaultCellStyle = dataGridViewCellStyle11;
            this.colDetail.FillWeight = 40F;
            this.colDetail.HeaderText = "详细";
            this.colDetail.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.colDetail.Name = "colDetail";
            this.colDetail.ReadOnly = true;
            this.colDetail.Text = "详细";
            this.colDetail.UseColumnTextForLinkValue = true;
            this.colDetail.VisitedLinkColor = System.Drawing.Color.Blue;
            // 
            // UcInvoiceList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlBottomToolbar);
            this.Name = "UcInvoiceList";
            this.Size = new System.Drawing.Size(822, 533);
            this.pnlBottomToolbar.ResumeLayout(false);
            this.pnlBottomToolbar.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.grpInvoiceList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInvoiceList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion
        #region 私有成员
        private IContainer components;
        private DevComponents.DotNetBar.PanelEx pnlBottomToolbar;
        private DALRETIX.InvoiceMgr.Controls.Button btnExport;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.CheckBox chkOnlyRedInvoice;
        private DALRETIX.InvoiceMgr.Controls.Button btnSearch;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDrawer;
        private DevComponents.DotNetBar.Controls.TextBoxX txtInvoiceNo;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbExportState;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbInvoiceState;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbInvoiceType;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private DevComponents.DotNetBar.LabelX lblDrawer;
        private DevComponents.DotNetBar.LabelX lblExportState;
        private DevComponents.DotNetBar.LabelX lblInvoiceNo;
        private DevComponents.DotNetBar.LabelX lblInvoiceState;
        private DevComponents.DotNetBar.LabelX lblEndTime;
        private DevComponents.DotNetBar.LabelX lblInvoiceType;
        private DevComponents.DotNetBar.LabelX lblBeginTime;
        private DevComponents.DotNetBar.Controls.GroupPanel grpInvoiceList;
        /// <summary>
        /// Its Tag holds the row count from the last bind.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvInvoiceList;
        private DALRETIX.InvoiceMgr.Controls.Button btnExportToSBXX;
        /// <summary>
        /// Its Tag holds the number of ticked rows, shared by the click handlers, SetCheckState and
        /// both exports.
        /// </summary>
        private System.Windows.Forms.CheckBox chkAllSelect;
        /// <summary>
        /// Read-only, so ticks change only through the click handlers and the select-all checkbox.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCatagoryCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInvoiceNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDrawer;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMoney;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDrawTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInvoiceState;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsRed;
        private System.Windows.Forms.DataGridViewTextBoxColumn colExportState;
        /// <summary>
        /// Must remain the last grid column, because the click handlers find it as ColumnCount - 1.
        /// </summary>
        private System.Windows.Forms.DataGridViewLinkColumn colDetail;
        #endregion
    }
}

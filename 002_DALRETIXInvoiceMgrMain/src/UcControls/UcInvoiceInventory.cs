/*
 * The two lists of 统计分析, chosen by InvoiceListMode: 电子记账清单 lists every invoice of the chosen
 * type drawn in a date range, 农产品抵扣清单 the normal farm-product purchase invoices of that range.
 * 查询 binds the list to the grid and keeps the search, 打印 prints the bound list with the list's
 * report, and 取消 closes the page as UcInvoiceStat does.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Logic;
using DALRETIX.InvoiceMgr.Main.UserControls;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Report;

namespace DALRETIX.InvoiceMgr.Main.UcControls
{
    /// <summary>
    /// 电子记账清单、农产品抵扣清单
    /// </summary>
    public partial class UcInvoiceInventory : UcBaseControl
    {
        /// <summary>
        /// 清单类型
        /// </summary>
        private InvoiceListMode ListMode { get; set; }

        /// <summary>
        /// 当前列表的查询条件
        /// </summary>
        private InvoiceSearch InvoiceSearchInfo { get; set; }

        public UcInvoiceInventory(User loginUserInfo, InvoiceListMode listMode)
            : base(loginUserInfo)
        {
            InitializeComponent();
            ListMode = listMode;
        }

        private void UcInvoiceInventory_Load(object sender, EventArgs e)
        {
            dtpEndTime.Value = DateTime.Now;
            dtpStartTime.Value = DateTime.Now.AddMonths(-1);
            cmbInvoiceType.DisplayMember = "TypeName";
            cmbInvoiceType.DataSource = new InvoiceTypeManager().SelectInvoiceTypeList(LoginUserInfo.TaxpayerInfo.TaxpayerId);
            if (cmbInvoiceType.Items.Count > 0)
            {
                cmbInvoiceType.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (cmbInvoiceType.SelectedIndex == -1)
            {
                MessageBox.Show(this, "请选择您要查询的发票类型信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (dtpEndTime.Value.Date < dtpStartTime.Value.Date)
            {
                MessageBox.Show(this, "查询的开票开始时间不能大于结束时间", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            InvoiceSearch invoiceSearchInfo = new InvoiceSearch();
            invoiceSearchInfo.InvoiceTypeCode = (cmbInvoiceType.SelectedItem as InvoiceType).TypeCode;
            // The end day is included up to its last second.
            invoiceSearchInfo.StartTime = dtpStartTime.Value.Date;
            invoiceSearchInfo.EndTime = dtpEndTime.Value.Date.AddDays(1).AddSeconds(-1);
            invoiceSearchInfo.TaxpayerId = LoginUserInfo.TaxpayerInfo.TaxpayerId;
            dgvInvoiceList.AutoGenerateColumns = false;
            if (ListMode == InvoiceListMode.ElecAccountInventoryList)
            {
                dgvInvoiceList.DataSource = new InvoiceManager().SelectInvoiceList(invoiceSearchInfo);
            }
            else
            {
                dgvInvoiceList.DataSource = new UniversalInvoiceManager().SelectInvoiceOffsetList(invoiceSearchInfo);
            }
            InvoiceSearchInfo = invoiceSearchInfo;
        }

        /// <summary>
        /// 打印
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (dgvInvoiceList.RowCount == 0)
            {
                MessageBox.Show(this, "没有可以打印的发票信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ReportShop reportShop;
            if (ListMode == InvoiceListMode.ElecAccountInventoryList)
            {
                reportShop = new InvoiceInventoryReport(LoginUserInfo.TaxpayerInfo,
                    new DateTime[] { InvoiceSearchInfo.StartTime, InvoiceSearchInfo.EndTime }, dgvInvoiceList.DataSource as IList<Invoice>);
            }
            else
            {
                reportShop = new InvoiceOffsetlistReport(LoginUserInfo.TaxpayerInfo, dgvInvoiceList.DataSource as IList<UniversalInvoice>);
            }
            reportShop.ShowReportViewer(InvoiceOper.Print);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Parent.Controls.Remove(this);
            this.Dispose();
        }
    }
}

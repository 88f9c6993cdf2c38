/*
 * Fills a Grid++Report viewer and a day grid with invoicing statistics for the signed-in taxpayer.
 * On load, the invoice type list is bound and the report template is loaded and started. Each
 * search builds one InvoiceSearch and passes it, in order, through three bind methods. Each of
 * these queries InvoiceManager and writes values into a chart that it finds by name in the report.
 * The bind methods overwrite the object's StartTime and EndTime, and the viewer is refreshed once
 * after all three charts are filled.
 */
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Logic;
using DALRETIX.InvoiceMgr.Main.UserControls;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Util;
using System;
using System.Collections.Generic;

namespace DALRETIX.InvoiceMgr.Main.UcControls
{
    public partial class UcInvoiceStat : UcBaseControl
    {
        public UcInvoiceStat()
        {
            InitializeComponent();
        }

        public UcInvoiceStat(User loginUserInfo)
            : base(loginUserInfo)
        {
            InitializeComponent();
        }

        #region 绑定数据

        private void UcInvoiceStat_Load(object sender, EventArgs e)
        {
            // DisplayMember is set before DataSource so the InvoiceType items show their TypeName.
            // With no types for the taxpayer, SelectedIndex stays -1 and the search refuses to
            // run.
            cmbInvoiceType.DisplayMember = "TypeName";
            cmbInvoiceType.DataSource = new InvoiceTypeManager().SelectInvoiceTypeList(LoginUserInfo.TaxpayerInfo.TaxpayerId);
            if (cmbInvoiceType.Items.Count > 0)
            {
                cmbInvoiceType.SelectedIndex = 0;
            }
            this.axReportViewer.Report = new grproLib.GridppReport();
            // The template name is appended directly to Common.ReportFullPath, so that path must
            // end with a separator. Every bind method looks up its chart on the Report loaded
            // here.
            this.axReportViewer.Report.LoadFromFile(string.Format("{0}grpInvoicestat.rpt", Common.ReportFullPath));
            this.axReportViewer.Start();  
        }

        #endregion

        #region 页面事件

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The control removes itself from its parent before disposing, so the parent's
            // collection never holds a disposed control.
            this.Parent.Controls.Remove(this);
            this.Dispose();
        }

        #endregion

        #region 查询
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
            // Keep this call order. Only the daily bind uses the StartTime set by
            // SetInvoiceSearch, and the later binds overwrite it.
            var invoiceSearchInfo = SetInvoiceSearch();
            BindDayInvoiceOfMonth(invoiceSearchInfo);
            BindMonthInvoiceOfYear(invoiceSearchInfo);
            BindInvoiceCountOfMonth(invoiceSearchInfo);
            axReportViewer.QuickRefresh();
        }

        /// <summary>
        /// 设置查询条件
        /// </summary>
        /// <returns>查询条件</returns>
        private InvoiceSearch SetInvoiceSearch()
        {
            var invoiceSearchInfo = new InvoiceSearch();
            invoiceSearchInfo.InvoiceTypeCode = (cmbInvoiceType.SelectedItem as InvoiceType).TypeCode;
            // StartTime is midnight on the first day of the chosen month. The check above ensures
            // SelectedItem exists for TypeCode.
            invoiceSearchInfo.StartTime = new DateTime(dtpBeginTime.Value.Year, dtpBeginTime.Value.Month, 1, 0, 0, 0);
            invoiceSearchInfo.TaxpayerId = LoginUserInfo.TaxpayerInfo.TaxpayerId;
            return invoiceSearchInfo;
        }

        /// <summary>
        /// 绑定日开票金额统计
        /// </summary>
        private void BindDayInvoiceOfMonth(InvoiceSearch invoiceSearchInfo)
        {
            var days = DateTime.DaysInMonth(dtpBeginTime.Value.Year, dtpBeginTime.Value.Month);
            // EndTime is the last second of the chosen month. For February 2024, days is 29, which
            // gives 2024-02-29 23:59:59.
            invoiceSearchInfo.EndTime = new DateTime(dtpBeginTime.Value.Year, dtpBeginTime.Value.Month, days, 23, 59, 59);
            var invoiceMoneyDict = new InvoiceManager().SelectDayInvoiceMoneyOfMonth(invoiceSearchInfo);
            var chartDayMoney = this.axReportViewer.Report.ControlByName("chtDayMoney").AsChart;
            chartDayMoney.GroupCount = (short)days;
            // Clearing first stops repeated searches from stacking rows. Add(days) then creates
            // one empty row per day, and the loop fills each row by index.
            this.dgvMonthInvoiceMoney.Rows.Clear();
            this.dgvMonthInvoiceMoney.Rows.Add(days);
            for (short i = 0; i < days; i++)
            {
                // Keys take the form yyyy-MM-dd, for example 2024-02-05. A day without a key falls
                // back to a zeroed array and shows 0.00. Only element 0 of each array is charted
                // and listed.
                var theDay = string.Format("{0}-{1:d2}-{2:d2}", dtpBeginTime.Value.Year, dtpBeginTime.Value.Month, i + 1);
                var invoinceMoney = invoiceMoneyDict.ContainsKey(theDay) ? invoiceMoneyDict[theDay] : new double[2];
                chartDayMoney.set_GroupLabel(i, (i + 1).ToString());
                chartDayMoney.set_Value(0, i, invoinceMoney[0]);
                this.dgvMonthInvoiceMoney.Rows[i].Cells[colMonth.Index].Value = string.Format("{0}日", i + 1);
                this.dgvMonthInvoiceMoney.Rows[i].Cells[colMoney.Index].Value = string.Format("{0:f2}", invoinceMoney[0]);
            }
            this.lblMoneyOfMonthTitle.Text = string.Format("{0:yyyy年M}月份每日开票金额统计", dtpBeginTime.Value);
            this.lblMoneyOfMonthTitle.Visible = true;
        }

        /// <summary>
        /// 绑定月开票金额统计
        /// </summary>
        private void BindMonthInvoiceOfYear(InvoiceSearch invoiceSearchInfo)
        {
            var days = DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month);
            invoiceSearchInfo.EndTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, days, 23, 59, 59);
            // The year comes from eleven months back and the month from one month ahead, and both
            // name the same month. In March 2024 both give April, so the range is 2023-04-01 to
            // 2024-03-31, twelve months ending with the current one.
            invoiceSearchInfo.StartTime = new DateTime(DateTime.Now.AddMonths(-11).Year, DateTime.Now.AddMonths(1).Month, 1, 0, 0, 0);
            var invoiceMoneyDict = new InvoiceManager().SelectMonthInvoiceMoneyOfYear(invoiceSearchInfo);
            var chartDayMoney = this.axReportViewer.Report.ControlByName("chtMonthMoney").AsChart;
            this.lblMonthOfYearTitle.Text = string.Format("{0:yyyy.MM}-{1:yyyy.MM} 每月开票金额统计", invoiceSearchInfo.StartTime, invoiceSearchInfo.EndTime);
            for (short i = 0; i < 12; i++)
            {
                var invoiceMoney = 0.0;
                // Each of the twelve groups is labelled with its month number and is charted as 0
                // when its yyyy-MM key is absent.
                var dateTime = invoiceSearchInfo.StartTime.AddMonths(i);
                if (invoiceMoneyDict.ContainsKey(string.Format("{0:yyyy-MM}", dateTime)))
                {
                    invoiceMoney = invoiceMoneyDict[string.Format("{0:yyyy-MM}", dateTime)];
                }
                chartDayMoney.set_GroupLabel(i, string.Format("{0}月", dateTime.Month));
                chartDayMoney.set_Value(0, i, invoiceMoney);
            }
        }

        /// <summary>
        /// 绑定月开票数量统计
        /// </summary>
        private void BindInvoiceCountOfMonth(InvoiceSearch invoiceSearchInfo)
        {
            var days = DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month);
            invoiceSearchInfo.EndTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, days, 23, 59, 59);
            // Five months back plus the current month gives six groups. In March 2024 the range
            // starts at 2023-10-01.
            invoiceSearchInfo.StartTime = new DateTime(DateTime.Now.AddMonths(-5).Year, DateTime.Now.AddMonths(-5).Month, 1, 0, 0, 0);
            this.lblInvoiceCount.Text = string.Format("{0:yyyy.MM}-{1:yyyy.MM} 每月开票数量统计", invoiceSearchInfo.StartTime, invoiceSearchInfo.EndTime);
            var invoiceCountDict = new InvoiceManager().SelectInvoiceCountOfMonth(invoiceSearchInfo);
            var chart = this.axReportViewer.Report.ControlByName("chtInvoiceCount").AsChart;
            for (short i = 0; i < 6; i++)
            {
                // Each month holds three counts, one per chart series j. A month missing from the
                // dictionary charts three zeros.
                var invoiceCount = new int[3];
                if (invoiceCountDict.ContainsKey(string.Format("{0:yyyy-MM}", invoiceSearchInfo.StartTime.AddMonths(i))))
                {
                    invoiceCount = invoiceCountDict[string.Format("{0:yyyy-MM}", invoiceSearchInfo.StartTime.AddMonths(i))];
                }
                for (short j = 0; j < 3; j++)
                {
                    chart.set_GroupLabel(i, string.Format("{0}月", invoiceSearchInfo.StartTime.AddMonths(i).Month));
                    chart.set_Value(j, i, invoiceCount[j]); 
                }
            }
        }

        #endregion
    }
}

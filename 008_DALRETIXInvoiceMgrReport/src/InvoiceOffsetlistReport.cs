/*
 * Fills the farm-product deduction list for one taxpayer's invoices. The constructor stores the
 * taxpayer and the invoice list. Report_Initialize sets header parameters, including the filing
 * month and the invoice count. Report_FetchRecord appends one detail record per invoice and then
 * sets the amount and deduction totals. The base picks the "Offsetlist" template from this class's
 * name. The parameterless constructor leaves TaxpayerInfo and InvoiceList null, and both overrides
 * dereference them.
 */
using System;
using System.Collections.Generic;

using grproLib;

using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Util;
using DALRETIX.InvoiceMgr.Logic;

namespace DALRETIX.InvoiceMgr.Report
{
	/// <summary>
	/// Uses the parameterless base constructor, so InvoiceInfo and MainForm stay unset.
	/// </summary>
	public class InvoiceOffsetlistReport : ReportShop
	{
		/// <summary>
		/// 纳税人资料
		/// </summary>
		private Taxpayer TaxpayerInfo { get; set; }

		/// <summary>
		/// 发票集合
		/// </summary>
		private IList<UniversalInvoice> InvoiceList { get; set; }

		public InvoiceOffsetlistReport() { }

		public InvoiceOffsetlistReport(Taxpayer taxpayerInfo, IList<UniversalInvoice> invoiceList)
		{
			TaxpayerInfo = taxpayerInfo;
			InvoiceList = invoiceList;
		}

		/// <summary>
		/// 表单打开前，进行报表初始化操作
		/// </summary>
		protected override void Report_Initialize()
		{
			var now = DateTime.Now;
			// On day 15 or earlier the previous month is used as the filing month. From day 16 on,
			// the current month is used.
			if (now.Day <= 15)
			{
				Report.ParameterByName("paramSbDate").AsString = DateTime.Now.AddMonths(-1).ToString("yyyyMM");
			}
			else
			{
				Report.ParameterByName("paramSbDate").AsString = DateTime.Now.ToString("yyyyMM");
			}
			Report.ParameterByName("paramTaxpayerNo").AsString = TaxpayerInfo.RegistryNo;
			Report.ParameterByName("paramTaxpayerName").AsString = TaxpayerInfo.TaxpayerName;
			Report.ParameterByName("paramInvoiceCount").AsString = string.Format("发票份数：{0}", InvoiceList.Count);
		}

		/// <summary>
		/// 更新明细表数据集
		/// </summary>
		protected override void Report_FetchRecord()
		{
			// Running totals that fill the footer parameters once the loop ends.
			var totalMoney = 0.0;
			var totalRatMoney = 0.0;

			//获取所有列
			var fdDrawTime = Report.FieldByName("fdDrawTime");
			var fdCatagoryCode = Report.FieldByName("fdCatagoryCode");
			var fdInvoiceNo = Report.FieldByName("fdInvoiceNo");
			var fdMoney = Report.FieldByName("fdMoney");
			var fdRatMoney = Report.FieldByName("fdRatMoney");
			var fdCustomerName = Report.FieldByName("fdCustomerName");
			var fdCustomerCode = Report.FieldByName("fdCustomerCode");
			var fdCustomerAddress = Report.FieldByName("fdCustomerAddress");
			var fdPayment = Report.FieldByName("fdPayment");

			foreach (var item in InvoiceList)
			{
				// Append opens a new record, the field assignments below fill it, and Post commits
				// it. Setting fields outside that pair would not add a row.
				Report.DetailGrid.Recordset.Append();

				fdDrawTime.AsDateTime = item.DrawTime;
				fdCatagoryCode.AsString = item.InvoiceBookInfo.CatagoryCode;
				fdInvoiceNo.AsString = item.InvoiceNo;
				fdMoney.AsString = Ime.DoubleFormat(item.TotalMoney);
				// The deduction is the invoice amount times Discount, for example 1000 × 0.13 =
				// 130.00.
				var dRatMoney = item.TotalMoney*item.Discount;
				// The unrounded amount is summed, so the footer total can differ by a cent from
				// the sum of the rounded rows.
				totalRatMoney = totalRatMoney + dRatMoney;
				fdRatMoney.AsString = string.Format("{0:f2}", dRatMoney);
				fdCustomerName.AsString = item.CustomerName;
				fdCustomerCode.AsString = item.CustomerCode;
				fdCustomerAddress.AsString = item.CustomerAddr;
				fdPayment.AsString = item.Payment.ToString();

				Report.DetailGrid.Recordset.Post();

				totalMoney += item.TotalMoney;
			}

			// Both totals are shown to two decimals. With an empty list they show 0.00 and the
			// count shows 0.
			Report.ParameterByName("paramTotalMoney").AsString = string.Format("合计发票金额：{0:f2}", (totalMoney));
			Report.ParameterByName("paramTotalRatMoney").AsString = string.Format("合计抵扣税额：{0:f2}", (totalRatMoney));
		}
    }
}

/*
 * Fills an invoice inventory report that lists a taxpayer's invoices over a date range. The
 * three-argument constructor stores the taxpayer, a two-element date array and the invoice list.
 * Report_Initialize writes the header parameters from that data. Report_FetchRecord appends one
 * detail row per invoice, then sets the money total and a summary remark from counts it gathers
 * during the same loop.
 */
using System;
using System.Collections.Generic;

using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Logic;
using DALRETIX.InvoiceMgr.Util;

namespace DALRETIX.InvoiceMgr.Report
{
    public class InvoiceInventoryReport : ReportShop
    {
        private Taxpayer TaxpayerInfo { get; set; }
        /// <summary>
        /// Read as a range: index 0 is the start date and index 1 is the end date, so the array
        /// needs at least two elements.
        /// </summary>
        private DateTime[] DrawTime { get; set; }
        private IList<Invoice> InvoiceList { get; set; }

        public InvoiceInventoryReport()
        {
        }
        public InvoiceInventoryReport(Taxpayer taxpayerInfo,
            DateTime[] drawTime, IList<Invoice> invoiceList)
        {
            TaxpayerInfo = taxpayerInfo;
            DrawTime = drawTime;
            InvoiceList = invoiceList;
        }
        protected override void Report_Initialize()
        {
            // The list number comes from the current clock ticks, not from stored data, so it
            // changes on every call.
            Report.ParameterByName("paramListNo").AsString = string.Format("{0}", DateTime.Now.Ticks);
            Report.ParameterByName("paramTaxpayerNo").AsString = TaxpayerInfo.RegistryNo;
            Report.ParameterByName("paramTaxpayerName").AsString = TaxpayerInfo.TaxpayerName;
            Report.ParameterByName("paramStartDate").AsDateTime = DrawTime[0];
            Report.ParameterByName("paramEndDate").AsDateTime = DrawTime[1];
            Report.ParameterByName("paramInvoiceCount").AsString = InvoiceList.Count.ToString();
        }

        protected override void Report_FetchRecord()
        {
            double totalMoney = 0.0;
            int invalidCount = 0;
            int redInvoiceCount = 0;
            // Field handles are looked up once before the loop. After each Append, values assigned
            // through these handles go into the new record until Post.
            grproLib.IGRField fdRowNo = Report.FieldByName("fdNo");
            grproLib.IGRField fdCatatoryCode = Report.FieldByName("fdCatagoryCode");
            grproLib.IGRField fdInvoiceNo = Report.FieldByName("fdInvoiceNo");
            grproLib.IGRField fdDrawTime = Report.FieldByName("fdDrawTime");
            grproLib.IGRField fdMoney = Report.FieldByName("fdMoney");
            grproLib.IGRField fdInvoiceState = Report.FieldByName("fdInvoiceState");
            grproLib.IGRField fdBlueInvoiceInfo = Report.FieldByName("fdBlueInvoiceNo");
            RedInvoiceManager redInvoiceManager = new RedInvoiceManager();
            for (int i = 0; i < InvoiceList.Count; i++)
            {
                Invoice invoice = InvoiceList[i];
                Report.DetailGrid.Recordset.Append();
                // Row numbers are one-based: i = 0 prints "1".
                fdRowNo.AsString = string.Format("{0}", i + 1);
                fdCatatoryCode.AsString = invoice.InvoiceBookInfo.CatagoryCode;
                fdInvoiceNo.AsString = invoice.InvoiceNo;
                fdDrawTime.AsDateTime = invoice.DrawTime;
                fdMoney.AsString = Ime.DoubleFormat(invoice.TotalMoney);
                // Any state other than Normal is printed with the voided text, not only one
                // specific state.
                fdInvoiceState.AsString = invoice.InvoiceState == InvoiceStateMode.Normal ? "正常" : "作废";
                if (invoice.IsRed)
                {
                    // For a red invoice, the original blue invoice is looked up. The result needs
                    // at least two elements and is printed as "first|second".
                    string[] blueInfo = redInvoiceManager.SelectBlueInvoiceInfo(invoice.InvoiceId);
                    fdBlueInvoiceInfo.AsString = string.Format("{0}|{1}", blueInfo[0], blueInfo[1]);
                    redInvoiceCount += 1;
                }
                // Voided invoices are counted but left out of the money total. Red invoices are
                // counted separately and still add to the total when Normal. Example: 100 normal,
                // 50 voided and -30 normal red gives total 70 and the remark counts 3, 2, 1, 1.
                if (invoice.InvoiceState != InvoiceStateMode.Normal)
                {
                    invalidCount += 1;
                }
                else
                {
                    totalMoney += invoice.TotalMoney;
                }
                Report.DetailGrid.Recordset.Post();
            }
            // Both parameters are set after the loop because they depend on the sums it built.
            Report.ParameterByName("paramTotalMoney").AsString = Ime.DoubleFormat(totalMoney);
            Report.ParameterByName("paramRemark").AsString = 
                string.Format("共有发票 {0} 份，其中正常票 {1} 份，作废票 {2} 份，红字发票 {3} 份。",
                InvoiceList.Count, InvoiceList.Count - invalidCount, invalidCount, redInvoiceCount);
        }
    }
}

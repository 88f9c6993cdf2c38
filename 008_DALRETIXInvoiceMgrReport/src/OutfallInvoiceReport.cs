/*
 * Fills an outfall invoice print from one OutfallInvoice. The constructor stores that object both
 * in the inherited InvoiceInfo and in the typed OutfallInvoiceInfo. Report_Initialize runs the
 * base setup first, then copies customer, shipping, amount, bank and unit details into parameters.
 * Report_FetchRecord adds one detail row per product in the invoice's product list.
 */
using System;

using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Util;

namespace DALRETIX.InvoiceMgr.Report
{
    public class OutfallInvoiceReport : ReportShop
    {
        private OutfallInvoice OutfallInvoiceInfo { get; set; }

        public OutfallInvoiceReport()
        {
        }

        /// <summary>
        /// Both references point to the same instance. InvoiceInfo serves the base-class and common
        /// reads such as DrawTime, while OutfallInvoiceInfo exposes the outfall-specific fields.
        /// The parameterless constructor leaves OutfallInvoiceInfo null, so the overrides would
        /// fail on it.
        /// </summary>
        public OutfallInvoiceReport(OutfallInvoice outfallInvoiceInfo)
        {
            InvoiceInfo = outfallInvoiceInfo;
            OutfallInvoiceInfo = outfallInvoiceInfo;
        }

        protected override void Report_Initialize()
        {
            // The base setup runs first, so any parameter it also sets is overwritten by the
            // assignments below.
            base.Report_Initialize();

            // BankName holds a bank name and an optional account part separated by '|'. Split
            // returns at least one element, so bankinfo[0] exists even without a '|'.
            string[] bankinfo = OutfallInvoiceInfo.BankName.Split('|');

            Report.ParameterByName("paramDrawTime").AsDateTime = InvoiceInfo.DrawTime;
            Report.ParameterByName("paramIndustryName").AsString = InvoiceInfo.IndustryName;
            Report.ParameterByName("paramCustomerName").AsString = OutfallInvoiceInfo.CustomerName;
            Report.ParameterByName("paramCustomerCode").AsString = OutfallInvoiceInfo.CustomerCode;
            Report.ParameterByName("paramCustomerAddr").AsString = OutfallInvoiceInfo.CustomerAddr;
            Report.ParameterByName("paramCustomerTel").AsString = OutfallInvoiceInfo.CustomerTel;
            Report.ParameterByName("paramContractNo").AsString = OutfallInvoiceInfo.ContractNo;
            Report.ParameterByName("paramStartPort").AsString = OutfallInvoiceInfo.StartPort;
            Report.ParameterByName("paramMoneyType").AsString = OutfallInvoiceInfo.MoneyType;
            Report.ParameterByName("paramTransitMode").AsString = OutfallInvoiceInfo.TransitMode;
            Report.ParameterByName("paramMidwayPort").AsString = OutfallInvoiceInfo.MidwayPort;
            Report.ParameterByName("paramTradeMode").AsString = OutfallInvoiceInfo.TradeMode;
            Report.ParameterByName("paramPayment").AsString = OutfallInvoiceInfo.Payment;
            Report.ParameterByName("paramDestnPort").AsString = OutfallInvoiceInfo.DestnPort;
            Report.ParameterByName("paramCreditNo").AsString = OutfallInvoiceInfo.CreditNo;
            // The amount goes out twice: as uppercase money words from Rmb.ToUpper and as a plain
            // number.
            Report.ParameterByName("paramUpperMoney").AsString = Rmb.ToUpper(OutfallInvoiceInfo.TotalMoney);
            Report.ParameterByName("paramTotalMoney").AsFloat = OutfallInvoiceInfo.TotalMoney;
            // "Bank|123" becomes "Bank(123)", while "Bank" or "Bank|" stays "Bank". Only the first
            // two pieces are used, so "A|B|C" becomes "A(B)".
            Report.ParameterByName("paramBankName").AsString = string.Format("{0}{1}", bankinfo[0],
                bankinfo.Length < 2 || string.IsNullOrEmpty(bankinfo[1]) ? "" : string.Format("({0})", bankinfo[1]));
            Report.ParameterByName("paramUnitName").AsString = OutfallInvoiceInfo.UnitName;
            Report.ParameterByName("paramUnitAddress").AsString = OutfallInvoiceInfo.UnitAddress;
            Report.ParameterByName("paramUnitTel").AsString = OutfallInvoiceInfo.UnitTel;
            Report.ParameterByName("paramUnitFax").AsString = OutfallInvoiceInfo.UnitFax;
            Report.ParameterByName("paramRemark").AsString = OutfallInvoiceInfo.Remark;
            Report.ParameterByName("paramDrawer").AsString = OutfallInvoiceInfo.Drawer;
            // The payee parameter takes PayeeName.
            Report.ParameterByName("paramChamblain").AsString = OutfallInvoiceInfo.PayeeName;
        }

        protected override void Report_FetchRecord()
        {
            // Fields are looked up by their database name, not by field name as in the inventory
            // report.
            grproLib.IGRField fdOrderNo = Report.FieldByDBName("fdOrderNo");
            grproLib.IGRField fdProductName = Report.FieldByDBName("fdProductName");
            grproLib.IGRField fdProductNum = Report.FieldByDBName("fdProductNum");
            grproLib.IGRField fdPrice = Report.FieldByDBName("fdPrice");
            grproLib.IGRField fdMoney = Report.FieldByDBName("fdMoney");

            // Each product gets one Append/Post pair. Quantity, price and money are written as
            // strings formatted by Ime.DoubleFormat. An empty product list yields no detail rows.
            foreach (UniversalInvoiceProduct product in OutfallInvoiceInfo.ProductList)
            {
                Report.DetailGrid.Recordset.Append();
                fdOrderNo.AsString = product.OrderNo;
                fdProductName.AsString = product.ProductName;
                fdProductNum.AsString = Ime.DoubleFormat(product.ProductNum);
                fdPrice.AsString = Ime.DoubleFormat(product.Price);
                fdMoney.AsString = Ime.DoubleFormat(product.Money);
                Report.DetailGrid.Recordset.Post();
            }
        }
    }
}

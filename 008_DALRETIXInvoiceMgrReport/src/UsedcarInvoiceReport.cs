/*
 * Fills a used-car sale invoice print from a UsedcarInvoice. The constructor stores the object
 * both as the inherited InvoiceInfo and as UsedcarInvoiceInfo. Report_Initialize runs the base
 * setup, then copies the machine print codes, buyer, seller, vehicle, amount, auction company,
 * market and drawer details into parameters. Both bank names are parsed with the same '|' rule
 * used by the other invoice reports. The class adds no detail rows of its own.
 */
using System;

using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Util;

namespace DALRETIX.InvoiceMgr.Report
{
    public class UsedcarInvoiceReport : ReportShop
    {
        /// <summary>
        /// Setting this public property alone does not update InvoiceInfo; only the one-argument
        /// constructor sets both to the same object.
        /// </summary>
        public UsedcarInvoice UsedcarInvoiceInfo { get; set; }

        public UsedcarInvoiceReport()
        {
        }
        public UsedcarInvoiceReport(UsedcarInvoice usedcarInvoiceInfo)
        {
            InvoiceInfo = usedcarInvoiceInfo;
            UsedcarInvoiceInfo = usedcarInvoiceInfo;
        }

        protected override void Report_Initialize()
        {
            base.Report_Initialize();

            // The draw time is read from the typed object here, not from InvoiceInfo as in the
            // other reports. Both refer to the same instance when the one-argument constructor is
            // used.
            Report.ParameterByName("paramDrawTime").AsDateTime = UsedcarInvoiceInfo.DrawTime;
            Report.ParameterByName("paramMachinePrintCode").AsString = UsedcarInvoiceInfo.MachinePrintCode;
            Report.ParameterByName("paramMachinePrintNo").AsString = UsedcarInvoiceInfo.MachinePrintNo;
            Report.ParameterByName("paramMachineNo").AsString = UsedcarInvoiceInfo.MachineNo;
            Report.ParameterByName("paramBuyerName").AsString = UsedcarInvoiceInfo.BuyerName;
            Report.ParameterByName("paramBuyerCode").AsString = UsedcarInvoiceInfo.BuyerCode;
            Report.ParameterByName("paramBuyerAddr").AsString = UsedcarInvoiceInfo.BuyerAddr;
            Report.ParameterByName("paramBuyerTel").AsString = UsedcarInvoiceInfo.BuyerTel;
            Report.ParameterByName("paramSellerName").AsString = UsedcarInvoiceInfo.SellerName;
            Report.ParameterByName("paramSellerCode").AsString = UsedcarInvoiceInfo.SellerCode;
            Report.ParameterByName("paramSellerAddr").AsString = UsedcarInvoiceInfo.SellerAddr;
            Report.ParameterByName("paramSellerTel").AsString = UsedcarInvoiceInfo.SellerTel;
            Report.ParameterByName("paramCarSignNo").AsString = UsedcarInvoiceInfo.CarSignNo;
            Report.ParameterByName("paramRegisterNo").AsString = UsedcarInvoiceInfo.RegisterNo;
            Report.ParameterByName("paramCarCode").AsString = UsedcarInvoiceInfo.CarCode;
            Report.ParameterByName("paramBrandModelName").AsString = UsedcarInvoiceInfo.BrandModelName;
            Report.ParameterByName("paramManagementName").AsString = UsedcarInvoiceInfo.ManagementName;
            Report.ParameterByName("paramCarTypeName").AsString = UsedcarInvoiceInfo.CarTypeName;
            // The amount goes out twice: as uppercase money words and as a plain number in the
            // price parameter.
            Report.ParameterByName("paramUpperMoney").AsString = Rmb.ToUpper(UsedcarInvoiceInfo.TotalMoney);
            Report.ParameterByName("paramPrice").AsFloat = UsedcarInvoiceInfo.TotalMoney;
            Report.ParameterByName("paramAuctionCompany").AsString = UsedcarInvoiceInfo.AuctionCompany;
            Report.ParameterByName("paramCompanyAddress").AsString = UsedcarInvoiceInfo.CompanyAddress;
            // The parameter and property names are used exactly as spelled, so the template must
            // define a parameter with this same name.
            Report.ParameterByName("paramCompayTaxpayerNo").AsString = UsedcarInvoiceInfo.CompayTaxpayerNo;
            Report.ParameterByName("paramCompanyTel").AsString = UsedcarInvoiceInfo.CompanyTel;
            // Split returns at least one piece. "X|Y" becomes "X(Y)", while "X" or "X|" stays "X",
            // and any pieces after the second are ignored.
            string[] bankInfo = UsedcarInvoiceInfo.CompanyBankName.Split('|');
            Report.ParameterByName("paramCompanyBankName").AsString = string.Format("{0}{1}", bankInfo[0],
                bankInfo.Length < 2 || string.IsNullOrEmpty(bankInfo[1]) ? "" : string.Format("({0})", bankInfo[1]));
            Report.ParameterByName("paramUsedCarMarket").AsString = UsedcarInvoiceInfo.UsedcarMarket;
            Report.ParameterByName("paramMarketTaxpayerNo").AsString = UsedcarInvoiceInfo.MarketTaxpayerNo;
            // bankInfo is reassigned before its second use, so the market bank name is built only
            // from MarketBankName.
            bankInfo = UsedcarInvoiceInfo.MarketBankName.Split('|');
            Report.ParameterByName("paramMarketBankName").AsString = string.Format("{0}{1}", bankInfo[0],
                bankInfo.Length < 2 || string.IsNullOrEmpty(bankInfo[1]) ? "" : string.Format("({0})", bankInfo[1]));
            Report.ParameterByName("paramMarketTel").AsString = UsedcarInvoiceInfo.MarketTel;
            Report.ParameterByName("paramMarketAddress").AsString = UsedcarInvoiceInfo.MarketAddress;
            Report.ParameterByName("paramRemark").AsString = UsedcarInvoiceInfo.Remark;
            Report.ParameterByName("paramDrawer").AsString = UsedcarInvoiceInfo.Drawer;
            // The drawing unit name is set last, along with the remark and drawer.
            Report.ParameterByName("paramDrawUnitName").AsString = UsedcarInvoiceInfo.DrawUnitName;
        }
    }
}

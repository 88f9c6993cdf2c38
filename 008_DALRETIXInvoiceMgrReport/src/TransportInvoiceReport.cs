/*
 * Fills a transport invoice report from a TransportInvoice. Header parameters are set when the
 * report initializes, and two subreports are filled row by row from the invoice's project list.
 * Report_Initialize runs the base setup, copies names, codes, amounts and remarks into named
 * parameters, then hooks a FetchRecord handler onto each subreport. Projects are split by
 * GoodsType: 1 goes to the freight list, 2 to the other-items list, and any other value to
 * neither. The invoice must come through the second constructor, since every handler reads
 * TransportInvoiceInfo.
 */
using System;
using System.Linq;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Report;
using DALRETIX.InvoiceMgr.Util;

namespace DALRETIX.InvoiceMgr.Report
{
    /// <summary>
    /// 内部运输统一发票打印
    /// </summary>
    public class TransportInvoiceReport : ReportShop
    {
        #region 私有属性

        /// <summary>
        /// 内部运输统一发票
        /// </summary>
        private TransportInvoice TransportInvoiceInfo { get; set; }

        /// <summary>
        /// 货物运输明细报表
        /// </summary>
        private grproLib.GridppReport rptFreightList = new grproLib.GridppReportClass();

        /// <summary>
        /// 其他项目明细报表
        /// </summary>
        private grproLib.GridppReport rptOtherList = new grproLib.GridppReportClass();

        #endregion

        #region 构造方法

        /// <summary>
        /// 构造方法
        /// </summary>
        public TransportInvoiceReport()
        { }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="transportInvoiceInfo">内部运输统一发票</param>
        public TransportInvoiceReport(TransportInvoice transportInvoiceInfo)
        {
            // The same object is kept twice: InvoiceInfo serves the shared date and drawer
            // parameters, and TransportInvoiceInfo serves the transport-specific fields.
            this.InvoiceInfo = transportInvoiceInfo;
            this.TransportInvoiceInfo = transportInvoiceInfo;
        }

        #endregion

        #region 重写报表事件

        /// <summary>
        /// Each party parameter is the name, a line break, then the code, so a consignee named "A"
        /// with code "B" prints on two lines. Amounts go through Ime.DoubleFormat, and TotalMoney
        /// also goes through Rmb.ToUpper for paramUpperMoney.
        /// </summary>
        protected override void Report_Initialize()
        {
            // Base setup runs first; the lines below then read this.Report and InvoiceInfo.
            base.Report_Initialize();

            // 开票时间
            this.Report.ParameterByName("paramDrawTime").AsString = this.InvoiceInfo.DrawTime.ToString("yyyy-MM-dd");
            // 开票人
            this.Report.ParameterByName("paramDrawer").AsString = this.InvoiceInfo.Drawer;
            // 行业名称
            this.Report.ParameterByName("paramIndustryName").AsString = this.TransportInvoiceInfo.IndustryName;
            // 收货人
            this.Report.ParameterByName("paramConsignee").AsString = String.Format("{0}{1}{2}", this.TransportInvoiceInfo.ConsigneeName, Environment.NewLine, this.TransportInvoiceInfo.ConsigneeCode);
            // 运输单位
            this.Report.ParameterByName("paramTraffic").AsString = String.Format("{0}{1}{2}", this.TransportInvoiceInfo.TrafficName, Environment.NewLine, this.TransportInvoiceInfo.TrafficCode);
            // 发货人
            this.Report.ParameterByName("paramConsignor").AsString = String.Format("{0}{1}{2}", this.TransportInvoiceInfo.ConsignorName, Environment.NewLine, this.TransportInvoiceInfo.ConsignorCode);
            // 税务机关
            this.Report.ParameterByName("paramTaxOffice").AsString = String.Format("{0}{1}{2}", this.TransportInvoiceInfo.TaxOfficeName, Environment.NewLine, this.TransportInvoiceInfo.TaxOfficeCode);
            // 货运金额
            this.Report.ParameterByName("paramFreightMoney").AsString = Ime.DoubleFormat(this.TransportInvoiceInfo.FreightMoney);
            // 其他项目金额
            this.Report.ParameterByName("paramOtherMoney").AsString = Ime.DoubleFormat(this.TransportInvoiceInfo.OtherMoney);
            // 备注
            this.Report.ParameterByName("paramRemark").AsString = this.TransportInvoiceInfo.Remark;
            // 金额（大写）
            this.Report.ParameterByName("paramUpperMoney").AsString = Rmb.ToUpper(this.TransportInvoiceInfo.TotalMoney);
            // 金额
            this.Report.ParameterByName("paramTotalMoney").AsString = Ime.DoubleFormat(this.TransportInvoiceInfo.TotalMoney);
            // 印签
            this.Report.ParameterByName("paramTrafficSign").AsString = this.TransportInvoiceInfo.TrafficName;

            // 明细子报表读取记录事件
            this.rptFreightList = this.Report.ControlByName("chdFreightList").AsSubReport.Report;
            // These subreport objects replace the ones created at field initialization; each
            // handler fills its subreport's rows when that subreport fetches records.
            this.rptFreightList.FetchRecord += this.freightReport_FetchRecord;
            this.rptOtherList = this.Report.ControlByName("chdOtherList").AsSubReport.Report;
            this.rptOtherList.FetchRecord += this.otherProjecttReport_FetchRecord;
        }

        /// <summary>
        /// 货物运输明细报表读取记录事件
        /// </summary>
        private void freightReport_FetchRecord()
        {
            try
            {
                // Looks the subreport up by name again instead of using rptFreightList; both refer
                // to chdFreightList.
                grproLib.GridppReport freightReport = this.Report.ControlByName("chdFreightList").AsSubReport.Report;
                grproLib.IGRField goodName = freightReport.FieldByDBName("fdGoodName");
                grproLib.IGRField goodNum = freightReport.FieldByDBName("fdGoodNum");
                grproLib.IGRField price = freightReport.FieldByDBName("fdPrice");
                grproLib.IGRField mileage = freightReport.FieldByDBName("fdMileage");
                // The field handles are fetched once and reused for every row appended in the
                // loop.
                grproLib.IGRField money = freightReport.FieldByDBName("fdGoodMoney");

                // A null ProjectList makes this loop throw, and an empty list gives a subreport
                // with no rows.
                foreach (TransportInvoiceProject project in this.TransportInvoiceInfo.ProjectList)
                {
                    // 货物项目
                    if (project.GoodsType == 1)
                    {
                        // Append opens a record, the field writes fill it and Post commits it, so
                        // each freight project becomes exactly one row. Quantity, price and
                        // mileage use the three-argument DoubleFormat with 3, and money uses the
                        // one-argument form.
                        freightReport.DetailGrid.Recordset.Append();

                        // 货物名称
                        goodName.AsString = project.GoodsName;
                        // 货物数量
                        goodNum.AsString = Ime.DoubleFormat(project.GoodsNum, 3);
                        // 单价
                        price.AsString = Ime.DoubleFormat(project.Price, 3);
                        // 运输里程（公里）
                        mileage.AsString = Ime.DoubleFormat(project.Mileage, 3);
                        // 金额
                        money.AsString = Ime.DoubleFormat(project.Money);

                        freightReport.DetailGrid.Recordset.Post();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 其他项目明细报表读取记录事件
        /// </summary>
        private void otherProjecttReport_FetchRecord()
        {
            // Same lookup pattern as the freight handler, for chdOtherList with only name and
            // amount fields.
            grproLib.GridppReport otherProjectReport = this.Report.ControlByName("chdOtherList").AsSubReport.Report;
            grproLib.IGRField projectName = otherProjectReport.FieldByDBName("fdProjectName");
            grproLib.IGRField money = otherProjectReport.FieldByDBName("fdProjectMoney");

            // Walks the same list as the freight handler, so a project with GoodsType 2 appears
            // only here.
            foreach (TransportInvoiceProject project in this.TransportInvoiceInfo.ProjectList)
            {
                // 其他项目
                if (project.GoodsType == 2)
                {
                    otherProjectReport.DetailGrid.Recordset.Append();

                    // 项目名称
                    projectName.AsString = project.GoodsName;
                    // 项目金额
                    money.AsString = Ime.DoubleFormat(project.Money);

                    // Commits the row; a project whose type is neither 1 nor 2 reaches neither
                    // subreport.
                    otherProjectReport.DetailGrid.Recordset.Post();
                }
            }
        }

        #endregion
    }
}

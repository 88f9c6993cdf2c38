/*
 * Fills a passenger ticket invoice print from a PassengerInvoice. The constructor stores the
 * object both as the inherited InvoiceInfo and as PassengerInvoiceInfo. Report_Initialize runs the
 * base setup, then copies the stations, prices, ticket type, times, seat, wicket and car into
 * parameters. The class adds no detail rows of its own.
 */
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Util;

namespace DALRETIX.InvoiceMgr.Report
{
    public class PassengerInvoiceReport : ReportShop
    {
        /// <summary>
        /// Setting this public property alone does not update InvoiceInfo; only the one-argument
        /// constructor sets both.
        /// </summary>
        public PassengerInvoice PassengerInvoiceInfo { get; set; }

        public PassengerInvoiceReport()
        {
        }
        public PassengerInvoiceReport(PassengerInvoice passengerInvoiceInfo)
        {
            InvoiceInfo = passengerInvoiceInfo;
            PassengerInvoiceInfo = passengerInvoiceInfo;
        }

        protected override void Report_Initialize()
        {
            base.Report_Initialize();

            Report.ParameterByName("paramDepartureStation").AsString = PassengerInvoiceInfo.DepartureStation;
            Report.ParameterByName("paramDestinationStation").AsString = PassengerInvoiceInfo.DestinationStation;
            Report.ParameterByName("paramGuidePrice").AsFloat = PassengerInvoiceInfo.GuidePrice;
            // The printed price is TotalMoney, and the guide price is shown separately above.
            Report.ParameterByName("paramPrice").AsFloat = PassengerInvoiceInfo.TotalMoney;
            Report.ParameterByName("paramTicketType").AsString = PassengerInvoiceInfo.TicketType;
            Report.ParameterByName("paramTravelTime").AsDateTime = PassengerInvoiceInfo.TravelTime;
            Report.ParameterByName("paramDrivingTime").AsString = PassengerInvoiceInfo.DrivingTime;
            Report.ParameterByName("paramSeatNo").AsString = PassengerInvoiceInfo.SeatNo;
            Report.ParameterByName("paramWicket").AsString = PassengerInvoiceInfo.Wicket;
            Report.ParameterByName("paramCarNo").AsString = PassengerInvoiceInfo.CarNo;
        }
    }
}

using System;

namespace DALRETIX.InvoiceMgr.Model
{
    /// <summary>
    /// 旅客车票实体
    /// </summary>
    [Serializable]
    public class PassengerInvoice : Invoice
    {
        /// <summary>
        /// 票据ID
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 出发站
        /// </summary>
        public string DepartureStation { get; set; }

        /// <summary>
        /// 目的站
        /// </summary>
        public string DestinationStation { get; set; }

        /// <summary>
        /// 挂牌价
        /// </summary>
        public double GuidePrice { get; set; }

        /// <summary>
        /// 燃油费
        /// </summary>
        public double FuelSurcharge { get; set; }

        /// <summary>
        /// 优惠价
        /// </summary>
        public double ExecuPrice { get; set; }

        /// <summary>
        /// 票价
        /// </summary>
        public double Price { get; set; }

        /// <summary>
        /// 票种
        /// </summary>
        public string TicketType { get; set; }

        /// <summary>
        /// 班次
        /// </summary>
        public string CarType { get; set; }

        /// <summary>
        /// 乘车时间
        /// </summary>
        public DateTime TravelTime { get; set; }

        /// <summary>
        /// 行驶时间
        /// </summary>
        public string DrivingTime { get; set; }

        /// <summary>
        /// 座位号
        /// </summary>
        public string SeatNo { get; set; }

        /// <summary>
        /// 窗口
        /// </summary>
        public string Wicket { get; set; }

        /// <summary>
        /// 车牌照号
        /// </summary>
        public string CarNo { get; set; }

        /// <summary>
        /// 条形码模式
        /// </summary>
        public TicketBarcodeMode BarcodeMode { get; set; }
    }
}

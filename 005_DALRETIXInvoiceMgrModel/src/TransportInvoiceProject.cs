using System;

namespace DALRETIX.InvoiceMgr.Model
{
    /// <summary>
    /// 公路发票发票项目表
    /// </summary>
    [Serializable]
    public class TransportInvoiceProject
    {
        /// <summary>
        /// 编号
        /// </summary>
        public string Id { get; set; }
        
        /// <summary>
        /// 发票编号
        /// </summary>
        public string InvoiceId { get; set; }

        /// <summary>
        /// 货物名称
        /// </summary>
        public string GoodsName { get; set; }

        /// <summary>
        /// 货物数量
        /// </summary>
        public double GoodsNum { get; set; }

        /// <summary>
        /// 单价
        /// </summary>
        public double Price { get; set; }

        /// <summary>
        ///  运价里程
        /// </summary>
        public double Mileage { get; set; }

        /// <summary>
        /// 金额 
        /// </summary>
        public double Money { get; set; }

        /// <summary>
        /// 货物类型
        /// </summary>
        public int GoodsType { get; set; }
    }
}

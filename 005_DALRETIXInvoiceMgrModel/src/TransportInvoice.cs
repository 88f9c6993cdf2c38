using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DALRETIX.InvoiceMgr.Model
{
    /// <summary>
    /// 公路货物运输发票
    /// </summary>
    [Serializable]
    public class TransportInvoice : Invoice
    {
        /// <summary>
        /// 发票编号
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 收货人名称
        /// </summary>
        public string ConsigneeName { get; set; }

        /// <summary>
        /// 收货人代码
        /// </summary>
        public string ConsigneeCode { get; set; }

        /// <summary>
        /// 承运人及运输工具名称
        /// </summary>
        public string TrafficName { get; set; }

        /// <summary>
        /// 承运人及运输工具代码
        /// </summary>
        public string TrafficCode { get; set; }

        /// <summary>
        /// 发货人名称
        /// </summary>
        public string ConsignorName { get; set; }

        /// <summary>
        /// 发货人代码
        /// </summary>
        public string ConsignorCode { get; set; }

        /// <summary>
        /// 主管税务机关名称
        /// </summary>
        public string TaxOfficeName { get; set; }

        /// <summary>
        /// 主管税务代码
        /// </summary>
        public string TaxOfficeCode { get; set; }

        /// <summary>
        /// 运费小计
        /// </summary>
        public double FreightMoney { get; set; }

        /// <summary>
        /// 其它费用小计
        /// </summary>
        public double OtherMoney { get; set; }

        /// <summary>
        /// 发票详细项目列表
        /// </summary>
        [XmlIgnore]
        public IList<TransportInvoiceProject> ProjectList { get; set; } //打印使用列项目(序列化xml格式有问题，所以打印缺列表时，再加载)          

        public TransportInvoice()
        {
            ProjectList = new List<TransportInvoiceProject>();
        }
    }
}

using System;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.Model
{
    [Serializable]
    public class OffsetList
    {
        /// <summary>
        /// 开票时间
        /// </summary>
        public DateTime DrawTime { get; set; }

        /// <summary>
        /// 发票分类编码
        /// </summary>
        public string CatagoryCode { get; set; }

        /// <summary>
        /// 发票号码
        /// </summary>
        public int InvoiceNo { get; set; }

        /// <summary>
        /// 总金额(价税合计)
        /// </summary>
        public decimal TotalMoney { get; set; }

        /// <summary>
        /// 金额
        /// </summary>
        public decimal RatMoney { get; set; }

        /// <summary>
        /// 客户名称
        /// </summary>
        public string CustomerName { get; set; }

        /// <summary>
        /// 客户号码
        /// </summary>
        public string CustomerCode { get; set; }

        /// <summary>
        /// 客户地址
        /// </summary>
        public string CustomerAddress { get; set; }

        /// <summary>
        /// 付款方式
        /// </summary>
        public Payment Payment { get; set; }
    }
}

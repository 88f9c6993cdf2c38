using System;

namespace DALRETIX.InvoiceMgr.Model
{
    [Serializable]
    public class InvoiceInventory
    {
        /// <summary>
        /// 编号
        /// </summary>
        public int No { get; set; }

        /// <summary>
        /// 发票分类编码
        /// </summary>
        public string CatagoryCode { get; set; }

        /// <summary>
        /// 发票号码
        /// </summary>
        public int InvoiceNo { get; set; }

        /// <summary>
        /// 开票时间
        /// </summary>
        public DateTime DrawTime { get; set; }

        /// <summary>
        /// 金额(价税合计)
        /// </summary>
        public decimal TotalMoney { get; set; }

        /// <summary>
        /// '发票状态  正常(0)、作废(1)
        /// </summary>
        public bool InvoiceState { get; set; }

        /// <summary>
        /// 蓝字发票号码藏码
        /// </summary>
        public string BlueCatagoryCodeAndInvoiceNo { get; set; }
    }
}

using System;

namespace DALRETIX.InvoiceMgr.Model
{
    [Serializable]
    public class InvoiceSearch
    {
        /// <summary>
        /// InvoiceTypeCode
        /// </summary>
        public string InvoiceTypeCode { get; set; }

        /// <summary>
        /// StartTime
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// EndTime
        /// </summary>
        public DateTime EndTime { get; set; }

        /// <summary>
        /// CatagoryCode
        /// </summary>
        public string CatagoryCode { get; set; }

        /// <summary>
        /// InvoiceNo
        /// </summary>
        public string InvoiceNo { get; set; }

        /// <summary>
        /// CustomerName
        /// </summary>
        public string CustomerName { get; set; }

        /// <summary>
        /// 开票人
        /// </summary>
        public string Drawer { get; set; }

        /// <summary>
        /// invoice_state   状态 0、正常 1、作废
        /// </summary>
        public int InvoiceState { get; set; }

        /// <summary>
        /// is_upload   是否导出 0、否 1、是
        /// </summary>
        public int ExportState { get; set; }

        /// <summary>
        /// is_upload   是否上传 0、否 1、是
        /// </summary>
        public int UploadState { get; set; }

        /// <summary>
        /// is_red      是否只显示红色 1、打印红色
        /// </summary>
        public bool OnlyRedInvoice { get; set; }

        /// <summary>
        /// TaxpayerId 税务登记证机关编号
        /// </summary>
        public string TaxpayerId { get; set; }

    }
}

/*
 * Links one InvoiceType to one Industry under its own Id. It holds references to both objects
 * rather than their key strings.
 */
using System;


namespace DALRETIX.InvoiceMgr.Model
{
    [Serializable]
    public class InvoiceType_Industry
    {
        public InvoiceType_Industry() { }

        /// <summary>
        /// The stored references point to the caller's objects, so edits made through either side
        /// are visible to the other.
        /// </summary>
        public InvoiceType_Industry(string id, InvoiceType invoiceTypeInfo, Industry industryInfo)
        {
            Id = id;
            InvoiceTypeInfo = invoiceTypeInfo;
            IndustryInfo = industryInfo;
        }

        /// <summary>
        /// Id
        /// </summary>
        public string Id { get; set; }
 
        /// <summary>
        /// 发票类型
        /// </summary>
        public InvoiceType InvoiceTypeInfo { get; set; }

        /// <summary>
        /// 行业信息
        /// </summary>
        public Industry IndustryInfo { get; set; }

    }
}

/*
 * Describes one invoice type: id, name, code, InSystemCode, an item limit, an export-service flag,
 * a remark and the owning taxpayer's id. InvoiceBook and InvoiceType_Industry each hold a
 * reference to an InvoiceType object.
 */
using System;

namespace DALRETIX.InvoiceMgr.Model
{
    [Serializable]
    public class InvoiceType
    {
        /// <summary>
        /// TypeId
        /// </summary>
        public string TypeId { get; set; }

        /// <summary>
        /// TypeName
        /// </summary>
        public string TypeName { get; set; }

        /// <summary>
        /// TypeCode
        /// </summary>
        public string TypeCode { get; set; }

        /// <summary>
        /// InSystemCode
        /// </summary>
        public string InSystemCode { get; set; }

        /// <summary>
        /// MaxItem
        /// </summary>
        public int MaxItem { get; set; }

        /// <summary>
        /// IsExportService
        /// </summary>
        public bool IsExportService { get; set; }

        public string Remark { get; set; }

        /// <summary>
        /// TaxpayerId
        /// </summary>
        public string TaxpayerId { get; set; }

        /// <summary>
        /// MaxItem starts at 0 and IsExportService at false.
        /// </summary>
        public InvoiceType() { }

        /// <summary>
        /// InSystemCode has no parameter, so it stays null unless it is set afterwards. The other
        /// seven properties take the arguments as given.
        /// </summary>
        public InvoiceType(string typeId, string typeName, string typeCode, int maxItem,  bool isExportService, string remark, string taxpayerId)
        {
            TypeId = typeId;
            TypeName = typeName;
            TypeCode = typeCode;
            MaxItem = maxItem;
            IsExportService = isExportService;
            Remark = remark;
            TaxpayerId = taxpayerId;
        }
    }
}

/*
 * Declares invoice type storage: insert, an existence check, a per-taxpayer list, and three single
 * lookups that each take an InvoiceType as the query.
 */
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.IDal
{
    /// <summary>
    /// 发票类型服务接口
    /// </summary>
    public interface IInvoiceTypeService
    {
        void Insert(InvoiceType invoiceTypeInfo);
        bool Exists(InvoiceType invoiceTypeInfo);
        IList<InvoiceType> SelectInvoiceTypeList(string taxpayerId);
        InvoiceType SelectInvoiceType_By_TypeId(InvoiceType invoiceTypeInfo);
        InvoiceType SelectInvoiceType_By_TypeCode(InvoiceType invoiceTypeInfo);
        InvoiceType SelectInvoiceType(InvoiceType invoiceTypeInfo);
    }
}

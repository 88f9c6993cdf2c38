/*
 * Contract to insert a universal invoice, read the one tied to a given invoice, and list offset
 * invoices that match search criteria.
 */
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.IDal
{
    /// <summary>
    /// 通用发票服务接口
    /// </summary>
    public interface IUniversalInvoiceService
    {
        void Insert(UniversalInvoice universalInvoiceInfo);
        UniversalInvoice SelectUniversalInvoice(Invoice invoiceInfo);
        IList<UniversalInvoice> SelectInvoiceOffsetList(InvoiceSearch invoiceSearchInfo);
    }
}

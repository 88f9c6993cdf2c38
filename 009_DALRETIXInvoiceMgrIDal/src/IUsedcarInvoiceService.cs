/*
 * Contract to insert a used-car invoice and to read the one tied to a given invoice.
 */
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.IDal
{
    /// <summary>
    /// 二手车发票服务接口
    /// </summary>
    public interface IUsedcarInvoiceService
    {
        void Insert(UsedcarInvoice usedcarInvoiceInfo);
        UsedcarInvoice SelectUsedcarInvoice(Invoice invoiceInfo);
    }
}

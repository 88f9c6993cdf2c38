/*
 * Declares saving an OutfallInvoice and fetching one for a given Invoice.
 */
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.IDal
{
    /// <summary>
    /// 废品回收发票服务接口
    /// </summary>
    public interface IOutfallInvoiceService
    {
        void Insert(OutfallInvoice outfallInvoiceInfo);
        OutfallInvoice SelectOutfallInvoice(Invoice invoiceInfo);
    }
}

/*
 * Contract to insert a transport invoice and to read the one tied to a given invoice.
 */
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.IDal
{
    /// <summary>
    /// 货运发票服务接口
    /// </summary>
    public interface ITransportInvoiceService
    {
        void Insert(TransportInvoice transportInvoiceInfo);
        TransportInvoice SelectTransportInvoice(Invoice invoiceInfo);
    }
}

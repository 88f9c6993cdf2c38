/*
 * Declares saving a PassengerInvoice and fetching one for a given Invoice.
 */
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.IDal
{
    /// <summary>
    /// 客运发票服务接口
    /// </summary>
    public interface IPassengerInvoiceService
    {
        void Insert(PassengerInvoice passengerInvoiceInfo);
        PassengerInvoice SelectPassengerInvoice(Invoice invoiceInfo);
    }
}

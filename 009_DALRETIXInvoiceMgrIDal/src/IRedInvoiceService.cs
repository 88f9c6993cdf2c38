/*
 * Data-access contract for red invoices: insert one, check for one by blue invoice category code,
 * number and taxpayer, read by invoice id, or list all.
 */
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.IDal
{
    /// <summary>
    /// 红字发票服务接口
    /// </summary>
    public interface IRedInvoiceService
    {
        void Insert(RedInvoice redInvoiceInfo);
        bool Exists(string blueCatagoryCode, string blueInvoiceNo, string taxpayerId);
        string[] SelectBlueInvoiceInfo(string invoiceId);
        RedInvoice SelectRedInvoice(string invoiceId);
        IList<RedInvoice> SelectAllRedInvoice();
    }
}

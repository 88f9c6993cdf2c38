/*
 * Declares invoice storage and reporting: insert, modify, existence checks, a count, and lookups
 * and lists by taxpayer or by InvoiceSearch criteria, plus three keyed summaries.
 */
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.IDal
{
    /// <summary>
    /// 发票服务接口
    /// </summary>
    public interface IInvoiceService
    {
        void Insert(Invoice invoiceInfo);
        void Modify(Invoice invoiceInfo);
        bool Exists(Invoice invoiceInfo);
        bool Exists(string typeCode, string catagoryCode, string invoiceNo, string taxpayerId);
        int SelectInvoiceCount(string taxpayerId);
        IList<Invoice> SelectInvoiceList(InvoiceSearch invoiceSearchInfo);
        Invoice SelectInvoice(string catagoryCode, string invoiceNo, string taxpayerId);
        IList<Invoice> SelectInvoiceList(string taxpayerId);
        /// <summary>
        /// The summaries return keyed values: one double per key here, then a double array and an
        /// int array per key in the next two.
        /// </summary>
        Dictionary<string, double> SelectMonthInvoiceMoneyOfYear(InvoiceSearch invoiceSearchInfo);
        Dictionary<string, double[]> SelectDayInvoiceMoneyOfMonth(InvoiceSearch invoiceSearchInfo);
        Dictionary<string, int[]> SelectInvoiceCountOfMonth(InvoiceSearch invoiceSearchInfo);
        IList<Invoice> SelectAllInvoices();
    }
}

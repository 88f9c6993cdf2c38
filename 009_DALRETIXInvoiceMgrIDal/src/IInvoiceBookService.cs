/*
 * Declares invoice book storage: insert, two ways to set a default, a next-number update, two
 * checks on a number, and default, per-type and full lookups.
 */
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.IDal
{
    /// <summary>
    /// 发票本服务接口
    /// </summary>
    public interface IInvoiceBookService
    {
        void Insert(InvoiceBook invoiceBookInfo);
        /// <summary>
        /// This overload names the book and the invoice type by id instead of passing an
        /// InvoiceBook.
        /// </summary>
        void SetDefault(string invoiceBookId, string invoiceTypeId);
        void SetDefault(InvoiceBook invoiceBookInfo);
        void ModifyNextNo(InvoiceBook invoiceBookInfo);
        bool Exists(string catagoryCode, string invoiceNo, string taxpayerId);
        bool ValidateInvoiceBookNo(InvoiceBook invoiceBookInfo);
        InvoiceBook SelectInvoiceBook(InvoiceBook invoiceBookInfo);
        InvoiceBook SelectDefaultInvoiceBook(string typeCode, string taxpayerId);
        IList<InvoiceBook> SelectInvoiceBookList(string typeCode, string taxpayerId);
        IList<InvoiceBook> SelectAllInvoiceBook();
    }
}

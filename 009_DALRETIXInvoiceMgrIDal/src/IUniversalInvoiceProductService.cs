/*
 * Contract to insert universal invoice products and to list the products that belong to a given
 * invoice.
 */
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.IDal
{
    /// <summary>
    /// 通用发票商品服务接口
    /// </summary>
    public interface IUniversalInvoiceProductService
    {
        void Insert(UniversalInvoiceProduct universalInvoiceProductInfo);
        IList<UniversalInvoiceProduct> SelectUniversalInvoiceProductList(Invoice invoiceInfo);
    }
}

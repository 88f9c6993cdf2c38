/*
 * Declares product storage: insert, modify, delete, an existence check, a per-taxpayer count,
 * names and list, lookups by name or by id, and a list that takes no taxpayer.
 */
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.IDal
{
    /// <summary>
    /// 商品服务接口
    /// </summary>
    public interface IProductService
    {
        void Insert(Product productInfo);
        void Modify(Product productInfo);
        void Delete(Product productInfo);
        bool Exists(Product productInfo);
        int SelectProductCount(string taxpayerId);
        IList<string> SelectProductName(string taxpayerId);
        /// <summary>
        /// Returns a list rather than a single Product for the given name.
        /// </summary>
        IList<Product> SelectProductListByName(string productName, string taxpayerId);
        Product SelectProduct(string productId);
        IList<Product> SelectProductList(string taxpayerId);
        IList<Product> SelectAllProduct();
    }
}

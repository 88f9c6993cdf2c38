/*
 * Maintains product records through one IProductService: insert, update, delete, existence test,
 * count, name list, name search, lookup by id and two list queries. Each method passes its
 * arguments through unchanged, returns the service's value unchanged and rethrows any exception
 * from its catch block. Most queries are scoped by taxpayerId. SelectProduct uses a product id
 * alone, and SelectAllProduct takes no filter.
 */
using System;
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.DataFactory;
using DALRETIX.InvoiceMgr.IDal;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Util;

namespace DALRETIX.InvoiceMgr.Logic
{
    /// <summary>
    /// 商品
    /// </summary>
    public class ProductManager
    {
        private readonly IProductService service = OledbDataFactory.CreateProductService();

        /// <summary>
        /// 插入商品
        /// </summary>
        /// <param name="productInfo"></param>
        public void Insert(Product productInfo)
        {
            try
            {
                this.service.Insert(productInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 修改商品
        /// </summary>
        /// <param name="productInfo"></param>
        public void Modify(Product productInfo)
        {
            try
            {
                this.service.Modify(productInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除商品
        /// </summary>
        /// <param name="productInfo"></param>
        public void Delete(Product productInfo)
        {
            try
            {
                // Deletes by the whole Product object; which field identifies the row is decided
                // by the service.
                this.service.Delete(productInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 判断商品是否存在
        /// </summary>
        /// <param name="productInfo"></param>
        /// <returns></returns>
        public bool Exists(Product productInfo)
        {
            try
            {
                // The service's answer is returned directly; a failure is thrown rather than
                // reported as false.
                return this.service.Exists(productInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 商品数目
        /// </summary>
        /// <returns></returns>
        public int SelectProductCount(string taxpayerId)
        {
            try
            {
                return this.service.SelectProductCount(taxpayerId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询商品名称列表
        /// </summary>
        /// <returns></returns>
        public IList<string> SelectProductName(string taxpayerId)
        {
            try
            {
                // Returns names only, not Product objects; SelectProductListByName returns the
                // matching objects.
                return this.service.SelectProductName(taxpayerId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据名称查询商品列表
        /// </summary>
        /// <param name="productName"></param>
        /// <returns></returns>
        public IList<Product> SelectProductListByName(string productName, string taxpayerId)
        {
            try
            {
                // Whether productName must match exactly or in part is left to the service.
                return this.service.SelectProductListByName(productName, taxpayerId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询商品资料
        /// </summary>
        /// <param name="productId"></param>
        /// <returns></returns>
        public Product SelectProduct(string productId)
        {
            try
            {
                // Looks up by product id alone, with no taxpayer scope.
                return this.service.SelectProduct(productId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询商品列表
        /// </summary>
        /// <returns></returns>
        public IList<Product> SelectProductList(string taxpayerId)
        {
            try
            {
                return this.service.SelectProductList(taxpayerId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询所有商品列表
        /// </summary>
        /// <returns></returns>
        public IList<Product> SelectAllProduct()
        {
            try
            {
                // Unlike SelectProductList, this applies no taxpayer filter.
                return this.service.SelectAllProduct();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}

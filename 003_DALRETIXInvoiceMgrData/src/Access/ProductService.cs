/*
 * Maps rows of the Products table in an Access database to Product objects and back, sending OLE
 * DB statements with positional "?" parameters through DbHelper. Insert, Modify and Delete each
 * run a single statement. List lookups load a DataTable and convert each row with
 * GetProductListFromDataTable. The lookup by id reads the first row of a data reader in
 * GetProductFromDataReader, which also closes the reader and the helper connection. The name,
 * by-name and per-taxpayer list queries return only rows whose State is true; the count, by-id and
 * all-rows reads do not filter on State.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Collections.Generic;

using DALRETIX.InvoiceMgr.IDal;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.Data.Access
{
    /// <summary>
    /// ProductService访问Access数据库。
    /// </summary>
    public class ProductService : IProductService
    {
        /// <summary>
        /// 插入商品信息记录。
        /// </summary>
        /// <param name="productInfo">商品信息。</param>
        public void Insert(Product productInfo)
        {
            // The OLE DB provider binds "?" markers by position, not by name, so the parameter
            // array must list values in exactly the order of the insert's column list. State is
            // not among the written columns; only Modify sets it.
            try
            {
                string cmdText = "insert into [Products]([ProductId],[ProductName],[Specification],[ProductUnit],[Price],[TaxpayerId]) "
                    + "values(?,?,?,?,?,?)";

                // A null or empty Specification or ProductUnit is stored as "". Exists turns a
                // missing Specification into "" in the same way, so both compare the same value.
                // For example, a product saved with Specification null is stored with "" and is
                // later found by Exists using "".
                OleDbParameter[] prams = new OleDbParameter[] {
                    new OleDbParameter("?",productInfo.ProductId),
                    new OleDbParameter("?",productInfo.ProductName),
                    new OleDbParameter("?",string.IsNullOrEmpty(productInfo.Specification) ? "" : productInfo.Specification),
                    new OleDbParameter("?",string.IsNullOrEmpty(productInfo.ProductUnit) ? "" : productInfo.ProductUnit),
                    new OleDbParameter("?",productInfo.Price),

                    new OleDbParameter("?", productInfo.TaxpayerId)
                };

                DbHelper.ExecuteNonQuery(cmdText, prams);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 修改商品信息记录。
        /// </summary>
        /// <param name="productInfo">商品信息。</param>
        public void Modify(Product productInfo)
        {
            // Updates name, specification, unit, price and State of the row with the given
            // ProductId. TaxpayerId is left unchanged, so a product cannot be moved to another
            // taxpayer through this method.
            try
            {
                string cmdText = "update [Products] set [ProductName] = ?,[Specification] = ?,[ProductUnit] = ?,[Price] = ?,[State] = ? "
                    + "where [ProductId] = ?";

                // ProductId must come last because its "?" is in the where clause, after the five
                // markers of the set list. Moving it would bind the id to a set column and the
                // product name to the where clause.
                OleDbParameter[] prams = new OleDbParameter[] {
                    new OleDbParameter("?",productInfo.ProductName),
                    new OleDbParameter("?",string.IsNullOrEmpty(productInfo.Specification) ? "" : productInfo.Specification),
                    new OleDbParameter("?",string.IsNullOrEmpty(productInfo.ProductUnit) ? "" : productInfo.ProductUnit),
                    new OleDbParameter("?",productInfo.Price),
                    new OleDbParameter("?",productInfo.State),
                    new OleDbParameter("?",productInfo.ProductId)
                };

                DbHelper.ExecuteNonQuery(cmdText, prams);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除商品信息记录。
        /// </summary>
        /// <param name="productInfo">商品信息。</param>
        public void Delete(Product productInfo)
        {
            try
            {
                // Matches on ProductId only, and the other Product fields are ignored. An id with
                // no matching row makes the delete affect zero rows.
                string cmdText = "delete from [Products] where [ProductId] = ?";

                OleDbParameter pram = new OleDbParameter("?", productInfo.ProductId);

                DbHelper.ExecuteNonQuery(cmdText, pram);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 判断该商品是否已经存在。
        /// </summary>
        /// <param name="productInfo">商品信息。</param>
        /// <returns>如果存在为true；反之为false。</returns>
        public bool Exists(Product productInfo)
        {
            try
            {
                // A product counts as existing when any row of the same taxpayer has the same name
                // and specification, whatever its State or ProductId. This catches a duplicate
                // that differs only in id.
                string cmdText = "select count(*) from [Products] where [ProductName] = ? and [Specification] = ? and [TaxpayerId] = ?";

                // Specification is normalised exactly as in Insert; otherwise a product stored
                // with "" could not be matched by a caller whose Specification is null.
                OleDbParameter[] prams = new OleDbParameter[] {
                    new OleDbParameter("?", productInfo.ProductName),
                    new OleDbParameter("?", string.IsNullOrEmpty(productInfo.Specification) ? "" : productInfo.Specification),
                    new OleDbParameter("?", productInfo.TaxpayerId)
                };

                object result = DbHelper.ExecuteScale(cmdText, prams);

                // A DBNull scalar is treated as no match. Otherwise any count above zero gives
                // true: 2 matching rows give true, and 0 gives false.
                return (result != DBNull.Value && Convert.ToInt32(result) > 0) ? true : false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询某一税务平台下的商品的数量。
        /// </summary>
        /// <param name="taxpayerId">税务平台Id。</param>
        /// <returns>商品的数量。</returns>
        public int SelectProductCount(string taxpayerId)
        {
            try
            {
                // Counts every row of the taxpayer, including rows whose State is false, so the
                // result can exceed the length of SelectProductList for the same taxpayer.
                string cmdText = "select count(*) from [Products] where [TaxpayerId] = ?";

                OleDbParameter pram = new OleDbParameter("?", taxpayerId);

                object result = DbHelper.ExecuteScale(cmdText, pram);

                // A DBNull scalar is reported as 0 products instead of failing in Convert.ToInt32.
                return result == DBNull.Value ? 0 : Convert.ToInt32(result);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询某一税务平台下所有商品名称。
        /// </summary>
        /// <param name="taxpayerId">税务平台Id。</param>
        /// <returns>商品名称列表。</returns>
        public IList<string> SelectProductName(string taxpayerId)
        {
            try
            {
                IList<string> productNameList = new List<string>();

                // distinct collapses names shared by several specifications. For example, two
                // active "Bolt" rows with different sizes yield a single "Bolt". Only State true
                // rows are included, sorted by name.
                string cmdText = "select distinct [ProductName] from [Products] where [TaxpayerId] = ? and [State] = true order by [ProductName]";

                OleDbParameter pram = new OleDbParameter("?", taxpayerId);

                DataTable dt = DbHelper.ExecuteDataTable(cmdText, pram);

                foreach (DataRow row in dt.Rows)
                {
                    // ToString turns a DBNull name into "", so a null name appears as an empty
                    // string in the list.
                    productNameList.Add(row["ProductName"].ToString());
                }

                return productNameList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据商品名称和税务平台Id查询商品列表。
        /// </summary>
        /// <param name="productName">商品名称。</param>
        /// <param name="taxpayerId">税务平台Id。</param>
        /// <returns>商品列表。</returns>
        public IList<Product> SelectProductListByName(string productName, string taxpayerId)
        {
            try
            {
                // Sorting by Specification returns the variants of one product name in a stable
                // order. Inactive variants are left out by the State filter.
                string cmdText = "select * from [Products] where [ProductName] = ? and [State] = true and [TaxpayerId] = ? Order by [Specification]";

                OleDbParameter[] prams = new OleDbParameter[] {
                    new OleDbParameter("?", productName),
                    new OleDbParameter("?", taxpayerId)
                };

                return GetProductListFromDataTable(DbHelper.ExecuteDataTable(cmdText, prams));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据商品Id返回商品信息。
        /// </summary>
        /// <param name="productId">商品Id。</param>
        /// <returns>商品信息。</returns>
        public Product SelectProduct(string productId)
        {
            try
            {
                // No State filter applies here, so an inactive product can still be loaded by its
                // id.
                string cmdText = "select * from [Products] where [ProductId] = ?";

                OleDbParameter pram = new OleDbParameter("?", productId);

                // The reader goes straight to GetProductFromDataReader, which closes it and the
                // connection. Nothing here may touch the reader afterwards.
                return GetProductFromDataReader(DbHelper.ExecuteDataReader(cmdText, pram));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 返回某一税务平台下的所有商品。
        /// </summary>
        /// <param name="taxpayerId">税务平台Id。</param>
        /// <returns>商品列表。</returns>
        public IList<Product> SelectProductList(string taxpayerId)
        {
            try
            {
                // Sorted by name and then by specification, so the variants of each name stay
                // together.
                string cmdText = "select * from [Products] where [State] = true and [TaxpayerId] = ? Order by [ProductName],[Specification]";

                OleDbParameter pram = new OleDbParameter("?", taxpayerId);

                return GetProductListFromDataTable(DbHelper.ExecuteDataTable(cmdText, pram));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取数据表中所有的商品信息。
        /// </summary>
        /// <returns>所有商品信息的列表。</returns>
        public IList<Product> SelectAllProduct()
        {
            try
            {
                // No where clause and no parameters: every row is returned, including those with
                // State false.
                return GetProductListFromDataTable(DbHelper.ExecuteDataTable("select * from [Products]", null));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 从数据库中得到的DataReader到商品实体。
        /// </summary>
        /// <param name="reader">DataReader。</param>
        /// <returns>商品实体。</returns>
        private Product GetProductFromDataReader(OleDbDataReader reader)
        {
            try
            {
                // Stays null when the reader has no row, so SelectProduct returns null for an
                // unknown id.
                Product productInfo = null;

                // Only the first row is read; any further row with the same ProductId is ignored.
                if (reader.Read())
                {
                    productInfo = new Product();

                    productInfo.ProductId = reader["ProductId"].ToString();
                    productInfo.ProductName = reader["ProductName"].ToString();
                    productInfo.Specification = reader["Specification"].ToString();
                    productInfo.ProductUnit = reader["ProductUnit"].ToString();
                    productInfo.Price = Convert.ToDouble(reader["Price"]);
                    productInfo.State = Convert.ToBoolean(reader["State"]);
                    productInfo.TaxpayerId = reader["TaxpayerId"].ToString();
                }

                return productInfo;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs on success and on failure alike, closing the reader and calling
                // DbHelper.CloseConnection. The reader passed in is therefore unusable after this
                // method returns.
                reader.Close();
                DbHelper.CloseConnection();
            }
        }

        /// <summary>
        /// 从DataTable得到商品实体列表。
        /// </summary>
        /// <param name="dt">DataTable。</param>
        /// <returns>商品实体列表。</returns>
        private IList<Product> GetProductListFromDataTable(DataTable dt)
        {
            try
            {
                // An empty table gives an empty list, never null.
                IList<Product> infoList = new List<Product>();

                foreach (DataRow row in dt.Rows)
                {
                    Product productInfo = new Product();

                    // This column mapping repeats the one in GetProductFromDataReader, so a change
                    // to the Products columns must be made in both places.
                    productInfo.ProductId = row["ProductId"].ToString();
                    productInfo.ProductName = row["ProductName"].ToString();
                    productInfo.Specification = row["Specification"].ToString();
                    productInfo.ProductUnit = row["ProductUnit"].ToString();
                    productInfo.Price = Convert.ToDouble(row["Price"]);
                    productInfo.State = Convert.ToBoolean(row["State"]);
                    productInfo.TaxpayerId = row["TaxpayerId"].ToString();

                    infoList.Add(productInfo);
                }

                return infoList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}

/*
 * Manages rows of the Products table in SQLite, turning them into Product objects and back. Each
 * method builds SQL with named @ parameters and SQLiteParameter objects whose names match, then
 * calls DbHelper to run a non-query, get a scalar count, fill a data table or open a data reader.
 * A product is a duplicate when name, specification and taxpayer all match. A State of 1 marks a
 * product as enabled for the name list and the filtered lists. Single-row reads go through
 * GetProductFromDataReader, which closes the reader and calls DbHelper.CloseConnection, and list
 * reads go through GetProductListFromDataTable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using System.Data.SQLite;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.IDal;
using DALRETIX.InvoiceMgr.Data.Access;
using DALRETIX.InvoiceMgr.Data.Sqlite;
using DALRETIX.InvoiceMgr.Util;

namespace DALRETIX.InvoiceMgr.Data.Sqlite
{
    /// <summary>
    /// 物品信息访问层接口的实现(SQLite)
    /// </summary>
    public class ProductService : IProductService
    {
        /// <summary>
        /// 新增一个物品信息
        /// </summary>
        /// <param name="productInfo">物品详细信息实体类</param>
        public void Insert(Product productInfo)
        {
            try
            {
                // Each SQLiteParameter name must match an @ placeholder in the statement exactly.
                // State is not among the inserted columns.
                string InsertString = "insert into [Products]([ProductId],[ProductName],[Specification],[ProductUnit],[Price],[TaxpayerId]) values(@ProductId,@ProductName,@Specification,@ProductUnit,@Price,@TaxpayerId)";
                SQLiteParameter[] parameter = {
                                           new SQLiteParameter("@ProductId",productInfo.ProductId),
                                           new SQLiteParameter("@ProductName",productInfo.ProductName),
                                           new SQLiteParameter("@Specification",productInfo.Specification),
                                           new SQLiteParameter("@ProductUnit",productInfo.ProductUnit),
                                           new SQLiteParameter("@Price",productInfo.Price),
                                           new SQLiteParameter("@TaxpayerId",productInfo.TaxpayerId)
                                         };
                DbHelper.ExecuteNonQuery(InsertString, parameter);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 修改一个物品信息
        /// </summary>
        /// <param name="productInfo">物品详细信息实体类</param>
        public void Modify(Product productInfo)
        {
            try
            {
                // Updates every column except TaxpayerId and matches the row by ProductId. Unlike
                // Insert, it writes State, which decides whether the product shows up in the State
                // = 1 queries below.
                string UpdateString = @"update [Products] set [ProductName] = @ProductName,[Specification] = @Specification,
                            [ProductUnit] = @ProductUnit,[Price] = @Price,[State] = @State where [ProductId] = @ProductId";
                SQLiteParameter[] parameter = {
                                                 new SQLiteParameter("@ProductName",productInfo.ProductName),
                                                 new SQLiteParameter("@Specification",productInfo.Specification),
                                                 new SQLiteParameter("@ProductUnit",productInfo.ProductUnit),
                                                 new SQLiteParameter("@Price",productInfo.Price),
                                                 new SQLiteParameter("@State",productInfo.State),
                                                 new SQLiteParameter("@ProductId",productInfo.ProductId)
                                              };
                DbHelper.ExecuteNonQuery(UpdateString, parameter);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除一个物品信息
        /// </summary>
        /// <param name="productInfo">物品详细信息实体类</param>
        public void Delete(Product productInfo)
        {
            try
            {
                // Deletes by ProductId alone. An id that matches no row deletes nothing.
                string DeleteString = "delete from [Products] where [ProductId] = @ProductId";
                SQLiteParameter parameter = new SQLiteParameter("@ProductId", productInfo.ProductId);
                DbHelper.ExecuteNonQuery(DeleteString, parameter);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 判断一个物品信息是否已存在
        /// </summary>
        /// <param name="productInfo">物品详细信息实体类</param>
        public bool Exists(Product productInfo)
        {
            try
            {
                // Checks for duplicates by name plus specification within one taxpayer, so the
                // same name with a different specification counts as a separate product. Unit and
                // price are not compared.
                string SelectString = "select count(*) from [Products] where [ProductName] = @ProductName and [Specification] = @Specification and [TaxpayerId] = @TaxpayerId";
                SQLiteParameter[] parameter = {
                                                 new SQLiteParameter("@ProductName",productInfo.ProductName),
                                                 new SQLiteParameter("@Specification",productInfo.Specification),
                                                 new SQLiteParameter("@TaxpayerId",productInfo.TaxpayerId)
                                              };
                object result = DbHelper.ExecuteScale(SelectString, parameter);

                // A count of 3 gives true and a count of 0 gives false. DBNull is tested first
                // because Convert.ToInt32 throws on it.
                return result == DBNull.Value ? false : Convert.ToInt32(result) > 0 ? true : false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 得到纳税人物品总数量
        /// </summary>
        /// <param name="taxpayerId">纳税人ID</param>
        /// <returns>物品总数量</returns>
        public int SelectProductCount(string taxpayerId)
        {
            try
            {
                // Counts all of the taxpayer's products, enabled or not, unlike the State = 1
                // queries.
                string SelectString = "select count(*) from [Products] where [TaxpayerId] = @TaxpayerId";
                SQLiteParameter parameter = new SQLiteParameter("@TaxpayerId", taxpayerId);

                object result = DbHelper.ExecuteScale(SelectString, parameter);

                // A DBNull scalar is reported as 0.
                return result == DBNull.Value ? 0 : Convert.ToInt32(result);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 得到启用的物品名称
        /// </summary>
        /// <param name="taxpayerId">纳税人ID</param>
        /// <returns>启用的物品名称</returns>
        public IList<string> SelectProductName(string taxpayerId)
        {
            try
            {
                IList<string> names = new List<string>();
                // distinct merges products that share a name but differ in specification, so a
                // name with two specifications appears once. Only products with State = 1 are
                // included, and names come back sorted.
                string SelectString = "select distinct [ProductName] from [Products] where [TaxpayerId] = @TaxpayerId and [State] = 1 order by [ProductName]";
                SQLiteParameter parameter = new SQLiteParameter("@TaxpayerId", taxpayerId);

                DataTable dt = DbHelper.ExecuteDataTable(SelectString, parameter);
                foreach (DataRow row in dt.Rows)
                {
                    names.Add(row["ProductName"].ToString());
                }

                return names;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据物品名称得到物品列表
        /// </summary>
        /// <param name="productName">物品名称</param>
        /// <param name="taxpayerId">纳税人ID</param>
        /// <returns>物品列表</returns>
        public IList<Product> SelectProductListByName(string productName, string taxpayerId)
        {
            try
            {
                // Returns the enabled rows of one taxpayer that carry exactly this name, ordered
                // by specification, for names such as those SelectProductName returns.
                string SelectString = "select * from [Products] where [ProductName] = @ProductName and [State] = 1 and [TaxpayerId] = @TaxpayerId Order by [Specification]";
                SQLiteParameter[] parameter = {new SQLiteParameter("@ProductName", productName),
                                                 new SQLiteParameter("@TaxpayerId", taxpayerId)};

                return GetProductListFromDataTable(DbHelper.ExecuteDataTable(SelectString, parameter));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据物品ID得到物品信息
        /// </summary>
        /// <param name="productId">物品ID</param>
        /// <returns>物品详细信息实体类</returns>
        public Product SelectProduct(string productId)
        {
            try
            {
                string SelectString = "select * from [Products] where [ProductId] = @ProductId";
                SQLiteParameter parameter = new SQLiteParameter("@ProductId", productId);
                // Looks up by ProductId alone, with no State or taxpayer filter, so disabled
                // products are still found. Returns null when the id does not exist.
                return GetProductFromDataReader(DbHelper.ExecuteDataReader(SelectString, parameter));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据纳税人Id获取物品列表
        /// </summary>
        /// <param name="taxpayerId">纳税人Id</param>
        /// <returns>物品列表</returns>
        public IList<Product> SelectProductList(string taxpayerId)
        {
            try
            {
                // Returns a taxpayer's enabled products, ordered by name and then by specification
                // within each name.
                string SelectString = "select * from [Products] where [State] = 1 and [TaxpayerId] = @TaxpayerId Order by [ProductName],[Specification]";
                SQLiteParameter parameter = new SQLiteParameter("@TaxpayerId", taxpayerId);

                return GetProductListFromDataTable(DbHelper.ExecuteDataTable(SelectString, parameter));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取所有物品列表
        /// </summary>
        /// <returns>物品列表</returns>
        public IList<Product> SelectAllProduct()
        {
            try
            {
                // The query has no placeholders, so null is passed for the parameters. The result
                // includes disabled products and products of every taxpayer.
                return GetProductListFromDataTable(DbHelper.ExecuteDataTable("select * from [Products]", null));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 从SQLiteDataReader中得到物品信息实体类
        /// </summary>
        /// <param name="reader">SQLiteDataReader</param>
        /// <returns>物品详细信息实体类</returns>
        private Product GetProductFromDataReader(SQLiteDataReader reader)
        {
            try
            {
                Product productInfo = null;
                // Only the first row is read. With no row, the method returns null.
                if (reader.Read())
                {
                    productInfo = new Product();
                    productInfo.ProductId = reader["ProductId"].ToString();
                    productInfo.ProductName = reader["ProductName"].ToString();
                    productInfo.Specification = reader["Specification"].ToString();
                    productInfo.ProductUnit = reader["ProductUnit"].ToString();
                    // Price and State go through Convert, which throws on DBNull. A stored 1 or 0
                    // in State converts to true or false. Text columns become empty strings when
                    // they are DBNull.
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
                // Runs on success, on an empty result and on an exception, so the reader is closed
                // and DbHelper.CloseConnection is called every time.
                reader.Close();
                DbHelper.CloseConnection();
            }
        }

        /// <summary>
        /// 从DataTable中得到物品列表
        /// </summary>
        /// <param name="dt">DataTable</param>
        /// <returns>物品列表</returns>
        private IList<Product> GetProductListFromDataTable(DataTable dt)
        {
            try
            {
                IList<Product> productList = new List<Product>();
                // An empty table gives an empty list. Conversions match GetProductFromDataReader,
                // but the table is already filled, so nothing has to be closed here.
                foreach (DataRow row in dt.Rows)
                {
                    Product productInfo = new Product();
                    productInfo.ProductId = row["ProductId"].ToString();
                    productInfo.ProductName = row["ProductName"].ToString();
                    productInfo.Specification = row["Specification"].ToString();
                    productInfo.ProductUnit = row["ProductUnit"].ToString();
                    productInfo.Price = Convert.ToDouble(row["Price"]);
                    productInfo.State = Convert.ToBoolean(row["State"]);
                    productInfo.TaxpayerId = row["TaxpayerId"].ToString();
                    productList.Add(productInfo);
                }
                return productList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}

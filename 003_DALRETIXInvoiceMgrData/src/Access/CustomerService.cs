/*
 * Reads and writes rows of the Customers table through OLE DB, turning each row into a Customer
 * object and back. Every public method builds a SQL string with positional ? placeholders and a
 * matching OleDbParameter array, then passes both to DbHelper to run a non-query, get a scalar
 * count or fetch a result set. Single-row lookups go through GetCustomerFromDataReader, which
 * closes the reader and calls DbHelper.CloseConnection once it finishes. List lookups go through
 * GetCustomerListFromDataTable. Duplicates are found by the triple of name, code and taxpayer, and
 * ModifyState uses the same triple to choose which rows to update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.IDal;
using DALRETIX.InvoiceMgr.Util;

namespace DALRETIX.InvoiceMgr.Data.Access
{
    /// <summary>
    /// 客户信息访问层接口的实现(Access)
    /// </summary>
    public class CustomerService: ICustomerService
    {
        /// <summary>
        /// 新增一个客户信息
        /// </summary>
        /// <param name="customerInfo">客户详细信息实体类</param>
        public void Insert(Customer customerInfo)
        {
            try
            {
                // OLE DB binds ? placeholders by position, not by name, so the seven parameters
                // below must stay in the same order as the seven columns listed here. If two were
                // swapped, each value would go into the other's column without any error. State is
                // not among the inserted columns.
                string InsertString = "insert into [Customers]([CustomerId],[CustomerName],[CustomerCode],[Address],[Tel],[IsShowInForm],[TaxpayerId]) values(?,?,?,?,?,?,?)";
                OleDbParameter[] parameter = {
                                           new OleDbParameter("?",customerInfo.CustomerId),
                                           new OleDbParameter("?",customerInfo.CustomerName),
                                           new OleDbParameter("?",customerInfo.CustomerCode),
                                           new OleDbParameter("?",customerInfo.Address),
                                           new OleDbParameter("?",customerInfo.Tel),
                                           new OleDbParameter("?",customerInfo.IsShowInForm), 
                                           new OleDbParameter("?",customerInfo.TaxpayerId)
                                         };
                DbHelper.ExecuteNonQuery(InsertString, parameter);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 修改一个客户信息
        /// </summary>
        /// <param name="customerInfo">客户详细信息实体类</param>
        public void Modify(Customer customerInfo)
        {
            try
            {
                // Writes name, code, address, phone and State, matching the row by CustomerId, and
                // leaves IsShowInForm and TaxpayerId as stored. The parameter array follows
                // placeholder order, so the id comes last because the where clause follows the set
                // list.
                string UpdateString = "update [Customers] set [CustomerName] = ?,[CustomerCode] = ?,[Address] = ?,[Tel] = ?,[State] = ? where [CustomerId] = ?";
                OleDbParameter[] parameter = { 
                                                 new OleDbParameter("?",customerInfo.CustomerName),
                                                 new OleDbParameter("?",customerInfo.CustomerCode),
                                                 new OleDbParameter("?",customerInfo.Address),
                                                 new OleDbParameter("?",customerInfo.Tel),
                                                 new OleDbParameter("?",customerInfo.State),
                                                 new OleDbParameter("?",customerInfo.CustomerId)
                                             };
                DbHelper.ExecuteNonQuery(UpdateString, parameter);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 修改一个客户的状态
        /// </summary>
        /// <param name="customerInfo">客户详细信息实体类</param>
        public void ModifyState(Customer customerInfo)
        {
            try
            {
                // Rows are matched by name, code and taxpayer rather than by id, the same triple
                // that Exists checks. If several rows share that triple, all of them get the new
                // State. If none does, nothing is updated.
                string UpdateString = "update [Customers] set [State] = ? where [CustomerName] = ? and [CustomerCode] = ? and [TaxpayerId] = ?";
                OleDbParameter[] parameter = { 
                                                 new OleDbParameter("?",customerInfo.State),
                                                 new OleDbParameter("?",customerInfo.CustomerName),
                                                 new OleDbParameter("?",customerInfo.CustomerCode),
                                                 new OleDbParameter("?",customerInfo.TaxpayerId)
                                             };
                DbHelper.ExecuteNonQuery(UpdateString, parameter);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除一个客户信息
        /// </summary>
        /// <param name="customerInfo">客户详细信息实体类</param>
        public void Delete(Customer customerInfo)
        {
            try
            {
                // Deletes by CustomerId alone. An id that matches no row deletes nothing.
                string DeleteString = "delete from [Customers] where [CustomerId] = ?";
                OleDbParameter parameter = new OleDbParameter("?", customerInfo.CustomerId);
                DbHelper.ExecuteNonQuery(DeleteString, parameter);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 判断一个客户信息是否已存在
        /// </summary>
        /// <param name="customerInfo">客户详细信息实体类</param>
        public bool Exists(Customer customerInfo)
        {
            try
            {
                // Counts rows that share name, code and taxpayer, so a customer with the same name
                // and code under a different taxpayer does not count as existing.
                string SelectString = "select count(*) from [Customers] where [CustomerName] = ? and [CustomerCode] = ? and [TaxpayerId] = ?";
                OleDbParameter[] parameter = {
                                                 new OleDbParameter("?",customerInfo.CustomerName),
                                                 new OleDbParameter("?",customerInfo.CustomerCode),
                                                 new OleDbParameter("?",customerInfo.TaxpayerId)
                                              };
                object result = DbHelper.ExecuteScale(SelectString, parameter);

                // A count of 2 gives true and a count of 0 gives false. The DBNull test comes
                // first because Convert.ToInt32 throws on DBNull.
                return result == DBNull.Value ? false : Convert.ToInt32(result) > 0 ? true : false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 判断一个客户信息是否已存在
        /// </summary>
        /// <param name="customerName">客户名称</param>
        /// <param name="customerCode">客户编码</param>
        /// <param name="taxpayerId">纳税人ID</param>
        public bool Exists(string customerName, string customerCode, string taxpayerId)
        {
            try
            {
                // Uses the same query and result rule as the Customer overload, for callers that
                // hold the three key values without a Customer object.
                string SelectString = "select count(*) from [Customers] where [CustomerName] = ? and [CustomerCode] = ? and [TaxpayerId] = ?";
                OleDbParameter[] parameter = {
                                                 new OleDbParameter("?",customerName),
                                                 new OleDbParameter("?",customerCode),
                                                 new OleDbParameter("?",taxpayerId)
                                              };
                object result = DbHelper.ExecuteScale(SelectString, parameter);

                return result == DBNull.Value ? false : Convert.ToInt32(result) > 0 ? true : false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 得到纳税人客户总数量
        /// </summary>
        /// <param name="taxpayerId">纳税人ID</param>
        /// <returns>客户总数量</returns>
        public int SelectCustomerCount(string taxpayerId)
        {
            try
            {
                // Counts every customer of the taxpayer whatever their State or IsShowInForm.
                // SelectCustomerList, by contrast, leaves out hidden or disabled customers.
                string SelectString = "select count(*) from [Customers] where [TaxpayerId] = ?";
                OleDbParameter parameter = new OleDbParameter("?", taxpayerId);

                object result = DbHelper.ExecuteScale(SelectString, parameter);

                // A DBNull scalar is reported as 0 rather than converted.
                return result == DBNull.Value ? 0 : Convert.ToInt32(result);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据客户Id获取客户信息
        /// </summary>
        /// <param name="customerInfo">客户详细信息实体类</param>
        /// <returns>客户详细信息实体类</returns>
        public Customer SelectCustomerById(Customer customerInfo)
        {
            try
            {
                string SelectString = "select * from [Customers] where [CustomerId] = ?";
                OleDbParameter parameter = new OleDbParameter("?", customerInfo.CustomerId);
                // Returns the first matching row as a Customer, or null when no row has that id.
                // GetCustomerFromDataReader closes the reader before returning, so the reader
                // cannot be read again afterwards.
                return GetCustomerFromDataReader(DbHelper.ExecuteDataReader(SelectString, parameter));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据纳税人Id获取客户列表
        /// </summary>
        /// <param name="taxpayerId">纳税人ID</param>
        /// <returns>客户列表</returns>
        public IList<Customer> SelectCustomerList(string taxpayerId)
        {
            try
            {
                // Lists only customers whose IsShowInForm and State are both true, sorted by name.
                // SelectCustomerCount counts the excluded rows as well, so the list length can be
                // smaller than the count.
                string SelectString = "select * from [Customers] where [IsShowInForm] = true and [State] = true and [TaxpayerId] = ? order by [CustomerName]";
                OleDbParameter parameter = new OleDbParameter("?", taxpayerId);
                return GetCustomerListFromDataTable(DbHelper.ExecuteDataTable(SelectString, parameter));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取客户列表
        /// </summary>
        /// <returns>客户列表</returns>
        public IList<Customer> SelectAllCustomer()
        {
            try
            {
                string SelectString = "select * from [Customers]";

                // Null is passed for the parameters because the query has no placeholders. Every
                // row of every taxpayer is returned, with no filter and no set order.
                return GetCustomerListFromDataTable(DbHelper.ExecuteDataTable(SelectString, null));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 从OleDbDataReader中得到客户信息实体类
        /// </summary>
        /// <param name="reader">OleDbDataReader</param>
        /// <returns>客户详细信息实体类</returns>
        private Customer GetCustomerFromDataReader(OleDbDataReader reader)
        {
            try
            {
                Customer customerInfo = null;
                // Only the first row is read, and any further matches are ignored. With no row,
                // customerInfo stays null and null is returned.
                if (reader.Read())
                {
                    customerInfo = new Customer();
                    // ToString turns a DBNull text column into an empty string. The
                    // Convert.ToBoolean calls below throw on DBNull, so IsShowInForm and State
                    // must hold values for mapping to succeed.
                    customerInfo.CustomerId = reader["CustomerId"].ToString();
                    customerInfo.CustomerName = reader["CustomerName"].ToString();
                    customerInfo.CustomerCode = reader["CustomerCode"].ToString();
                    customerInfo.Address = reader["Address"].ToString();
                    customerInfo.Tel = reader["Tel"].ToString();
                    customerInfo.IsShowInForm = Convert.ToBoolean(reader["IsShowInForm"]);
                    customerInfo.State = Convert.ToBoolean(reader["State"]);
                    customerInfo.TaxpayerId = reader["TaxpayerId"].ToString();
                }
                return customerInfo;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs after success, after an empty result and after a mapping exception, so the
                // reader is closed and DbHelper.CloseConnection is called in every case.
                reader.Close();
                DbHelper.CloseConnection();
            }
        }

        /// <summary>
        /// 从DataTable中得到客户列表
        /// </summary>
        /// <param name="dt">DataTable</param>
        /// <returns>客户列表</returns>
        private IList<Customer> GetCustomerListFromDataTable(DataTable dt)
        {
            IList<Customer> customerList = new List<Customer>();
            // An empty table gives an empty list, not null. Fields follow the same conversion
            // rules as GetCustomerFromDataReader. Nothing is closed here because a DataTable holds
            // its rows apart from the connection.
            foreach (DataRow row in dt.Rows)
            {
                Customer customerInfo = new Customer();
                customerInfo.CustomerId = row["CustomerId"].ToString();
                customerInfo.CustomerName = row["CustomerName"].ToString();
                customerInfo.CustomerCode = row["CustomerCode"].ToString();
                customerInfo.Address = row["Address"].ToString();
                customerInfo.Tel = row["Tel"].ToString();
                customerInfo.IsShowInForm = Convert.ToBoolean(row["IsShowInForm"]);
                customerInfo.State = Convert.ToBoolean(row["State"]);
                customerInfo.TaxpayerId = row["TaxpayerId"].ToString();
                customerList.Add(customerInfo);
            }
            return customerList;
        }


    }
}

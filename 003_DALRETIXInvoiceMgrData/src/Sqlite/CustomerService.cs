/*
 * Reads and writes rows of the Customers table for Customer objects through the SQLite DbHelper,
 * binding named @ parameters. Writes and counts go through ExecuteNonQuery and ExecuteScale. The
 * single-customer lookup goes through ExecuteDataReader and GetCustomerFromDataReader, which
 * closes the reader and calls DbHelper.CloseConnection itself. Lists go through ExecuteDataTable
 * and GetCustomerListFromDataTable. A customer is identified either by CustomerId or by the triple
 * of name, code and taxpayer, and its State and IsShowInForm flags decide whether
 * SelectCustomerList returns it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.Data.Sqlite
{
    public class CustomerService : IDal.ICustomerService
    {
        #region ICustomerService 成员

        /// <summary>
        /// Inserts one row with a CustomerId supplied by the caller, and nothing here checks for
        /// duplicates. State is not in the column list, so a new customer appears in
        /// SelectCustomerList only if the stored State comes out as 1.
        /// </summary>
        public void Insert(Customer customerInfo)
        {
            try
            {
                string sql = @"insert into [Customers]([CustomerId],[CustomerName],[CustomerCode],[Address],[Tel],[IsShowInForm],
                                [TaxpayerId]) values(@CustomerId,@CustomerName,@CustomerCode,@Address,@Tel,@IsShowInForm,@TaxpayerId)";
                // These are bound by name, so the array order does not need to follow the column
                // order.
                SQLiteParameter[] paramList = new SQLiteParameter[]{
                                                new SQLiteParameter("@CustomerId", customerInfo.CustomerId),
                                                new SQLiteParameter("@CustomerName", customerInfo.CustomerName),
                                                new SQLiteParameter("@CustomerCode", customerInfo.CustomerCode),
                                                new SQLiteParameter("@Address", customerInfo.Address),
                                                new SQLiteParameter("@Tel", customerInfo.Tel),
                                                new SQLiteParameter("@IsShowInForm", customerInfo.IsShowInForm),
                                                new SQLiteParameter("@TaxpayerId", customerInfo.TaxpayerId)};

                DbHelper.ExecuteNonQuery(sql, paramList);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Updates name, code, address, telephone and State of the row with this CustomerId.
        /// IsShowInForm and TaxpayerId are left as stored.
        /// </summary>
        public void Modify(Customer customerInfo)
        {
            try
            {
                string sql = @"update [Customers] set [CustomerName] = @CustomerName,[CustomerCode] = @CustomerCode,[Address] = 
                                @Address,[Tel] = @Tel,[State] = @State where [CustomerId] = @CustomerId";
                SQLiteParameter[] paramList = new SQLiteParameter[]{
                                                new SQLiteParameter("@CustomerName", customerInfo.CustomerName),
                                                new SQLiteParameter("@CustomerCode", customerInfo.CustomerCode),
                                                new SQLiteParameter("@Address", customerInfo.Address),
                                                new SQLiteParameter("@Tel", customerInfo.Tel),
                                                new SQLiteParameter("@State", customerInfo.State),
                                                new SQLiteParameter("@CustomerId", customerInfo.CustomerId)};

                DbHelper.ExecuteNonQuery(sql, paramList);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Matches on name, code and taxpayer rather than CustomerId, so every row sharing that
        /// triple gets the new State.
        /// </summary>
        public void ModifyState(Customer customerInfo)
        {
            try
            {
                string sql = @"update [Customers] set [State] = @State where [CustomerName] = @CustomerName and [CustomerCode] = @CustomerCode and [TaxpayerId] = @TaxpayerId";
                SQLiteParameter[] paramList = new SQLiteParameter[]{
                                                new SQLiteParameter("@State", customerInfo.State),
                                                new SQLiteParameter("@CustomerName", customerInfo.CustomerName),
                                                new SQLiteParameter("@CustomerCode", customerInfo.CustomerCode),
                                                new SQLiteParameter("@TaxpayerId", customerInfo.TaxpayerId)};

                DbHelper.ExecuteNonQuery(sql, paramList);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes by CustomerId alone; an unknown id affects no rows.
        /// </summary>
        public void Delete(Customer customerInfo)
        {
            try
            {
                string sql = @"delete from [Customers] where [CustomerId] = @CustomerId";
                SQLiteParameter paramInfo = new SQLiteParameter("@CustomerId", customerInfo.CustomerId);

                DbHelper.ExecuteNonQuery(sql, paramInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs the same query as the string overload below, taking the triple from the object.
        /// CustomerId is ignored, so a customer being edited also matches its own stored row.
        /// </summary>
        public bool Exists(Customer customerInfo)
        {
            try
            {
                string sql = @"select count(*) from [Customers] where [CustomerName] = @CustomerName and [CustomerCode] = @CustomerCode and [TaxpayerId] = @TaxpayerId";
                SQLiteParameter[] paramList = new SQLiteParameter[]{
                                                new SQLiteParameter("@CustomerName", customerInfo.CustomerName),
                                                new SQLiteParameter("@CustomerCode", customerInfo.CustomerCode),
                                                new SQLiteParameter("@TaxpayerId", customerInfo.TaxpayerId)};

                object o = DbHelper.ExecuteScale(sql, paramList);
                return o != DBNull.Value && Convert.ToInt32(o) > 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// True when at least one row matches all three values; a DBNull result counts as false.
        /// SQLite's = compares text with the BINARY collation unless the column declares another
        /// one, so "Abc" does not match "abc".
        /// </summary>
        public bool Exists(string customerName, string customerCode, string taxpayerId)
        {
            try
            {
                string sql = @"select count(*) from [Customers] where [CustomerName] = @CustomerName and [CustomerCode] = @CustomerCode and [TaxpayerId] = @TaxpayerId";
                SQLiteParameter[] paramList = new SQLiteParameter[]{
                                                new SQLiteParameter("@CustomerName", customerName),
                                                new SQLiteParameter("@CustomerCode", customerCode),
                                                new SQLiteParameter("@TaxpayerId", taxpayerId)};

                object o = DbHelper.ExecuteScale(sql, paramList);
                return o != DBNull.Value && Convert.ToInt32(o) > 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Counts all rows of one taxpayer, whatever their State or IsShowInForm; a DBNull result
        /// becomes 0.
        /// </summary>
        public int SelectCustomerCount(string taxpayerId)
        {
            try
            {
                string sql = @"select count(*) from [Customers] where [TaxpayerId] = @TaxpayerId";
                SQLiteParameter paramInfo = new SQLiteParameter("@TaxpayerId", taxpayerId);

                object o = DbHelper.ExecuteScale(sql, paramInfo);
                return (o == DBNull.Value) ? 0 : Convert.ToInt32(o);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads only CustomerId from the argument and returns a newly built Customer, or null when
        /// no row has that id.
        /// </summary>
        public Customer SelectCustomerById(Customer customerInfo)
        {
            try
            {
                string sql = @"select * from [Customers] where [CustomerId] = @CustomerId";
                SQLiteParameter paramInfo = new SQLiteParameter("@CustomerId", customerInfo.CustomerId);

                return GetCustomerFromDataReader(DbHelper.ExecuteDataReader(sql, paramInfo));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns only the customers of this taxpayer whose IsShowInForm and State both equal 1,
        /// ordered by name; an empty list when none match.
        /// </summary>
        public IList<Customer> SelectCustomerList(string taxpayerId)
        {
            try
            {
                string sql = @"select * from [Customers] where [IsShowInForm] = 1 and [State] = 1 and [TaxpayerId] = @TaxpayerId order by [CustomerName]";
                SQLiteParameter paramInfo = new SQLiteParameter("@TaxpayerId", taxpayerId);

                return GetCustomerListFromDataTable(DbHelper.ExecuteDataTable(sql, paramInfo));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Every customer of every taxpayer, with no filter and no ordering.
        /// </summary>
        public IList<Customer> SelectAllCustomer()
        {
            try
            {
                return GetCustomerListFromDataTable(DbHelper.ExecuteDataTable("select * from [Customers]", null));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region private method

        /// <summary>
        /// Maps only the first row and returns null when the reader is empty. The finally closes
        /// the reader before calling DbHelper.CloseConnection, so both are released even when
        /// mapping throws.
        /// </summary>
        private Customer GetCustomerFromDataReader(SQLiteDataReader reader)
        {
            try
            {
                Customer customerInfo = null;
                if (reader.Read())
                {
                    customerInfo = new Customer();
                    customerInfo.CustomerId = reader["CustomerId"].ToString();
                    customerInfo.CustomerName = reader["CustomerName"].ToString();
                    customerInfo.CustomerCode = reader["CustomerCode"].ToString();
                    customerInfo.Address = reader["Address"].ToString();
                    customerInfo.Tel = reader["Tel"].ToString();
                    // Convert.ToBoolean throws on DBNull, so IsShowInForm and State must not be
                    // NULL in stored rows; NULL text columns become empty strings through
                    // ToString.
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
                reader.Close();
                DbHelper.CloseConnection();
            }
        }

        /// <summary>
        /// Builds one Customer per row in table order, using the same mapping as the reader
        /// version; an empty table yields an empty list, not null.
        /// </summary>
        private IList<Customer> GetCustomerListFromDataTable(DataTable dt)
        {
            IList<Customer> customerInfoList = new List<Customer>();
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
                customerInfoList.Add(customerInfo);
            }
            return customerInfoList;
        }

        #endregion
    }
}

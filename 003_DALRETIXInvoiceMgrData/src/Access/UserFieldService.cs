/*
 * Reads and writes rows of the UserFields table for UserField objects through the Access DbHelper,
 * with ? placeholders bound strictly by position. The model's FieldText property is stored in the
 * FieldName column. FieldMode is stored as the enum's integer value and read back by parsing the
 * column text. Writes and counts go through ExecuteNonQuery or ExecuteScale, and lists go through
 * ExecuteDataTable and GetUserFieldListFromDataTable. Because each helper closes the shared
 * connection only when no transaction is pending, these methods can be grouped inside a DbHelper
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.Data.Access
{
    public class UserFieldService : DALRETIX.InvoiceMgr.IDal.IUserFieldService
    {
        #region IUserFieldService 成员

        /// <summary>
        /// Adds one row with a FieldId supplied by the caller. Nothing here checks for duplicates;
        /// Exists offers a check on name, type code, mode and taxpayer.
        /// </summary>
        public void Insert(UserField userFieldInfo)
        {
            try
            {
                string sql = @"insert into [UserFields]([FieldId],[FieldName],[InvoiceTypeCode],[FieldMode],[State],[OrderId],[TaxpayerId]) values(?,?,?,?,?,?,?)";
                // This order must match the seven columns of the statement exactly, since ?
                // markers are bound by position.
                OleDbParameter[] paramList = new OleDbParameter[]{
                                                new OleDbParameter("?", userFieldInfo.FieldId),
                                                new OleDbParameter("?", userFieldInfo.FieldText),
                                                new OleDbParameter("?", userFieldInfo.InvoiceTypeCode),
                                                new OleDbParameter("?", (int)userFieldInfo.FieldMode),
                                                new OleDbParameter("?", userFieldInfo.State),
                                                new OleDbParameter("?", userFieldInfo.OrderId),
                                                new OleDbParameter("?", userFieldInfo.TaxpayerId)};

                DbHelper.ExecuteNonQuery(sql, paramList);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// True when any row has the same field text, invoice type code, mode and taxpayer. FieldId
        /// is not compared, so this finds a second field with the same name rather than the same
        /// record. A DBNull result counts as false.
        /// </summary>
        public bool Exists(UserField userFieldInfo)
        {
            try
            {
                string sql = @"select count(*) from [UserFields] where [FieldName] = ? and [InvoiceTypeCode] = ? and [FieldMode] = ? and [TaxpayerId] = ?";
                OleDbParameter[] paramList = new OleDbParameter[]{
                                                new OleDbParameter("?", userFieldInfo.FieldText),
                                                new OleDbParameter("?", userFieldInfo.InvoiceTypeCode),
                                                new OleDbParameter("?", (int)userFieldInfo.FieldMode),
                                                new OleDbParameter("?", userFieldInfo.TaxpayerId)};

                object o = DbHelper.ExecuteScale(sql, paramList);
                return o != DBNull.Value && Convert.ToInt32(o) > 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Updates only the name, state and order of the row with this FieldId; type code, mode and
        /// taxpayer keep their stored values. When no row matches, nothing changes and no error is
        /// raised.
        /// </summary>
        public void Modify(UserField userFieldInfo)
        {
            try
            {
                string sql = @"update [UserFields] set [FieldName] = ?,[State] = ?,[OrderId] = ? where [FieldId] = ?";
                OleDbParameter[] paramList = new OleDbParameter[]{
                                                new OleDbParameter("?", userFieldInfo.FieldText),
                                                new OleDbParameter("?", userFieldInfo.State),
                                                new OleDbParameter("?", userFieldInfo.OrderId),
                                                new OleDbParameter("?", userFieldInfo.FieldId)};

                DbHelper.ExecuteNonQuery(sql, paramList);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes by FieldId alone.
        /// </summary>
        public void Delete(UserField userFieldInfo)
        {
            try
            {
                string sql = @"delete from [UserFields] where [FieldId] = ?";
                OleDbParameter paramInfo = new OleDbParameter("?", userFieldInfo.FieldId);

                DbHelper.ExecuteNonQuery(sql, paramInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// TaxpayerId is not part of the filter, so this deletes the fields with this type code and
        /// mode for every taxpayer.
        /// </summary>
        public void Delete(string invoiceTypeCode, UserFieldMode userFieldMode)
        {
            try
            {
                string sql = @"delete from [UserFields] where [InvoiceTypeCode] = ? and [FieldMode] = ?";
                OleDbParameter[] paramList = new OleDbParameter[]{
                                                new OleDbParameter("?", invoiceTypeCode),
                                                new OleDbParameter("?", (int)userFieldMode)};

                DbHelper.ExecuteNonQuery(sql, paramList);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Counts the fields of one taxpayer; a DBNull result becomes 0.
        /// </summary>
        public int SelectUserFieldCount(string taxpayerId)
        {
            try
            {
                string sql = @"select count(*) from [UserFields] where [TaxpayerId] = ?";
                OleDbParameter paramInfo = new OleDbParameter("?", taxpayerId);

                object o = DbHelper.ExecuteScale(sql, paramInfo);
                return (o == DBNull.Value) ? 0 : Convert.ToInt32(o);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the fields of one taxpayer ordered by OrderId, or an empty list when none match.
        /// </summary>
        public IList<UserField> SelectUserFieldListByTaxpayerId(string taxpayerId)
        {
            try
            {
                string sql = @"select * from [UserFields] where [TaxpayerId] = ? order by [OrderId]";
                OleDbParameter paramInfo = new OleDbParameter("?", taxpayerId);

                return GetUserFieldListFromDataTable(DbHelper.ExecuteDataTable(sql, paramInfo));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Filters on invoice type code only, so fields of every taxpayer with that code come back
        /// together, ordered by OrderId.
        /// </summary>
        public IList<UserField> SelectUserFieldList(string invoiceTypeCode)
        {
            try
            {
                string sql = @"select * from [UserFields] where [InvoiceTypeCode] = ? order by [OrderId]";
                OleDbParameter paramInfo = new OleDbParameter("?", invoiceTypeCode);

                return GetUserFieldListFromDataTable(DbHelper.ExecuteDataTable(sql, paramInfo));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// No filter and no ORDER BY, so rows come back in whatever order the engine returns them.
        /// The explicit null adds no parameters.
        /// </summary>
        public IList<UserField> SelectAllUserField()
        {
            try
            {
                string sql = @"select * from [UserFields]";

                return GetUserFieldListFromDataTable(DbHelper.ExecuteDataTable(sql, null));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region private method

        /// <summary>
        /// Maps at most the first row and returns null for an empty reader. The finally closes the
        /// reader and then the connection that ExecuteDataReader left open, even when mapping
        /// throws.
        /// </summary>
        private UserField GetUserFieldFromDataReader(OleDbDataReader reader)
        {
            try
            {
                UserField userFieldInfo = null;
                if (reader.Read())
                {
                    userFieldInfo = new UserField();
                    userFieldInfo.FieldId = reader["FieldId"].ToString();
                    userFieldInfo.FieldText = reader["FieldName"].ToString();
                    userFieldInfo.InvoiceTypeCode = reader["InvoiceTypeCode"].ToString();
                    // FieldMode is stored as an integer, so Enum.Parse receives digits such as "2"
                    // and returns that numeric value even when no named member has it.
                    userFieldInfo.FieldMode = (UserFieldMode)Enum.Parse(typeof(UserFieldMode), reader["FieldMode"].ToString());
                    userFieldInfo.State = Convert.ToBoolean(reader["State"]);
                    userFieldInfo.OrderId = Convert.ToInt32(reader["OrderId"]);
                    userFieldInfo.TaxpayerId = reader["TaxpayerId"].ToString();
                }
                return userFieldInfo;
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
        /// Builds one UserField per row in table order; an empty table yields an empty list, not
        /// null. A NULL text column becomes an empty string through DBNull.ToString, while a NULL
        /// State or OrderId makes the Convert call throw.
        /// </summary>
        private IList<UserField> GetUserFieldListFromDataTable(DataTable dt)
        {
            IList<UserField> userFieldInfoList = new List<UserField>();
            foreach (DataRow row in dt.Rows)
            {
                UserField userFieldInfo = new UserField();
                userFieldInfo.FieldId = row["FieldId"].ToString();
                userFieldInfo.FieldText = row["FieldName"].ToString();
                userFieldInfo.InvoiceTypeCode = row["InvoiceTypeCode"].ToString();
                userFieldInfo.FieldMode = (UserFieldMode)Enum.Parse(typeof(UserFieldMode), row["FieldMode"].ToString());
                userFieldInfo.State = Convert.ToBoolean(row["State"]);
                userFieldInfo.OrderId = Convert.ToInt32(row["OrderId"]);
                userFieldInfo.TaxpayerId = row["TaxpayerId"].ToString();
                userFieldInfoList.Add(userFieldInfo);
            }
            return userFieldInfoList;
        }

        #endregion
    }
}

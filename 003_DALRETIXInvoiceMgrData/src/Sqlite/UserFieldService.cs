/*
 * Stores user-defined fields in the SQLite UserFields table, each linked to an invoice type code,
 * a UserFieldMode, a taxpayer and a display order. The FieldText property maps to the FieldName
 * column, and FieldMode is saved as its integer value and parsed back into the enum on read. Each
 * method runs one parameterized statement through DbHelper, and the list queries map DataTable
 * rows through GetUserFieldListFromDataTable. Exceptions are caught and thrown again to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SQLite;

using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.IDal;

namespace DALRETIX.InvoiceMgr.Data.Sqlite
{
    public class UserFieldService : IUserFieldService
    {
        /// <summary>
        /// Inserts one field row as given, without checking for duplicates, so callers use Exists
        /// first when names must be unique.
        /// </summary>
        public void Insert(UserField userFieldInfo)
        {
            try
            {
                string sql = "insert into [UserFields]([FieldId],[FieldName],[InvoiceTypeCode],[FieldMode],[State],[OrderId],[TaxpayerId]) values(@FieldId,@FieldName,@InvoiceTypeCode,@FieldMode,@State,@OrderId,@TaxpayerId)";
                // FieldMode is cast to int, so the stored value is the enum's number; for example,
                // a member with value 1 is stored as 1.
                SQLiteParameter[] cmdParms ={
					new SQLiteParameter("@FieldId", userFieldInfo.FieldId),
					new SQLiteParameter("@FieldName", userFieldInfo.FieldText),
					new SQLiteParameter("@InvoiceTypeCode", userFieldInfo.InvoiceTypeCode),
					new SQLiteParameter("@FieldMode", (int)userFieldInfo.FieldMode),
					new SQLiteParameter("@State", userFieldInfo.State),
					new SQLiteParameter("@OrderId", userFieldInfo.OrderId),
                    new SQLiteParameter("@TaxpayerId",userFieldInfo.TaxpayerId)
				};
                DbHelper.ExecuteNonQuery(sql, cmdParms);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Duplicate test on the field name together with invoice type code, mode and taxpayer;
        /// FieldId is not compared, so an existing row matched against itself also counts.
        /// </summary>
        public bool Exists(UserField userFieldInfo)
        {
            try
            {
                // The same name may exist under another type code, mode or taxpayer without
                // counting as a duplicate.
                string sql = "select count(*) from [UserFields] where [FieldName] = @FieldName and [InvoiceTypeCode] = @InvoiceTypeCode and [FieldMode] = @FieldMode and [TaxpayerId] = @TaxpayerId";
                SQLiteParameter[] cmdParms ={
					new SQLiteParameter("@FieldName", userFieldInfo.FieldText),
					new SQLiteParameter("@InvoiceTypeCode", userFieldInfo.InvoiceTypeCode),
					new SQLiteParameter("@FieldMode", (int)userFieldInfo.FieldMode),
                    new SQLiteParameter("@TaxpayerId",userFieldInfo.TaxpayerId)
				};
                object obj = DbHelper.ExecuteScale(sql, cmdParms);
                return obj != DBNull.Value && Convert.ToInt32(obj) > 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Updates only the name, state and order of the row with this FieldId.
        /// </summary>
        public void Modify(UserField userFieldInfo)
        {
            try
            {
                // Type code, mode and taxpayer are not in the set list, so changing them here has
                // no effect.
                string sql = "update [UserFields] set [FieldName] = @FieldName,[State] = @State,[OrderId] = @OrderId where [FieldId] = @FieldId";
                SQLiteParameter[] cmdParms = {
					new SQLiteParameter("@FieldName", userFieldInfo.FieldText),
					new SQLiteParameter("@State", userFieldInfo.State),
					new SQLiteParameter("@OrderId", userFieldInfo.OrderId),
					new SQLiteParameter("@FieldId", userFieldInfo.FieldId)
				};
                DbHelper.ExecuteNonQuery(sql, cmdParms);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Removes the single row matched by FieldId; a missing id deletes nothing and raises no
        /// error here.
        /// </summary>
        public void Delete(UserField userFieldInfo)
        {
            try
            {
                string sql = "delete from [UserFields] where [FieldId] = @FieldId";
                // One SQLiteParameter is passed instead of an array, because this statement has a
                // single placeholder.
                SQLiteParameter cmdParms = new SQLiteParameter("@FieldId", userFieldInfo.FieldId);
                DbHelper.ExecuteNonQuery(sql, cmdParms);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes every field with this type code and mode across all taxpayers, since TaxpayerId
        /// is not in the filter.
        /// </summary>
        public void Delete(string invoiceTypeCode, UserFieldMode userFieldMode)
        {
            try
            {
                string sql = "delete from [UserFields] where [InvoiceTypeCode] = @InvoiceTypeCode and [FieldMode] = @FieldMode";
                SQLiteParameter[] cmdParms ={
					new SQLiteParameter("@InvoiceTypeCode", invoiceTypeCode),
                    new SQLiteParameter("@FieldMode", (int)userFieldMode)
				};
                DbHelper.ExecuteNonQuery(sql, cmdParms);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Counts the fields owned by one taxpayer.
        /// </summary>
        public int SelectUserFieldCount(string taxpayerId)
        {
            try
            {
                string sql = "select count(*) from [UserFields] where [TaxpayerId] = @TaxpayerId";
                SQLiteParameter cmdParms = new SQLiteParameter("@TaxpayerId", taxpayerId);
                object obj = DbHelper.ExecuteScale(sql, cmdParms);
                // A DBNull scalar maps to 0, so the method never throws on an empty table.
                return obj == DBNull.Value ? 0 : Convert.ToInt32(obj);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Orders by OrderId so the list keeps the display order set through Modify.
        /// </summary>
        public IList<UserField> SelectUserFieldListByTaxpayerId(string taxpayerId)
        {
            try
            {
                string sql = @"select * from [UserFields] where [TaxpayerId] = @TaxpayerId order by [OrderId]";
                SQLiteParameter cmdParms = new SQLiteParameter("@TaxpayerId", taxpayerId);
                return GetUserFieldListFromDataTable(DbHelper.ExecuteDataTable(sql, cmdParms));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Filters by type code only, so it returns fields from every taxpayer.
        /// </summary>
        public IList<UserField> SelectUserFieldList(string invoiceTypeCode)
        {
            try
            {
                string sql = @"select * from [UserFields] where [InvoiceTypeCode] = @InvoiceTypeCode order by [OrderId]";
                SQLiteParameter cmdParms = new SQLiteParameter("@InvoiceTypeCode", invoiceTypeCode);
                return GetUserFieldListFromDataTable(DbHelper.ExecuteDataTable(sql, cmdParms));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns every row with no filter or ordering, so the order is whatever the database
        /// gives.
        /// </summary>
        public IList<UserField> SelectAllUserField()
        {
            try
            {
                return GetUserFieldListFromDataTable(DbHelper.ExecuteDataTable("select * from [UserFields]", null));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Maps at most one row, returns null when the reader is empty, and closes the reader and
        /// calls DbHelper.CloseConnection in finally on every path.
        /// </summary>
        private UserField GetUserFieldFromDataReader(SQLiteDataReader reader)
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
                    // Enum.Parse accepts the stored number as text, such as "1", and returns the
                    // matching UserFieldMode.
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
        /// Builds one UserField per row in table order; an empty table gives an empty list.
        /// </summary>
        private IList<UserField> GetUserFieldListFromDataTable(DataTable dt)
        {
            IList<UserField> userFieldList = new List<UserField>();
            foreach (DataRow dr in dt.Rows)
            {
                UserField userFieldInfo = new UserField();
                userFieldInfo.FieldId = dr["FieldId"].ToString();
                userFieldInfo.FieldText = dr["FieldName"].ToString();
                userFieldInfo.InvoiceTypeCode = dr["InvoiceTypeCode"].ToString();
                // A FieldMode value that is not a number or enum name makes Enum.Parse throw, so
                // the whole list call fails.
                userFieldInfo.FieldMode = (UserFieldMode)Enum.Parse(typeof(UserFieldMode), dr["FieldMode"].ToString());
                userFieldInfo.State = Convert.ToBoolean(dr["State"]);
                userFieldInfo.OrderId = Convert.ToInt32(dr["OrderId"]);
                userFieldInfo.TaxpayerId = dr["TaxpayerId"].ToString();
                userFieldList.Add(userFieldInfo);
            }
            return userFieldList;
        }
    }
}

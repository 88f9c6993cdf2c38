/*
 * Stores the text and value of user-defined invoice columns in UserColumnsValue and loads them
 * back as a dictionary keyed by grid position. Both select methods share one mapper that turns
 * each DataRow into a UserColumnValue and keys it by row index and order id. When all invoices are
 * loaded, the invoice id is put first in the key. Red invoices read the values of their blue
 * invoice through RedInvoices.
 */
using System;
using System.Data;
using System.Collections.Generic;

using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.Data.Sqlite
{
    public class UserColumnValueService : DALRETIX.InvoiceMgr.IDal.IUserColumnValueService
    {
        public void Insert(UserColumnValue userColumnValueInfo)
        {
            try
            {
                // The model's FieldText and FieldValue are written to the ColumnText and
                // ColumnValue columns. The mapper below reads them back in the opposite direction.
                string sqlStatement = @"insert into [UserColumnsValue]([Id],[InvoiceId],[ColumnText],[ColumnValue],[OrderId],[RowIndex]) values(@Id,@InvoiceId,@ColumnText,@ColumnValue,@OrderId,@RowIndex)";
                System.Data.SQLite.SQLiteParameter[] paras = new System.Data.SQLite.SQLiteParameter[6];
                paras[0] = new System.Data.SQLite.SQLiteParameter("@Id", userColumnValueInfo.Id);
                paras[1] = new System.Data.SQLite.SQLiteParameter("@InvoiceId", userColumnValueInfo.InvoiceId);
                paras[2] = new System.Data.SQLite.SQLiteParameter("@ColumnText", userColumnValueInfo.FieldText);
                paras[3] = new System.Data.SQLite.SQLiteParameter("@ColumnValue", userColumnValueInfo.FieldValue);
                paras[4] = new System.Data.SQLite.SQLiteParameter("@OrderId", userColumnValueInfo.OrderId);
                paras[5] = new System.Data.SQLite.SQLiteParameter("@RowIndex", userColumnValueInfo.RowIndex);
                DbHelper.ExecuteNonQuery(sqlStatement, paras);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public Dictionary<string, UserColumnValue> SelectUserColumnValueList(Invoice invoiceInfo)
        {
            try
            {
                string sqlStatement = string.Empty;
                if (invoiceInfo.IsRed)
                {
                    // For a red invoice the values belong to the blue invoice. They are found by
                    // matching r.BlueInvoiceId to v.InvoiceId for the red InvoiceId.
                    sqlStatement = @"select v.* from [UserColumnsValue] v inner join [RedInvoices] r on r.[BlueInvoiceId] = v.[InvoiceId] where r.[InvoiceId] = @InvoiceId order by [RowIndex],[OrderId]";
                }
                else
                {
                    sqlStatement = @"select * from [UserColumnsValue] where [InvoiceId] = @InvoiceId order by [RowIndex],[OrderId]";
                }
                System.Data.SQLite.SQLiteParameter para = new System.Data.SQLite.SQLiteParameter("@InvoiceId", invoiceInfo.InvoiceId);

                return GetUserFieldValueListFromDataTable(DbHelper.ExecuteDataTable(sqlStatement, para));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public Dictionary<string, UserColumnValue> SelectAllUserColumnValue()
        {
            try
            {
                // Passing true selects the key that starts with the invoice id.
                return GetUserFieldValueListFromDataTable(DbHelper.ExecuteDataTable("select * from [UserColumnsValue]", null), true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns an empty dictionary for an empty table. For example, RowIndex 2 and OrderId 5
        /// give the key "2_5", or "inv1_2_5" for InvoiceId inv1 when keyedByInvoice is true.
        /// Dictionary.Add throws ArgumentException if two rows produce the same key, and that
        /// exception is rethrown.
        /// </summary>
        private Dictionary<string, UserColumnValue> GetUserFieldValueListFromDataTable(DataTable dt, bool keyedByInvoice = false)
        {
            try
            {
                Dictionary<string, UserColumnValue> userColumnValueInfos = new Dictionary<string, UserColumnValue>();
                
                foreach (DataRow dr in dt.Rows)
                {
                    UserColumnValue userColumnValueInfo = new UserColumnValue();

                    userColumnValueInfo.Id = dr["Id"].ToString();
                    userColumnValueInfo.InvoiceId = dr["InvoiceId"].ToString();
                    userColumnValueInfo.FieldText = dr["ColumnText"].ToString();
                    userColumnValueInfo.FieldValue = dr["ColumnValue"].ToString();
                    // Convert.ToInt32 throws on a DBNull OrderId or RowIndex, which fails the
                    // whole load rather than skipping the row.
                    userColumnValueInfo.OrderId = Convert.ToInt32(dr["OrderId"]);
                    userColumnValueInfo.RowIndex = Convert.ToInt32(dr["RowIndex"]);

                    // Row index and order id repeat across invoices, so a list of many invoices
                    // puts the invoice id first.
                    userColumnValueInfos.Add(string.Format(keyedByInvoice ? "{2}_{0}_{1}" : "{0}_{1}", userColumnValueInfo.RowIndex, userColumnValueInfo.OrderId, userColumnValueInfo.InvoiceId), userColumnValueInfo);
                }
                return userColumnValueInfos;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}

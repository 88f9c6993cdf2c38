/*
 * Stores and reads the values of user fields for individual invoices in the UserFieldsValue table
 * through the SQLite DbHelper. Each row carries the field text, its value and an OrderId that sets
 * the display order. For a red invoice, the values are read from the blue invoice it refers to, by
 * joining RedInvoices.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.Data.Sqlite
{
    public class UserFieldValueService : IDal.IUserFieldValueService
    {
        #region IUserFieldValueService 成员

        /// <summary>
        /// Inserts one value row with an Id supplied by the caller; nothing here checks for an
        /// existing value of the same field on the same invoice.
        /// </summary>
        public void Insert(UserFieldValue userFieldValueInfo)
        {
            try
            {
                string sql = @"insert into [UserFieldsValue]([Id],[InvoiceId],[FieldText],[FieldValue],[OrderId]) values(@Id,@InvoiceId,@FieldText,@FieldValue,@OrderId)";
                SQLiteParameter[] paramList = new SQLiteParameter[]{
                                                new SQLiteParameter("@Id", userFieldValueInfo.Id),
                                                new SQLiteParameter("@InvoiceId", userFieldValueInfo.InvoiceId),
                                                new SQLiteParameter("@FieldText", userFieldValueInfo.FieldText),
                                                new SQLiteParameter("@FieldValue", userFieldValueInfo.FieldValue),
                                                new SQLiteParameter("@OrderId", userFieldValueInfo.OrderId)};

                DbHelper.ExecuteNonQuery(sql, paramList);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IList<UserFieldValue> SelectUserFieldValueList(Invoice invoiceInfo)
        {
            try
            {
                string sql  = string.Empty;
                if (invoiceInfo.IsRed){
                    sql = @"select v.* from [UserFieldsValue] v inner join [RedInvoices] r on r.[BlueInvoiceId] = v.[InvoiceId] where r.[InvoiceId] = @InvoiceId order by [OrderId]";    
                }
                else{
                    sql = @"select * from [UserFieldsValue] where [InvoiceId] = @InvoiceId order by [OrderId]";
                }

                SQLiteParameter paramInfo = new SQLiteParameter("@InvoiceId", invoiceInfo.InvoiceId);

                return GetUserFieldValueListFromDataTable(DbHelper.ExecuteDataTable(sql, paramInfo));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// All values of all invoices, with no filter and no ordering.
        /// </summary>
        public IList<UserFieldValue> SelectAllUserFieldValue()
        {
            try
            {
                return GetUserFieldValueListFromDataTable(DbHelper.ExecuteDataTable("select * from [UserFieldsValue]", null));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region private method

        /// <summary>
        /// Maps each row in table order; an empty table yields an empty list. OrderId must not be
        /// NULL, since Convert.ToInt32 throws on DBNull, while NULL text columns become empty
        /// strings.
        /// </summary>
        private IList<UserFieldValue> GetUserFieldValueListFromDataTable(DataTable dt)
        {
            try
            {
                IList<UserFieldValue> userFieldValueInfoList = new List<UserFieldValue>();
                foreach (DataRow row in dt.Rows)
                {
                    UserFieldValue userFieldValueInfo = new UserFieldValue();
                    userFieldValueInfo.Id = row["Id"].ToString();
                    userFieldValueInfo.InvoiceId = row["InvoiceId"].ToString();
                    userFieldValueInfo.FieldText = row["FieldText"].ToString();
                    userFieldValueInfo.FieldValue = row["FieldValue"].ToString();
                    userFieldValueInfo.OrderId = Convert.ToInt32(row["OrderId"]);
                    userFieldValueInfoList.Add(userFieldValueInfo);
                }
                return userFieldValueInfoList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}

/*
 * Saves and loads the user-defined field values attached to an invoice in the Access table
 * UserFieldsValue. Insert binds five positional "?" parameters. SelectUserFieldValueList chooses
 * one of two queries depending on whether the invoice is red. It and SelectAllUserFieldValue both
 * turn the returned DataTable into UserFieldValue objects through
 * GetUserFieldValueListFromDataTable, and every method rethrows any exception to its caller.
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
    /// UserFieldValueService访问Access数据库。
    /// </summary>
    public class UserFieldValueService : IUserFieldValueService
    {
        /// <summary>
        /// 插入主票用户设置项的值。
        /// </summary>
        /// <param name="userFieldValueInfo">主票用户设置项的值。</param>
        public void Insert(UserFieldValue userFieldValueInfo)
        {
            try
            {
                // OLE DB binds "?" by position, so the array order below must match the column
                // list: Id, InvoiceId, FieldText, FieldValue, OrderId.
                string cmdText = "insert into [UserFieldsValue]([Id],[InvoiceId],[FieldText],[FieldValue],[OrderId]) "
                                + "values(?,?,?,?,?)";

                OleDbParameter[] prams = new OleDbParameter[] {
                    new OleDbParameter("?",userFieldValueInfo.Id),
                    new OleDbParameter("?",userFieldValueInfo.InvoiceId),
                    new OleDbParameter("?",userFieldValueInfo.FieldText),
                    new OleDbParameter("?",userFieldValueInfo.FieldValue),
                    new OleDbParameter("?",userFieldValueInfo.OrderId)
                };

                DbHelper.ExecuteNonQuery(cmdText, prams);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据发票Id查询主票用户设置项的值。
        /// </summary>
        /// <param name="invoiceInfo">发票信息。</param>
        /// <returns>主票用户设置项的值信息。</returns>
        /// <remarks>如果是红票，则设置项的值为蓝票的。</remarks>
        public IList<UserFieldValue> SelectUserFieldValueList(Invoice invoiceInfo)
        {
            try
            {
                string cmdText = string.Empty;

                // For a red invoice the values come from its blue invoice. The join finds the
                // RedInvoices row whose InvoiceId is the red id and returns the value rows stored
                // under that row's BlueInvoiceId. With no such RedInvoices row the list is empty.
                if (invoiceInfo.IsRed)
                {
                    cmdText = "select v.* from [UserFieldsValue] v inner join [RedInvoices] r on r.[BlueInvoiceId] = v.[InvoiceId] where r.[InvoiceId] = ? order by [OrderId]";
                }
                else
                {
                    // A blue invoice reads its own rows, sorted by ascending OrderId like the red
                    // branch.
                    cmdText = "select * from [UserFieldsValue] where [InvoiceId] = ? order by [OrderId]";
                }

                // Each query has a single marker, so the invoice's own id serves both branches: as
                // r.[InvoiceId] for red and as [InvoiceId] for blue.
                OleDbParameter pram = new OleDbParameter("?", invoiceInfo.InvoiceId);

                return GetUserFieldValueListFromDataTable(DbHelper.ExecuteDataTable(cmdText, pram));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取数据表中所有的主票用户设置项的值。
        /// </summary>
        /// <returns>所有主票用户设置项的值信息的列表。</returns>
        public IList<UserFieldValue> SelectAllUserFieldValue()
        {
            try
            {
                // No parameters: every stored value of every invoice is returned, in the order the
                // database yields them.
                return GetUserFieldValueListFromDataTable(DbHelper.ExecuteDataTable("select * from [UserFieldsValue]", null));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 从DataTable得到主票用户设置项的值实体列表。
        /// </summary>
        /// <param name="dt">DataTable。</param>
        /// <returns>主票用户设置项的值实体列表。</returns>
        private IList<UserFieldValue> GetUserFieldValueListFromDataTable(DataTable dt)
        {
            try
            {
                // An empty table gives an empty list, never null.
                IList<UserFieldValue> infoList = new List<UserFieldValue>();

                foreach (DataRow row in dt.Rows)
                {
                    UserFieldValue userFieldValueInfo = new UserFieldValue();

                    userFieldValueInfo.Id = row["Id"].ToString();
                    userFieldValueInfo.InvoiceId = row["InvoiceId"].ToString();
                    userFieldValueInfo.FieldText = row["FieldText"].ToString();
                    userFieldValueInfo.FieldValue = row["FieldValue"].ToString();
                    // Convert.ToInt32 throws InvalidCastException when OrderId is DBNull, while
                    // the text columns above become "" through ToString.
                    userFieldValueInfo.OrderId = Convert.ToInt32(row["OrderId"]);

                    infoList.Add(userFieldValueInfo);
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

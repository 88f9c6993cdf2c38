/*
 * Stores and reads user-defined column values for invoices in the UserColumnsValue table over OLE
 * DB. Insert writes one row through DbHelper. Both queries pass their DataTable to
 * GetUserFieldValueListFromDataTable, which turns each row into a UserColumnValue and keys it by
 * row index and order id. A red invoice reads the values of the blue invoice it is linked to in
 * RedInvoices, and the query over all invoices also puts the invoice id into each key.
 */
using System;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Data;
using DALRETIX.InvoiceMgr.IDal;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Util;

namespace DALRETIX.InvoiceMgr.Data.Access
{
    public class UserColumnValueService : IUserColumnValueService
    {
        /// <summary>
        /// 插入一条用户列数据记录
        /// </summary>
        /// <param name="userColumnValueInfo">用户列数据模型</param>
        public void Insert(UserColumnValue userColumnValueInfo)
        {
            try
            {
                // OLE DB binds the ? placeholders by position, not by name, so the parameter array
                // must keep the same order as the column list. The model's FieldText and
                // FieldValue go into the ColumnText and ColumnValue columns.
                string sqlStr = @"insert into [UserColumnsValue]([Id],[InvoiceId],[ColumnText],[ColumnValue],[OrderId],[RowIndex]) values(?,?,?,?,?,?)";
                OleDbParameter[] parms = new OleDbParameter[]
                {
                    new OleDbParameter("?",userColumnValueInfo.Id),
                    new OleDbParameter("?",userColumnValueInfo.InvoiceId),
                    new OleDbParameter("?",userColumnValueInfo.FieldText),
                    new OleDbParameter("?",userColumnValueInfo.FieldValue),
                    new OleDbParameter("?",userColumnValueInfo.OrderId),
                    new OleDbParameter("?",userColumnValueInfo.RowIndex)
                };
                DbHelper.ExecuteNonQuery(sqlStr, parms);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// 根据发票编号查询用户列数据集合
        /// </summary>
        /// <param name="invoiceInfo">发票信息</param>
        /// <returns>用户列数据集合</returns>
        public Dictionary<string, UserColumnValue> SelectUserColumnValueList(Invoice invoiceInfo)
        {
            try
            {
                //红字发票则查询对应蓝字发票的用户列数据

                string sqlStr = string.Empty;
                if (invoiceInfo.IsRed)
                {
                    // The join swaps the red invoice id for its blue invoice id, so the rows
                    // returned carry the blue invoice's InvoiceId rather than the red one's. If no
                    // RedInvoices row matches, the result is empty.
                    sqlStr = @"select v.* from [UserColumnsValue] v inner join [RedInvoices] r on r.[BlueInvoiceId] = v.[InvoiceId] where r.[InvoiceId] = ? order by [RowIndex],[OrderId]";
                }
                else
                {
                    sqlStr = @"select * from [UserColumnsValue] where [InvoiceId] = ? order by [RowIndex],[OrderId]";
                }
                OleDbParameter parm = new OleDbParameter("?", invoiceInfo.InvoiceId);
                // Ordering by RowIndex and then OrderId sets the order in which entries are added.
                // Keys here have the form RowIndex_OrderId with no invoice id, since only one
                // invoice id is queried.
                return GetUserFieldValueListFromDataTable(DbHelper.ExecuteDataTable(sqlStr, parm));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// 查询所有的用户列数据
        /// </summary>
        /// <returns>用户列数据集合</returns>
        public Dictionary<string, UserColumnValue> SelectAllUserColumnValue()
        {
            try
            {
                string sqlStr = @"select * from [UserColumnsValue]";
                return GetUserFieldValueListFromDataTable(DbHelper.ExecuteDataTable(sqlStr, null), true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 将数据集中的记录组织为用户列数据集合，并返回
        /// </summary>
        /// <param name="dt">数据集对象</param>
        /// <returns>用户列数据集合</returns>
        private Dictionary<string, UserColumnValue> GetUserFieldValueListFromDataTable(DataTable dt, bool keyedByInvoice = false)
        {
            try
            {
                Dictionary<string, UserColumnValue> userColumnValueList = new Dictionary<string, UserColumnValue>();
                // An empty table gives an empty dictionary.
                foreach (DataRow dr in dt.Rows)
                {
                    // For RowIndex 2, OrderId 5 and InvoiceId "A" the key is "2_5", or "A_2_5"
                    // when keyedByInvoice is true. Dictionary.Add throws on a repeated key, so two
                    // rows with the same key make the whole call fail.
                    UserColumnValue userColumnValueInfo = new UserColumnValue();
                    userColumnValueInfo.Id = dr["Id"].ToString();
                    userColumnValueInfo.InvoiceId = dr["InvoiceId"].ToString();
                    userColumnValueInfo.FieldText = dr["ColumnText"].ToString();
                    userColumnValueInfo.FieldValue = dr["ColumnValue"].ToString();
                    // OrderId and RowIndex must hold non-null numbers, because a DBNull value
                    // makes Convert.ToInt32 throw.
                    userColumnValueInfo.OrderId = Convert.ToInt32(dr["OrderId"]);
                    userColumnValueInfo.RowIndex = Convert.ToInt32(dr["RowIndex"]);
                    // Row index and order id repeat across invoices, so a list of many invoices
                    // puts the invoice id first.
                    userColumnValueList.Add(string.Format(keyedByInvoice ? "{2}_{0}_{1}" : "{0}_{1}", userColumnValueInfo.RowIndex, userColumnValueInfo.OrderId, userColumnValueInfo.InvoiceId), userColumnValueInfo);
                }
                return userColumnValueList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}

/*
 * Stores and reads rows of the Access table RedInvoices, each linking a red invoice's InvoiceId to
 * the blue invoice it offsets by blue id, category code and number. Insert and the full-table read
 * go through DbHelper with positional "?" parameters. Exists joins to Invoices so it counts only
 * red invoices still in the Normal state. The two single-row lookups open a data reader, read its
 * first row, and close both the reader and the helper connection in a finally block.
 * GetRedInvoiceFormDataReader leaves closing to its caller, SelectRedInvoice.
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
    /// RedInvoiceService访问Access数据库。
    /// </summary>
    public class RedInvoiceService : IRedInvoiceService
    {
        /// <summary>
        /// 插入红票信息记录。
        /// </summary>
        /// <param name="redInvoiceInfo">红票信息。</param>
        public void Insert(RedInvoice redInvoiceInfo)
        {
            // Values are bound by position, so the array must follow the column list: Id,
            // InvoiceId, BlueInvoiceId, BlueCatagoryCode, BlueInvoiceNo.
            try
            {
                string cmdText = "insert into [RedInvoices]([Id],[InvoiceId],[BlueInvoiceId],[BlueCatagoryCode],[BlueInvoiceNo]) "
                    + "values(?,?,?,?,?)";

                OleDbParameter[] prams = new OleDbParameter[] {
                    new OleDbParameter("?",redInvoiceInfo.Id),
                    new OleDbParameter("?",redInvoiceInfo.InvoiceId),
                    new OleDbParameter("?",redInvoiceInfo.BlueInvoiceId),
                    new OleDbParameter("?",redInvoiceInfo.BlueCatagoryCode),
                    new OleDbParameter("?",redInvoiceInfo.BlueInvoiceNo)
                };

                DbHelper.ExecuteNonQuery(cmdText, prams);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询某份有效的蓝票是否已经被开过红票。
        /// </summary>
        /// <param name="blueCatagoryCode">蓝票的18位发票代码。</param>
        /// <param name="blueInvoiceNo">蓝票的8位发票号。</param>
        /// <param name="taxpayerId">开票人税务平台Id。</param>
        /// <returns>如果已经开过红票为true；反之为false。</returns>
        public bool Exists(string blueCatagoryCode, string blueInvoiceNo, string taxpayerId)
        {
            try
            {
                // The join compares the state of the red invoice itself (i.InvoiceId =
                // r.InvoiceId), so a red invoice whose Invoices row is not Normal is not counted.
                // The embedded line break and padding are only whitespace to the SQL parser.
                string cmdText = "select count(*) from [RedInvoices] r inner join [Invoices] i on i.[InvoiceId] = r.[InvoiceId] \r\n"
                                + "                                where [BlueCatagoryCode] = ? and [BlueInvoiceNo] = ? and [TaxpayerId] = ? and i.[State] = ?";

                // The fourth marker compares i.[State] with the integer value of
                // InvoiceStateMode.Normal. State is therefore matched as that enum's integer, not
                // as text.
                OleDbParameter[] prams = new OleDbParameter[] {
                    new OleDbParameter("?",blueCatagoryCode),
                    new OleDbParameter("?",blueInvoiceNo),
                    new OleDbParameter("?",taxpayerId),
                    new OleDbParameter("?",(int)InvoiceStateMode.Normal)
                };

                object result = DbHelper.ExecuteScale(cmdText, prams);

                // A DBNull scalar or a count of 0 gives false; any positive count gives true.
                return (result != DBNull.Value && Convert.ToInt32(result) > 0) ? true : false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取某份红票所对应蓝票的信息。
        /// </summary>
        /// <param name="invoiceId">发票在本系统中的Id。</param>
        /// <returns>红票所对应蓝票的信息。</returns>
        public string[] SelectBlueInvoiceInfo(string invoiceId)
        {
            // Declared outside the try so the finally block can reach it. It stays null if
            // ExecuteDataReader throws before returning.
            OleDbDataReader reader = null;

            try
            {
                string[] bluInvoiceInfo = null;

                string cmdText = "select [BlueCatagoryCode],[BlueInvoiceNo] from [RedInvoices] where [InvoiceId] = ?";

                OleDbParameter pram = new OleDbParameter("?", invoiceId);

                reader = DbHelper.ExecuteDataReader(cmdText, pram);

                // Only the first matching row is used. Without a row the method returns null, so
                // callers must check for null before indexing.
                if (reader.Read())
                {
                    // Index 0 holds the blue category code and index 1 the blue invoice number.
                    // For example, a row with code A and number B gives {A, B}.
                    bluInvoiceInfo = new string[2];
                    bluInvoiceInfo[0] = reader["BlueCatagoryCode"].ToString();
                    bluInvoiceInfo[1] = reader["BlueInvoiceNo"].ToString();
                }

                return bluInvoiceInfo;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The null check covers a failure before a reader was assigned. CloseConnection is
                // called in either case.
                if (reader != null)
                {
                    reader.Close();
                }

                // Close the database connection.
                DbHelper.CloseConnection();
            }
        }

        /// <summary>
        /// 根据发票Id查询红票信息。
        /// </summary>
        /// <param name="invoiceId">发票Id。</param>
        /// <returns>红票信息。</returns>
        public RedInvoice SelectRedInvoice(string invoiceId)
        {
            OleDbDataReader reader = null;

            try
            {
                string cmdText = "select * from [RedInvoices] where [InvoiceId] = ?";

                OleDbParameter pram = new OleDbParameter("?", invoiceId);

                reader = DbHelper.ExecuteDataReader(cmdText, pram);

                // GetRedInvoiceFormDataReader does not close the reader, so the finally block
                // below must do it.
                return GetRedInvoiceFormDataReader(reader);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }

                // Close the database connection.
                DbHelper.CloseConnection();
            }
        }

        /// <summary>
        /// 获取数据表中所有的红票信息。
        /// </summary>
        /// <returns>所有红票信息的列表。</returns>
        public IList<RedInvoice> SelectAllRedInvoice()
        {
            try
            {
                // Reads the table alone without joining Invoices, so red invoices of every state
                // are returned.
                return GetRedInvoiceListFromDataTable(DbHelper.ExecuteDataTable("select * from [RedInvoices]", null));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 从数据库中得到的DataReader到红票实体。
        /// </summary>
        /// <param name="reader">DataReader。</param>
        /// <returns>红票实体。</returns>
        /// <remarks>记录直接返回，关闭DataReader的操作必须外部。</remarks>
        private RedInvoice GetRedInvoiceFormDataReader(OleDbDataReader reader)
        {
            try
            {
                // Stays null when the reader has no row, so SelectRedInvoice returns null for an
                // invoice without a red record.
                RedInvoice redInvoiceInfo = null;

                // Only the first row is mapped; any later rows stay unread until the caller closes
                // the reader.
                if (reader.Read())
                {
                    redInvoiceInfo = new RedInvoice();
                    redInvoiceInfo.Id = reader["Id"].ToString();
                    redInvoiceInfo.InvoiceId = reader["InvoiceId"].ToString();
                    redInvoiceInfo.BlueInvoiceId = reader["BlueInvoiceId"].ToString();
                    redInvoiceInfo.BlueCatagoryCode = reader["BlueCatagoryCode"].ToString();
                    redInvoiceInfo.BlueInvoiceNo = reader["BlueInvoiceNo"].ToString();
                }

                return redInvoiceInfo;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 从DataTable得到红票实体列表。
        /// </summary>
        /// <param name="dt">DataTable。</param>
        /// <returns>红票实体列表。</returns>
        private IList<RedInvoice> GetRedInvoiceListFromDataTable(DataTable dt)
        {
            try
            {
                // An empty table gives an empty list, never null.
                IList<RedInvoice> infoList = new List<RedInvoice>();

                foreach (DataRow row in dt.Rows)
                {
                    RedInvoice redInvoiceInfo = new RedInvoice();

                    redInvoiceInfo.Id = row["Id"].ToString();
                    redInvoiceInfo.InvoiceId = row["InvoiceId"].ToString();
                    redInvoiceInfo.BlueInvoiceId = row["BlueInvoiceId"].ToString();
                    redInvoiceInfo.BlueCatagoryCode = row["BlueCatagoryCode"].ToString();
                    redInvoiceInfo.BlueInvoiceNo = row["BlueInvoiceNo"].ToString();

                    infoList.Add(redInvoiceInfo);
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

/*
 * Reads and writes rows of the RedInvoices table, which ties a red invoice's InvoiceId to the blue
 * invoice it refers to by BlueInvoiceId, BlueCatagoryCode and BlueInvoiceNo. Every query goes
 * through DbHelper with named SQLite parameters, not values pasted into the SQL text. The
 * reader-based methods close the reader and call DbHelper.CloseConnection in a finally block,
 * while the table-based method leaves connection handling to DbHelper. Each public method catches
 * any exception and rethrows it to its caller.
 */
using System;
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.Data.Sqlite
{
    public class RedInvoiceService : DALRETIX.InvoiceMgr.IDal.IRedInvoiceService
    {
        public void Insert(RedInvoice redInvoiceInfo)
        {
            try
            {
                // The five parameter names must match these placeholders. Values are taken from
                // redInvoiceInfo as they stand, with no check for null or for an existing row with
                // the same Id.
                string sqlStatement = @"insert into [RedInvoices]([Id],[InvoiceId],[BlueInvoiceId],[BlueCatagoryCode],[BlueInvoiceNo]) values(@Id,@InvoiceId,@BlueInvoiceId,@BlueCatagoryCode,@BlueInvoiceNo)";
                System.Data.SQLite.SQLiteParameter[] paras = new System.Data.SQLite.SQLiteParameter[5];
                paras[0] = new System.Data.SQLite.SQLiteParameter("@Id", redInvoiceInfo.Id);
                paras[1] = new System.Data.SQLite.SQLiteParameter("@InvoiceId", redInvoiceInfo.InvoiceId);
                paras[2] = new System.Data.SQLite.SQLiteParameter("@BlueInvoiceId", redInvoiceInfo.BlueInvoiceId);
                paras[3] = new System.Data.SQLite.SQLiteParameter("@BlueCatagoryCode", redInvoiceInfo.BlueCatagoryCode);
                paras[4] = new System.Data.SQLite.SQLiteParameter("@BlueInvoiceNo", redInvoiceInfo.BlueInvoiceNo);
                DbHelper.ExecuteNonQuery(sqlStatement, paras);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Counts red invoices with the given blue category code and number whose linked Invoices
        /// row belongs to taxpayerId and has State 10. The join on InvoiceId is what lets the
        /// taxpayer and state filters apply to the red invoice's own Invoices row.
        /// </summary>
        public bool Exists(string blueCatagoryCode, string blueInvoiceNo, string taxpayerId)
        {
            try
            {
                string sqlStatement = @"select count(*) from [RedInvoices] r inner join [Invoices] i on i.[InvoiceId] = r.[InvoiceId] 
                                where [BlueCatagoryCode] = @BlueCatagoryCode and [BlueInvoiceNo] = @BlueInvoiceNo and [TaxpayerId] = @TaxpayerId and i.[State] = @State";
                System.Data.SQLite.SQLiteParameter[] paras = new System.Data.SQLite.SQLiteParameter[4];
                paras[0] = new System.Data.SQLite.SQLiteParameter("@BlueCatagoryCode", blueCatagoryCode);
                paras[1] = new System.Data.SQLite.SQLiteParameter("@BlueInvoiceNo", blueInvoiceNo);
                paras[2] = new System.Data.SQLite.SQLiteParameter("@TaxpayerId", taxpayerId);
                paras[3] = new System.Data.SQLite.SQLiteParameter("@State", 10);
                object obj = DbHelper.ExecuteScale(sqlStatement, paras);
                // A count of 0 gives false, and any count above 0 gives true; for example, 2
                // matching rows give true. A DBNull result also gives false, and Convert.ToInt32
                // is not reached in that case.
                return obj != DBNull.Value && Convert.ToInt32(obj) > 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns null when no RedInvoices row has this InvoiceId. Otherwise it returns a
        /// two-element array with the blue category code at index 0 and the blue invoice number at
        /// index 1, taken from the first row only.
        /// </summary>
        public string[] SelectBlueInvoiceInfo(string invoiceId)
        {
            System.Data.SQLite.SQLiteDataReader reader = null;
            try
            {
                string[] blueInvoiceInfo = null;
                string sqlStatement = @"select [BlueCatagoryCode],[BlueInvoiceNo] from [RedInvoices] where [InvoiceId] = @InvoiceId";
                System.Data.SQLite.SQLiteParameter para = new System.Data.SQLite.SQLiteParameter("@InvoiceId", invoiceId);
                reader = DbHelper.ExecuteDataReader(sqlStatement, para);
                if (reader.Read())
                {
                    blueInvoiceInfo = new string[2];
                    blueInvoiceInfo[0] = reader["BlueCatagoryCode"].ToString();
                    blueInvoiceInfo[1] = reader["BlueInvoiceNo"].ToString();
                }
                return blueInvoiceInfo;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // reader stays null if ExecuteDataReader throws, so this check keeps Close from
                // being called on null. The connection is closed in either case.
                if (reader != null)
                    reader.Close();
                DbHelper.CloseConnection();
            }
        }
        public RedInvoice SelectRedInvoice(string invoiceId)
        {
            try
            {
                string sqlStatement = @"select * from [RedInvoices] where [InvoiceId] = @InvoiceId";
                System.Data.SQLite.SQLiteParameter para = new System.Data.SQLite.SQLiteParameter("@InvoiceId", invoiceId);
                // The reader is passed straight to GetRedInvoiceFormDataReader, which closes it
                // and the connection, so nothing here needs a finally block.
                return GetRedInvoiceFormDataReader(DbHelper.ExecuteDataReader(sqlStatement, para));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public IList<RedInvoice> SelectAllRedInvoice()
        {
            try
            {
                // Passing null as the parameters runs the statement without bindings. An empty
                // table gives an empty list, not null.
                return GetRedInvoiceListFromDataTable(DbHelper.ExecuteDataTable("select * from [RedInvoices]", null));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Maps only the first row to a RedInvoice, or returns null when the reader has no rows. It
        /// closes the reader and the connection in finally, so callers must not use the reader
        /// afterwards.
        /// </summary>
        private RedInvoice GetRedInvoiceFormDataReader(System.Data.SQLite.SQLiteDataReader reader)
        {
            try
            {
                RedInvoice redInvoiceInfo = null;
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
            finally
            {
                reader.Close();
                DbHelper.CloseConnection();
            }
        }
        /// <summary>
        /// Builds one RedInvoice per DataRow, in table order. Every column goes through ToString,
        /// so a DBNull cell becomes an empty string instead of failing.
        /// </summary>
        private IList<RedInvoice> GetRedInvoiceListFromDataTable(System.Data.DataTable dt)
        {
            IList<RedInvoice> infoList = new List<RedInvoice>();
            foreach (System.Data.DataRow row in dt.Rows)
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
    }
}

/*
 * Provides one shared, password-protected SQLite connection and an optional shared transaction
 * that every data-access call in the process goes through. The Connection property opens the
 * connection lazily. The Execute* methods run SQL on it and, except for the reader variant, close
 * it again when they finish. While a transaction is open, every command enlists in it and closing
 * is skipped, so the calls share one open connection until Commit or RollBack clears the
 * transaction and closes it. The file also has a VACUUM-based compaction and LIKE-pattern helpers.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using DALRETIX.InvoiceMgr.Util;

namespace DALRETIX.InvoiceMgr.Data.Sqlite
{
    public class DbHelper
    {
        /// <summary>
        /// Single connection shared by every caller in the process; created lazily by Connection
        /// and set back to null by CloseConnection.
        /// </summary>
        private static SQLiteConnection connection;
        /// <summary>
        /// Transaction currently in progress, or null. While it is set, each Execute* call attaches
        /// its command to it and CloseConnection leaves the connection open.
        /// </summary>
        private static SQLiteTransaction trans = null;

        /// <summary>
        /// 设置或获取数据文件路径
        /// </summary>
        public static string DbFilePath { get; set; }
       
        private static string ConnectionString
        {
            get
            {
                // The file name is appended directly to Common.DocumentFullPath, so that path must
                // already end with a directory separator for the file to land inside the folder.
                return string.Format("Data Source={0}GInvoice.db",Common.DocumentFullPath);
            }
        }

        private static SQLiteConnection Connection
        {
            get
            {
                // A null or Broken connection is replaced with a new object, while a Closed one is
                // reused and only reopened. SetPassword comes before Open in both branches because
                // the key has to be in place when the encrypted file is opened.
                if (connection == null || connection.State == ConnectionState.Broken)
                {
                    connection = new SQLiteConnection(ConnectionString);
                    connection.SetPassword(Common.DatabasePassword);
                    connection.Open();
                }
                else if(connection.State == ConnectionState.Closed)
                {
                    connection.SetPassword(Common.DatabasePassword);
                    connection.Open();
                }
                return connection;
            }
        }
        /// <summary>
        /// Closes and disposes the shared connection so the next Connection access builds a fresh
        /// one. It does nothing while a transaction is open, and any error from closing is
        /// swallowed.
        /// </summary>
        public static void CloseConnection()
        {
            try
            {
                //事务处理时,直到处理完成并且连接关闭后才释放
                if (trans != null)
                {
                    return; 
                }

                if (connection != null)
                {
                    connection.Close();
                    connection.Dispose();                
                    connection = null;
                }
            }
            catch
            {
            }            
        }
        /// <summary>
        /// 释放数据文件路径
        /// </summary>
        public static void DisposeDbFile()
        {
            DbFilePath = null;
        }

        #region 事务

        /// <summary>
        /// Starts a transaction on the shared connection. Callers then run Execute* methods, which
        /// enlist in it, and must finish with Commit or RollBack so the field is cleared and the
        /// connection closed.
        /// </summary>
        public static void BeginTransaction()
        {
            try
            {
                trans = Connection.BeginTransaction();
            }
            catch (Exception err)
            {
                // Rolls back whatever transaction the field still holds, then rethrows the error.
                if (trans != null)
                {
                    trans.Rollback();
                }
                throw err;
            }
        }

        /// <summary>
        /// Clears the field before calling CloseConnection. The order matters because
        /// CloseConnection returns early while trans is non-null, so the connection would otherwise
        /// stay open. Errors are swallowed.
        /// </summary>
        public static void DisposeTransaction()
        {
            try
            {
                if (trans != null)
                {
                    trans.Dispose();
                    trans = null;
                    CloseConnection(); 
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Commits if a transaction exists. The finally block always disposes it and closes the
        /// connection, and an exception from the commit still propagates to the caller.
        /// </summary>
        public static void Commit()
        {
            try
            {
                if (trans != null)
                {
                    trans.Commit();
                }
            }
            finally
            {
                DisposeTransaction(); 
            }
        }

        public static void RollBack()
        {
            try
            {
                // Skips the rollback when the transaction no longer has a connection. Rollback
                // errors are swallowed, and cleanup always runs.
                if (trans != null && trans.Connection != null)
                {
                    trans.Rollback();
                }
            }
            catch
            {
            }
            finally
            {
                DisposeTransaction(); 
            }
        }
        #endregion

        #region 执行 SQL
        /// <summary>
        /// Unlike the other Execute methods, this one does not close the connection, because the
        /// returned reader still reads through it. The caller must close the reader and then call
        /// CloseConnection, as the services' GetXFromDataReader helpers do.
        /// </summary>
        public static SQLiteDataReader ExecuteDataReader(string commandText, params SQLiteParameter[] paramList)
        {
            try
            {
                using (SQLiteCommand comm = new SQLiteCommand(commandText, Connection))
                {
                    if (trans != null)
                    {
                        comm.Transaction = trans; 
                    }
                    // A null or empty parameter list adds nothing, so plain SQL text runs
                    // unchanged.
                    if (paramList != null && paramList.Length > 0)
                    {
                        comm.Parameters.AddRange(paramList);
                    }

                    return comm.ExecuteReader();
                }
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Fills a DataSet and returns its first table; a query with no matching rows gives an
        /// empty table. The finally block closes the connection unless a transaction is open.
        /// </summary>
        public static DataTable ExecuteDataTable(string commandText, params SQLiteParameter[] paramList)
        {
            try
            {
                using (SQLiteDataAdapter comm = new SQLiteDataAdapter(commandText, Connection))
                {
                    if (trans != null)
                    {
                        comm.SelectCommand.Transaction = trans; 
                    }
                    if (paramList != null && paramList.Length > 0)
                    {
                        comm.SelectCommand.Parameters.AddRange(paramList);
                    }

                    DataSet ds = new DataSet();
                    comm.Fill(ds);

                    return ds.Tables[0];
                }
            }
            catch (Exception err)
            {
                throw err;
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Returns the first column of the first row. The count queries in the services compare the
        /// result with DBNull before converting it.
        /// </summary>
        public static object ExecuteScale(string commandText, params SQLiteParameter[] paramList)
        {
            try
            {
                using (SQLiteCommand comm = new SQLiteCommand(commandText, Connection))
                {
                    if (trans != null)
                    {
                        comm.Transaction = trans; 
                    }
                    if (paramList != null && paramList.Length > 0)
                    {
                        comm.Parameters.AddRange(paramList);
                    }

                    return comm.ExecuteScalar();
                }
            }
            catch (Exception err)
            {
                throw err;
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Returns the affected-row count reported by the provider, and closes the connection
        /// afterwards unless a transaction is open.
        /// </summary>
        public static int ExecuteNonQuery(string commandText, params SQLiteParameter[] paramList)
        {
            try
            {
                using (SQLiteCommand comm = new SQLiteCommand(commandText, Connection))
                {
                    if (trans != null)
                    {
                        comm.Transaction = trans; 
                    }
                    if (paramList != null && paramList.Length > 0)
                    {
                        comm.Parameters.AddRange(paramList);
                    }

                    return comm.ExecuteNonQuery();
                }
            }
            catch (Exception err)
            {
                throw err;
            }
            finally
            {
                CloseConnection();
            }
        }
        #endregion

        /// <summary>
        /// 压缩 SQLite 数据文件
        /// </summary>
        public static float CompactAccessDB()
        {
            try
            {
                // Starts from a closed connection; the ExecuteNonQuery call below reopens it and
                // closes it again when done.
                CloseConnection();

                string sourceFile = string.Format("{0}GInvoice.db", Common.DocumentFullPath);

                FileStream fs = new FileStream(sourceFile, FileMode.Open, FileAccess.Read);
                long sourceLen = fs.Length;
                fs.Close();
                // VACUUM rebuilds the file without its free pages. SQLite refuses VACUUM inside an
                // open transaction, so this method should run with no transaction begun.
                ExecuteNonQuery("VACUUM");

                fs = new FileStream(sourceFile, FileMode.Open, FileAccess.Read);
                long dbLen = fs.Length;
                fs.Close();

                // Bytes reclaimed, converted to megabytes: for example, 10485760 bytes before and
                // 5242880 after gives 5.0. A file that grew gives a negative result.
                float result = (sourceLen - dbLen) / 1024f / 1024f;

               return result;
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// 左右两侧加%
        /// </summary>
        /// <param name="srcString"></param>
        /// <returns></returns>
        public static string AppendSign(string srcString)
        {
            // Builds a LIKE "contains" pattern: "abc" becomes "%abc%". Any % or _ already in the
            // text also act as wildcards.
            return string.Format("%{0}%", srcString);
        }

        /// <summary>
        /// 左侧加%
        /// </summary>
        /// <param name="srcString"></param>
        /// <returns></returns>
        public static string AppendSignLeft(string srcString)
        {
            // Builds a LIKE "ends with" pattern: "abc" becomes "%abc".
            return string.Format("%{0}", srcString);
        }

        /// <summary>
        /// 右侧加%
        /// </summary>
        /// <param name="srcString"></param>
        /// <returns></returns> 
        public static string AppendSignRight(string srcString)
        {
            // Builds a LIKE "starts with" pattern: "abc" becomes "abc%".
            return string.Format("{0}%", srcString);
        }
    }
}

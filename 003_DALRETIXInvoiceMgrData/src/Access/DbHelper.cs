/*
 * Runs OLE DB commands against one Jet database file, Invoice.db under Common.DocumentFullPath,
 * through a single shared static connection and an optional shared static transaction. The
 * Connection property opens that connection when it is first needed and reopens it when it is
 * closed or broken. Each Execute method builds its command on that connection and attaches the
 * pending transaction if there is one. ExecuteDataTable, ExecuteScale and ExecuteNonQuery close
 * the connection in finally, but CloseConnection does nothing while a transaction is pending, so
 * calls made between BeginTransaction and Commit or RollBack share one open connection.
 * ExecuteDataReader leaves the connection open, so its caller must close the reader and then call
 * CloseConnection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using DALRETIX.InvoiceMgr.Util;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.Data.Access
{
    /// <summary>
    /// All members are static, so every caller in the process shares the one connection field and
    /// the one transaction field.
    /// </summary>
    public class DbHelper
    {
        #region private const

        /// <summary>
        /// Composite format: {0} is the directory prefix and {1} the file name, joined with no
        /// separator, so the directory value must end with a path separator. CompactAccessDB builds
        /// its paths the same way.
        /// </summary>
        private const string CONNECTIONSTRING_MODAL = @"Provider=Microsoft.Jet.OLEDB.4.0;Persist Security Info=False;Data Source={0}{1};Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER;";

        #endregion

        #region private static

        /// <summary>
        /// Read this through Connection rather than directly, so that it is opened on demand;
        /// CloseConnection disposes it and sets it back to null.
        /// </summary>
        private static OleDbConnection connection;
        #endregion

        #region public static

        public static string DbFilePath { get; set; }

        /// <summary>
        /// Built again on each read from Common.DocumentFullPath, so a changed path applies to the
        /// next connection created after CloseConnection has set the field back to null.
        /// </summary>
        private static string ConnectionString
        {
            get
            {
                return string.Format(CONNECTIONSTRING_MODAL, Common.DocumentFullPath, "Invoice.db");
            }
        }

        /// <summary>
        /// Returns the shared connection in the Open state. It creates and opens a new one when
        /// none exists or the old one is Broken, reopens one that is merely Closed, and otherwise
        /// returns it unchanged. Any failure to open passes to the caller.
        /// </summary>
        private static OleDbConnection Connection
        {
            get
            {
                if (connection == null || connection.State == ConnectionState.Broken)
                {
                    connection = new OleDbConnection(ConnectionString);
                    connection.Open();
                }
                else if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                return connection;
            }
        }

        /// <summary>
        /// Returns early while a transaction is pending, so the finally blocks in the Execute
        /// methods leave the transaction's connection open. Errors from Close or Dispose are
        /// swallowed; if Close throws, the field keeps its old connection.
        /// </summary>
        public static void CloseConnection()
        {
            try
            {
                if (trans != null)
                    return;
                if (connection != null)
                {
                    connection.Close();
                    connection.Dispose();
                    connection = null;
                }
            }
            catch { }
        }

        /// <summary>
        /// Only clears DbFilePath; it does not close the connection or touch the file.
        /// </summary>
        public static void DisposeDbFile()
        {
            DbFilePath = null;
        }

        #endregion

        #region transaction

        /// <summary>
        /// When this is non-null a transaction is open, every command is enlisted in it, and the
        /// connection must stay open.
        /// </summary>
        private static OleDbTransaction trans = null;

        /// <summary>
        /// Opens the connection if needed and starts a transaction on it. End it with Commit or
        /// RollBack; both finish in DisposeTransaction, which releases the transaction and closes
        /// the connection.
        /// </summary>
        public static void BeginTransaction()
        {
            try
            {
                trans = Connection.BeginTransaction();
            }
            catch (Exception ex)
            {
                // The assignment above did not complete, so trans can only be a transaction stored
                // before this call, and that transaction is rolled back before the exception is
                // rethrown.
                if (trans != null)
                    trans.Rollback();
                throw ex;
            }
        }

        /// <summary>
        /// The transaction is disposed and the field cleared before CloseConnection is called,
        /// because CloseConnection returns early while trans is non-null. With no pending
        /// transaction this does nothing. Exceptions are swallowed.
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
            catch { }
        }

        /// <summary>
        /// The finally disposes the transaction and closes the connection even when Commit throws;
        /// in that case the exception still propagates to the caller.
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

        /// <summary>
        /// The Connection check skips a transaction that is no longer bound to a connection.
        /// Rollback errors are swallowed, and the finally always clears the transaction and closes
        /// the connection.
        /// </summary>
        public static void RollBack()
        {
            try
            {
                if (trans != null && trans.Connection != null)
                {
                    trans.Rollback();
                }
            }
            catch { }
            finally
            {
                DisposeTransaction();
            }
        }

        #endregion

        #region ExecuteDataReader


        /// <summary>
        /// Returns an open reader and, unlike the other Execute methods, does not close the
        /// connection. The caller must close the reader and then call CloseConnection, as
        /// GetUserFieldFromDataReader does.
        /// </summary>
        public static OleDbDataReader ExecuteDataReader(string commandText, params System.Data.OleDb.OleDbParameter[] paramList)
        {
            try
            {
                using (OleDbCommand command = new OleDbCommand(commandText, Connection))
                {
                    if (trans != null)
                    {
                        command.Transaction = trans;
                    }

                    // paramList may be null, because a params array can be passed as null
                    // explicitly, or it may be empty; in both cases no parameters are added. OLE
                    // DB binds parameters by position, so the array order must match the order of
                    // the ? markers in commandText.
                    if (paramList != null && paramList.Length > 0)
                    {
                        command.Parameters.AddRange(paramList);
                    }

                    return command.ExecuteReader();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fills a DataSet and returns its first table. A statement that yields no result set
        /// leaves Tables empty, so Tables[0] throws. All rows are loaded before the finally closes
        /// the connection.
        /// </summary>
        public static DataTable ExecuteDataTable(string commandText, params System.Data.OleDb.OleDbParameter[] paramList)
        {
            try
            {
                using (OleDbDataAdapter adapter = new OleDbDataAdapter(commandText, Connection))
                {
                    if (trans != null)
                    {
                        adapter.SelectCommand.Transaction = trans;
                    }

                    if (paramList != null && paramList.Length > 0)
                    {
                        adapter.SelectCommand.Parameters.AddRange(paramList);
                    }
                    DataSet ds = new DataSet();
                    adapter.Fill(ds);
                    return ds.Tables[0];
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                CloseConnection();
            }
        }

        #endregion

        #region ExecuteScale

        /// <summary>
        /// Returns the first column of the first row, or null when there are no rows.
        /// UserFieldService compares the result with DBNull.Value, which ExecuteScalar returns for
        /// a SQL NULL.
        /// </summary>
        public static object ExecuteScale(string commandText, params System.Data.OleDb.OleDbParameter[] paramList)
        {
            try
            {
                using (OleDbCommand command = new OleDbCommand(commandText, Connection))
                {
                    if (trans != null)
                    {
                        command.Transaction = trans;
                    }
                    if (paramList != null && paramList.Length > 0)
                    {
                        command.Parameters.AddRange(paramList);
                    }
                    object o = command.ExecuteScalar();
                    return o;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                CloseConnection();
            }
        }

        #endregion

        #region ExecuteNonQuery

        /// <summary>
        /// Returns the affected-row count reported by the provider; the services here ignore it.
        /// </summary>
        public static int ExecuteNonQuery(string commandText, params System.Data.OleDb.OleDbParameter[] paramList)
        {
            try
            {
                using (OleDbCommand command = new OleDbCommand(commandText, Connection))
                {
                    if (trans != null)
                    {
                        command.Transaction = trans;
                    }
                    if (paramList != null && paramList.Length > 0)
                    {
                        command.Parameters.AddRange(paramList);
                    }
                    int i = command.ExecuteNonQuery();
                    return i;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                CloseConnection();
            }
        }

        #endregion

        #region CompactAccessDB

        /// <summary>
        /// Compacts the database. It closes the shared connection, records the file size, and has
        /// the JRO.JetEngine COM object write a compacted copy under Common.TmpFullPath. It then
        /// replaces the original with that copy. CloseConnection returns early while a transaction
        /// is pending, so in that case the file stays open during compaction.
        /// </summary>
        public static float CompactAccessDB()
        {
            object jro = null;
            try
            {
                CloseConnection();
                string dbFullPath = string.Format("{0}Invoice.db", Common.DocumentFullPath);
                string dbTmpFullPath = string.Format("{0}Invoice.db", Common.TmpFullPath);
                long oldDbLen;
                using (FileStream stream = new FileStream(dbFullPath, FileMode.Open, FileAccess.Read))
                    oldDbLen = stream.Length;
                // The COM object is created late-bound from its ProgID and called through
                // reflection. If the ProgID is not registered, GetTypeFromProgID returns null and
                // CreateInstance throws.
                jro = Activator.CreateInstance(Type.GetTypeFromProgID("JRO.JetEngine"));
                // The two arguments are the source connection string and the destination
                // connection string; Engine Type=5 selects the Jet 4.x file format for the copy.
                object[] param = new object[] { ConnectionString, string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Jet OLEDB:Engine Type=5;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER;", dbTmpFullPath) };
                jro.GetType().InvokeMember("CompactDatabase", System.Reflection.BindingFlags.InvokeMethod, null, jro, param);
                long newDbLen;
                using (FileStream stream = new FileStream(dbTmpFullPath, FileMode.Open, FileAccess.Read))
                    newDbLen = stream.Length;
                // Bytes saved, converted to megabytes. For example, 10485760 bytes before and
                // 7340032 after gives 3145728 / 1024 / 1024 = 3.0. The result is negative if the
                // copy is larger.
                float lenBf = (oldDbLen - newDbLen) / 1024f / 1024f;
                // The original is deleted before the copy is moved into its name, because
                // File.Move does not overwrite an existing file.
                System.IO.File.Delete(dbFullPath);
                System.IO.File.Move(dbTmpFullPath, dbFullPath);
                return lenBf;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Releases the COM object whether or not compaction succeeded.
                if (jro != null)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(jro);
            }
        }

        #endregion

        #region Common

        /// <summary>
        /// Wraps the value in % wildcards for a LIKE contains match; for example, "abc" becomes
        /// "%abc%". A % or _ inside the value is not escaped and still acts as a wildcard.
        /// </summary>
        public static string AppendSign(string srcString)
        {
            return string.Format("%{0}%", srcString);
        }

        /// <summary>
        /// Adds a leading wildcard only, for an ends-with match: "abc" becomes "%abc".
        /// </summary>
        public static string AppendSignLeft(string srcString)
        {
            return string.Format("%{0}", srcString);
        }

        /// <summary>
        /// Adds a trailing wildcard only, for a starts-with match: "abc" becomes "abc%".
        /// </summary>
        public static string AppendSignRight(string srcString)
        {
            return string.Format("{0}%", srcString);
        }

        #endregion
    }
}

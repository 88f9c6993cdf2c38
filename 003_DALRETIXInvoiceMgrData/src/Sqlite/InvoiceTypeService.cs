/*
 * Maps InvoiceType objects to and from rows of the InvoiceType table, always scoped by TaxpayerId.
 * Inserts go through DbHelper.ExecuteNonQuery and existence checks through ExecuteScale, both of
 * which close the shared connection themselves. The list query uses ExecuteDataTable and then
 * copies the table into objects. Single-row lookups use ExecuteDataReader, so
 * GetInvoiceTypeFromDataReader has to close the reader and then the connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using DALRETIX.InvoiceMgr.IDal;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.Data.Sqlite
{
    public class InvoiceTypeService:IInvoiceTypeService
    {
        public void Insert(InvoiceType invoiceTypeInfo)
        {
            try
            {
                // Writes all eight columns. A null or empty Remark is stored as an empty string
                // rather than NULL, so reads always get text back.
                string comm = @"insert into [InvoiceType]([TypeId],[TypeName],[TypeCode],[InSystemCode],[MaxItem],
                                [isExportService],[Remark],[TaxpayerId]) values(@TypeId,@TypeName,@TypeCode,@InSystemCode,@MaxItem,@isExportService,@Remark,@TaxpayerId)";
                SQLiteParameter[] para = {
                                         new SQLiteParameter("@TypeId",invoiceTypeInfo.TypeId),
                                         new SQLiteParameter("@TypeName",invoiceTypeInfo.TypeName),
                                         new SQLiteParameter("@TypeCode",invoiceTypeInfo.TypeCode),
                                         new SQLiteParameter("@InSystemCode",invoiceTypeInfo.InSystemCode),
                                         new SQLiteParameter("@MaxItem",invoiceTypeInfo.MaxItem),
                                         new SQLiteParameter("@isExportService",invoiceTypeInfo.IsExportService),
                                         new SQLiteParameter("@Remark",(string.IsNullOrEmpty(invoiceTypeInfo.Remark) ? "" : invoiceTypeInfo.Remark)),
                                         new SQLiteParameter("@TaxpayerId",invoiceTypeInfo.TaxpayerId)
                                     };
                // Runs on the shared connection: inside a DbHelper transaction it joins that
                // transaction, and the connection stays open.
                DbHelper.ExecuteNonQuery(comm, para);
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Matches on the TypeCode and TaxpayerId pair, so the same code under a different taxpayer
        /// does not count as existing.
        /// </summary>
        public bool Exists(InvoiceType invoiceTypeInfo)
        {
            try
            {
                string comm = "select count(*) from [InvoiceType] where [TypeCode] = @TypeCode and [TaxpayerId] = @TaxpayerId";
                SQLiteParameter[] para = {
                                         new SQLiteParameter("@TypeCode",invoiceTypeInfo.TypeCode),
                                         new SQLiteParameter("@TaxpayerId",invoiceTypeInfo.TaxpayerId)
                                     };

                object obj = DbHelper.ExecuteScale(comm, para);
                // Any count above zero means a match; the DBNull guard keeps the conversion from
                // running on a database null.
                return obj != DBNull.Value && Convert.ToInt32(obj) > 0;
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Returns all invoice types for one taxpayer ordered by InSystemCode. A taxpayer with none
        /// gets an empty list, not null.
        /// </summary>
        public IList<InvoiceType> SelectInvoiceTypeList(string taxpayerId)
        {
            try
            {
                string comm = "select * from [InvoiceType] where [TaxpayerId] = @TaxpayerId order by [InSystemCode]";
                SQLiteParameter para = new SQLiteParameter("@TaxpayerId", taxpayerId);

                return this.GetInvoiceTypeListFromDataTable(DbHelper.ExecuteDataTable(comm, para));
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Looks up by TypeId within the taxpayer and returns null when no row matches.
        /// </summary>
        public InvoiceType SelectInvoiceType_By_TypeId(InvoiceType invoiceTypeInfo)
        {
            try
            {
                string comm = "select * from [InvoiceType] where [TypeId] = @TypeId and [TaxpayerId] = @TaxpayerId";
                SQLiteParameter[] para = {
                                                   new SQLiteParameter("@TypeId",invoiceTypeInfo.TypeId),
                                                   new SQLiteParameter("@TaxpayerId",invoiceTypeInfo.TaxpayerId)
                                               };

                return this.GetInvoiceTypeFromDataReader(DbHelper.ExecuteDataReader(comm, para));
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Looks up by TypeCode within the taxpayer; the query text and parameters are the same as
        /// in SelectInvoiceType.
        /// </summary>
        public InvoiceType SelectInvoiceType_By_TypeCode(InvoiceType invoiceTypeInfo)
        {
            try
            {
                string comm = "select * from [InvoiceType] where [TypeCode] = @TypeCode and [TaxpayerId] = @TaxpayerId";
                SQLiteParameter[] para = {
                                                   new SQLiteParameter("@TypeCode",invoiceTypeInfo.TypeCode),
                                                   new SQLiteParameter("@TaxpayerId",invoiceTypeInfo.TaxpayerId)
                                               };

                return this.GetInvoiceTypeFromDataReader(DbHelper.ExecuteDataReader(comm, para));
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Keyed by TypeCode and TaxpayerId, exactly like SelectInvoiceType_By_TypeCode; it also
        /// returns null when nothing matches.
        /// </summary>
        public InvoiceType SelectInvoiceType(InvoiceType invoiceTypeInfo)
        {
            try
            {
                string comm = "select * from [InvoiceType] where [TypeCode] = @TypeCode and [TaxpayerId] = @TaxpayerId";
                SQLiteParameter[] para = {
                                                   new SQLiteParameter("@TypeCode",invoiceTypeInfo.TypeCode),
                                                   new SQLiteParameter("@TaxpayerId",invoiceTypeInfo.TaxpayerId)
                                               };

                return this.GetInvoiceTypeFromDataReader(DbHelper.ExecuteDataReader(comm, para));
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        #region 私有方法
        /// <summary>
        /// Maps only the first row and returns null when the reader is empty; if several rows
        /// match, the later ones are ignored. The finally block closes the reader before the
        /// connection, and it runs even when mapping throws.
        /// </summary>
        private InvoiceType GetInvoiceTypeFromDataReader(SQLiteDataReader reader)
        {
            try
            {
                InvoiceType invoiceTypeInfo = null;
                if (reader.Read())
                {
                    invoiceTypeInfo = new InvoiceType();
                    invoiceTypeInfo.TypeId = reader["TypeId"].ToString();
                    invoiceTypeInfo.TypeName = reader["TypeName"].ToString();
                    invoiceTypeInfo.TypeCode = reader["TypeCode"].ToString();
                    invoiceTypeInfo.InSystemCode = reader["InSystemCode"].ToString();
                    // MaxItem and IsExportService go through Convert, so a NULL in either column
                    // throws instead of giving a default value.
                    invoiceTypeInfo.MaxItem = Convert.ToInt32(reader["MaxItem"]);
                    invoiceTypeInfo.IsExportService = Convert.ToBoolean(reader["IsExportService"]);
                    invoiceTypeInfo.Remark = reader["Remark"].ToString();
                    invoiceTypeInfo.TaxpayerId = reader["TaxpayerId"].ToString();                   
                }

                return invoiceTypeInfo;
            }
            catch (Exception err)
            {
                throw err;
            }
            finally
            {
                reader.Close();
                DbHelper.CloseConnection();
            }
        }

        /// <summary>
        /// Builds one InvoiceType per table row, using the same column mapping as the reader
        /// version. ExecuteDataTable has already closed the connection, so no cleanup is needed
        /// here.
        /// </summary>
        private IList<InvoiceType> GetInvoiceTypeListFromDataTable(DataTable dt)
        {
            try
            {
                IList<InvoiceType> invoiceTypeInfoList = new List<InvoiceType>();
                foreach (DataRow row in dt.Rows)
                {
                    InvoiceType invoiceTypeInfo = new InvoiceType();
                    invoiceTypeInfo.TypeId = row["TypeId"].ToString();
                    invoiceTypeInfo.TypeName = row["TypeName"].ToString();
                    invoiceTypeInfo.TypeCode = row["TypeCode"].ToString();
                    invoiceTypeInfo.InSystemCode = row["InSystemCode"].ToString();
                    invoiceTypeInfo.MaxItem = Convert.ToInt32(row["MaxItem"]);
                    invoiceTypeInfo.IsExportService = Convert.ToBoolean(row["IsExportService"]);
                    invoiceTypeInfo.Remark = row["Remark"].ToString();
                    invoiceTypeInfo.TaxpayerId = row["TaxpayerId"].ToString();

                    invoiceTypeInfoList.Add(invoiceTypeInfo);
                }

                return invoiceTypeInfoList;
            }
            catch (Exception err)
            {
                throw err;
            }
        }
        #endregion
    }
}

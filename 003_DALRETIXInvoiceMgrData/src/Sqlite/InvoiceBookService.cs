/*
 * Reads and writes invoice book rows in a SQLite database. Each book is a numbered range from
 * StartNo to EndNo with a NextNo cursor, linked to an InvoiceType row through InvoiceTypeId. Every
 * public method builds one parameterized SQL statement and hands it to DbHelper. Update methods
 * decide which book is a type's default and when a book is finished, and queries join InvoiceType
 * so they can filter by TypeCode and TaxpayerId. Single-row queries are mapped by
 * GetInvoiceBookFromDataReader, which also closes the reader and calls DbHelper.CloseConnection;
 * list queries are mapped from a DataTable by GetInvoiceListFromDataTable.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data.SQLite;
using System.Data;

using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.IDal;

namespace DALRETIX.InvoiceMgr.Data.Sqlite
{
    /// <summary>
    /// Holds no fields, so each call depends only on its arguments and the database contents.
    /// </summary>
    public class InvoiceBookService : IInvoiceBookService
    {
        /// <summary>
        /// Adds one book row with IsDefault and IsFinished exactly as given; it does not clear the
        /// default flag on other books of the same type, so callers that want a single default
        /// follow up with SetDefault(bookId, typeId).
        /// </summary>
        public void Insert(InvoiceBook invoiceBookInfo)
        {
            try
            {
                string sql = @"insert into [InvoiceBook]([BookId],[BookName],[InvoiceTypeId],[CatagoryCode],[StartNo],[EndNo],[NextNo],
                                [IsDefault],[IsFinished],[CollarVotesTime]) values(@BookId,@BookName,@InvoiceTypeId,@CatagoryCode,@StartNo,@EndNo,@NextNo,@IsDefault,@IsFinished,@CollarVotesTime)";
                // The type is stored by id only, read from InvoiceTypeInfo.TypeId, so
                // InvoiceTypeInfo must be set before calling or building this array throws a
                // NullReferenceException.
                SQLiteParameter[] cmdParms ={
					new SQLiteParameter("@BookId", invoiceBookInfo.BookId),
					new SQLiteParameter("@BookName", invoiceBookInfo.BookName),
					new SQLiteParameter("@InvoiceTypeId", invoiceBookInfo.InvoiceTypeInfo.TypeId),
					new SQLiteParameter("@CatagoryCode", invoiceBookInfo.CatagoryCode),
					new SQLiteParameter("@StartNo", invoiceBookInfo.StartNo),
					new SQLiteParameter("@EndNo",invoiceBookInfo.EndNo),
					new SQLiteParameter("@NextNo", invoiceBookInfo.NextNo),
					new SQLiteParameter("@IsDefault", invoiceBookInfo.IsDefault),
					new SQLiteParameter("@IsFinished", invoiceBookInfo.IsFinished),
					new SQLiteParameter("@CollarVotesTime",invoiceBookInfo.CollarVotesTime)
					};
                DbHelper.ExecuteNonQuery(sql, cmdParms);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Makes one book the only default among all books of the given type in a single statement,
        /// with no separate clearing step.
        /// </summary>
        public void SetDefault(string invoiceBookId, string invoiceTypeId)
        {
            try
            {
                // For each book of the type, IsDefault gets the result of the comparison: 1 for
                // the matching book, 0 for the rest. For example, with books A, B and C of type T,
                // SetDefault("B", "T") leaves A=0, B=1, C=0. If no book of T matches, every book
                // of T ends up with IsDefault 0.
                string sql = "update [InvoiceBook] set [IsDefault] = ([BookId] = @BookId) where [InvoiceTypeId] = @InvoiceTypeId";
                SQLiteParameter[] cmdParms ={
					new SQLiteParameter("@BookId", invoiceBookId),
					new SQLiteParameter("@InvoiceTypeId", invoiceTypeId)
				};
                DbHelper.ExecuteNonQuery(sql, cmdParms);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes only this book's IsDefault from the object and leaves its sibling books
        /// unchanged, unlike the overload above.
        /// </summary>
        public void SetDefault(InvoiceBook invoiceBookInfo)
        {
            try
            {
                string sql = "update [InvoiceBook] set [IsDefault] = @IsDefault where [BookId] = @BookId";
                SQLiteParameter[] cmdParms ={
                    new SQLiteParameter("@IsDefault", invoiceBookInfo.IsDefault),
                    new SQLiteParameter("@BookId", invoiceBookInfo.BookId)
				};
                DbHelper.ExecuteNonQuery(sql, cmdParms);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Saves a book's advanced number cursor and derives both flags from it, so callers only
        /// need to set NextNo and EndNo correctly.
        /// </summary>
        public void ModifyNextNo(InvoiceBook invoiceBookInfo)
        {
            try
            {
                string sql = "update [InvoiceBook] set [NextNo] = @NextNo, [IsDefault] = @IsDefault, [IsFinished] = @IsFinished where [BookId] = @BookId";
                // NextNo is capped at EndNo, and passing EndNo marks the book finished and no
                // longer default. With EndNo 100, NextNo 50 stores 50 with default true and
                // finished false, while NextNo 101 stores 100 with default false and finished
                // true.
                SQLiteParameter[] cmdParms ={
                    new SQLiteParameter("@NextNo", invoiceBookInfo.NextNo > invoiceBookInfo.EndNo ? invoiceBookInfo.EndNo : invoiceBookInfo.NextNo),
                    new SQLiteParameter("IsDefault", invoiceBookInfo.NextNo <= invoiceBookInfo.EndNo),
                    new SQLiteParameter("@IsFinished", invoiceBookInfo.NextNo > invoiceBookInfo.EndNo),
                    new SQLiteParameter("@BookId", invoiceBookInfo.BookId)
				};
                DbHelper.ExecuteNonQuery(sql, cmdParms);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Tells whether an invoice number can still be issued from an active, unfinished book of
        /// this category for this taxpayer.
        /// </summary>
        public bool Exists(string catagoryCode, string invoiceNo, string taxpayerId)
        {
            try
            {
                // The range starts at NextNo rather than StartNo, so numbers already used are
                // excluded. With NextNo 10 and EndNo 20, number 15 matches but 9 does not.
                // TaxpayerId comes from InvoiceType through the join.
                string sql = @"select count(*) from [InvoiceBook] b inner join [InvoiceType] t on t.[TypeId] = b.[InvoiceTypeId] where 
                                [CatagoryCode] = @CatagoryCode and (@InvoiceNo between [NextNo] and [EndNo]) and [TaxpayerId] = @TaxpayerId and [IsFinished] = 0 and [State] = 1";
                SQLiteParameter[] cmdParms ={
					new SQLiteParameter("@CatagoryCode", catagoryCode),
					new SQLiteParameter("@InvoiceNo", invoiceNo),
					new SQLiteParameter("@TaxpayerId", taxpayerId)
				};
                object obj = DbHelper.ExecuteScale(sql, cmdParms);
                // count(*) returns a number for any match count, and the DBNull test guards the
                // conversion; any count above zero gives true.
                return obj != DBNull.Value && Convert.ToInt32(obj) > 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns true when the book's StartNo to EndNo range overlaps another active book of the
        /// same type code, category and taxpayer, so true means a conflict.
        /// </summary>
        public bool ValidateInvoiceBookNo(InvoiceBook invoiceBookInfo)
        {
            try
            {
                // The three tests together cover every overlap with an existing range of 100 to
                // 200. A new range of 150 to 250 has its start inside it, 50 to 120 has its end
                // inside it, and 50 to 300 encloses it and is caught only by the third test.
                // BookId <> @BookId keeps a book being edited from clashing with its own row.
                string sql = @"select count(*) from [InvoiceBook] b inner join [InvoiceType] i on i.[TypeId] = b.[InvoiceTypeId] 
                            where ((@StartNo between [StartNo] and [EndNo]) or (@EndNo between [StartNo] and [EndNo]) or ([StartNo] between @StartNo and @EndNo)) and i.[TypeCode] = @TypeCode 
                            and [CatagoryCode] = @CatagoryCode and i.[TaxpayerId] = @TaxpayerId and [State] = 1 and [BookId] <> @BookId";
                SQLiteParameter[] cmdParms ={
					new SQLiteParameter("@StartNo", invoiceBookInfo.StartNo),
					new SQLiteParameter("@EndNo", invoiceBookInfo.EndNo),
					new SQLiteParameter("@TypeCode", invoiceBookInfo.InvoiceTypeInfo.TypeCode),
					new SQLiteParameter("@CatagoryCode", invoiceBookInfo.CatagoryCode),
					new SQLiteParameter("@TaxpayerId", invoiceBookInfo.InvoiceTypeInfo.TaxpayerId),
					new SQLiteParameter("@BookId", invoiceBookInfo.BookId)
				};
                return (Convert.ToInt32(DbHelper.ExecuteScale(sql, cmdParms)) > 0);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Looks up an active book by category, type code and taxpayer, whether or not it is
        /// finished or default.
        /// </summary>
        public InvoiceBook SelectInvoiceBook(InvoiceBook invoiceBookInfo)
        {
            try
            {
                string sql = @"select [BookId],[BookName],[CatagoryCode],[StartNo],[EndNo],[NextNo],[IsDefault],[IsFinished],
                                [CollarVotesTime],b.[State],[TypeId],[TypeName],[TypeCode],[InSystemCode],[MaxItem],
                                [IsExportService],[Remark],[TaxpayerId] from [InvoiceBook] b inner join [InvoiceType] t on t.[TypeId] = 
                                b.[InvoiceTypeId] where [CatagoryCode] = @CatagoryCode and [TypeCode] = @TypeCode and [TaxpayerId] = @TaxpayerId and b.[State] = 1";
                SQLiteParameter[] cmdParms ={
					new SQLiteParameter("@CatagoryCode", invoiceBookInfo.CatagoryCode),
					new SQLiteParameter("@TypeCode", invoiceBookInfo.InvoiceTypeInfo.TypeCode),
					new SQLiteParameter("@TaxpayerId", invoiceBookInfo.InvoiceTypeInfo.TaxpayerId)
				};
                // Only the first row the reader returns is mapped, so if several books match,
                // which one comes back depends on the database's row order; null means no match.
                return GetInvoiceBookFromDataReader(DbHelper.ExecuteDataReader(sql, cmdParms));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Finds the active default book of a non-hand-written invoice type for a taxpayer, or null
        /// if there is none.
        /// </summary>
        public InvoiceBook SelectDefaultInvoiceBook(string typeCode, string taxpayerId)
        {
            try
            {
                // Although the join is a left join, the where clause tests b columns, so a type
                // with no book row gives no result.
                string sql = @"select [BookId],[BookName],[CatagoryCode],[StartNo],[EndNo],[NextNo],[IsDefault],[IsFinished],
                                [CollarVotesTime],b.[State],[TypeId],[TypeName],[TypeCode],[InSystemCode],[MaxItem],
                                [IsExportService],[Remark],[TaxpayerId] from [InvoiceType] i left join [InvoiceBook] b on i.[TypeId] = 
                                b.[InvoiceTypeId] where i.[IsHandInvoice] = 0 and b.[IsDefault] = 1 and i.[TypeCode] = @TypeCode and [TaxpayerId] = @TaxpayerId and b.[State] = 1";
                SQLiteParameter[] cmdParms ={
					new SQLiteParameter("@TypeCode", typeCode),
                    new SQLiteParameter("@TaxpayerId", taxpayerId)
				};
                return GetInvoiceBookFromDataReader(DbHelper.ExecuteDataReader(sql, cmdParms));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lists the active, unfinished books of a non-hand-written type for a taxpayer; an empty
        /// list means none.
        /// </summary>
        public IList<InvoiceBook> SelectInvoiceBookList(string typeCode, string taxpayerId)
        {
            try
            {
                string sql = @"select [BookId],[BookName],[CatagoryCode],[StartNo],[EndNo],[NextNo],[IsDefault],
                                [IsFinished],[CollarVotesTime],b.[State],[TypeId],[TypeName],[TypeCode],
                                [InSystemCode],[MaxItem],[IsExportService],[Remark],[TaxpayerId] from [InvoiceType] i 
                                left join [InvoiceBook] b on i.[TypeId] = b.[InvoiceTypeId] where i.[IsHandInvoice] = 0 and 
                                b.[IsFinished] = 0 and i.[TypeCode] = @TypeCode and [TaxpayerId] = @TaxpayerId and b.[State] = 1";
                SQLiteParameter[] cmdParms ={
					new SQLiteParameter("@TypeCode", typeCode),
                    new SQLiteParameter("@TaxpayerId", taxpayerId)
				};
                return GetInvoiceListFromDataTable(DbHelper.ExecuteDataTable(sql, cmdParms));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lists every invoice type joined with its books, with no filter on state, finish or
        /// taxpayer.
        /// </summary>
        public IList<InvoiceBook> SelectAllInvoiceBook()
        {
            try
            {
                // A type with no book still yields one row whose book columns are NULL.
                string sql = @"select [BookId],[BookName],[CatagoryCode],[StartNo],[EndNo],[NextNo],[IsDefault],
                                [IsFinished],[CollarVotesTime],b.[State],[TypeId],[TypeName],[TypeCode],
                                [InSystemCode],[MaxItem],[IsExportService],[Remark],[TaxpayerId] from [InvoiceType] i 
                                left join [InvoiceBook] b on i.[TypeId] = b.[InvoiceTypeId]";
                return GetInvoiceListFromDataTable(DbHelper.ExecuteDataTable(sql, null));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Maps at most one row into an InvoiceBook together with its InvoiceType, and owns cleanup
        /// of the reader it is given.
        /// </summary>
        private InvoiceBook GetInvoiceBookFromDataReader(SQLiteDataReader reader)
        {
            try
            {
                InvoiceBook invoiceBookInfo = null;
                // Read returning false leaves the result null, which the Select methods pass on as
                // no match.
                if (reader.Read())
                {
                    invoiceBookInfo = new InvoiceBook();
                    //1、Base Info
                    invoiceBookInfo.BookId = reader["BookId"].ToString();
                    invoiceBookInfo.BookName = reader["BookName"].ToString();
                    invoiceBookInfo.CatagoryCode = reader["CatagoryCode"].ToString();
                    invoiceBookInfo.StartNo = Convert.ToInt32(reader["StartNo"]);
                    invoiceBookInfo.EndNo = Convert.ToInt32(reader["EndNo"]);
                    invoiceBookInfo.NextNo = Convert.ToInt32(reader["NextNo"]);
                    invoiceBookInfo.IsDefault = Convert.ToBoolean(reader["IsDefault"]);
                    invoiceBookInfo.IsFinished = Convert.ToBoolean(reader["IsFinished"]);
                    invoiceBookInfo.CollarVotesTime = Convert.ToDateTime(reader["CollarVotesTime"]);
                    // State here is the book's, because the select lists it as b.[State].
                    invoiceBookInfo.State = Convert.ToBoolean(reader["State"]);
                    //2、Invoice Type Info
                    invoiceBookInfo.InvoiceTypeInfo = new InvoiceType();
                    invoiceBookInfo.InvoiceTypeInfo.TypeId = reader["TypeId"].ToString();
                    invoiceBookInfo.InvoiceTypeInfo.TypeName = reader["TypeName"].ToString();
                    invoiceBookInfo.InvoiceTypeInfo.TypeCode = reader["TypeCode"].ToString();
                    invoiceBookInfo.InvoiceTypeInfo.InSystemCode = reader["InSystemCode"].ToString();
                    invoiceBookInfo.InvoiceTypeInfo.MaxItem = Convert.ToInt32(reader["MaxItem"]);
                    invoiceBookInfo.InvoiceTypeInfo.IsExportService = Convert.ToBoolean(reader["IsExportService"]);
                    invoiceBookInfo.InvoiceTypeInfo.Remark = reader["Remark"].ToString();
                    invoiceBookInfo.InvoiceTypeInfo.TaxpayerId = reader["TaxpayerId"].ToString();
                }
                return invoiceBookInfo;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs whether mapping succeeds or throws, so the reader and the connection are
                // released on every path from the single-row queries.
                reader.Close();
                DbHelper.CloseConnection();
            }
        }

        /// <summary>
        /// Builds one InvoiceBook with a fresh InvoiceType for each DataTable row, keeping row
        /// order; an empty table gives an empty list, never null.
        /// </summary>
        private IList<InvoiceBook> GetInvoiceListFromDataTable(DataTable dt)
        {
            try
            {
                IList<InvoiceBook> invoiceBookList = new List<InvoiceBook>();
                // Convert throws on a DBNull in any numeric, boolean or date column, so each row
                // must carry a book.
                foreach (DataRow dr in dt.Rows)
                {
                    InvoiceBook invoiceBookInfo = new InvoiceBook();
                    //1、Base Info
                    invoiceBookInfo.BookId = dr["BookId"].ToString();
                    invoiceBookInfo.BookName = dr["BookName"].ToString();
                    invoiceBookInfo.CatagoryCode = dr["CatagoryCode"].ToString();
                    invoiceBookInfo.StartNo = Convert.ToInt32(dr["StartNo"]);
                    invoiceBookInfo.EndNo = Convert.ToInt32(dr["EndNo"]);
                    invoiceBookInfo.NextNo = Convert.ToInt32(dr["NextNo"]);
                    invoiceBookInfo.IsDefault = Convert.ToBoolean(dr["IsDefault"]);
                    invoiceBookInfo.IsFinished = Convert.ToBoolean(dr["IsFinished"]);
                    invoiceBookInfo.CollarVotesTime = Convert.ToDateTime(dr["CollarVotesTime"]);
                    invoiceBookInfo.State = Convert.ToBoolean(dr["State"]);
                    //2、Invoice Type Info
                    invoiceBookInfo.InvoiceTypeInfo = new InvoiceType();
                    invoiceBookInfo.InvoiceTypeInfo.TypeId = dr["TypeId"].ToString();
                    invoiceBookInfo.InvoiceTypeInfo.TypeName = dr["TypeName"].ToString();
                    invoiceBookInfo.InvoiceTypeInfo.TypeCode = dr["TypeCode"].ToString();
                    invoiceBookInfo.InvoiceTypeInfo.InSystemCode = dr["InSystemCode"].ToString();
                    invoiceBookInfo.InvoiceTypeInfo.MaxItem = Convert.ToInt32(dr["MaxItem"]);
                    invoiceBookInfo.InvoiceTypeInfo.IsExportService = Convert.ToBoolean(dr["IsExportService"]);
                    invoiceBookInfo.InvoiceTypeInfo.Remark = dr["Remark"].ToString();
                    invoiceBookInfo.InvoiceTypeInfo.TaxpayerId = dr["TaxpayerId"].ToString();
                    invoiceBookList.Add(invoiceBookInfo);
                }
                return invoiceBookList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Maps left-join rows in which the book columns may be NULL, keeping the invoice type data
        /// for every row.
        /// </summary>
        private IList<InvoiceBook> GetDefaultInvoiceBookFromDataTable(DataTable dt)
        {
            try
            {
                IList<InvoiceBook> invoiceBookList = new List<InvoiceBook>();
                foreach (DataRow dr in dt.Rows)
                {
                    InvoiceBook invoiceBookInfo = new InvoiceBook();
                    //1、Base Info
                    if (dr["BookId"] != DBNull.Value)
                    {
                        invoiceBookInfo.BookId = dr["BookId"].ToString();
                        invoiceBookInfo.BookName = dr["BookName"].ToString();
                        invoiceBookInfo.CatagoryCode = dr["CatagoryCode"].ToString();
                        invoiceBookInfo.StartNo = Convert.ToInt32(dr["StartNo"]);
                        invoiceBookInfo.EndNo = Convert.ToInt32(dr["EndNo"]);
                        invoiceBookInfo.NextNo = Convert.ToInt32(dr["NextNo"]);
                        invoiceBookInfo.IsDefault = Convert.ToBoolean(dr["IsDefault"]);
                        invoiceBookInfo.IsFinished = Convert.ToBoolean(dr["IsFinished"]);
                        invoiceBookInfo.CollarVotesTime = Convert.ToDateTime(dr["CollarVotesTime"]);
                        invoiceBookInfo.State = Convert.ToBoolean(dr["State"]);
                    }
                    else
                    {
                        // An empty BookId, rather than null, marks a type without a book.
                        invoiceBookInfo.BookId = "";
                    }
                    //2、Invoice Type Info
                    invoiceBookInfo.InvoiceTypeInfo = new InvoiceType();
                    invoiceBookInfo.InvoiceTypeInfo.TypeId = dr["TypeId"].ToString();
                    invoiceBookInfo.InvoiceTypeInfo.TypeName = dr["TypeName"].ToString();
                    invoiceBookInfo.InvoiceTypeInfo.TypeCode = dr["TypeCode"].ToString();
                    invoiceBookInfo.InvoiceTypeInfo.InSystemCode = dr["InSystemCode"].ToString();
                    invoiceBookInfo.InvoiceTypeInfo.MaxItem = Convert.ToInt32(dr["MaxItem"]);
                    invoiceBookInfo.InvoiceTypeInfo.IsExportService = Convert.ToBoolean(dr["IsExportService"]);
                    invoiceBookInfo.InvoiceTypeInfo.Remark = dr["Remark"].ToString();
                    invoiceBookInfo.InvoiceTypeInfo.TaxpayerId = dr["TaxpayerId"].ToString();
                    invoiceBookList.Add(invoiceBookInfo);
                }
                return invoiceBookList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}

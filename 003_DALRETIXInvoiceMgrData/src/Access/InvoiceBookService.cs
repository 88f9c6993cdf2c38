using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Data;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.Data.Access
{
    public class InvoiceBookService : IDal.IInvoiceBookService
    {
        #region IInvoiceBookService 成员

        public void Insert(InvoiceBook invoiceBookInfo)
        {
            try
            {
                string sql = string.Format(System.Globalization.CultureInfo.InvariantCulture, @"insert into [InvoiceBook]([BookId],[BookName],[InvoiceTypeId],[CatagoryCode],[StartNo],
                                            [EndNo],[NextNo],[IsDefault],[IsFinished],[CollarVotesTime]) values(?,?,?,?,?,?,?,?,?,
                                            #{0:yyyy-MM-dd HH:mm:ss}#)", invoiceBookInfo.CollarVotesTime);
                OleDbParameter[] paras = new OleDbParameter[]
                {
                    new OleDbParameter("?",invoiceBookInfo.BookId),
                    new OleDbParameter("?",invoiceBookInfo.BookName),
                    new OleDbParameter("?",invoiceBookInfo.InvoiceTypeInfo.TypeId),
                    new OleDbParameter("?",invoiceBookInfo.CatagoryCode),
                    new OleDbParameter("?",invoiceBookInfo.StartNo),
                    new OleDbParameter("?",invoiceBookInfo.EndNo),
                    new OleDbParameter("?",invoiceBookInfo.NextNo),
                    new OleDbParameter("?",invoiceBookInfo.IsDefault),
                    new OleDbParameter("?",invoiceBookInfo.IsFinished)
                };
                DbHelper.ExecuteNonQuery(sql, paras);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void SetDefault(string invoiceBookId, string invoiceTypeId)
        {
            try
            {
                string sql = @"update [InvoiceBook] set [IsDefault] = ([BookId] = ?) where [InvoiceTypeId] = ?";
                OleDbParameter[] paras = new OleDbParameter[]
                {
                    new OleDbParameter("?",invoiceBookId),
                    new OleDbParameter("?",invoiceTypeId)
                };
                DbHelper.ExecuteNonQuery(sql, paras);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void SetDefault(InvoiceBook invoiceBookInfo)
        {
            try
            {
                string sql = @"update [InvoiceBook] set [IsDefault] = ? where [BookId] = ?";
                OleDbParameter[] paras = new OleDbParameter[]
                {
                    new OleDbParameter("?",invoiceBookInfo.IsDefault),
                    new OleDbParameter("?",invoiceBookInfo.BookId)
                };
                DbHelper.ExecuteNonQuery(sql, paras);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void ModifyNextNo(InvoiceBook invoiceBookInfo)
        {
            try
            {
                string sql = @"update [InvoiceBook] set [NextNo] = ?, [IsDefault] = ?, [IsFinished] = ? where [BookId] = ?";
                OleDbParameter[] paras = new OleDbParameter[]
                {
                    new OleDbParameter("?",invoiceBookInfo.NextNo > invoiceBookInfo.EndNo ? invoiceBookInfo.EndNo : invoiceBookInfo.NextNo),
                    new OleDbParameter("?",invoiceBookInfo.NextNo <= invoiceBookInfo.EndNo),
                    new OleDbParameter("?",invoiceBookInfo.NextNo > invoiceBookInfo.EndNo),
                    new OleDbParameter("?",invoiceBookInfo.BookId)
                };
                DbHelper.ExecuteNonQuery(sql, paras);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool Exists(string catagoryCode, string invoiceNo, string taxpayerId)
        {
            try
            {
                string sql = @"select count(*) from [InvoiceBook] b inner join [InvoiceType] t on t.[TypeId] = b.[InvoiceTypeId] where 
                                [CatagoryCode] = ? and (CLng(?) between [NextNo] and [EndNo]) and [TaxpayerId] = ? and [IsFinished] = false and [State] = true";
                OleDbParameter[] paras = new OleDbParameter[]
                {
                    new OleDbParameter("?",catagoryCode),
                    new OleDbParameter("?",invoiceNo),
                    new OleDbParameter("?",taxpayerId)
                };
                object result = DbHelper.ExecuteScale(sql, paras);
                return (result != DBNull.Value && Convert.ToInt32(result) > 0);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool ValidateInvoiceBookNo(InvoiceBook invoiceBookInfo)
        {
            try
            {
                string sql = @"select count(*) from [InvoiceBook] b inner join [InvoiceType] i on i.[TypeId] = b.[InvoiceTypeId] 
                            where ((? between [StartNo] and [EndNo]) or (? between [StartNo] and [EndNo]) or ([StartNo] between ? and ?)) and i.[TypeCode] = ? 
                            and [CatagoryCode] = ? and i.[TaxpayerId] = ? and [State] = true and [BookId] <> ?";
                OleDbParameter[] paras = new OleDbParameter[]
                {
                    new OleDbParameter("?",invoiceBookInfo.StartNo),
                    new OleDbParameter("?",invoiceBookInfo.EndNo),
                    new OleDbParameter("?",invoiceBookInfo.StartNo),
                    new OleDbParameter("?",invoiceBookInfo.EndNo),
                    new OleDbParameter("?",invoiceBookInfo.InvoiceTypeInfo.TypeCode),
                    new OleDbParameter("?",invoiceBookInfo.CatagoryCode),
                    new OleDbParameter("?",invoiceBookInfo.InvoiceTypeInfo.TaxpayerId),
                    new OleDbParameter("?",invoiceBookInfo.BookId)
                };
                return Convert.ToInt32(DbHelper.ExecuteScale(sql, paras)) > 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public InvoiceBook SelectInvoiceBook(InvoiceBook invoiceBookInfo)
        {
            try
            {
                string sql = @"select [BookId],[BookName],[CatagoryCode],[StartNo],[EndNo],[NextNo],[IsDefault],[IsFinished],
                                [CollarVotesTime],b.[State],[TypeId],[TypeName],[TypeCode],[InSystemCode],[MaxItem],
                                [IsExportService],[Remark],[TaxpayerId] from [InvoiceBook] b inner join [InvoiceType] t on t.[TypeId] = 
                                b.[InvoiceTypeId] where [CatagoryCode] = ? and [TypeCode] = ? and [TaxpayerId] = ? and b.[State] = true";
                OleDbParameter[] paras = new OleDbParameter[]
                {
                    new OleDbParameter("?",invoiceBookInfo.CatagoryCode),
                    new OleDbParameter("?",invoiceBookInfo.InvoiceTypeInfo.TypeCode),
                    new OleDbParameter("?",invoiceBookInfo.InvoiceTypeInfo.TaxpayerId)
                };
                return GetInvoiceBookFromDataReader(DbHelper.ExecuteDataReader(sql, paras));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public InvoiceBook SelectDefaultInvoiceBook(string typeCode, string taxpayerId)
        {
            try
            {
                string sql = @"select [BookId],[BookName],[CatagoryCode],[StartNo],[EndNo],[NextNo],[IsDefault],[IsFinished],
                                [CollarVotesTime],b.[State],[TypeId],[TypeName],[TypeCode],[InSystemCode],[MaxItem],
                                [IsExportService],[Remark],[TaxpayerId] from [InvoiceType] i left join [InvoiceBook] b on i.[TypeId] = 
                                b.[InvoiceTypeId] where i.[IsHandInvoice] = false and b.[IsDefault] = true and i.[TypeCode] = ? and [TaxpayerId] = ? and b.[State] = true";
                OleDbParameter[] paras = new OleDbParameter[]
                {
                    new OleDbParameter("?",typeCode),
                    new OleDbParameter("?",taxpayerId)
                };
                return GetInvoiceBookFromDataReader(DbHelper.ExecuteDataReader(sql, paras));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IList<InvoiceBook> SelectInvoiceBookList(string typeCode, string taxpayerId)
        {
            try
            {
                string sql = @"select [BookId],[BookName],[CatagoryCode],[StartNo],[EndNo],[NextNo],[IsDefault],
                                [IsFinished],[CollarVotesTime],b.[State],[TypeId],[TypeName],[TypeCode],
                                [InSystemCode],[MaxItem],[IsExportService],[Remark],[TaxpayerId] from [InvoiceType] i 
                                left join [InvoiceBook] b on i.[TypeId] = b.[InvoiceTypeId] where i.[IsHandInvoice] = false and 
                                b.[IsFinished] = false and i.[TypeCode] = ? and [TaxpayerId] = ? and b.[State] = true";
                OleDbParameter[] paras = new OleDbParameter[]
                {
                    new OleDbParameter("?",typeCode),
                    new OleDbParameter("?",taxpayerId)
                };
                return GetInvoiceListFromDataTable(DbHelper.ExecuteDataTable(sql, paras));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IList<InvoiceBook> SelectAllInvoiceBook()
        {
            try
            {
                string sql = @"select [BookId],[BookName],[CatagoryCode],[StartNo],[EndNo],[NextNo],[IsDefault],
                                [IsFinished],[CollarVotesTime],b.[State],[TypeId],[TypeName],[TypeCode],
                                [InSystemCode],[MaxItem],[IsExportService],[Remark],[TaxpayerId] from [InvoiceType] i 
                                left join [InvoiceBook] b on i.[TypeId] = b.[InvoiceTypeId]";
                return GetDefaultInvoiceBookFromDataTable(DbHelper.ExecuteDataTable(sql, null));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        private InvoiceBook GetInvoiceBookFromDataReader(OleDbDataReader reader)
        {
            try
            {
                InvoiceBook invoiceBookInfo = null;
                if (reader.Read())
                {
                    invoiceBookInfo = new InvoiceBook();
                    invoiceBookInfo.BookId = reader["BookId"].ToString();
                    invoiceBookInfo.BookName = reader["BookName"].ToString();
                    invoiceBookInfo.CatagoryCode = reader["CatagoryCode"].ToString();
                    invoiceBookInfo.StartNo = Convert.ToInt32(reader["StartNo"]);
                    invoiceBookInfo.EndNo = Convert.ToInt32(reader["EndNo"]);
                    invoiceBookInfo.NextNo = Convert.ToInt32(reader["NextNo"]);
                    invoiceBookInfo.IsDefault = Convert.ToBoolean(reader["IsDefault"]);
                    invoiceBookInfo.IsFinished = Convert.ToBoolean(reader["IsFinished"]);
                    invoiceBookInfo.CollarVotesTime = Convert.ToDateTime(reader["CollarVotesTime"]);
                    invoiceBookInfo.State = Convert.ToBoolean(reader["State"]);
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
                reader.Close();
                DbHelper.CloseConnection();
            }
        }

        private IList<InvoiceBook> GetInvoiceListFromDataTable(DataTable dt)
        {
            try
            {
                IList<InvoiceBook> invoiceBookList = new List<InvoiceBook>();
                InvoiceBook invoiceBookInfo;
                foreach (DataRow dr in dt.Rows)
                {
                    invoiceBookInfo = new InvoiceBook();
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

        private IList<InvoiceBook> GetDefaultInvoiceBookFromDataTable(DataTable dt)
        {
            try
            {
                IList<InvoiceBook> invoiceBookList = new List<InvoiceBook>();
                InvoiceBook invoiceBookInfo;
                foreach (DataRow dr in dt.Rows)
                {
                    invoiceBookInfo = new InvoiceBook();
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
                        invoiceBookInfo.BookId = "";
                    }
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

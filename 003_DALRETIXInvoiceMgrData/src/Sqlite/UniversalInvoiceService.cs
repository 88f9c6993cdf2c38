/*
 * Stores and loads the customer part of an invoice in UniversalInvoices, whose rows link to
 * Invoices by InvoiceId. Insert writes one row. SelectUniversalInvoice fills a UniversalInvoice
 * from an already loaded Invoice plus its stored customer columns. SelectInvoiceOffsetList builds
 * whole UniversalInvoice objects, including their invoice book and invoice type, from a four-table
 * join. For red invoices the customer data is read from the blue invoice that the red one points
 * to through RedInvoices. All SQL goes through DbHelper with named SQLite parameters, and each
 * public method rethrows any exception it catches.
 */
using System;
using System.Data;
using System.Collections.Generic;

using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.Data.Sqlite
{
    public class UniversalInvoiceService : DALRETIX.InvoiceMgr.IDal.IUniversalInvoiceService
    {
        public void Insert(UniversalInvoice universalInvoiceInfo)
        {
            try
            {
                // The column list and the values list must stay in the same order, because SQL
                // pairs them by position. For example, the seventh column, Discount, takes
                // @Discount.
                string sqlStatement = @"insert into [UniversalInvoices]([Id],[InvoiceId],[CustomerName],[CustomerCode],[CustomerAddr],
                                [CustomerTel],[Discount],[Payment],[Chamblain]) values(@Id,@InvoiceId,@CustomerName,@CustomerCode,
                                @CustomerAddr,@CustomerTel,@Discount,@Payment,@Chamblain)";
                System.Data.SQLite.SQLiteParameter[] paras = new System.Data.SQLite.SQLiteParameter[9];
                paras[0] = new System.Data.SQLite.SQLiteParameter("@Id", universalInvoiceInfo.Id);
                paras[1] = new System.Data.SQLite.SQLiteParameter("@InvoiceId", universalInvoiceInfo.InvoiceId);
                paras[2] = new System.Data.SQLite.SQLiteParameter("@CustomerName", universalInvoiceInfo.CustomerName);
                paras[3] = new System.Data.SQLite.SQLiteParameter("@CustomerCode", universalInvoiceInfo.CustomerCode);
                paras[4] = new System.Data.SQLite.SQLiteParameter("@CustomerAddr", universalInvoiceInfo.CustomerAddr);
                paras[5] = new System.Data.SQLite.SQLiteParameter("@CustomerTel", universalInvoiceInfo.CustomerTel);
                paras[6] = new System.Data.SQLite.SQLiteParameter("@Discount", universalInvoiceInfo.Discount);
                // Payment is stored as its integer value. The select methods turn it back with
                // Enum.Parse on the column's text, which accepts a number, so a stored 1 becomes
                // the Payment member whose value is 1.
                paras[7] = new System.Data.SQLite.SQLiteParameter("@Payment", (int)universalInvoiceInfo.Payment);
                paras[8] = new System.Data.SQLite.SQLiteParameter("@Chamblain", universalInvoiceInfo.Chamblain);
                DbHelper.ExecuteNonQuery(sqlStatement, paras);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns null when no matching UniversalInvoices row is found. Otherwise it returns a new
        /// object that is first passed to invoiceInfo.Clone and then given the row's customer
        /// columns.
        /// </summary>
        public UniversalInvoice SelectUniversalInvoice(Invoice invoiceInfo)
        {
            System.Data.SQLite.SQLiteDataReader reader = null;
            try
            {
                string sqlStatement = string.Empty;
                // A red invoice's customer data is looked up on its blue invoice. The join goes
                // from the red InvoiceId through RedInvoices.BlueInvoiceId to the blue invoice's
                // UniversalInvoices row, so a red invoice and its blue invoice share one set of
                // customer values.
                if (invoiceInfo.IsRed)
                {
                    sqlStatement = @"select u.* from ([Invoices] i inner join [RedInvoices] r on i.[InvoiceId] = r.[InvoiceId]) 
                            inner join [UniversalInvoices] u on u.[InvoiceId] = r.[BlueInvoiceId] where i.[InvoiceId] = @InvoiceId";
                }
                else
                {
                    sqlStatement = @"select * from [UniversalInvoices] where [InvoiceId] = @InvoiceId";
                }
                System.Data.SQLite.SQLiteParameter para = new System.Data.SQLite.SQLiteParameter("@InvoiceId", invoiceInfo.InvoiceId);
                reader = DbHelper.ExecuteDataReader(sqlStatement, para);

                UniversalInvoice universalInvoiceInfo = null;
                if (reader.Read())
                {
                    universalInvoiceInfo = new UniversalInvoice();

                    // Clone is called before the column assignments below, so for Id and the
                    // customer fields the row's values replace anything Clone sets. InvoiceId is
                    // not read from the row. This matters for red invoices, where the row belongs
                    // to the blue invoice and carries the blue InvoiceId.
                    invoiceInfo.Clone(universalInvoiceInfo);

                    universalInvoiceInfo.Id = reader["Id"].ToString();
                    universalInvoiceInfo.CustomerName = reader["CustomerName"].ToString();
                    universalInvoiceInfo.CustomerCode = reader["CustomerCode"].ToString();
                    universalInvoiceInfo.CustomerAddr = reader["CustomerAddr"].ToString();
                    universalInvoiceInfo.CustomerTel = reader["CustomerTel"].ToString();
                    universalInvoiceInfo.Discount = Convert.ToDouble(reader["Discount"]);
                    universalInvoiceInfo.Payment = (Payment)Enum.Parse(typeof(Payment), reader["Payment"].ToString());
                    universalInvoiceInfo.Chamblain = reader["Chamblain"].ToString();
                }
                return universalInvoiceInfo;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Close and CloseConnection run only when a reader was obtained. If
                // ExecuteDataReader itself threw, neither is called here.
                if (reader != null)
                {
                    reader.Close();
                    DbHelper.CloseConnection();
                }
            }
        }
        /// <summary>
        /// Lists every invoice with Invoices.State 10 for the search's taxpayer and invoice type
        /// code, drawn between StartTime and EndTime and limited to one fixed industry name. Each
        /// row becomes a UniversalInvoice with its InvoiceBook and InvoiceType filled in.
        /// </summary>
        public IList<UniversalInvoice> SelectInvoiceOffsetList(InvoiceSearch invoiceSearchInfo)
        {
            try
            {

                // Some column names occur in more than one joined table, so they are aliased as
                // IState, IIsHandInvoice, IRemark, BState and TRemark, letting the DataRow lookups
                // below tell them apart. Id and InvoiceId are qualified to pick one table's
                // column. SQL BETWEEN includes both bounds, so an invoice drawn exactly at
                // StartTime or at EndTime is kept.
                string sqlStatement = @"select u.[Id],[CustomerName],[CustomerCode],[CustomerAddr],[CustomerTel],[Discount],[Payment],
                                [Chamblain],i.[InvoiceId],[InvoiceNo],[InvoiceWithNo],[MachinePrintCode],[MachinePrintNo],[MachineNo],
                                [TaxControlCode],[IndustryName],[DrawTime],[Drawer],[TotalMoney],[BankName],i.[State] as IState,
                                [IsRed],[IsExport],[IsUpload],i.[IsHandInvoice] as IIsHandInvoice,[InvoiceMode],i.[Remark] as IRemark,
                                [BookId],[BookName],[CatagoryCode],[StartNo],[EndNo],[NextNo],[IsDefault],[IsFinished],[CollarVotesTime],
                                b.[State] as BState,[TypeId],[TypeName],[TypeCode],[InSystemCode],[MaxItem],[IsExportService],t.[Remark] as TRemark from (([UniversalInvoices] u inner join [Invoices] 
                                i on i.[InvoiceId] = u.[InvoiceId]) inner join [InvoiceBook] b on b.[BookId] = i.[InvoiceBookId]) 
                                inner join [InvoiceType] t on t.[TypeId] = b.[InvoiceTypeId] where i.[State] = 10 and ([DrawTime] 
                                between @StartTime and @EndTime) and [IndustryName] = @IndustryName and t.[TypeCode] = @TypeCode and i.[TaxpayerId] = @TaxpayerId";

                System.Data.SQLite.SQLiteParameter[] paras = new System.Data.SQLite.SQLiteParameter[5];
                paras[0] = new System.Data.SQLite.SQLiteParameter("@StartTime", invoiceSearchInfo.StartTime);
                paras[1] = new System.Data.SQLite.SQLiteParameter("@EndTime", invoiceSearchInfo.EndTime);
                // The industry name is a fixed literal, not a field of invoiceSearchInfo, so every
                // caller gets the same industry filter.
                paras[2] = new System.Data.SQLite.SQLiteParameter("@IndustryName", "农产品收购业");
                paras[3] = new System.Data.SQLite.SQLiteParameter("@TypeCode", invoiceSearchInfo.InvoiceTypeCode);
                paras[4] = new System.Data.SQLite.SQLiteParameter("@TaxpayerId", invoiceSearchInfo.TaxpayerId);

                IList<UniversalInvoice> universalInvoiceInfos = new List<UniversalInvoice>();

                DataTable dt = DbHelper.ExecuteDataTable(sqlStatement, paras);
                foreach (DataRow dr in dt.Rows)
                {
                    // Each row gets its own UniversalInvoice, InvoiceBook and InvoiceType objects,
                    // so two invoices from the same book do not share one book instance.
                    UniversalInvoice universalInvoiceInfo = new UniversalInvoice();

                    universalInvoiceInfo.Id = dr["Id"].ToString();
                    universalInvoiceInfo.CustomerName = dr["CustomerName"].ToString();
                    universalInvoiceInfo.CustomerCode = dr["CustomerCode"].ToString();
                    universalInvoiceInfo.CustomerAddr = dr["CustomerAddr"].ToString();
                    universalInvoiceInfo.CustomerTel = dr["CustomerTel"].ToString();
                    universalInvoiceInfo.Discount = Convert.ToDouble(dr["Discount"]);
                    universalInvoiceInfo.Payment = (Payment)Enum.Parse(typeof(Payment), dr["Payment"].ToString());
                    universalInvoiceInfo.Chamblain = dr["Chamblain"].ToString();
                    universalInvoiceInfo.InvoiceId = dr["InvoiceId"].ToString();
                    universalInvoiceInfo.InvoiceNo = dr["InvoiceNo"].ToString();
                    universalInvoiceInfo.InvoiceWithNo = dr["InvoiceWithNo"].ToString();
                    universalInvoiceInfo.MachinePrintCode = dr["MachinePrintCode"].ToString();
                    universalInvoiceInfo.MachinePrintNo = dr["MachinePrintNo"].ToString();
                    universalInvoiceInfo.MachineNo = dr["MachineNo"].ToString();
                    universalInvoiceInfo.TaxControlCode = dr["TaxControlCode"].ToString();
                    universalInvoiceInfo.IndustryName = dr["IndustryName"].ToString();
                    universalInvoiceInfo.DrawTime = Convert.ToDateTime(dr["DrawTime"]);
                    universalInvoiceInfo.Drawer = dr["Drawer"].ToString();
                    universalInvoiceInfo.TotalMoney = Convert.ToDouble(dr["TotalMoney"]);
                    universalInvoiceInfo.BankName = dr["BankName"].ToString();
                    // The invoice state comes from the IState alias, that is Invoices.State, which
                    // the WHERE clause has already fixed to 10. Enum.Parse turns that number into
                    // the matching InvoiceStateMode member.
                    universalInvoiceInfo.InvoiceState = (InvoiceStateMode)Enum.Parse(typeof(InvoiceStateMode), dr["IState"].ToString());
                    universalInvoiceInfo.IsRed = Convert.ToBoolean(dr["IsRed"]);
                    universalInvoiceInfo.IsExport = Convert.ToBoolean(dr["IsExport"]);
                    universalInvoiceInfo.IsUpload = Convert.ToBoolean(dr["IsUpload"]);
                    universalInvoiceInfo.IsHandInvoice = Convert.ToBoolean(dr["IIsHandInvoice"]);
                    universalInvoiceInfo.InvoiceMode = (InvoiceMode)Enum.Parse(typeof(InvoiceMode), dr["InvoiceMode"].ToString());
                    universalInvoiceInfo.Remark = dr["IRemark"].ToString();
                    // The book and the type are built from the same joined row, which the query
                    // links through Invoices.InvoiceBookId and InvoiceBook.InvoiceTypeId.
                    universalInvoiceInfo.InvoiceBookInfo = new InvoiceBook();
                    universalInvoiceInfo.InvoiceBookInfo.BookId = dr["BookId"].ToString();
                    universalInvoiceInfo.InvoiceBookInfo.BookName = dr["BookName"].ToString();
                    universalInvoiceInfo.InvoiceBookInfo.CatagoryCode = dr["CatagoryCode"].ToString();
                    universalInvoiceInfo.InvoiceBookInfo.StartNo = Convert.ToInt32(dr["StartNo"]);
                    universalInvoiceInfo.InvoiceBookInfo.EndNo = Convert.ToInt32(dr["EndNo"]);
                    universalInvoiceInfo.InvoiceBookInfo.NextNo = Convert.ToInt32(dr["NextNo"]);
                    universalInvoiceInfo.InvoiceBookInfo.IsDefault = Convert.ToBoolean(dr["IsDefault"]);
                    universalInvoiceInfo.InvoiceBookInfo.IsFinished = Convert.ToBoolean(dr["IsFinished"]);
                    universalInvoiceInfo.InvoiceBookInfo.CollarVotesTime = Convert.ToDateTime(dr["CollarVotesTime"]);
                    universalInvoiceInfo.InvoiceBookInfo.InvoiceTypeInfo = new InvoiceType();
                    universalInvoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.TypeId = dr["TypeId"].ToString();
                    universalInvoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.TypeName = dr["TypeName"].ToString();
                    universalInvoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.TypeCode = dr["TypeCode"].ToString();
                    universalInvoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.InSystemCode = dr["InSystemCode"].ToString();
                    universalInvoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.MaxItem = Convert.ToInt32(dr["MaxItem"]);
                    universalInvoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.IsExportService = Convert.ToBoolean(dr["IsExportService"]);
                    universalInvoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.Remark = dr["TRemark"].ToString();

                    universalInvoiceInfos.Add(universalInvoiceInfo);
                }

                // An empty result gives an empty list, never null.
                return universalInvoiceInfos;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}

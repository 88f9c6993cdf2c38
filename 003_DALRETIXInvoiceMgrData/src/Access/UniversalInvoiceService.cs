/*
 * Stores and loads universal-invoice detail rows in the UniversalInvoices table, which links to
 * the Invoices table by InvoiceId. Insert writes one detail row through DbHelper using positional
 * OleDb parameters. SelectUniversalInvoice reads the detail row for a single invoice, following a
 * red invoice back to its blue invoice first. SelectInvoiceOffsetList joins details, invoices,
 * books and types into fully populated objects for a date range. All database work goes through
 * DbHelper, and the reader-based lookup closes both its reader and the DbHelper connection when it
 * finishes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DALRETIX.InvoiceMgr.Model;
using System.Data.OleDb;

namespace DALRETIX.InvoiceMgr.Data.Access
{
    /// <summary>
    /// Has no fields, so each call builds its SQL and parameters from scratch and keeps no state
    /// between calls.
    /// </summary>
    public class UniversalInvoiceService : IDal.IUniversalInvoiceService
    {
        #region IUniversalInvoiceService 成员

        public void Insert(DALRETIX.InvoiceMgr.Model.UniversalInvoice universalInvoiceInfo)
        {
            try
            {
                // OleDb binds the '?' placeholders by position, not by name, so the nine
                // parameters below must stay in the same order as the nine columns listed here;
                // adding a column means adding a placeholder and a parameter at the matching spot.
                string sql = @"insert into [UniversalInvoices]([Id],[InvoiceId],[CustomerName],[CustomerCode],[CustomerAddr],[CustomerTel],[Discount],[Payment],[Chamblain]) values(?,?,?,?,?,?,?,?,?)";
                // Payment is cast to int so the enum is stored as its underlying number; both
                // select methods turn it back with Enum.Parse, which accepts that numeric text (a
                // stored 2 parses to the Payment member whose value is 2).
                OleDbParameter[] parameters = 
                {
                     new OleDbParameter("?",universalInvoiceInfo.Id),
                     new OleDbParameter("?",universalInvoiceInfo.InvoiceId),
                     new OleDbParameter("?",universalInvoiceInfo.CustomerName),
                     new OleDbParameter("?",universalInvoiceInfo.CustomerCode),
                     new OleDbParameter("?",universalInvoiceInfo.CustomerAddr),
                     new OleDbParameter("?",universalInvoiceInfo.CustomerTel),
                     new OleDbParameter("?",universalInvoiceInfo.Discount),
                     new OleDbParameter("?",(int)universalInvoiceInfo.Payment),
                     new OleDbParameter("?",universalInvoiceInfo.Chamblain)
                };
                DbHelper.ExecuteNonQuery(sql, parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the universal-invoice details for invoiceInfo, or null when no matching detail
        /// row exists; the result is first passed to invoiceInfo.Clone and then gets its detail
        /// columns from the database.
        /// </summary>
        public DALRETIX.InvoiceMgr.Model.UniversalInvoice SelectUniversalInvoice(DALRETIX.InvoiceMgr.Model.Invoice invoiceInfo)
        {
            try
            {
                OleDbDataReader odr = null;
                try
                {
                    string sql = string.Empty;
                    // A red invoice is resolved through RedInvoices to its BlueInvoiceId, and the
                    // blue invoice's UniversalInvoices row is returned, while the filter still
                    // uses the red invoice's own InvoiceId.
                    if (invoiceInfo.IsRed)
                    {
                        sql = @"select u.* from ([Invoices] i inner join [RedInvoices] r on i.[InvoiceId] = r.[InvoiceId]) 
                            inner join [UniversalInvoices] u on u.[InvoiceId] = r.[BlueInvoiceId] where i.[InvoiceId] = ?";
                    }
                    else
                    {
                        // A non-red invoice owns its detail row directly, keyed by the same
                        // InvoiceId.
                        sql = @"select * from [UniversalInvoices] where [InvoiceId] = ?";
                    }
                    // Both queries have exactly one placeholder, so this single parameter serves
                    // either branch.
                    OleDbParameter pra_id = new OleDbParameter("?", invoiceInfo.InvoiceId);
                    odr = DbHelper.ExecuteDataReader(sql, pra_id);
                    UniversalInvoice uvinfo = null;
                    // Only the first row is read; if the query returns nothing, uvinfo stays null
                    // and null is returned.
                    if (odr.Read())
                    {
                        uvinfo = new UniversalInvoice();
                        // Clone is handed the new object first, and the detail fields below are
                        // assigned from the row after that call.
                        invoiceInfo.Clone(uvinfo);
                        // ToString on a DBNull column yields an empty string, so null text columns
                        // come back as empty strings rather than null.
                        uvinfo.Id = odr["Id"].ToString();
                        uvinfo.CustomerName = odr["CustomerName"].ToString();
                        uvinfo.CustomerCode = odr["CustomerCode"].ToString();
                        uvinfo.CustomerAddr = odr["CustomerAddr"].ToString();
                        uvinfo.CustomerTel = odr["CustomerTel"].ToString();
                        uvinfo.Discount = Convert.ToDouble(odr["Discount"]);
                        uvinfo.Payment = (InvoiceMgr.Model.Payment)Enum.Parse((typeof(InvoiceMgr.Model.Payment)), odr["Payment"].ToString());
                        uvinfo.Chamblain = odr["Chamblain"].ToString();
                    }
                    return uvinfo;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // The reader and the DbHelper connection are closed together, and only when a
                    // reader was actually obtained; this runs after the return value has been
                    // computed.
                    if (odr != null)
                    {
                        odr.Close();
                        DbHelper.CloseConnection();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Lists universal invoices with invoice state 10, drawn within the search's start and end
        /// times, in one fixed industry, for the given type code and taxpayer. Each element carries
        /// its InvoiceBook and InvoiceType as nested objects, and an empty list is returned when
        /// nothing matches.
        /// </summary>
        public IList<UniversalInvoice> SelectInvoiceOffsetList(InvoiceSearch invoiceSearchInfo)
        {
            try
            {
                // The aliases IState, IRemark, IIsHandInvoice and TRemark separate same-named
                // columns from different joined tables, and the mapping loop reads them by those
                // aliases. BETWEEN includes both ends of the DrawTime range, and the nested
                // parentheses are how Jet SQL chains more than two inner joins.
                string sql = @"select u.[Id],[CustomerName],[CustomerCode],[CustomerAddr],[CustomerTel],[Discount],[Payment],
                                [Chamblain],i.[InvoiceId],[InvoiceNo],[InvoiceWithNo],[MachinePrintCode],[MachinePrintNo],[MachineNo],
                                [TaxControlCode],[IndustryName],[DrawTime],[Drawer],[TotalMoney],[BankName],i.[State] as IState,
                                [IsRed],[IsExport],[IsUpload],i.[IsHandInvoice] as IIsHandInvoice,[InvoiceMode],i.[Remark] as IRemark,
                                [BookId],[BookName],[CatagoryCode],[StartNo],[EndNo],[NextNo],[IsDefault],[IsFinished],[CollarVotesTime],
                                b.[State] as BState,[TypeId],[TypeName],[TypeCode],[InSystemCode],[MaxItem],[IsExportService],t.[Remark] as TRemark from (([UniversalInvoices] u inner join [Invoices] 
                                i on i.[InvoiceId] = u.[InvoiceId]) inner join [InvoiceBook] b on b.[BookId] = i.[InvoiceBookId]) 
                                inner join [InvoiceType] t on t.[TypeId] = b.[InvoiceTypeId] where i.[State] = 10 and ([DrawTime] 
                                between ? and ?) and [IndustryName] = ? and t.[TypeCode] = ? and i.[TaxpayerId] = ?";
                // Parameter order follows the placeholders: start time, end time, the industry
                // name literal, type code, then taxpayer id.
                OleDbParameter[] parameters = 
                {
                     new OleDbParameter("?", invoiceSearchInfo.StartTime),
                     new OleDbParameter("?", invoiceSearchInfo.EndTime),
                     new OleDbParameter("?", "农产品收购业"),
                     new OleDbParameter("?", invoiceSearchInfo.InvoiceTypeCode),
                     new OleDbParameter("?", invoiceSearchInfo.TaxpayerId)
                };
                IList<UniversalInvoice> list = new List<UniversalInvoice>();
                // The result arrives as a DataTable, so there is no reader to close here and
                // CloseConnection is not called.
                DataTable dt = DbHelper.ExecuteDataTable(sql, parameters);
                foreach (DataRow item in dt.Rows)
                {
                    // Unlike SelectUniversalInvoice, no Clone is used; every invoice field is read
                    // directly from the joined row.
                    UniversalInvoice info = new UniversalInvoice();
                    info.Id = item["Id"].ToString();
                    info.CustomerName = item["CustomerName"].ToString();
                    info.CustomerCode = item["CustomerCode"].ToString();
                    info.CustomerAddr = item["CustomerAddr"].ToString();
                    info.CustomerTel = item["CustomerTel"].ToString();
                    info.Discount = Convert.ToDouble(item["Discount"]);
                    info.Payment = (InvoiceMgr.Model.Payment)Enum.Parse((typeof(InvoiceMgr.Model.Payment)), item["Payment"].ToString());
                    info.Chamblain = item["Chamblain"].ToString();
                    info.InvoiceId = item["InvoiceId"].ToString();
                    info.InvoiceNo = item["InvoiceNo"].ToString();
                    info.InvoiceWithNo = item["InvoiceWithNo"].ToString();
                    info.MachinePrintCode = item["MachinePrintCode"].ToString();
                    info.MachinePrintNo = item["MachinePrintNo"].ToString();
                    info.MachineNo = item["MachineNo"].ToString();
                    info.TaxControlCode = item["TaxControlCode"].ToString();
                    info.IndustryName = item["IndustryName"].ToString();
                    info.DrawTime = Convert.ToDateTime(item["DrawTime"]);
                    info.Drawer = item["Drawer"].ToString();
                    info.TotalMoney = Convert.ToDouble(item["TotalMoney"]);
                    info.BankName = item["BankName"].ToString();
                    // Enum.Parse on the stored number also succeeds for a value with no named
                    // member, producing an enum holding that raw number rather than an error.
                    info.InvoiceState = (InvoiceMgr.Model.InvoiceStateMode)Enum.Parse((typeof(InvoiceMgr.Model.InvoiceStateMode)), item["IState"].ToString());
                    info.IsRed = Convert.ToBoolean(item["IsRed"]);
                    info.IsExport = Convert.ToBoolean(item["IsExport"]);
                    info.IsUpload = Convert.ToBoolean(item["IsUpload"]);
                    info.IsHandInvoice = Convert.ToBoolean(item["IIsHandInvoice"]);
                    info.InvoiceMode = (InvoiceMgr.Model.InvoiceMode)Enum.Parse((typeof(InvoiceMgr.Model.InvoiceMode)), item["InvoiceMode"].ToString());
                    info.Remark = item["IRemark"].ToString();
                    // A fresh InvoiceBook and InvoiceType are built for every row, so rows that
                    // share a book still get separate objects.
                    info.InvoiceBookInfo = new InvoiceBook();
                    info.InvoiceBookInfo.BookId = item["BookId"].ToString();
                    info.InvoiceBookInfo.BookName = item["BookName"].ToString();
                    info.InvoiceBookInfo.CatagoryCode = item["CatagoryCode"].ToString();
                    info.InvoiceBookInfo.StartNo = Convert.ToInt32(item["StartNo"]);
                    info.InvoiceBookInfo.EndNo = Convert.ToInt32(item["EndNo"]);
                    info.InvoiceBookInfo.NextNo = Convert.ToInt32(item["NextNo"]);
                    info.InvoiceBookInfo.IsDefault = Convert.ToBoolean(item["IsDefault"]);
                    info.InvoiceBookInfo.IsFinished = Convert.ToBoolean(item["IsFinished"]);
                    info.InvoiceBookInfo.CollarVotesTime = Convert.ToDateTime(item["CollarVotesTime"]);
                    info.InvoiceBookInfo.InvoiceTypeInfo = new InvoiceType();
                    info.InvoiceBookInfo.InvoiceTypeInfo.TypeId = item["TypeId"].ToString();
                    info.InvoiceBookInfo.InvoiceTypeInfo.TypeName = item["TypeName"].ToString();
                    info.InvoiceBookInfo.InvoiceTypeInfo.TypeCode = item["TypeCode"].ToString();
                    info.InvoiceBookInfo.InvoiceTypeInfo.InSystemCode = item["InSystemCode"].ToString();
                    info.InvoiceBookInfo.InvoiceTypeInfo.MaxItem = Convert.ToInt32(item["MaxItem"]);
                    info.InvoiceBookInfo.InvoiceTypeInfo.IsExportService = Convert.ToBoolean(item["IsExportService"]);
                    info.InvoiceBookInfo.InvoiceTypeInfo.Remark = item["TRemark"].ToString();
                    list.Add(info);
                }
                return list;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}

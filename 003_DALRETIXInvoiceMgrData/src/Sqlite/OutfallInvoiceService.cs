/*
 * Stores and loads the customer, port, trade, contract and payee details of an invoice in the
 * OutfallInvoices table through DbHelper's SQLite calls. Insert writes one row from an
 * OutfallInvoice. SelectOutfallInvoice reads one row back for a given Invoice and lays it over
 * that invoice's own fields. Parameters are named (@Id, @InvoiceId and so on), so placeholders are
 * matched by name rather than by position. For a red invoice, the row belongs to its blue invoice
 * and is found through RedInvoices.
 */
using System;
using System.Linq;
using System.Data.SQLite;

using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Util;

namespace DALRETIX.InvoiceMgr.Data.Sqlite
{
    public class OutfallInvoiceService : IDal.IOutfallInvoiceService
    {
        public void Insert(OutfallInvoice outfallInvoiceInfo)
        {
            try
            {
                // Each @name placeholder is bound to the SQLiteParameter of the same name below.
                // The array order therefore does not matter, but every name must match its
                // placeholder exactly.
                string strSql = @"insert into [OutfallInvoices]([Id],[InvoiceId],[CustomerName],[CustomerCode],[CustomerAddr],
                                [CustomerTel],[StartPort],[MidwayPort],[DestnPort],[TradeMode],[Payment],[MoneyType],[TransitMode],
                                [ContractNo],[CreditNo],[UnitName],[UnitAddress],[UnitTel],[UnitFax],[PayeeName]) 
                                values(@Id,@InvoiceId,@CustomerName,@CustomerCode,@CustomerAddr,@CustomerTel,@StartPort,@MidwayPort,
                                @DestnPort,@TradeMode,@Payment,@MoneyType,@TransitMode,@ContractNo,@CreditNo,@UnitName,@UnitAddress,
                                @UnitTel,@UnitFax,@PayeeName)";
                SQLiteParameter[] parameters = 
                {
                    new SQLiteParameter("@Id",outfallInvoiceInfo.Id),
                    new SQLiteParameter("@InvoiceId",outfallInvoiceInfo.InvoiceId),
                    new SQLiteParameter("@CustomerName",outfallInvoiceInfo.CustomerName),
                    new SQLiteParameter("@CustomerCode",outfallInvoiceInfo.CustomerCode),
                    new SQLiteParameter("@CustomerAddr",outfallInvoiceInfo.CustomerAddr),
                    new SQLiteParameter("@CustomerTel",outfallInvoiceInfo.CustomerTel),
                    new SQLiteParameter("@StartPort",outfallInvoiceInfo.StartPort),
                    new SQLiteParameter("@MidwayPort",outfallInvoiceInfo.MidwayPort),
                    new SQLiteParameter("@DestnPort",outfallInvoiceInfo.DestnPort),
                    new SQLiteParameter("@TradeMode",outfallInvoiceInfo.TradeMode),
                    new SQLiteParameter("@Payment",outfallInvoiceInfo.Payment),
                    new SQLiteParameter("@MoneyType",outfallInvoiceInfo.MoneyType),
                    new SQLiteParameter("@TransitMode",outfallInvoiceInfo.TransitMode),
                    new SQLiteParameter("@ContractNo",outfallInvoiceInfo.ContractNo),
                    new SQLiteParameter("@CreditNo",outfallInvoiceInfo.CreditNo),
                    new SQLiteParameter("@UnitName",outfallInvoiceInfo.UnitName),
                    new SQLiteParameter("@UnitAddress",outfallInvoiceInfo.UnitAddress),
                    new SQLiteParameter("@UnitTel",outfallInvoiceInfo.UnitTel),
                    new SQLiteParameter("@UnitFax",outfallInvoiceInfo.UnitFax),
                    new SQLiteParameter("@PayeeName",outfallInvoiceInfo.PayeeName)
                };

                DbHelper.ExecuteNonQuery(strSql, parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the detail row for invoiceInfo combined with its base invoice fields, or null
        /// when no row matches.
        /// </summary>
        public OutfallInvoice SelectOutfallInvoice(Invoice invoiceInfo)
        {
            try
            {
                SQLiteDataReader reader = null;

                try
                {
                    string strSql = string.Empty;
                    // A red invoice has no OutfallInvoices row of its own. RedInvoices maps its
                    // InvoiceId to a BlueInvoiceId, and that blue invoice's details are read.
                    // Example: red invoice R with a RedInvoices row (R, B) returns the
                    // OutfallInvoices row whose InvoiceId is B.
                    if (invoiceInfo.IsRed)
                    {
                        strSql = @"select o.* from ([Invoices] i inner join [RedInvoices] r on i.[InvoiceId] = r.[InvoiceId]) 
                            inner join [OutfallInvoices] o on o.[InvoiceId] = r.[BlueInvoiceId] where i.[InvoiceId] = @InvoiceId";
                    }
                    else
                    {
                        strSql = @"select * from [OutfallInvoices] where [InvoiceId] = @InvoiceId";
                    }
                    SQLiteParameter parameter = new SQLiteParameter("@InvoiceId", invoiceInfo.InvoiceId);
                    reader = DbHelper.ExecuteDataReader(strSql, new SQLiteParameter[] { parameter });

                    OutfallInvoice result = null;

                    // Only the first row is read; further matching rows are ignored.
                    if (reader.Read())
                    {
                        result = new OutfallInvoice();
                        // Clone is given the new object before any column is copied. The
                        // assignments below therefore take precedence over whatever Clone puts
                        // into the same properties, Id included.
                        invoiceInfo.Clone(result);
                        result.Id = reader["Id"].ToString();
                        result.CustomerName = reader["CustomerName"].ToString();
                        result.CustomerCode = reader["CustomerCode"].ToString();
                        result.CustomerAddr = reader["CustomerAddr"].ToString();
                        result.CustomerTel = reader["CustomerTel"].ToString();
                        result.StartPort = reader["StartPort"].ToString();
                        result.MidwayPort = reader["MidwayPort"].ToString();
                        result.DestnPort = reader["DestnPort"].ToString();
                        result.TradeMode = reader["TradeMode"].ToString();
                        result.Payment = reader["Payment"].ToString();
                        result.MoneyType = reader["MoneyType"].ToString();
                        result.TransitMode = reader["TransitMode"].ToString();
                        result.ContractNo = reader["ContractNo"].ToString();
                        result.CreditNo = reader["CreditNo"].ToString();
                        result.UnitName = reader["UnitName"].ToString();
                        result.UnitAddress = reader["UnitAddress"].ToString();
                        result.UnitTel = reader["UnitTel"].ToString();
                        result.UnitFax = reader["UnitFax"].ToString();
                        // Every detail column is read as text, and ToString turns a NULL column
                        // into an empty string, so a NULL value here never throws.
                        result.PayeeName = reader["PayeeName"].ToString();
                    }

                    return result;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // The reader is null when the query itself throws, and nothing is closed then.
                    // Otherwise the reader is closed before DbHelper's connection, which this
                    // method never holds itself.
                    if (reader != null)
                    {
                        reader.Close();
                        DbHelper.CloseConnection();
                    }
                }
            }
            catch (Exception ex)
            {
                // The outer handler receives only what the inner handler rethrew, after the inner
                // finally block has already closed the reader and connection.
                throw ex;
            }
        }
    }
}

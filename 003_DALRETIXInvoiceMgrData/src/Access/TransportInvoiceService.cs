/*
 * Stores and loads the transport detail row of an invoice in the TransportInvoices table through
 * DbHelper's OLE DB calls. Insert writes one row from a TransportInvoice. SelectTransportInvoice
 * reads one row back for a given Invoice and lays it over that invoice's own fields. For a red
 * invoice, the row is found through the RedInvoices table, so the blue invoice's transport details
 * are returned.
 */
using System;
using System.Linq;
using System.Data.OleDb;

using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Util;

namespace DALRETIX.InvoiceMgr.Data.Access
{
    /// <summary>
    /// 运输发票数据服务
    /// </summary>
    public class TransportInvoiceService : IDal.ITransportInvoiceService 
    {
        /// <summary>
        /// 插入一份运输发票
        /// </summary>
        /// <param name="transportInvoiceInfo">运输发票实体对象</param>
        public void Insert(TransportInvoice transportInvoiceInfo)
        {
            try
            {
                // OLE DB binds ? placeholders by position, not by name, so the parameter array
                // below must list its values in the same order as this column list. The "?" names
                // themselves play no part in binding.
                string strSql = @"insert into [TransportInvoices]([Id],[InvoiceId],[ConsigneeName],[ConsigneeCode],[TrafficName],
                                [TrafficCode],[ConsignorName],[ConsignorCode],[TaxOfficeName],[TaxOfficeCode],[FreightMoney],
                                [OtherMoney]) values(?,?,?,?,?,?,?,?,?,?,?,?)";
                OleDbParameter[] parameters = 
                {
                    new OleDbParameter("?",transportInvoiceInfo.Id),
                    new OleDbParameter("?",transportInvoiceInfo.InvoiceId),
                    new OleDbParameter("?",transportInvoiceInfo.ConsigneeName),
                    new OleDbParameter("?",transportInvoiceInfo.ConsigneeCode),
                    new OleDbParameter("?",transportInvoiceInfo.TrafficName),
                    new OleDbParameter("?",transportInvoiceInfo.TrafficCode),
                    new OleDbParameter("?",transportInvoiceInfo.ConsignorName),
                    new OleDbParameter("?",transportInvoiceInfo.ConsignorCode),
                    new OleDbParameter("?",transportInvoiceInfo.TaxOfficeName),
                    new OleDbParameter("?",transportInvoiceInfo.TaxOfficeCode),
                    new OleDbParameter("?",transportInvoiceInfo.FreightMoney),
                    new OleDbParameter("?",transportInvoiceInfo.OtherMoney)
                };

                DbHelper.ExecuteNonQuery(strSql, parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public TransportInvoice SelectTransportInvoice(Invoice invoiceInfo)
        {
            OleDbDataReader reader = null;

            try
            {
                string strSql = string.Empty;
                // A red invoice has no TransportInvoices row of its own. RedInvoices maps its
                // InvoiceId to a BlueInvoiceId, and that blue invoice's details are read instead.
                // Example: red invoice R with a RedInvoices row (R, B) returns the
                // TransportInvoices row whose InvoiceId is B.
                if (invoiceInfo.IsRed)
                {
                    strSql = @"select p.* from ([Invoices] i inner join [RedInvoices] r on i.[InvoiceId] = r.[InvoiceId]) 
                            inner join [TransportInvoices] p on p.[InvoiceId] = r.[BlueInvoiceId] where i.[InvoiceId] = ?";
                }
                else
                {
                    strSql = @"select * from [TransportInvoices] where [InvoiceId] = ?";
                }
                OleDbParameter parameter = new OleDbParameter("?", invoiceInfo.InvoiceId);
                reader = DbHelper.ExecuteDataReader(strSql, new OleDbParameter[] { parameter });

                TransportInvoice result = null;

                // Only the first row is used. With no match, the method returns null rather than
                // an empty object.
                if (reader.Read())
                {
                    result = new TransportInvoice();
                    // Clone is given the new object before any column is copied. The assignments
                    // below therefore take precedence over whatever Clone puts into the same
                    // properties, Id included.
                    invoiceInfo.Clone(result);
                    result.Id = reader["Id"].ToString();
                    result.ConsigneeName = reader["ConsigneeName"].ToString();
                    result.ConsigneeCode = reader["ConsigneeCode"].ToString();
                    result.TrafficName = reader["TrafficName"].ToString();
                    result.TrafficCode = reader["TrafficCode"].ToString();
                    result.ConsignorName = reader["ConsignorName"].ToString();
                    result.ConsignorCode = reader["ConsignorCode"].ToString();
                    result.TaxOfficeName = reader["TaxOfficeName"].ToString();
                    result.TaxOfficeCode = reader["TaxOfficeCode"].ToString();
                    result.FreightMoney = Convert.ToDouble(reader["FreightMoney"]);
                    result.OtherMoney = Convert.ToDouble(reader["OtherMoney"]);
                }

                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The reader stays null if the query throws, and closing is skipped then.
                // Otherwise the reader is closed before DbHelper's connection, which this method
                // never holds itself.
                if (reader != null)
                {
                    reader.Close();
                    DbHelper.CloseConnection();
                }
            }
        }
    }
}

/*
 * Saves and loads the transport details of an invoice in the [TransportInvoices] table of a SQLite
 * database, linked to the general invoice by InvoiceId. Insert writes one row through
 * DbHelper.ExecuteNonQuery. SelectTransportInvoice starts from an already loaded Invoice and picks
 * a query by its IsRed flag. It builds a TransportInvoice by calling Clone on that invoice and
 * then filling the transport columns from the first row. For a red invoice the details come from
 * the row of the blue invoice that [RedInvoices] links it to.
 */
using System;
using DALRETIX.InvoiceMgr.IDal;
using DALRETIX.InvoiceMgr.Model;
using System.Data.SQLite;

namespace DALRETIX.InvoiceMgr.Data.Sqlite
{
    /// <summary>
    /// 货物运输发票数据库访问类
    /// <remarks>用来进行货物运输发票数据库的操作（增、删、改、查）</remarks>
    /// </summary>
    public class TransportInvoiceService : ITransportInvoiceService
    {
        /// <summary>
        /// 插入运输发票信息
        /// </summary>
        /// <param name="transportInvoiceInfo"></param>
        public void Insert(TransportInvoice transportInvoiceInfo)
        {
            try
            {
                // Parameters are bound by name here, so the array order need not follow the column
                // list, but each @name must appear both in this text and in the array.
                string cmdText = @"insert into [TransportInvoices]([Id],[InvoiceId],[ConsigneeName],[ConsigneeCode],[TrafficName],
                                [TrafficCode],[ConsignorName],[ConsignorCode],[TaxOfficeName],[TaxOfficeCode],[FreightMoney],
                                [OtherMoney]) values(@Id,@InvoiceId,@ConsigneeName,@ConsigneeCode,@TrafficName,@TrafficCode,
                                @ConsignorName,@ConsignorCode,@TaxOfficeName,@TaxOfficeCode,@FreightMoney,@OtherMoney)";
                SQLiteParameter[] parameters =
                {
                    new SQLiteParameter("@Id",transportInvoiceInfo.Id),
                    new SQLiteParameter("@InvoiceId",transportInvoiceInfo.InvoiceId),
                    new SQLiteParameter("@ConsigneeName",transportInvoiceInfo.ConsigneeName),
                    new SQLiteParameter("@ConsigneeCode",transportInvoiceInfo.ConsigneeCode),
                    new SQLiteParameter("@TrafficName",transportInvoiceInfo.TrafficName),
                    new SQLiteParameter("@TrafficCode",transportInvoiceInfo.TrafficCode),
                    new SQLiteParameter("@ConsignorName",transportInvoiceInfo.ConsignorName),
                    new SQLiteParameter("@ConsignorCode",transportInvoiceInfo.ConsignorCode),
                    new SQLiteParameter("@TaxOfficeName",transportInvoiceInfo.TaxOfficeName),
                    new SQLiteParameter("@TaxOfficeCode",transportInvoiceInfo.TaxOfficeCode),
                    new SQLiteParameter("@FreightMoney",transportInvoiceInfo.FreightMoney),
                    new SQLiteParameter("@OtherMoney",transportInvoiceInfo.OtherMoney)
                };
                DbHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询运输发票信息
        /// </summary>
        /// <param name="invoiceInfo">抽象发票信息</param>
        /// <returns></returns>
        public TransportInvoice SelectTransportInvoice(Invoice invoiceInfo)
        {
            SQLiteDataReader reader = null;
            try
            {
                string cmdText = string.Empty;
                // A red invoice has no transport row of its own. The query goes from [Invoices]
                // through [RedInvoices] to the [TransportInvoices] row whose InvoiceId equals the
                // linked BlueInvoiceId, filtering on the red invoice's own id.
                if (invoiceInfo.IsRed)
                {
                    cmdText = @"select p.* from ([Invoices] i inner join [RedInvoices] r on i.[InvoiceId] = r.[InvoiceId]) 
                            inner join [TransportInvoices] p on p.[InvoiceId] = r.[BlueInvoiceId] where i.[InvoiceId] = @InvoiceId";
                }
                else
                {
                    cmdText = "select * from [TransportInvoices] where [InvoiceId] = @InvoiceId";
                } 
                
                SQLiteParameter parameter = new SQLiteParameter("@InvoiceId", invoiceInfo.InvoiceId);
                reader = DbHelper.ExecuteDataReader(cmdText, parameter);
                TransportInvoice transportInvoiceInfo = null;
                if (reader.Read())
                {
                    transportInvoiceInfo = new TransportInvoice();
                    // Clone runs before the column assignments below, so those assignments win for
                    // any property both set. InvoiceId is not read from the row, so in the red
                    // case the result does not take the blue invoice's id from here.
                    invoiceInfo.Clone(transportInvoiceInfo);
                    transportInvoiceInfo.Id = reader["Id"].ToString();
                    transportInvoiceInfo.ConsigneeName = reader["ConsigneeName"].ToString();
                    transportInvoiceInfo.ConsigneeCode = reader["ConsigneeCode"].ToString();
                    transportInvoiceInfo.TrafficName = reader["TrafficName"].ToString();
                    transportInvoiceInfo.TrafficCode = reader["TrafficCode"].ToString();
                    transportInvoiceInfo.ConsignorName = reader["ConsignorName"].ToString();
                    transportInvoiceInfo.ConsignorCode = reader["ConsignorCode"].ToString();
                    transportInvoiceInfo.TaxOfficeName = reader["TaxOfficeName"].ToString();
                    transportInvoiceInfo.TaxOfficeCode = reader["TaxOfficeCode"].ToString();
                    transportInvoiceInfo.FreightMoney = Convert.ToDouble(reader["FreightMoney"]);
                    transportInvoiceInfo.OtherMoney = Convert.ToDouble(reader["OtherMoney"]);
                }
                // Null when no row matches, e.g. a red invoice with no [RedInvoices] link.
                return transportInvoiceInfo;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // If ExecuteDataReader throws, reader is still null and this block closes neither
                // the reader nor the connection.
                if (reader != null)
                {
                    reader.Close();
                    DbHelper.CloseConnection();
                }
            }
        }
    }
}

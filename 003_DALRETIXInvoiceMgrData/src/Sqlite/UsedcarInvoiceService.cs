/*
 * Saves and loads the used-car sale details of an invoice in the [UsedcarInvoices] table of a
 * SQLite database, in the same pattern as the transport invoice service. Insert runs one
 * named-parameter statement. The select takes an already loaded Invoice, switches queries on
 * IsRed, and fills a UsedcarInvoice from the first row after calling Clone on the source invoice.
 * The row holds buyer, seller, vehicle, auction company and used-car market fields, keyed to the
 * invoice by InvoiceId. Both methods go through the static DbHelper, and the select closes the
 * reader and the shared connection once a reader has been obtained.
 */
using System;
using DALRETIX.InvoiceMgr.IDal;
using DALRETIX.InvoiceMgr.Model;
using System.Data.SQLite;

namespace DALRETIX.InvoiceMgr.Data.Sqlite
{
    /// <summary>
    /// 二手车销售发票数据库访问类
    /// <remarks>用来进行二手车销售发票数据库的操作（增、删、改、查）</remarks>
    /// </summary>
    public class UsedcarInvoiceService : IUsedcarInvoiceService
    {
        /// <summary>
        /// 插入二手车发票信息
        /// </summary>
        /// <param name="usedcarInvoiceInfo"></param>
        public void Insert(UsedcarInvoice usedcarInvoiceInfo)
        {
            try
            {
                // The 28 columns and 28 @ names must stay paired. Since parameters bind by name,
                // the array below may list them in any order, but each name has to match a
                // placeholder here exactly.
                string cmdText = @"insert into [UsedcarInvoices]([Id],[InvoiceId],[BuyerName],[BuyerCode],[BuyerAddr],[BuyerTel],
                                [SellerName],[SellerCode],[SellerAddr],[SellerTel],[CarSignNo],[RegisterNo],[CarCode],[BrandModelName],
                                [ManagementName],[CarTypeName],[Price],[AuctionCompany],[CompayTaxpayerNo],[CompanyAddress],[CompanyTel],
                                [CompanyBankName],[UsedcarMarket],[MarketTaxpayerNo],[MarketBankName],[MarketTel],[MarketAddress],[DrawUnitName]) 
                                values(@Id,@InvoiceId,@BuyerName,@BuyerCode,@BuyerAddr,@BuyerTel,@SellerName,@SellerCode,@SellerAddr,
                                @SellerTel,@CarSignNo,@RegisterNo,@CarCode,@BrandModelName,@ManagementName,@CarTypeName,@Price,
                                @AuctionCompany,@CompayTaxpayerNo,@CompanyAddress,@CompanyTel,@CompanyBankName,@UsedcarMarket,
                                @MarketTaxpayerNo,@MarketBankName,@MarketTel,@MarketAddress,@DrawUnitName)";
                SQLiteParameter[] parameters =
                {
                    new SQLiteParameter("@Id",usedcarInvoiceInfo.Id),
                    new SQLiteParameter("@InvoiceId",usedcarInvoiceInfo.InvoiceId),
                    new SQLiteParameter("@BuyerName", usedcarInvoiceInfo.BuyerName),
                    new SQLiteParameter("@BuyerCode", usedcarInvoiceInfo.BuyerCode),
                    new SQLiteParameter("@BuyerAddr", usedcarInvoiceInfo.BuyerAddr),
                    new SQLiteParameter("@BuyerTel", usedcarInvoiceInfo.BuyerTel),
                    new SQLiteParameter("@SellerName", usedcarInvoiceInfo.SellerName),
                    new SQLiteParameter("@SellerCode", usedcarInvoiceInfo.SellerCode),
                    new SQLiteParameter("@SellerAddr", usedcarInvoiceInfo.SellerAddr),
                    new SQLiteParameter("@SellerTel", usedcarInvoiceInfo.SellerTel),
                    new SQLiteParameter("@CarSignNo", usedcarInvoiceInfo.CarSignNo),
                    new SQLiteParameter("@RegisterNo", usedcarInvoiceInfo.RegisterNo),
                    new SQLiteParameter("@CarCode", usedcarInvoiceInfo.CarCode),
                    new SQLiteParameter("@BrandModelName", usedcarInvoiceInfo.BrandModelName),
                    new SQLiteParameter("@ManagementName", usedcarInvoiceInfo.ManagementName),
                    new SQLiteParameter("@CarTypeName", usedcarInvoiceInfo.CarTypeName),
                    new SQLiteParameter("@Price",usedcarInvoiceInfo.TotalMoney),
                    new SQLiteParameter("@AuctionCompany", usedcarInvoiceInfo.AuctionCompany),
                    new SQLiteParameter("@CompayTaxpayerNo", usedcarInvoiceInfo.CompayTaxpayerNo),
                    new SQLiteParameter("@CompanyAddress", usedcarInvoiceInfo.CompanyAddress),
                    new SQLiteParameter("@CompanyTel", usedcarInvoiceInfo.CompanyTel),
                    new SQLiteParameter("@CompanyBankName", usedcarInvoiceInfo.CompanyBankName),
                    new SQLiteParameter("@UsedcarMarket", usedcarInvoiceInfo.UsedcarMarket),
                    new SQLiteParameter("@MarketTaxpayerNo", usedcarInvoiceInfo.MarketTaxpayerNo),
                    new SQLiteParameter("@MarketBankName", usedcarInvoiceInfo.MarketBankName),
                    new SQLiteParameter("@MarketTel", usedcarInvoiceInfo.MarketTel),
                    new SQLiteParameter("@MarketAddress", usedcarInvoiceInfo.MarketAddress),
                    new SQLiteParameter("@DrawUnitName",usedcarInvoiceInfo.DrawUnitName)
                };
                // The insert goes through the static DbHelper, the same helper that
                // TransOperService drives for transactions and connections.
                DbHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取二手车销售发票信息
        /// </summary>
        /// <param name="invoiceInfo">基类发票信息</param>
        /// <returns>二手车销售发票信息</returns>
        public UsedcarInvoice SelectUsedcarInvoice(Invoice invoiceInfo)
        {
            SQLiteDataReader reader = null;
            try
            {
                string cmdText = string.Empty;
                // For a red invoice the details come from the blue invoice linked to it in
                // [RedInvoices]: the join matches [UsedcarInvoices].[InvoiceId] to
                // r.[BlueInvoiceId] and filters on the red invoice's own id.
                if (invoiceInfo.IsRed)
                {
                    cmdText = @"select u.* from ([Invoices] i inner join [RedInvoices] r on i.[InvoiceId] = r.[InvoiceId]) inner join [UsedcarInvoices] u on u.[InvoiceId] = r.[BlueInvoiceId] where i.[InvoiceId] = @InvoiceId";
                }
                else
                {
                    cmdText = "select * from [UsedcarInvoices] where [InvoiceId] = @InvoiceId";
                }                

                SQLiteParameter parameter = new SQLiteParameter("@InvoiceId", invoiceInfo.InvoiceId);
                // The reader is kept outside the try so the finally block can close it, and only
                // once this call has returned one.
                reader = DbHelper.ExecuteDataReader(cmdText, parameter);
                UsedcarInvoice usedcarInvoiceInfo = null;
                if (reader.Read())
                {
                    usedcarInvoiceInfo = new UsedcarInvoice();
                    // Clone is called before the columns are copied, so the assignments below take
                    // precedence for any property both touch; InvoiceId is not read from the row.
                    invoiceInfo.Clone(usedcarInvoiceInfo);
                    // Every column here goes through ToString, so a DBNull value becomes an empty
                    // string rather than null.
                    usedcarInvoiceInfo.Id = reader["Id"].ToString();
                    usedcarInvoiceInfo.BuyerName = reader["BuyerName"].ToString();
                    usedcarInvoiceInfo.BuyerCode = reader["BuyerCode"].ToString();
                    usedcarInvoiceInfo.BuyerAddr = reader["BuyerAddr"].ToString();
                    usedcarInvoiceInfo.BuyerTel = reader["BuyerTel"].ToString();
                    usedcarInvoiceInfo.SellerName = reader["SellerName"].ToString();
                    usedcarInvoiceInfo.SellerCode = reader["SellerCode"].ToString();
                    usedcarInvoiceInfo.SellerAddr = reader["SellerAddr"].ToString();
                    usedcarInvoiceInfo.SellerTel = reader["SellerTel"].ToString();
                    usedcarInvoiceInfo.CarSignNo = reader["CarSignNo"].ToString();
                    usedcarInvoiceInfo.RegisterNo = reader["RegisterNo"].ToString();
                    usedcarInvoiceInfo.BrandModelName = reader["BrandModelName"].ToString();
                    usedcarInvoiceInfo.CarCode = reader["CarCode"].ToString();
                    usedcarInvoiceInfo.CarTypeName = reader["CarTypeName"].ToString();
                    usedcarInvoiceInfo.ManagementName = reader["ManagementName"].ToString();
                    usedcarInvoiceInfo.AuctionCompany = reader["AuctionCompany"].ToString();
                    usedcarInvoiceInfo.CompayTaxpayerNo = reader["CompayTaxpayerNo"].ToString();
                    usedcarInvoiceInfo.CompanyAddress = reader["CompanyAddress"].ToString();
                    usedcarInvoiceInfo.CompanyTel = reader["CompanyTel"].ToString();
                    usedcarInvoiceInfo.CompanyBankName = reader["CompanyBankName"].ToString();
                    usedcarInvoiceInfo.UsedcarMarket = reader["UsedcarMarket"].ToString();
                    usedcarInvoiceInfo.MarketTaxpayerNo = reader["MarketTaxpayerNo"].ToString();
                    usedcarInvoiceInfo.MarketAddress = reader["MarketAddress"].ToString();
                    usedcarInvoiceInfo.MarketTel = reader["MarketTel"].ToString();
                    usedcarInvoiceInfo.MarketBankName = reader["MarketBankName"].ToString();
                    usedcarInvoiceInfo.DrawUnitName = reader["DrawUnitName"].ToString();
                }
                // Null when no row matches, e.g. a red invoice with no [RedInvoices] link or a
                // blue invoice saved without used-car details.
                return usedcarInvoiceInfo;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Closing happens only when ExecuteDataReader has returned a reader; if that call
                // throws, this block leaves the connection as it is.
                if (reader != null)
                {
                    reader.Close();
                    DbHelper.CloseConnection();
                }
            }
        }
    }
}

/*
 * Stores and loads used-car invoice detail rows in the UsedcarInvoices table, which links to
 * Invoices by InvoiceId. Insert writes buyer, seller, vehicle, auction-company and market data
 * through DbHelper using positional OleDb parameters. SelectUsedcarInvoice reads the detail row
 * for one invoice, resolving a red invoice to its blue invoice's row, then closes the reader and
 * the DbHelper connection.
 */
using System;
using System.Linq;
using DALRETIX.InvoiceMgr.Model;
using System.Data.OleDb;

namespace DALRETIX.InvoiceMgr.Data.Access
{
    /// <summary>
    /// Has no fields, so each call is independent and keeps no state between calls.
    /// </summary>
    public class UsedcarInvoiceService: IDal.IUsedcarInvoiceService
    {
        #region IUsedcarInvoiceService 成员

        public void Insert(UsedcarInvoice usedcarInvoiceInfo)
        {
            try
            {
                // The 28 columns and 28 placeholders are matched to the parameter array by
                // position alone, because OleDb ignores the '?' names; reordering one list without
                // the other writes values into the wrong columns without any error.
                string sql = @"insert into [UsedcarInvoices]([Id],[InvoiceId],[BuyerName],[BuyerCode],[BuyerAddr],[BuyerTel],
                                [SellerName],[SellerCode],[SellerAddr],[SellerTel],[CarSignNo],[RegisterNo],[CarCode],[BrandModelName],
                                [ManagementName],[CarTypeName],[Price],[AuctionCompany],[CompayTaxpayerNo],[CompanyAddress],[CompanyTel],
                                [CompanyBankName],[UsedcarMarket],[MarketTaxpayerNo],[MarketBankName],[MarketTel],[MarketAddress],[DrawUnitName]) 
                                values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                // The Price column, seventeenth in the list, receives the object's TotalMoney
                // value.
                OleDbParameter[] parameters = 
                {
                     new OleDbParameter("?",usedcarInvoiceInfo.Id),
                     new OleDbParameter("?",usedcarInvoiceInfo.InvoiceId),
                     new OleDbParameter("?",usedcarInvoiceInfo.BuyerName),
                     new OleDbParameter("?",usedcarInvoiceInfo.BuyerCode),
                     new OleDbParameter("?",usedcarInvoiceInfo.BuyerAddr),
                     new OleDbParameter("?",usedcarInvoiceInfo.BuyerTel),
                     new OleDbParameter("?",usedcarInvoiceInfo.SellerName),
                     new OleDbParameter("?",usedcarInvoiceInfo.SellerCode),
                     new OleDbParameter("?",usedcarInvoiceInfo.SellerAddr),
                     new OleDbParameter("?",usedcarInvoiceInfo.SellerTel),
                     new OleDbParameter("?",usedcarInvoiceInfo.CarSignNo),
                     new OleDbParameter("?",usedcarInvoiceInfo.RegisterNo),
                     new OleDbParameter("?",usedcarInvoiceInfo.CarCode),
                     new OleDbParameter("?",usedcarInvoiceInfo.BrandModelName),
                     new OleDbParameter("?",usedcarInvoiceInfo.ManagementName),
                     new OleDbParameter("?",usedcarInvoiceInfo.CarTypeName),
                     new OleDbParameter("?",usedcarInvoiceInfo.TotalMoney),
                     new OleDbParameter("?",usedcarInvoiceInfo.AuctionCompany),
                     new OleDbParameter("?",usedcarInvoiceInfo.CompayTaxpayerNo),
                     new OleDbParameter("?",usedcarInvoiceInfo.CompanyAddress),
                     new OleDbParameter("?",usedcarInvoiceInfo.CompanyTel),
                     new OleDbParameter("?",usedcarInvoiceInfo.CompanyBankName),
                     new OleDbParameter("?",usedcarInvoiceInfo.UsedcarMarket),
                     new OleDbParameter("?",usedcarInvoiceInfo.MarketTaxpayerNo),
                     new OleDbParameter("?",usedcarInvoiceInfo.MarketBankName),
                     new OleDbParameter("?",usedcarInvoiceInfo.MarketTel),
                     new OleDbParameter("?",usedcarInvoiceInfo.MarketAddress),
                     new OleDbParameter("?",usedcarInvoiceInfo.DrawUnitName)
                     
                };
                DbHelper.ExecuteNonQuery(sql, parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns null when no detail row matches; otherwise the new object is passed to
        /// invoiceInfo.Clone and then gets each detail column assigned from the row.
        /// </summary>
        public UsedcarInvoice SelectUsedcarInvoice(Invoice invoiceInfo)
        {
            OleDbDataReader odr = null;
            try
            {
                string sql = string.Empty;
                // For a red invoice the join goes through RedInvoices to its BlueInvoiceId, so the
                // red invoice is returned with the used-car details of its blue invoice.
                if (invoiceInfo.IsRed)
                {
                    sql = @"select u.* from ([Invoices] i inner join [RedInvoices] r on i.[InvoiceId] = r.[InvoiceId]) inner join [UsedcarInvoices] u on u.[InvoiceId] = r.[BlueInvoiceId] where i.[InvoiceId] = ?";
                }
                else
                {
                    // A non-red invoice has its own row, keyed directly by InvoiceId.
                    sql = @"select * from [UsedcarInvoices] where [InvoiceId] = ?";
                }
                OleDbParameter pra_id = new OleDbParameter("?", invoiceInfo.InvoiceId);
                odr = DbHelper.ExecuteDataReader(sql, pra_id);
                UsedcarInvoice uvinfo = null;
                // Only the first row is used, so any further matching rows are ignored.
                if (odr.Read())
                {
                    uvinfo = new UsedcarInvoice();
                    invoiceInfo.Clone(uvinfo);
                    // Each text column goes through ToString, so a DBNull value becomes an empty
                    // string rather than null.
                    uvinfo.Id = odr["Id"].ToString();
                    uvinfo.BuyerName = odr["BuyerName"].ToString();
                    uvinfo.BuyerCode = odr["BuyerCode"].ToString();
                    uvinfo.BuyerAddr = odr["BuyerAddr"].ToString();
                    uvinfo.BuyerTel = odr["BuyerTel"].ToString();
                    uvinfo.SellerName = odr["SellerName"].ToString();
                    uvinfo.SellerCode = odr["SellerCode"].ToString();
                    uvinfo.SellerAddr = odr["SellerAddr"].ToString();
                    uvinfo.SellerTel = odr["SellerTel"].ToString();
                    uvinfo.CarSignNo = odr["CarSignNo"].ToString();
                    uvinfo.RegisterNo = odr["RegisterNo"].ToString();
                    uvinfo.BrandModelName = odr["BrandModelName"].ToString();
                    uvinfo.CarCode = odr["CarCode"].ToString();
                    uvinfo.CarTypeName = odr["CarTypeName"].ToString();
                    uvinfo.ManagementName = odr["ManagementName"].ToString();
                    uvinfo.AuctionCompany = odr["AuctionCompany"].ToString();
                    uvinfo.CompayTaxpayerNo = odr["CompayTaxpayerNo"].ToString();
                    uvinfo.CompanyAddress = odr["CompanyAddress"].ToString();
                    uvinfo.CompanyTel = odr["CompanyTel"].ToString();
                    uvinfo.CompanyBankName = odr["CompanyBankName"].ToString();
                    uvinfo.UsedcarMarket = odr["UsedcarMarket"].ToString();
                    uvinfo.MarketTaxpayerNo = odr["MarketTaxpayerNo"].ToString();
                    uvinfo.MarketAddress = odr["MarketAddress"].ToString();
                    uvinfo.MarketTel = odr["MarketTel"].ToString();
                    uvinfo.MarketBankName = odr["MarketBankName"].ToString();
                    uvinfo.DrawUnitName = odr["DrawUnitName"].ToString();
                }
                return uvinfo;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // If ExecuteDataReader threw, odr is still null and nothing is closed here;
                // otherwise the reader is closed first, then the DbHelper connection.
                if (odr != null)
                {
                    odr.Close();
                    DbHelper.CloseConnection();
                }
            }
        }
        #endregion
    }
}

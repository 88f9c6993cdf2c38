/*
 * Writes and reads the product line items of a universal machine-printed invoice in SQLite through
 * DbHelper, with named @ parameters. Insert adds one UniversalInvoiceProducts row.
 * SelectUniversalInvoiceProductList fetches the rows for an invoice as a DataTable, and
 * GetUniversalInvoiceProductListFromDataTable maps each row to a UniversalInvoiceProduct. For a
 * red invoice, the rows returned are those of the blue invoice that RedInvoices links it to.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.IDal;

namespace DALRETIX.InvoiceMgr.Data.Sqlite
{
    /// <summary>
    /// 通用机打发票商品明细
    /// </summary>
    public class UniversalInvoiceProductService : IUniversalInvoiceProductService
    {
        #region IUniversalInvoiceProductService 成员

        /// <summary>
        /// 插入通用机打发票商品明细
        /// </summary>
        public void Insert(UniversalInvoiceProduct universalInvoiceProductInfo)
        {
            try
            {
                // Parameters are matched to the @ markers by name, so each name must appear in the
                // VALUES list; the model's Money property is stored in TotalMoney.
                string sqlString = @"insert into [UniversalInvoiceProducts]([Id],[InvoiceId],[OrderNo],[ProductName],[Specification],
                                [ProductUnit],[ProductNum],[Price],[TotalMoney],[RowIndex]) values(@Id,@InvoiceId,@OrderNo,
                                @ProductName,@Specification,@ProductUnit,@ProductNum,@Price,@TotalMoney,@RowIndex)";
                // OrderNo, Specification and ProductUnit are passed as they are, with no
                // substitution for null or empty values.
                SQLiteParameter[] sqlParameters = { new SQLiteParameter("@Id", universalInvoiceProductInfo.Id),
                                                    new SQLiteParameter("@InvoiceId", universalInvoiceProductInfo.InvoiceId),
                                                    new SQLiteParameter("@OrderNo", universalInvoiceProductInfo.OrderNo),
                                                    new SQLiteParameter("@ProductName", universalInvoiceProductInfo.ProductName),
                                                    new SQLiteParameter("@Specification", universalInvoiceProductInfo.Specification),
                                                    new SQLiteParameter("@ProductUnit", universalInvoiceProductInfo.ProductUnit),
                                                    new SQLiteParameter("@ProductNum", universalInvoiceProductInfo.ProductNum),
                                                    new SQLiteParameter("@Price", universalInvoiceProductInfo.Price),
                                                    new SQLiteParameter("@TotalMoney", universalInvoiceProductInfo.Money),
                                                    new SQLiteParameter("@RowIndex", universalInvoiceProductInfo.RowIndex)};
                DbHelper.ExecuteNonQuery(sqlString, sqlParameters);
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// 查询通用机打发票商品明细列表
        /// </summary>
        public IList<UniversalInvoiceProduct> SelectUniversalInvoiceProductList(Invoice invoiceInfo)
        {
            try
            {
                string sqlString = string.Empty;
                // A red invoice has no product rows of its own. The join maps its InvoiceId
                // through RedInvoices to BlueInvoiceId and returns the blue invoice's rows, while
                // the @InvoiceId parameter still carries the red id.
                if (invoiceInfo.IsRed)
                {
                    sqlString = @"select p.* from ([UniversalInvoiceProducts] p inner join [RedInvoices] r on r.[BlueInvoiceId] = 
                            p.[InvoiceId]) inner join [Invoices] i on i.[InvoiceId] = r.[InvoiceId] where i.[InvoiceId] = @InvoiceId";
                }
                else
                {
                    sqlString = @"select * from [UniversalInvoiceProducts] where [InvoiceId] = @InvoiceId";
                }

                SQLiteParameter sqlParameters = new SQLiteParameter("@InvoiceId", invoiceInfo.InvoiceId);
                // The query has no ORDER BY, so items keep the DataTable's row order; RowIndex is
                // read into each item but not used to sort.
                return GetUniversalInvoiceProductListFromDataTable(DbHelper.ExecuteDataTable(sqlString, sqlParameters));
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// 填充通用机打发票商品明细列表
        /// </summary>
        private IList<UniversalInvoiceProduct> GetUniversalInvoiceProductListFromDataTable(DataTable dt)
        {
            try
            {
                // An invoice with no rows yields an empty list, not null.
                IList<UniversalInvoiceProduct> universalInvoiceProductList = new List<UniversalInvoiceProduct>();
                foreach (DataRow dr in dt.Rows)
                {
                    UniversalInvoiceProduct invoiceProductTmp = new UniversalInvoiceProduct();
                    invoiceProductTmp.Id = dr["Id"].ToString();
                    invoiceProductTmp.InvoiceId = dr["InvoiceId"].ToString();
                    // ToString turns a NULL text column into "", so a NULL in OrderNo,
                    // Specification or ProductUnit comes back as an empty string.
                    invoiceProductTmp.OrderNo = dr["OrderNo"].ToString();
                    invoiceProductTmp.ProductName = dr["ProductName"].ToString();
                    invoiceProductTmp.Specification = dr["Specification"].ToString();
                    invoiceProductTmp.ProductUnit = dr["ProductUnit"].ToString();
                    // The numeric columns have no DBNull check, so each row needs ProductNum,
                    // Price, TotalMoney and RowIndex set. TotalMoney is read into Money to mirror
                    // Insert.
                    invoiceProductTmp.ProductNum = Convert.ToDouble(dr["ProductNum"]);
                    invoiceProductTmp.Price = Convert.ToDouble(dr["Price"]);
                    invoiceProductTmp.Money = Convert.ToDouble(dr["TotalMoney"]);
                    invoiceProductTmp.RowIndex = Convert.ToInt32(dr["RowIndex"]);
                    universalInvoiceProductList.Add(invoiceProductTmp);
                }
                return universalInvoiceProductList;

            }
            catch (Exception err)
            {
                throw err;
            }
        }

        #endregion
    }
}

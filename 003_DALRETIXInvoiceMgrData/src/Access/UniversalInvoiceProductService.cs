/*
 * Writes and reads the product line items of a universal machine-printed invoice in an OLE DB
 * database through DbHelper. Insert adds one UniversalInvoiceProducts row per call.
 * SelectUniversalInvoiceProductList loads the rows for an invoice into a DataTable and hands it to
 * GetUniversalInvoiceProductListFromDataTable, which maps each row to a UniversalInvoiceProduct.
 * For a red invoice, the rows come from the blue invoice that RedInvoices links it to.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.IDal;

namespace DALRETIX.InvoiceMgr.Data.Access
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
                // Values are bound by position to the "?" placeholders, so the array order must
                // match this column list; the model's Money property goes to the TotalMoney
                // column.
                string sqlString = "insert into [UniversalInvoiceProducts]([Id],[InvoiceId],[OrderNo],[ProductName],[Specification],[ProductUnit],[ProductNum],[Price],[TotalMoney],[RowIndex]) values(?,?,?,?,?,?,?,?,?,?)";
                // A null or empty OrderNo, Specification or ProductUnit is replaced by "", so
                // those columns receive an empty string rather than a null parameter value.
                OleDbParameter[] sqlParameters = { new OleDbParameter("?", universalInvoiceProductInfo.Id),
                                                   new OleDbParameter("?", universalInvoiceProductInfo.InvoiceId),
                                                   new OleDbParameter("?", string.IsNullOrEmpty(universalInvoiceProductInfo.OrderNo)?"":universalInvoiceProductInfo.OrderNo),
                                                   new OleDbParameter("?", universalInvoiceProductInfo.ProductName),
                                                   new OleDbParameter("?", string.IsNullOrEmpty(universalInvoiceProductInfo.Specification)?"":universalInvoiceProductInfo.Specification),
                                                   new OleDbParameter("?", string.IsNullOrEmpty(universalInvoiceProductInfo.ProductUnit)?"":universalInvoiceProductInfo.ProductUnit),
                                                   new OleDbParameter("?", universalInvoiceProductInfo.ProductNum),
                                                   new OleDbParameter("?", universalInvoiceProductInfo.Price),
                                                   new OleDbParameter("?", universalInvoiceProductInfo.Money),
                                                   new OleDbParameter("?", universalInvoiceProductInfo.RowIndex)};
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
                // For a red invoice, the join goes through RedInvoices from the red InvoiceId to
                // its BlueInvoiceId and returns the blue invoice's product rows; otherwise the
                // invoice's own rows are selected.
                if (invoiceInfo.IsRed)
                {
                    sqlString = @"select p.* from ([UniversalInvoiceProducts] p inner join [RedInvoices] r on r.[BlueInvoiceId] = 
                            p.[InvoiceId]) inner join [Invoices] i on i.[InvoiceId] = r.[InvoiceId] where i.[InvoiceId] = ?";
                }
                else
                {
                    sqlString = @"select * from [UniversalInvoiceProducts] where [InvoiceId] = ?";
                }

                OleDbParameter sqlParameters = new OleDbParameter("?", invoiceInfo.InvoiceId);
                // No ORDER BY is given, so the list follows the row order of the returned
                // DataTable. RowIndex is carried on each item but not used for sorting here.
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
                // An empty table yields an empty list, never null.
                IList<UniversalInvoiceProduct> universalInvoiceProductList = new List<UniversalInvoiceProduct>();
                foreach (DataRow dr in dt.Rows)
                {
                    UniversalInvoiceProduct invoiceProductTmp = new UniversalInvoiceProduct();
                    invoiceProductTmp.Id = dr["Id"].ToString();
                    invoiceProductTmp.InvoiceId = dr["InvoiceId"].ToString();
                    // Text columns use ToString, so a NULL becomes "".
                    invoiceProductTmp.OrderNo = dr["OrderNo"].ToString();
                    invoiceProductTmp.ProductName = dr["ProductName"].ToString();
                    invoiceProductTmp.Specification = dr["Specification"].ToString();
                    invoiceProductTmp.ProductUnit = dr["ProductUnit"].ToString();
                    // Numeric columns are converted without DBNull checks, so ProductNum, Price,
                    // TotalMoney and RowIndex must be non-NULL. TotalMoney is read back into
                    // Money, mirroring Insert.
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

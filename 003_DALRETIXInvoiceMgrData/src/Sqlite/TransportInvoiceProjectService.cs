/*
 * Writes and reads the line items of transport invoices in the SQLite table
 * TransportInvoiceProjects, binding values through named @ parameters. SelectProjectsByInvoiceId
 * runs a direct query for a blue invoice. For a red invoice it runs a join that returns the items
 * of the linked blue invoice. GetTransportInvoiceProjectListFromDataTable converts the resulting
 * rows into TransportInvoiceProject objects.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Collections.Generic;

using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.IDal;

namespace DALRETIX.InvoiceMgr.Data.Sqlite
{
    /// <summary>
    /// TransportInvoiceProjectService访问sqlite数据库。
    /// </summary>
    public class TransportInvoiceProjectService : ITransportInvoiceProjectService
    {
        /// <summary>
        /// 插入运输发票项目信息。
        /// </summary>
        /// <param name="projectInfo">运输发票项目信息。</param>
        public void Insert(TransportInvoiceProject projectInfo)
        {
            try
            {
                // These are named parameters, so they bind by name and not by position. Each
                // SQLiteParameter name must equal a marker in the values list.
                string cmdText = "insert into [TransportInvoiceProjects]"
                    + "([Id],[InvoiceId],[GoodsName],[GoodsNum],[Price],[Mileage],[Money],[GoodsType]) "
                    + "values(@Id,@InvoiceId,@GoodsName,@GoodsNum,@Price,@Mileage,@Money,@GoodsType)";

                SQLiteParameter[] prams = new SQLiteParameter[] {
                    new SQLiteParameter("@Id",projectInfo.Id),
                    new SQLiteParameter("@InvoiceId",projectInfo.InvoiceId),
                    new SQLiteParameter("@GoodsName",projectInfo.GoodsName),
                    new SQLiteParameter("@GoodsNum",projectInfo.GoodsNum),
                    new SQLiteParameter("@Price",projectInfo.Price),
                    new SQLiteParameter("@Mileage",projectInfo.Mileage),
                    new SQLiteParameter("@Money",projectInfo.Money),
                    new SQLiteParameter("@GoodsType",projectInfo.GoodsType)
                };

                DbHelper.ExecuteNonQuery(cmdText, prams);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="invoiceInfo">运输发票信息。</param>
        /// <returns>运输发票项目信息列表。</returns>
        public IList<TransportInvoiceProject> SelectProjectsByInvoiceId(Invoice invoiceInfo)
        {
            try
            {
                string cmdText = string.Empty;

                if (invoiceInfo.IsRed)
                {
                    // For a red invoice, items are stored under the blue invoice. The query joins
                    // RedInvoices on BlueInvoiceId, then Invoices on the red id, and filters by
                    // the red id. Because both joins are inner joins, the red invoice needs rows
                    // in both RedInvoices and Invoices; otherwise the list is empty.
                    cmdText = "select p.* from ([TransportInvoiceProjects] p inner join [RedInvoices] r on r.[BlueInvoiceId] = \r\n"
                                + "                            p.[InvoiceId]) inner join [Invoices] i on i.[InvoiceId] = r.[InvoiceId] where i.[InvoiceId] = @InvoiceId";
                }
                else
                {
                    // No order by clause is given, so items come back in whatever order SQLite
                    // returns them.
                    cmdText = "select * from [TransportInvoiceProjects] where [InvoiceId] = @InvoiceId";
                }

                // Both queries use one @InvoiceId marker, filled with the invoice's own id in
                // either branch.
                SQLiteParameter pram = new SQLiteParameter("@InvoiceId", invoiceInfo.InvoiceId);

                return GetTransportInvoiceProjectListFromDataTable(DbHelper.ExecuteDataTable(cmdText, pram));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 从DataTable获取运输发票项目列表。
        /// </summary>
        /// <param name="dt">数据表。</param>
        /// <returns>运输发票项目列表。</returns>
        private IList<TransportInvoiceProject> GetTransportInvoiceProjectListFromDataTable(DataTable dt)
        {
            try
            {
                // An empty table gives an empty list, never null.
                IList<TransportInvoiceProject> infoList = new List<TransportInvoiceProject>();

                foreach (DataRow row in dt.Rows)
                {
                    TransportInvoiceProject info = new TransportInvoiceProject();
                    info.Id = row["Id"].ToString();
                    info.InvoiceId = row["InvoiceId"].ToString();
                    info.GoodsName = row["GoodsName"].ToString();
                    // Numeric columns go through Convert, which throws InvalidCastException on
                    // DBNull. Money is copied as stored and is not recomputed from GoodsNum, Price
                    // or Mileage.
                    info.GoodsNum = Convert.ToDouble(row["GoodsNum"]);
                    info.Price = Convert.ToDouble(row["Price"]);
                    info.Mileage = Convert.ToDouble(row["Mileage"]);
                    info.Money = Convert.ToDouble(row["Money"]);
                    info.GoodsType = Convert.ToInt32(row["GoodsType"]);

                    infoList.Add(info);
                }

                return infoList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}

/*
 * Saves and loads the goods lines of transport invoices in the Access table
 * [TransportInvoiceProjects] through OleDb. Insert writes one line. SelectProjectsByInvoiceId
 * chooses one of two queries depending on whether the invoice is red, then maps the resulting
 * DataTable with GetTransportInvoiceProjectListFromDataTable. For a red invoice, the lines are
 * found through [RedInvoices] rather than under the invoice's own id.
 */
using System;
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.IDal;
using DALRETIX.InvoiceMgr.Model;
using System.Data;
using System.Data.OleDb;

namespace DALRETIX.InvoiceMgr.Data.Access
{
    /// <summary>
    /// 交通运输发票货物服务接口Access的实现
    /// </summary>
    public class TransportInvoiceProjectService : ITransportInvoiceProjectService
    {

        #region ITransportInvoiceProjectService 成员


        /// <summary>
        /// 增加交通运输发票货物
        /// </summary>
        /// <param name="projectInfo">交通运输发票货物模型</param>
        public void Insert(TransportInvoiceProject projectInfo)
        {
            try
            {
                string sqlText = @"insert into [TransportInvoiceProjects]([Id],[InvoiceId],[GoodsName],[GoodsNum],[Price],[Mileage],[Money],[GoodsType]) values(?,?,?,?,?,?,?,?)";

                // OleDb fills the eight "?" placeholders by position, so this array must follow
                // the column order Id, InvoiceId, GoodsName, GoodsNum, Price, Mileage, Money,
                // GoodsType.
                OleDbParameter[] oleDbParameters = new OleDbParameter[]{
                    new OleDbParameter("?",projectInfo.Id),
                    new OleDbParameter("?",projectInfo.InvoiceId),
                    new OleDbParameter("?",projectInfo.GoodsName),
                    new OleDbParameter("?",projectInfo.GoodsNum),
                    new OleDbParameter("?",projectInfo.Price),
                    new OleDbParameter("?",projectInfo.Mileage),
                    new OleDbParameter("?",projectInfo.Money),
                    new OleDbParameter("?",projectInfo.GoodsType)};

                DbHelper.ExecuteNonQuery(sqlText, oleDbParameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据发票编号获取发票货物列表
        /// </summary>
        /// <param name="invoiceInfo">发票模型</param>
        /// <returns>发票货物列表</returns>
        public IList<TransportInvoiceProject> SelectProjectsByInvoiceId(Invoice invoiceInfo)
        {
            try
            {
                string sqlText = string.Empty;
                // For a red invoice, the query follows [RedInvoices].[BlueInvoiceId] from the red
                // invoice's row and returns the lines stored under that blue invoice. Access SQL
                // needs the parentheses around the first join when two joins are chained.
                if (invoiceInfo.IsRed)
                    sqlText = @"select p.* from ([TransportInvoiceProjects] p inner join [RedInvoices] r on r.[BlueInvoiceId] = 
                            p.[InvoiceId]) inner join [Invoices] i on i.[InvoiceId] = r.[InvoiceId] where i.[InvoiceId] = ?";
                else
                    sqlText = "select * from [TransportInvoiceProjects] where [InvoiceId] = ?";
                // Both branches bind the same value, the invoice's own InvoiceId. In the red
                // branch it is matched against [Invoices].[InvoiceId]; otherwise it is matched
                // directly against the lines' [InvoiceId].
                OleDbParameter oleDbParameter = new OleDbParameter("?", invoiceInfo.InvoiceId);
                return GetTransportInvoiceProjectListFromDataTable(DbHelper.ExecuteDataTable(sqlText, oleDbParameter));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion


        /// <summary>
        /// 通过数据表实例化交通运输发票货物模型列表
        /// </summary>
        /// <param name="dt">数据表</param>
        /// <returns>交通运输发票货物模型列表</returns>
        private IList<TransportInvoiceProject> GetTransportInvoiceProjectListFromDataTable(DataTable dt)
        {
            try
            {
                // An empty table yields an empty list, never null.
                IList<TransportInvoiceProject> projectInfoList = new List<TransportInvoiceProject>();
                TransportInvoiceProject projectInfo;
                foreach (DataRow dr in dt.Rows)
                {
                    projectInfo = new TransportInvoiceProject();
                    projectInfo.Id = dr["Id"].ToString();
                    projectInfo.InvoiceId = dr["InvoiceId"].ToString();
                    projectInfo.GoodsName = dr["GoodsName"].ToString();
                    // GoodsNum, Price, Mileage and Money are read as doubles and GoodsType as int,
                    // and a DBNull in any of them makes Convert throw. DBNull text columns become
                    // empty strings instead.
                    projectInfo.GoodsNum = Convert.ToDouble(dr["GoodsNum"]);
                    projectInfo.Price = Convert.ToDouble(dr["Price"]);
                    projectInfo.Mileage = Convert.ToDouble(dr["Mileage"]);
                    projectInfo.Money = Convert.ToDouble(dr["Money"]);
                    projectInfo.GoodsType = Convert.ToInt32(dr["GoodsType"]);
                    projectInfoList.Add(projectInfo);
                }
                return projectInfoList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}

/*
 * Reads industry records from an Access database through OleDb and maps them to Industry models. A
 * lookup by name goes through a data reader and yields one model or null. A lookup by invoice type
 * code goes through the [InvoiceType_Industry] join table into a DataTable and yields a list
 * ordered by industry code. Both mappers read the same nine columns, so renaming a column in
 * [Industries] means changing both.
 */
using System;
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.IDal;
using DALRETIX.InvoiceMgr.Model;
using System.Data.OleDb;
using System.Data;

namespace DALRETIX.InvoiceMgr.Data.Access
{
    /// <summary>
    /// 行业信息服务接口Access的实现
    /// </summary>
    public class IndustryService : IIndustryService
    {
        #region IIndustryService 成员

        /// <summary>
        /// 查询行业信息
        /// </summary>
        /// <param name="industryName">行业名称</param>
        /// <returns>行业模型</returns>
        public Industry SelectIndustry(string industryName)
        {
            try
            {
                string sqlText = "select * from [Industries] where [IndustryName] = ?";
                // OleDb binds "?" placeholders by position, not by name, so this single parameter
                // fills the only placeholder in the WHERE clause.
                OleDbParameter oleDbParameter = new OleDbParameter("?", industryName);
                // The reader is passed on unread, and GetIndustryInfoFromDataReader closes both it
                // and the connection.
                return GetIndustryInfoFromDataReader(DbHelper.ExecuteDataReader(sqlText, oleDbParameter));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询行业列表
        /// </summary>
        /// <param name="typeCode">发票类型编号</param>
        /// <returns>行业列表</returns>
        public IList<Industry> SelectIndustryList(string typeCode)
        {
            try
            {
                // Only industries linked to the given type in [InvoiceType_Industry] come back. An
                // industry linked twice to the same type code appears twice, once for each link
                // row.
                string sqlText = @"select i.* from [Industries] i inner join [InvoiceType_Industry] r on r.[IndustryId] = 
                                i.[IndustryId] where r.[InvoiceTypeCode] = ? order by i.[IndustryCode]";
                OleDbParameter oleDbParameter = new OleDbParameter("?", typeCode);
                return GetIndustryListFromDataTable(DbHelper.ExecuteDataTable(sqlText, oleDbParameter));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        /// <summary>
        /// 通过数据表实例化行业信息模型列表
        /// </summary>
        /// <param name="dt">数据表</param>
        /// <returns>行业信息模型列表</returns>
        private IList<Industry> GetIndustryListFromDataTable(DataTable dt)
        {
            try
            {
                // An empty table yields an empty list, never null.
                IList<Industry> industryInfoList = new List<Industry>();
                Industry industryInfo;
                foreach (DataRow dr in dt.Rows)
                {
                    industryInfo = new Industry();
                    industryInfo.IndustryId = dr["IndustryId"].ToString();
                    industryInfo.IndustryName = dr["IndustryName"].ToString();
                    industryInfo.IndustryCode = dr["IndustryCode"].ToString();
                    industryInfo.MaxMoney = Convert.ToDouble(dr["MaxMoney"]);
                    industryInfo.LimitedPages = Convert.ToInt32(dr["LimitedPages"]);
                    industryInfo.Discount = Convert.ToDouble(dr["Discount"]);
                    industryInfo.Rat = Convert.ToDouble(dr["Rat"]);
                    industryInfo.TaxpayerId = dr["TaxpayerId"].ToString();
                    industryInfo.State = Convert.ToBoolean(dr["State"]);
                    industryInfoList.Add(industryInfo);
                }
                return industryInfoList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 通过数据读取器实例化行业信息模型
        /// </summary>
        /// <param name="reader">数据读取器</param>
        /// <returns>行业信息模型</returns>
        private Industry GetIndustryInfoFromDataReader(OleDbDataReader reader)
        {
            try
            {
                // Stays null when no row matched, which is what SelectIndustry returns for an
                // unknown name.
                Industry industryInfo = null;
                // Only the first matching row is read; if several industries share the name, the
                // others are ignored.
                if (reader.Read())
                {
                    industryInfo = new Industry();
                    industryInfo.IndustryId = reader["IndustryId"].ToString();
                    industryInfo.IndustryName = reader["IndustryName"].ToString();
                    industryInfo.IndustryCode = reader["IndustryCode"].ToString();
                    industryInfo.MaxMoney = Convert.ToDouble(reader["MaxMoney"]);
                    industryInfo.LimitedPages = Convert.ToInt32(reader["LimitedPages"]);
                    industryInfo.Discount = Convert.ToDouble(reader["Discount"]);
                    industryInfo.Rat = Convert.ToDouble(reader["Rat"]);
                    industryInfo.TaxpayerId = reader["TaxpayerId"].ToString();
                    industryInfo.State = Convert.ToBoolean(reader["State"]);
                }
                return industryInfo;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs on success and on failure alike, so every lookup ends with the reader
                // closed and DbHelper asked to close its connection.
                reader.Close();
                DbHelper.CloseConnection();
            }
        }
    }
}

/*
 * Reads industry records from a SQLite database and maps them into Industry objects, either one
 * looked up by name or all those linked to an invoice type code through the InvoiceType_Industry
 * join table. Each query goes through DbHelper with a named parameter. Its raw result is handed to
 * a private mapper: a data reader for a single record, a DataTable for a list. The single-record
 * mapper closes both the reader and DbHelper's connection itself, so callers get back a plain
 * object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SQLite;
using System.Data;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.Data.Sqlite
{
    /// <summary>
    /// 行业信息操作类(Sqlite)
    /// </summary>
    public class IndustryService : IDal.IIndustryService
    {
        #region IIndustryService 成员

        #region 查询操作

        public Industry SelectIndustry(string industryName)
        {
            try
            {
                // Because of select *, the mappers read columns by name, so renaming or dropping
                // any mapped column in Industries makes the mapping throw.
                string sql = "select * from [Industries] where [IndustryName] = @IndustryName";
                SQLiteParameter paramter = new SQLiteParameter("@IndustryName", industryName);
                // Yields null when no row has this name; if several do, only the first one read is
                // returned.
                return GetIndustryInfoFromDataReader(DbHelper.ExecuteDataReader(sql, paramter));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public IList<Industry> SelectIndustryList(string typeCode)
        {
            try
            {
                // Rows are ordered by IndustryCode; a type code with no link rows gives an empty
                // list, never null.
                string sql = @"select i.* from [Industries] i inner join [InvoiceType_Industry] r on r.[IndustryId] = 
                                i.[IndustryId] where r.[InvoiceTypeCode] = @InvoiceTypeCode order by i.[IndustryCode]";
                SQLiteParameter paramter = new SQLiteParameter("@InvoiceTypeCode", typeCode);
                return GetIndustryListFromDataTable(DbHelper.ExecuteDataTable(sql, paramter));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #endregion

        #region Private Method
        private IList<Industry> GetIndustryListFromDataTable(DataTable dt)
        {
            try
            {
                IList<Industry> industryList = new List<Industry>();
                Industry industryInfo;
                foreach (DataRow dr in dt.Rows)
                {
                    industryInfo = new Industry();
                    // Text columns use ToString, so a DBNull there becomes an empty string rather
                    // than null.
                    industryInfo.IndustryId = dr["IndustryId"].ToString();
                    industryInfo.IndustryName = dr["IndustryName"].ToString();
                    industryInfo.IndustryCode = dr["IndustryCode"].ToString();
                    industryInfo.MaxMoney = Convert.ToDouble(dr["MaxMoney"]);
                    industryInfo.LimitedPages = Convert.ToInt32(dr["LimitedPages"]);
                    industryInfo.Discount = Convert.ToDouble(dr["Discount"]);
                    industryInfo.Rat = Convert.ToDouble(dr["Rat"]);
                    industryInfo.TaxpayerId = dr["TaxpayerId"].ToString();
                    industryInfo.State = Convert.ToBoolean(dr["State"]);
                    industryList.Add(industryInfo);
                }
                return industryList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private Industry GetIndustryInfoFromDataReader(SQLiteDataReader reader)
        {
            try
            {
                Industry industryInfo = null;
                // Read is called once, so any further matching rows are ignored.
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
                // Runs after success or failure alike, so a conversion error inside the mapping
                // still releases the reader and connection.
                reader.Close();
                DbHelper.CloseConnection();
            }
        }
        #endregion
    }
}

/*
 * Keeps a taxpayer's basic data entries in the SQLite table [BasicData], grouped by DataMode.
 * SetDefault flags one entry per DataMode and taxpayer as default and clears the flag on the rest
 * of that group. DataMode is stored as its integer value and parsed back into BasicDataMode when
 * read. Lists come from ExecuteDataTable plus GetBasicDataListFromDataTable. The default entry
 * comes from ExecuteDataReader plus GetBasicDataFromDataReader, which closes the reader and the
 * connection. Exists skips the row with the given Id, so an edited entry is not counted as a
 * duplicate of itself.
 */
using System;
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.IDal;
using System.Data.SQLite;
using System.Data;
using System.Data.Common;

namespace DALRETIX.InvoiceMgr.Data.Sqlite
{
    /// <summary>
    /// 基础数据服务接口SQLite的实现
    /// </summary>
    public class BasicDataService : IBasicDataService
    {

        #region IBasicDataService 成员

        /// <summary>
        /// 增加基础数据
        /// </summary>
        /// <param name="basicDataInfo">基础数据模型</param>
        public void Insert(BasicData basicDataInfo)
        {
            try
            {
                string sqlText = "insert into [BasicData]([ID],[Content],[Code],[Remark],[DataMode],[TaxpayerId])"
                                + " values(@ID,@Content,@Code,@Remark,@DataMode,@TaxpayerId)";
                // The enum is cast to int, so DataMode is stored as a number, and that is the form
                // the Exists, SetDefault and select queries compare against.
                SQLiteParameter[] sqliteParameters = new SQLiteParameter[]{
                    new SQLiteParameter("@ID",basicDataInfo.Id),
                   new SQLiteParameter("@Content",basicDataInfo.Content), 
                   new SQLiteParameter("@Code",basicDataInfo.Code),
                   new SQLiteParameter("@Remark",basicDataInfo.Remark),
                   new SQLiteParameter("@DataMode",(int)basicDataInfo.DataMode),
                   new SQLiteParameter("@TaxpayerId",basicDataInfo.TaxpayerId)};

                DbHelper.ExecuteNonQuery(sqlText, sqliteParameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 修改基础数据
        /// </summary>
        /// <param name="basicDataInfo">基础数据模型</param>
        public void Modify(BasicData basicDataInfo)
        {
            try
            {
                // Only Content, Code and Remark change; DataMode, TaxpayerId and IsDefault keep
                // their stored values.
                string sqlText = "update [BasicData] set [Content] = @Content,[Code] = @Code,[Remark] = @Remark where [ID] = @ID";
                SQLiteParameter[] sqliteParameters = new SQLiteParameter[] {
                    new SQLiteParameter("@Content",basicDataInfo.Content),
                    new SQLiteParameter("@Code",basicDataInfo.Code),
                    new SQLiteParameter("@Remark",basicDataInfo.Remark),
                    new SQLiteParameter("@ID",basicDataInfo.Id)};
                DbHelper.ExecuteNonQuery(sqlText, sqliteParameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除基础数据
        /// </summary>
        /// <param name="basicDataInfo">基础数据模型</param>
        public void Delete(BasicData basicDataInfo)
        {
            try
            {
                string sqlText = "delete from [BasicData] where [ID] = @ID";
                SQLiteParameter sqliteParameter = new SQLiteParameter("@ID", basicDataInfo.Id);

                DbHelper.ExecuteNonQuery(sqlText, sqliteParameter);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除基础数据
        /// </summary>
        /// <param name="basicDataId">基础数据编号</param>
        public void Delete(string basicDataId)
        {
            try
            {
                string sqlText = "delete from [BasicData] where [ID] = @ID";
                // Both Delete overloads run the same statement keyed only on [ID].
                SQLiteParameter sqliteParameter = new SQLiteParameter("@ID", basicDataId);

                DbHelper.ExecuteNonQuery(sqlText, sqliteParameter);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// 判断数据是否存在（除编号和备注外要和数据库中的数据完全相同）
        /// </summary>
        /// <param name="basicDataInfo">基础数据模型</param>
        /// <returns>结果状态</returns>
        public bool Exists(BasicData basicDataInfo)
        {
            try
            {
                // Remark and IsDefault are not compared, and [ID] <> @ID leaves out the entry
                // being checked. Example: if entry A is edited to the same Content, Code, DataMode
                // and TaxpayerId as entry B, the count is 1 and the result is true; if A matches
                // only itself, the count is 0 and the result is false.
                string sqlText = "select count(*) from [BasicData] where [Content] = @Content and [Code] = @Code" +
                         " and [DataMode] = @DataMode and [TaxpayerId] = @TaxpayerId and [ID] <> @ID";
                SQLiteParameter[] sqliteParameters = new SQLiteParameter[]{
                    new SQLiteParameter("@Content",basicDataInfo.Content),
                    new SQLiteParameter("@Code",basicDataInfo.Code),
                    new SQLiteParameter("@DataMode",(int)basicDataInfo.DataMode),
                    new SQLiteParameter("@TaxpayerId",basicDataInfo.TaxpayerId),
                    new SQLiteParameter("@ID",basicDataInfo.Id)};
                object obj = DbHelper.ExecuteScale(sqlText, sqliteParameters);
                // Convert.ToBoolean turns any count above 0 into true.
                return (obj != DBNull.Value && Convert.ToBoolean(obj));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 设置默认基础数据
        /// </summary>
        /// <param name="basicDataInfo">基础数据模型</param>
        public void SetDefault(BasicData basicDataInfo)
        {
            try
            {
                // In SQLite the comparison (Id = @basicDataId) evaluates to 1 or 0, so one
                // statement sets the chosen row to 1 and every other row of the same DataMode and
                // TaxpayerId to 0. Example: with entries A, B and C and B chosen, they end as 0,
                // 1, 0; an Id outside the group clears all three. SQLite matches column names
                // regardless of case, so Id and ID name the same column.
                string sqlText = "update BasicData set IsDefault = (Id = @basicDataId)" +
                          " where DataMode = @DataMode and TaxpayerId = @TaxpayerId";
                SQLiteParameter[] sqliteParameters = new SQLiteParameter[]{
                    new SQLiteParameter("@basicDataId",basicDataInfo.Id),
                    new SQLiteParameter("@DataMode",(int)basicDataInfo.DataMode),
                    new SQLiteParameter("@TaxpayerId",basicDataInfo.TaxpayerId)};
                DbHelper.ExecuteNonQuery(sqlText, sqliteParameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }


        /// <summary>
        /// 获取某个纳税人的基础数据数量
        /// </summary>
        /// <param name="taxpayerId">纳税人编号</param>
        /// <returns>基础数据数量</returns>
        public int SelectBasicDataCount(string taxpayerId)
        {
            try
            {
                string sqlText = "select count(*) from [BasicData] where [TaxpayerId] = @TaxpayerId";
                SQLiteParameter sqliteParameters = new SQLiteParameter("@TaxpayerId", taxpayerId);
                object obj = DbHelper.ExecuteScale(sqlText, sqliteParameters);
                // count(*) always returns one row, so a taxpayer with no entries gets 0 from the
                // count itself.
                return (obj == DBNull.Value) ? 0 : Convert.ToInt32(obj);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取基础数据列表
        /// </summary>
        /// <param name="taxpayerId">纳税人编号</param>
        /// <returns>基础数据列表</returns>
        public IList<BasicData> SelectBasicDataList(string taxpayerId)
        {
            try
            {
                // Returns entries of every DataMode; the overload that takes a BasicDataMode
                // narrows the same query to one mode.
                string sqlText = "select * from [BasicData] where [TaxpayerId] = @TaxpayerId";
                SQLiteParameter sqliteParameter = new SQLiteParameter("@TaxpayerId", taxpayerId);
                return GetBasicDataListFromDataTable(DbHelper.ExecuteDataTable(sqlText, sqliteParameter));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取默认基础数据
        /// </summary>
        /// <param name="basicDataMode">基础数据模式</param>
        /// <param name="taxpayerId">纳税人编号</param>
        /// <returns>基础数据模型</returns>
        public BasicData SelectDefaultBasicData(BasicDataMode basicDataMode, string taxpayerId)
        {
            try
            {
                // Matches IsDefault = 1, the value SetDefault writes. When no entry in the group
                // is default, the reader yields no row and the method returns null.
                string sqlText = "select * from [BasicData] where [DataMode] = @DataMode and [TaxpayerId] = @TaxpayerId" +
                          " and [IsDefault] = 1";


                SQLiteParameter[] sqliteParameters = new SQLiteParameter[]{
                    new SQLiteParameter("@DataMode",(int)basicDataMode),
                    new SQLiteParameter("@TaxpayerId",taxpayerId)};

                // The reader is passed on unread, and GetBasicDataFromDataReader closes both it
                // and the connection.
                return GetBasicDataFromDataReader(DbHelper.ExecuteDataReader(sqlText, sqliteParameters));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取基础数据列表
        /// </summary>
        /// <param name="taxpayerId">纳税人编号</param>
        /// <param name="dataMode">基础数据模式</param>
        /// <returns>基础数据列表</returns>
        public IList<BasicData> SelectBasicDataList(string taxpayerId, BasicDataMode dataMode)
        {
            try
            {
                string sqlText = "select * from [BasicData] where [TaxpayerId] = @TaxpayerId and [DataMode] = @DataMode";
                SQLiteParameter[] sqliteParameters = new SQLiteParameter[]{
                    new SQLiteParameter("@TaxpayerId",taxpayerId),
                    new SQLiteParameter("@DataMode",(int)dataMode)};
                return GetBasicDataListFromDataTable(DbHelper.ExecuteDataTable(sqlText, sqliteParameters));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion


        /// <summary>
        /// 通过数据表生成基础数据对象列表
        /// </summary>
        /// <param name="dt">数据表</param>
        /// <returns>基础数据对象列表</returns>
        private IList<BasicData> GetBasicDataListFromDataTable(DataTable dt)
        {
            try
            {
                IList<BasicData> basicDataInfoList = new List<BasicData>();
                BasicData basicDataInfo;
                // An empty table yields an empty list, never null.
                foreach (DataRow dr in dt.Rows)
                {
                    basicDataInfo = new BasicData();
                    basicDataInfo.Id = dr["ID"].ToString();
                    basicDataInfo.Content = dr["Content"].ToString();
                    basicDataInfo.Code = dr["Code"].ToString();
                    basicDataInfo.Remark = dr["Remark"].ToString();
                    // DataMode is stored as an integer, so its text form, for example "2", is
                    // parsed back into the enum value 2. Enum.Parse accepts a numeric string even
                    // when no member has that value, but it throws on the empty string that a
                    // DBNull cell gives.
                    basicDataInfo.DataMode = (BasicDataMode)Enum.Parse(typeof(BasicDataMode), dr["DataMode"].ToString());
                    basicDataInfo.TaxpayerId = dr["TaxpayerId"].ToString();
                    // Convert.ToBoolean gives false for a numeric 0 and true for any other number,
                    // but throws if IsDefault is DBNull.
                    basicDataInfo.IsDefault = Convert.ToBoolean(dr["IsDefault"]);
                    basicDataInfoList.Add(basicDataInfo);
                }
                return basicDataInfoList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 通过数据读取器实例化
        /// </summary>
        /// <param name="reader">数据读取器</param>
        /// <returns>实例化的基础数据模型</returns>
        private BasicData GetBasicDataFromDataReader(SQLiteDataReader reader)
        {
            try
            {
                BasicData basicDataInfo = null;
                // Only the first row is read; if more than one row in a group were flagged, the
                // rest would be ignored.
                if (reader.Read())
                {
                    basicDataInfo = new BasicData();
                    basicDataInfo.Id = reader["ID"].ToString();
                    basicDataInfo.Content = reader["Content"].ToString();
                    basicDataInfo.Code = reader["Code"].ToString();
                    basicDataInfo.Remark = reader["Remark"].ToString();
                    basicDataInfo.DataMode = (BasicDataMode)Enum.Parse(typeof(BasicDataMode), reader["DataMode"].ToString());
                    basicDataInfo.TaxpayerId = reader["TaxpayerId"].ToString();
                    basicDataInfo.IsDefault = Convert.ToBoolean(reader["IsDefault"]);
                }
                return basicDataInfo;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs whether mapping succeeds or throws, so every call ends with the reader
                // closed and DbHelper asked to close its connection.
                reader.Close();
                DbHelper.CloseConnection();
            }
        }
    }
}

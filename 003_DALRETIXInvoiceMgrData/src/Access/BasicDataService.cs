/*
 * Stores, edits, checks and reads basic data rows for each taxpayer in the [BasicData] table of an
 * Access database through OleDb. Each method builds one parameterized statement and hands it to
 * the static DbHelper. Rows are grouped by TaxpayerId and DataMode, and within a group SetDefault
 * flags a row as IsDefault, which SelectDefaultBasicData later fetches. The list readers go
 * through DbHelper.ExecuteDataTable and map rows with GetBasicDataListFromDataTable. The
 * single-row reader uses a data reader mapped by GetBasicDataFromDataReader, which also closes
 * that reader and the shared DbHelper connection; every method rethrows whatever it catches.
 */
using System;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.IDal;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Data;

namespace DALRETIX.InvoiceMgr.Data.Access
{
    /// <summary>
    /// 基础数据操作类
    /// </summary>
    public class BasicDataService : IBasicDataService
    {
        /// <summary>
        /// 新增基础数据
        /// </summary>
        /// <param name="basicDataInfo"></param>
        public void Insert(BasicData basicDataInfo)
        {
            try
            {
                // OleDb binds parameters by position, not by name, so the six entries below must
                // stay in the same order as the columns in this list; IsDefault is not set by this
                // insert.
                string cmdText = "insert into [BasicData]([ID],[Content],[Code],[Remark],[DataMode],[TaxpayerId]) values(?,?,?,?,?,?)";
                OleDbParameter[] parameters =
                {
                    new OleDbParameter("?",basicDataInfo.Id),
                    new OleDbParameter("?",basicDataInfo.Content),
                    new OleDbParameter("?",basicDataInfo.Code),
                    new OleDbParameter("?",basicDataInfo.Remark),
                    new OleDbParameter("?",(int)basicDataInfo.DataMode),
                    new OleDbParameter("?",basicDataInfo.TaxpayerId)
                };
                DbHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 修改基础数据
        /// </summary>
        /// <param name="basicDataInfo"></param>
        public void Modify(BasicData basicDataInfo)
        {
            try
            {
                // Only Content, Code and Remark change, so DataMode, TaxpayerId and IsDefault keep
                // their earlier values; the Id parameter must stay last to match the final ? in
                // the where clause.
                string cmdText = "update [BasicData] set [Content] = ?,[Code] = ?,[Remark] = ? where [ID] = ?";
                OleDbParameter[] parameters =
                {
                    new OleDbParameter("?",basicDataInfo.Content),
                    new OleDbParameter("?",basicDataInfo.Code),
                    new OleDbParameter("?",basicDataInfo.Remark),
                    new OleDbParameter("?",basicDataInfo.Id)
                };
                DbHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除基础数据
        /// </summary>
        /// <param name="basicDataInfo"></param>
        public void Delete(BasicData basicDataInfo)
        {
            try
            {
                // Only the Id of the passed object is used; the overload below runs the same
                // delete from a bare id string.
                string cmdText = "delete from [BasicData] where [ID] = ?";
                OleDbParameter parameter = new OleDbParameter("?", basicDataInfo.Id);

                DbHelper.ExecuteNonQuery(cmdText, parameter);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据编号删除基础数据
        /// </summary>
        /// <param name="basicDataId"></param>
        public void Delete(string basicDataId)
        {
            try
            {
                string cmdText = "delete from [BasicData] where [ID] = ?";
                OleDbParameter parameter = new OleDbParameter("?", basicDataId);

                DbHelper.ExecuteNonQuery(cmdText, parameter);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 判断基础数据是否存在
        /// </summary>
        /// <param name="basicDataInfo"></param>
        /// <returns></returns>
        public bool Exists(BasicData basicDataInfo)
        {
            try
            {
                // Counts other rows with the same Content and Code in the same taxpayer and mode.
                // The [ID] <> ? clause leaves out the row itself, so checking a record that is
                // being modified does not match its own saved copy.
                string cmdText = "select count(*) from [BasicData] where [Content] = ? and [Code] = ? and [DataMode] = ? and [TaxpayerId] = ? and [ID] <> ?";
                OleDbParameter[] parameters =
                {
                    new OleDbParameter("?",basicDataInfo.Content),
                    new OleDbParameter("?",basicDataInfo.Code),
                    new OleDbParameter("?",(int)basicDataInfo.DataMode),
                    new OleDbParameter("?",basicDataInfo.TaxpayerId),
                    new OleDbParameter("?",basicDataInfo.Id)
                };
                object scale = DbHelper.ExecuteScale(cmdText, parameters);
                // Convert.ToBoolean on the count gives true for any nonzero value, e.g. a count of
                // 2 returns true and 0 returns false; a DBNull result also yields false.
                return scale != DBNull.Value && Convert.ToBoolean(scale);
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// 设置默认基础数据
        /// </summary>
        /// <param name="basicDataInfo"></param>
        public void SetDefault(BasicData basicDataInfo)
        {
            try
            {
                // Each row in the DataMode and TaxpayerId group gets the result of comparing its
                // Id with the given one. The matching row is set and every other row of the group
                // is cleared in this one statement, with no separate reset step.
                string cmdText = "update BasicData set IsDefault = (Id = ?) where DataMode = ? and TaxpayerId = ?";
                OleDbParameter[] parameters =
                {
                    new OleDbParameter("?",basicDataInfo.Id),
                    new OleDbParameter("?",(int)basicDataInfo.DataMode),
                    new OleDbParameter("?",basicDataInfo.TaxpayerId)
                };
                DbHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取基础数据的总数
        /// </summary>
        /// <returns></returns>
        public int SelectBasicDataCount(string taxpayerId)
        {
            try
            {
                string cmdText = "select count(*) from [BasicData] where [TaxpayerId] = ?";
                OleDbParameter parameter = new OleDbParameter("?", taxpayerId);

                object scale = DbHelper.ExecuteScale(cmdText, parameter);
                // A DBNull scalar is reported as 0 instead of being passed to Convert.
                return scale == DBNull.Value ? 0 : Convert.ToInt32(scale);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取基础数据列表
        /// </summary>
        /// <returns></returns>
        public IList<BasicData> SelectBasicDataList(string taxpayerId)
        {
            try
            {
                string cmdText = "select * from [BasicData] where [TaxpayerId] = ?";
                OleDbParameter parameter = new OleDbParameter("?", taxpayerId);

                // Returns an empty list when the taxpayer has no rows.
                return GetBasicDataListFromDataTable(DbHelper.ExecuteDataTable(cmdText, parameter));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取默认基础数据
        /// </summary>
        /// <param name="basicDataMode">基础数据类别</param>
        /// <returns></returns>
        public BasicData SelectDefaultBasicData(BasicDataMode basicDataMode, string taxpayerId)
        {
            try
            {
                // Any nonzero IsDefault counts as set. Only the first matching row is mapped, and
                // null comes back when none match.
                string cmdText = "select * from [BasicData] where [DataMode] = ? and [TaxpayerId] = ? and [IsDefault] <> 0";
                OleDbParameter[] parameters =
                {
                    new OleDbParameter("?",(int)basicDataMode),
                    new OleDbParameter("?",taxpayerId)
                };
                // The reader helper closes both the reader and the DbHelper connection, so this
                // method needs no cleanup of its own.
                return GetBasicDataFromDataReader(DbHelper.ExecuteDataReader(cmdText, parameters));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取基础数据列表
        /// </summary>
        /// <param name="taxpayerId"></param>
        /// <param name="dataMode"></param>
        /// <returns></returns>
        public IList<BasicData> SelectBasicDataList(string taxpayerId, BasicDataMode dataMode)
        {
            try
            {
                string cmdText = "select * from [BasicData] where [TaxpayerId] = ? and [DataMode] = ?";
                // Here the taxpayer comes first and the mode second, matching the ? order of this
                // query, which differs from the order used in Exists and SetDefault.
                OleDbParameter[] parameters =
                {
                    new OleDbParameter("?",taxpayerId),
                    new OleDbParameter("?",(int)dataMode)
                };
                return GetBasicDataListFromDataTable(DbHelper.ExecuteDataTable(cmdText, parameters));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 基础数据列表转换
        ///</summary>
        ///<param name="dt">包含基础数据信息的DataTable</param>
        ///<returns>基础数据列表</returns>
        private IList<BasicData> GetBasicDataListFromDataTable(DataTable dt)
        {
            try
            {
                IList<BasicData> basicDataList = new List<BasicData>();
                BasicData basicDataInfo;
                // An empty table yields an empty list. Text columns go through ToString, so a
                // DBNull value becomes an empty string.
                foreach (DataRow dr in dt.Rows)
                {
                    basicDataInfo = new BasicData();
                    basicDataInfo.Id = dr["ID"].ToString();
                    basicDataInfo.Content = dr["Content"].ToString();
                    basicDataInfo.Code = dr["Code"].ToString();
                    basicDataInfo.Remark = dr["Remark"].ToString();
                    basicDataInfo.DataMode = (BasicDataMode)Enum.Parse(typeof(BasicDataMode), dr["DataMode"].ToString());
                    basicDataInfo.TaxpayerId = dr["TaxpayerId"].ToString();
                    basicDataInfo.IsDefault = Convert.ToBoolean(dr["IsDefault"]);

                    basicDataList.Add(basicDataInfo);
                }

                return basicDataList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 基础数据转换
        /// </summary>
        /// <param name="reader">包含基础数据信息的OleDbDataReader</param>
        /// <returns>基础数据信息</returns>
        private BasicData GetBasicDataFromDataReader(OleDbDataReader reader)
        {
            try
            {
                BasicData basicDataInfo = null;
                // Only the first row is read; any further rows are ignored, and null is returned
                // when there is none.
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
                // Runs on success and on failure, closing the reader and then the shared DbHelper
                // connection opened for this query.
                reader.Close();
                DbHelper.CloseConnection();
            }
        }
    }
}

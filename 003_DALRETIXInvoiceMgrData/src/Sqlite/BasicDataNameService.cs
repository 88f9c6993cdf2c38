/*
 * Looks up the TypeName text for a BasicDataMode value in the SQLite table BasicDataName and
 * returns an empty string when no row has that TypeId.
 */
using System;
using System.Data.Common;
using System.Data.SQLite;

using DALRETIX.InvoiceMgr.Model;

using DALRETIX.InvoiceMgr.IDal;

namespace DALRETIX.InvoiceMgr.Data.Sqlite
{
    /// <summary>
    /// BasicDataNameService访问sqlite数据库。
    /// </summary>
    public class BasicDataNameService : IBasicDataNameService
    {
        /// <summary>
        /// 根据类型查询名称。
        /// </summary>
        /// <param name="dataMode">基础数据类型。</param>
        /// <returns>名称。</returns>
        public string SelectBasicDataName(BasicDataMode dataMode)
        {
            SQLiteDataReader reader = null;

            try
            {
                string name = string.Empty;

                string cmdText = "select [TypeName] from [BasicDataName] where [TypeId] = @TypeId";

                // The enum is passed as its integer value so it compares with the TypeId column.
                // The name "@TypeId" must match the marker in the query.
                SQLiteParameter pram = new SQLiteParameter("@TypeId", (int)dataMode);

                reader = DbHelper.ExecuteDataReader(cmdText, pram);

                // Only the first row is read; a missing row leaves the initial empty string as the
                // result.
                if (reader.Read())
                {
                    name = reader["TypeName"].ToString();
                }

                return name;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The reader and the helper connection are closed only when ExecuteDataReader has
                // returned a reader.
                if (reader != null)
                {
                    reader.Close();
                    DbHelper.CloseConnection();
                }
            }
        }
    }
}

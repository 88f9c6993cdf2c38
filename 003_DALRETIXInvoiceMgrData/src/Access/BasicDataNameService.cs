/*
 * Looks up the display name of one basic-data category: the BasicDataMode value is cast to its
 * integer, matched against TypeId in the BasicDataName table through DbHelper, and the reader and
 * DbHelper's connection are closed afterwards.
 */
using System;
using System.Data.OleDb;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.IDal;

namespace DALRETIX.InvoiceMgr.Data.Access
{
    /// <summary>
    /// 发票基础数据名称
    /// </summary>
    public class BasicDataNameService : IBasicDataNameService
    {

        #region IBasicDataNameService 成员

        /// <summary>
        /// 查询发票基础数据名称
        /// </summary>
        public string SelectBasicDataName(BasicDataMode dataMode)
        {
            OleDbDataReader dataReader = null;
            try
            {
                string basicDataName = string.Empty;
                string sqlString = @"select [TypeName] from [BasicDataName] where [TypeId] = ?";
                OleDbParameter sqlParameter = new OleDbParameter("?", (int)dataMode);
                dataReader = DbHelper.ExecuteDataReader(sqlString, sqlParameter);
                // Only the first matching row is read, and with no match the method returns
                // string.Empty rather than null.
                if (dataReader.Read())
                {
                    basicDataName = dataReader["TypeName"].ToString();
                }
                return basicDataName;
            }
            catch (Exception err)
            {
                throw err;
            }
            finally
            {
                // The reader and the connection are closed only once a reader was obtained,
                // whether the read succeeded or threw.
                if (dataReader != null)
                {
                    dataReader.Close();
                    DbHelper.CloseConnection();
                }
            }
        }

        #endregion

    }
}

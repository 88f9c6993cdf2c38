/*
 * Exposes the static DbHelper's database-file, transaction, connection and maintenance operations
 * through ITransOperService, with each method forwarding one call and rethrowing any exception.
 * Because DbHelper is static, the file path, transaction and connection handled here are the same
 * ones the data services in this document use when they call DbHelper.
 */
using System;
using DALRETIX.InvoiceMgr.IDal;
using System.Data.Common;
using System.Data.OleDb;

namespace DALRETIX.InvoiceMgr.Data.Access
{
    /// <summary>
    /// 数据库事务操作
    /// </summary>
    public class TransOperService : ITransOperService
    {
        /// <summary>
        /// 设置数据库文件路径
        /// </summary>
        /// <param name="filePath"></param>
        public void SetDbFilePath(string filePath)
        {
            // The path is stored on the static DbHelper, so it applies to later DbHelper calls
            // from any service.
            DbHelper.DbFilePath = filePath;
        }

        /// <summary>
        /// 释放数据库文件路径
        /// </summary>
        public void DisposeDbFilePath()
        {
            DbHelper.DisposeDbFile();
        }

        /// <summary>
        /// 开始事务
        /// </summary>
        public void BeginTransaction()
        {
            try
            {
                DbHelper.BeginTransaction();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 提交事务
        /// </summary>
        public void Commit()
        {
            try
            {
                DbHelper.Commit();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 回滚事务
        /// </summary>
        public void RollBack()
        {
            try
            {
                DbHelper.RollBack();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 释放事务资源
        /// </summary>
        public void Displose()
        {
            try
            {
                DbHelper.DisposeTransaction();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 关闭数据库连接
        /// </summary>
        public void CloseConnection()
        {
            try
            {
                DbHelper.CloseConnection();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 压缩Access数据库
        /// </summary>
        public float CompactAccessDB()
        {
            try
            {
               // The float comes straight from DbHelper.CompactAccessDB and is passed back
               // unchanged.
               return DbHelper.CompactAccessDB();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// 更新数据库
        /// </summary>
        /// <param name="sqlText">Sql语句</param>
        public int UpdateDB(string sqlText)
        {
            try
            {
                // Runs sqlText as is with an empty parameter array, so the text must be a complete
                // statement with no ? placeholders. The returned count is whatever
                // DbHelper.ExecuteNonQuery reports.
                return DbHelper.ExecuteNonQuery(sqlText, new OleDbParameter[0]);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}

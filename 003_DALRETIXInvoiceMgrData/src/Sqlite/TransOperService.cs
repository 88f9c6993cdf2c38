/*
 * Forwards database-file, transaction and maintenance operations from ITransOperService to the
 * static DbHelper, with one DbHelper member per method. This class holds no state of its own, so
 * the file path and transaction it acts on are whatever DbHelper keeps. That state is shared with
 * other code here that uses DbHelper, including BasicDataService.
 */
using System;
using DALRETIX.InvoiceMgr.IDal;
using System.Timers;
using System.Data.SQLite;

namespace DALRETIX.InvoiceMgr.Data.Sqlite
{
    /// <summary>
    /// 事务性操作服务接口SQLite的实现
    /// </summary>
    public class TransOperService : ITransOperService
    {


        #region ITransOperService 成员
        /// <summary>
        /// 设置数据库文件路径
        /// </summary>
        /// <param name="filePath">数据库文件路径</param>
        public void SetDbFilePath(string filePath)
        {
            // The path is stored on the static DbHelper, so it applies to every later call through
            // that class, not just to this instance.
            DbHelper.DbFilePath = filePath;
        }

        /// <summary>
        /// 释放数据库文件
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
                // BeginTransaction, Commit, RollBack and Displose each forward to DbHelper and
                // keep nothing here. A transaction begun through one TransOperService can
                // therefore be ended through another.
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
        /// 释放事务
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
        /// 关闭至数据库服务器连接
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
        /// 压缩并修复SQLite数据库文件
        /// </summary>
        /// <returns>压缩后大小</returns>
        public float CompactAccessDB()
        {
            try
            {
                // Returns DbHelper's float result unchanged, which the interface documents as the
                // size after compacting.
                return DbHelper.CompactAccessDB();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// 为SQLite数据库表更新数据
        /// </summary>
        /// <param name="sqlText">SQLite SQL语句</param>
        /// <returns>影响的条数</returns>
        public int UpdateDB(string sqlText)
        {
            try
            {
                // The SQL text runs exactly as given, with no parameters, and the affected-row
                // count from DbHelper.ExecuteNonQuery is returned.
                return DbHelper.ExecuteNonQuery(sqlText);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        #endregion


    }
}

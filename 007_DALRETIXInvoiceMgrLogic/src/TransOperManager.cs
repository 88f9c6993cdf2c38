/*
 * Passes database-level operations to one ITransOperService: setting and releasing the Access
 * database file path, beginning, committing and rolling back a transaction, closing the
 * connection, compacting the database and running an update statement. The manager keeps no state
 * of its own; whatever these calls share lives in the service object. The two path methods lack
 * the try/catch wrapper used by the other methods, and that wrapper adds no handling in any case.
 */
using System;
using DALRETIX.InvoiceMgr.IDal;
using DALRETIX.InvoiceMgr.DataFactory;

namespace DALRETIX.InvoiceMgr.Logic
{
    public class TransOperManager
    {
        /// <summary>
        /// Unlike the other managers' service fields this one is not readonly, although nothing in
        /// the class reassigns it.
        /// </summary>
        private ITransOperService service = OledbDataFactory.CreateTransOperService();

        /// <summary>
        /// 设置Access数据库路径
        /// </summary>
        public void SetDbFilePath(string filePath)
        {
            // The path goes to the service as given; no existence or format check happens here.
            service.SetDbFilePath(filePath);
        }

        /// <summary>
        /// 释放Access数据库路径
        /// </summary>
        public void DisposeDbFilePath()
        {
            service.DisposeDbFilePath();
        }

        /// <summary>
        /// 开始事务
        /// </summary>
        public void BeginTransaction()
        {
            try
            {
                service.BeginTransaction();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 释放对象占用的资源
        /// </summary>
        public void Displose()
        {
            try
            {
                service.Displose();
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
                service.Commit();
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
                service.RollBack();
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
                service.CloseConnection();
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
                // The float from the service is passed back unchanged; its meaning is set by the
                // service.
                return service.CompactAccessDB();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 更新数据库。
        /// </summary>
        /// <param name="sqlText">更新语句</param>
        /// <returns></returns>
        public int UpdateDB(string sqlText)
        {
            try
            {
                // The statement text goes to the service exactly as given; the returned int is
                // whatever the service reports for it.
                return service.UpdateDB(sqlText);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}

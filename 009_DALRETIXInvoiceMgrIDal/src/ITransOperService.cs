/*
 * Contract for database-level work: set or release the database file path, begin, commit or roll
 * back a transaction, close, compact, and run raw SQL.
 */
namespace DALRETIX.InvoiceMgr.IDal
{
    /// <summary>
    /// 事务性操作服务接口
    /// </summary>
    public interface ITransOperService
    {
        void SetDbFilePath(string filePath);
        void DisposeDbFilePath();
        void BeginTransaction();
        void Commit();
        void RollBack();
        void Displose();
        void CloseConnection();
        float CompactAccessDB();
        int UpdateDB(string sqlText);
    }
}

/*
 * Lists the kinds of data operation: none, backup or restore.
 */
namespace DALRETIX.InvoiceMgr.Main.DataMgr
{
    /// <summary>
    /// 数据操作类型
    /// </summary>
    public enum DataOperMode
    {
        /// <summary>
        /// First member, so it is the default value.
        /// </summary>
        None,
        /// <summary>
        /// 备份
        /// </summary>
        Backup,
        /// <summary>
        /// 导入/恢复
        /// </summary>
        Restore
    }
}

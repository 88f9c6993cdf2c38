using DALRETIX.InvoiceMgr.Util;

namespace DALRETIX.InvoiceMgr.Update
{
    enum UpdateMode
    {
        /// <summary>
        /// 空闲
        /// </summary>
        None = 0x0000,

        /// <summary>
        /// 检测中
        /// </summary>
        Checking = 0x0001,

        /// <summary>
        /// 下载中
        /// </summary>
        Downloading = 0x0002,

        /// <summary>
        /// 更新中
        /// </summary>
        Updating = 0x0003,

        /// <summary>
        /// 完成
        /// </summary>
        Complete = 0x0004,

        /// <summary>
        /// 错误
        /// </summary>
        Error = 0x0005,

        /// <summary>
        /// 已是最新版本
        /// </summary>
        Latest = 0x0006
    }
}

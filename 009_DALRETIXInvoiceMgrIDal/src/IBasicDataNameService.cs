/*
 * Declares one lookup that returns a name string for a given BasicDataMode.
 */
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.IDal
{
    /// <summary>
    /// 基础数据名称服务接口
    /// </summary>
    public interface IBasicDataNameService
    {
        string SelectBasicDataName(BasicDataMode dataMode);
    }
}

/*
 * Declares storage of BasicData records: insert, modify, delete by record or by id, an existence
 * check, default marking, and a per-taxpayer count, default and lists.
 */
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.IDal
{
    /// <summary>
    /// 基础数据服务接口
    /// </summary>
    public interface IBasicDataService
    {
        void Insert(BasicData basicDataInfo);
        void Modify(BasicData basicDataInfo);
        void Delete(BasicData basicDataInfo);
        void Delete(string basicDataId);
        bool Exists(BasicData basicDataInfo);
        void SetDefault(BasicData basicDataInfo);
        int SelectBasicDataCount(string taxpayerId);
        IList<BasicData> SelectBasicDataList(string taxpayerId);
        BasicData SelectDefaultBasicData(BasicDataMode basicDataMode, string taxpayerId);
        /// <summary>
        /// This overload narrows the per-taxpayer list to one BasicDataMode.
        /// </summary>
        IList<BasicData> SelectBasicDataList(string taxpayerId, BasicDataMode dataMode);
    }
}

/*
 * Exposes create, update, delete, existence and lookup operations for basic data records by
 * forwarding each call to one IBasicDataService held for the instance's lifetime. No method adds
 * validation or transformation: arguments go to the service unchanged and its result comes back
 * unchanged. Each try/catch catches any exception and throws the same object again, so failures
 * from the data layer reach the caller with no handling here. Most queries are scoped by a
 * taxpayerId string. The mode-filtered list and the default lookup narrow the scope further by
 * BasicDataMode.
 */
using System;
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.IDal;
using DALRETIX.InvoiceMgr.DataFactory;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.Logic
{
    /// <summary>
    /// 基础数据
    /// </summary>
    public class BasicDataManager
    {
        /// <summary>
        /// The service comes from OledbDataFactory when the manager is constructed, so every method
        /// of one instance works through the same service object.
        /// </summary>
        private readonly IBasicDataService service = OledbDataFactory.CreateBasicDataService();

        /// <summary>
        /// 插入基础数据
        /// </summary>
        /// <param name="basicDataInfo"></param>
        public void Insert(BasicData basicDataInfo)
        {
            try
            {
                service.Insert(basicDataInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 修改基础数据
        /// </summary>
        /// <param name="basicDataInfo"></param>
        public void Modify(BasicData basicDataInfo)
        {
            try
            {
                service.Modify(basicDataInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除基础数据
        /// </summary>
        /// <param name="basicDataInfo"></param>
        public void Delete(BasicData basicDataInfo)
        {
            try
            {
                // Deletes by the record object; the overload below takes only the id string. Which
                // fields of the object the service matches on is decided by the service.
                service.Delete(basicDataInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除基础数据
        /// </summary>
        /// <param name="basicDataId"></param>
        public void Delete(string basicDataId)
        {
            try
            {
                service.Delete(basicDataId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 判断基础数据是否存在
        /// </summary>
        /// <param name="basicDataInfo"></param>
        /// <returns></returns>
        public bool Exists(BasicData basicDataInfo)
        {
            try
            {
                // Returns the service's answer directly; the catch does not turn a failure into
                // false.
                return service.Exists(basicDataInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 设置默认基础数据
        /// </summary>
        /// <param name="basicDataInfo"></param>
        public void SetDefault(BasicData basicDataInfo)
        {
            try
            {
                // Whether an earlier default is cleared is left entirely to the service; this call
                // only forwards the record.
                service.SetDefault(basicDataInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 用户自定义的基础数据量
        /// </summary>
        /// <returns></returns>
        public int SelectBasicDataCount(string taxpayerId)
        {
            try
            {
                // The count is the service's number for the given taxpayerId, returned without
                // change.
                return service.SelectBasicDataCount(taxpayerId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询基础数据列表
        /// </summary>
        /// <returns></returns>
        public IList<BasicData> SelectBasicDataList(string taxpayerId)
        {
            try
            {
                return service.SelectBasicDataList(taxpayerId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询默认基础数据
        /// </summary>
        /// <param name="basicDataMode"></param>
        /// <returns></returns>
        public BasicData SelectDefaultBasicData(BasicDataMode basicDataMode, string taxpayerId)
        {
            try
            {
                // If the service returns null because no default exists, that null is passed
                // straight back to the caller.
                return service.SelectDefaultBasicData(basicDataMode, taxpayerId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 按基础数据模式类型查询基础数据列表
        /// </summary>
        /// <param name="dataMode"></param>
        /// <returns></returns>
        public IList<BasicData> SelectBasicDataList(string taxpayerId, BasicDataMode dataMode)
        {
            try
            {
                // Shares its name with the taxpayer-only list but adds a BasicDataMode filter; C#
                // picks this overload by its two-argument signature.
                return service.SelectBasicDataList(taxpayerId, dataMode);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}

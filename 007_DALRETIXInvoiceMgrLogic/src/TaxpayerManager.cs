/*
 * Maintains taxpayer records through one ITaxpayerService: insert, update, an upload-state update,
 * delete, two existence checks and three lookups. Each method passes its arguments through,
 * returns the service's value unchanged and rethrows any exception from its catch block. Lookups
 * go either by a Taxpayer object or by registry number. The full list comes back as a dictionary
 * whose string keys are chosen by the service.
 */
using System;
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.IDal;
using DALRETIX.InvoiceMgr.DataFactory;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.Logic
{
    /// <summary>
    /// 纳税人
    /// </summary>
    public class TaxpayerManager
    {
        private readonly ITaxpayerService service = OledbDataFactory.CreateTaxpayerService();

        /// <summary>
        /// 插入纳税人
        /// </summary>
        /// <param name="taxpayerInfo"></param>
        public void Insert(Taxpayer taxpayerInfo)
        {
            try
            {
                service.Insert(taxpayerInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 修改纳税人
        /// </summary>
        /// <param name="taxpayerInfo"></param>
        public void Modify(Taxpayer taxpayerInfo)
        {
            try
            {
                service.Modify(taxpayerInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 修改上传状态
        /// </summary>
        /// <param name="taxpayerInfo"></param>
        public void ModifyUploadState(Taxpayer taxpayerInfo)
        {
            try
            {
                // A separate service call from Modify; the Taxpayer passed in carries whatever
                // state the service writes.
                service.ModifyUploadState(taxpayerInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除纳税人
        /// </summary>
        /// <param name="taxpayerInfo"></param>
        public void Delete(Taxpayer taxpayerInfo)
        {
            try
            {
                service.Delete(taxpayerInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 判断纳税人是否存在
        /// </summary>
        /// <param name="registryNo"></param>
        /// <returns></returns>
        public bool Exists(string registryNo)
        {
            try
            {
                // Checks by registry number alone.
                return service.Exists(registryNo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 判断纳税人是否存在
        /// </summary>
        /// <param name="registryNo"></param>
        /// <param name="taxpayerId"></param>
        /// <returns></returns>
        public bool Exists(string registryNo, string taxpayerId)
        {
            try
            {
                // This two-argument form adds a taxpayer id; how the service combines the two
                // values is not decided here.
                return service.Exists(registryNo, taxpayerId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据纳税人编号查询纳税人信息
        /// </summary>
        /// <param name="taxpayerInfo"></param>
        /// <returns></returns>
        public Taxpayer SelectTaxpayer(Taxpayer taxpayerInfo)
        {
            try
            {
                // The passed Taxpayer acts as the lookup key for the service.
                return service.SelectTaxpayer(taxpayerInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据纳税人识别号查询纳税人信息
        /// </summary>
        /// <param name="registryNo"></param>
        /// <returns></returns>
        public Taxpayer SelectTaxpayerByRegistryNo(string registryNo)
        {
            try
            {
                return service.SelectTaxpayerByRegistryNo(registryNo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询纳税人列表
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, Taxpayer> SelectAllTaxpayer()
        {
            try
            {
                // The dictionary's keys are produced by the service; this layer does not re-key or
                // filter it.
                return service.SelectAllTaxpayer();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}

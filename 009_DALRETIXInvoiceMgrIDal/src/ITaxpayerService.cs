/*
 * Data-access contract for taxpayers: insert, modify (the whole record or only its upload state),
 * delete, existence checks by registry number with or without a taxpayer id, and lookups, all
 * returned as a string-keyed dictionary.
 */
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.IDal
{
    /// <summary>
    /// 纳税人服务接口
    /// </summary>
    public interface ITaxpayerService
    {
        void Insert(Taxpayer taxpayerInfo);
        void Modify(Taxpayer taxpayerInfo);
        void ModifyUploadState(Taxpayer taxpayerInfo);
        void Delete(Taxpayer taxpayerInfo);
        bool Exists(string registryNo);
        bool Exists(string registryNo, string taxpayerId);
        Taxpayer SelectTaxpayer(Taxpayer taxpayerInfo);
        Taxpayer SelectTaxpayerByRegistryNo(string registryNo);
        Dictionary<string, Taxpayer> SelectAllTaxpayer();
    }
}

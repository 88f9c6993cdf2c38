/*
 * Declares a lookup of one Industry by name and of a list of industries by type code.
 */
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.IDal
{
    /// <summary>
    /// 行业服务接口
    /// </summary>
    public interface IIndustryService
    {
        Industry SelectIndustry(string industryName);
        IList<Industry> SelectIndustryList(string typeCode);
    }
}

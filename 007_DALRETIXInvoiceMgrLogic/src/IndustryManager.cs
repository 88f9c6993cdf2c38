/*
 * Looks up industry records through an IIndustryService obtained from OledbDataFactory, either one
 * record by industry name or a list by a type code. Both methods return the service result
 * unchanged and let any exception propagate to the caller.
 */
using System;
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.DataFactory;
using DALRETIX.InvoiceMgr.IDal;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.Logic
{
    /// <summary>
    /// 行业
    /// </summary>
    public class IndustryManager
    {
        private readonly IIndustryService service = OledbDataFactory.CreateIndustryService();

        /// <summary>
        /// 查询行业
        /// </summary>
        /// <returns></returns>
        public Industry SelectIndustry(string industryName)
        {
            try
            {
                // The name is passed as given; the matching rules and the result when nothing
                // matches belong to the service.
                return this.service.SelectIndustry(industryName);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询行业列表
        /// </summary>
        /// <returns></returns>
        public IList<Industry> SelectIndustryList(string typeCode)
        {
            try
            {
                return this.service.SelectIndustryList(typeCode);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}

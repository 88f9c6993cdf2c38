/*
 * Inserts freight invoice project rows and lists the projects of one invoice, both through one
 * ITransportInvoiceProjectService. TransportInvoiceManager calls Insert once per project while
 * writing a freight invoice. Both methods pass data through unchanged and rethrow any exception.
 */
using System;
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.IDal;
using DALRETIX.InvoiceMgr.DataFactory;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.Logic
{
    /// <summary>
    /// 货运发票项目信息
    /// </summary>
    public class TransportInvoiceProjectManager
    {
        private readonly ITransportInvoiceProjectService service = OledbDataFactory.CreateTransportInvoiceProjectService();

        /// <summary>
        /// 插入货运发票项目
        /// </summary>
        /// <param name="projectInfo"></param>
        public void Insert(TransportInvoiceProject projectInfo)
        {
            try
            {
                service.Insert(projectInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询某发票的项目列表
        /// </summary>
        /// <param name="invoiceInfo"></param>
        /// <returns></returns>
        public IList<TransportInvoiceProject> SelectProjectsByInvoiceId(Invoice invoiceInfo)
        {
            try
            {
                // The whole Invoice is passed; how the service picks out the invoice id from it is
                // not decided here.
                return service.SelectProjectsByInvoiceId(invoiceInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}

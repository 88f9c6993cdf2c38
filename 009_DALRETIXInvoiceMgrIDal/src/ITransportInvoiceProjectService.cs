/*
 * Contract to insert transport invoice project lines and to list the lines that belong to a given
 * invoice.
 */
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.IDal
{
    /// <summary>
    /// 货运发票项目服务接口
    /// </summary>
    public interface ITransportInvoiceProjectService
    {
        void Insert(TransportInvoiceProject projectInfo);
        IList<TransportInvoiceProject> SelectProjectsByInvoiceId(Invoice invoiceInfo);
    }
}

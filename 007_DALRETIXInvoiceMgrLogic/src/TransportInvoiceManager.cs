/*
 * Stores and reads freight invoices. Insert writes in a fixed order: first the shared invoice
 * through InvoiceManager. Then, unless HasRedInvoice is set, it writes the freight detail row and
 * one project row per ProjectList item through TransportInvoiceProjectManager. Reads use only the
 * transport service.
 */
using System;
using DALRETIX.InvoiceMgr.IDal;
using DALRETIX.InvoiceMgr.DataFactory;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.Logic
{
    /// <summary>
    /// 货运发票
    /// </summary>
    public class TransportInvoiceManager
    {
        private readonly ITransportInvoiceService service = OledbDataFactory.CreateTransportInvoiceService();

        /// <summary>
        /// 插入货运发票
        /// </summary>
        /// <param name="transportInvoiceInfo"></param>
        public void Insert(TransportInvoice transportInvoiceInfo)
        {
            try
            {
                InvoiceManager invoiceManager = new InvoiceManager();
                invoiceManager.Insert(transportInvoiceInfo);
                // When HasRedInvoice is true, neither the freight row nor any project row is
                // written.
                if (transportInvoiceInfo.HasRedInvoice) { return; }
                this.service.Insert(transportInvoiceInfo);
                TransportInvoiceProjectManager ipManager = new TransportInvoiceProjectManager();
                // Projects are inserted one at a time in list order. An empty list writes none, a
                // null ProjectList throws NullReferenceException, and a failure partway through
                // leaves the earlier rows written.
                foreach (TransportInvoiceProject item in transportInvoiceInfo.ProjectList)
                {
                    ipManager.Insert(item);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询货运发票
        /// </summary>
        /// <param name="invoiceInfo"></param>
        /// <returns></returns>
        public TransportInvoice SelectTransportInvoice(Invoice invoiceInfo)
        {
            try
            {
                return service.SelectTransportInvoice(invoiceInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}

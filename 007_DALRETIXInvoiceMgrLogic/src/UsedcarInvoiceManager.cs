/*
 * Stores and reads used-car invoices. Insert writes the shared invoice record through
 * InvoiceManager and then the used-car row through IUsedcarInvoiceService. Unlike the passenger
 * and freight managers it has no HasRedInvoice check, so both writes happen on every call.
 */
using System;
using DALRETIX.InvoiceMgr.IDal;
using DALRETIX.InvoiceMgr.DataFactory;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.Logic
{
    /// <summary>
    /// 二手车发票
    /// </summary>
    public class UsedcarInvoiceManager
    {
        private readonly IUsedcarInvoiceService service = OledbDataFactory.CreateUsedcarInvoiceService();

        /// <summary>
        /// 插入二手车发票
        /// </summary>
        /// <param name="usedcarInvoiceInfo"></param>
        public void Insert(UsedcarInvoice usedcarInvoiceInfo)
        {
            try
            {
                InvoiceManager invoiceManager = new InvoiceManager();
                invoiceManager.Insert(usedcarInvoiceInfo);
                // Reached only after the base insert succeeds; if this call throws, the base
                // record written just before is not removed here.
                this.service.Insert(usedcarInvoiceInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询二手车发票
        /// </summary>
        /// <param name="invoiceInfo"></param>
        /// <returns></returns>
        public UsedcarInvoice SelectUsedcarInvoice(Invoice invoiceInfo)
        {
            try
            {
                return service.SelectUsedcarInvoice(invoiceInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}

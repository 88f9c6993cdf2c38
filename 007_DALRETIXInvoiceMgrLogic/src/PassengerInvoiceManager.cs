/*
 * Writes and reads passenger invoices. An insert first stores the shared invoice record through
 * InvoiceManager, then stores the passenger-specific row through IPassengerInvoiceService unless
 * the invoice is marked as having a red invoice. Reads go only to the passenger service.
 */
using System;
using DALRETIX.InvoiceMgr.IDal;
using DALRETIX.InvoiceMgr.DataFactory;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.Logic
{
    /// <summary>
    /// 客运发票
    /// </summary>
    public class PassengerInvoiceManager
    {
        private readonly IPassengerInvoiceService service = OledbDataFactory.CreatePassengerInvoiceService();

        /// <summary>
        /// 插入客运发票
        /// </summary>
        /// <param name="passengerInvoiceInfo"></param>
        public void Insert(PassengerInvoice passengerInvoiceInfo)
        {
            try
            {
                // A new InvoiceManager is created on each call, so the base record goes through
                // that manager's own service object.
                InvoiceManager invoiceManager = new InvoiceManager();
                invoiceManager.Insert(passengerInvoiceInfo);
                // When HasRedInvoice is true, only the shared invoice record is written and the
                // passenger row is skipped.
                if (passengerInvoiceInfo.HasRedInvoice) { return; }
                // Runs after the base insert has already completed; nothing in this method undoes
                // that insert if this call throws.
                this.service.Insert(passengerInvoiceInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询客运发票
        /// </summary>
        /// <param name="invoiceInfo"></param>
        /// <returns></returns>
        public PassengerInvoice SelectPassengerInvoice(Invoice invoiceInfo)
        {
            try
            {
                return service.SelectPassengerInvoice(invoiceInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}

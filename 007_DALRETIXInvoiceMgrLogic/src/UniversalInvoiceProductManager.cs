/*
 * Forwards universal invoice product inserts and per-invoice product list queries to a product
 * service from the data factory; OutfallInvoiceManager and UniversalInvoiceManager call Insert
 * once per product.
 */
using System;
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.IDal;
using DALRETIX.InvoiceMgr.DataFactory;


namespace DALRETIX.InvoiceMgr.Logic
{
    public class UniversalInvoiceProductManager
    {
        private readonly IUniversalInvoiceProductService service = OledbDataFactory.CreateUniversalInvoiceProductService();

        public void Insert(UniversalInvoiceProduct universalInvoiceProductInfo)
        {
            try
            {
                service.Insert(universalInvoiceProductInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IList<UniversalInvoiceProduct> SelectUniversalInvoiceProductList(Invoice invoiceInfo)
        {
            try
            {
                // The Invoice argument identifies whose products to return; the list comes
                // straight from the service.
                return service.SelectUniversalInvoiceProductList(invoiceInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}

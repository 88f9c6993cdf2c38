/*
 * Invoice type logic layer that forwards each call to an invoice type service from the data
 * factory, returns its result unchanged and lets its exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.IDal;
using DALRETIX.InvoiceMgr.DataFactory;

namespace DALRETIX.InvoiceMgr.Logic
{
    public class InvoiceTypeManager
    {
        /// <summary>
        /// Readonly and set once per instance, so every call on this manager shares the same
        /// service.
        /// </summary>
        private readonly IInvoiceTypeService service = OledbDataFactory.CreateInvoiceTypeService();

        public void Insert(InvoiceType invoiceTypeInfo)
        {
            try
            {
                // No existence check is made here; callers can call Exists first to avoid
                // inserting a duplicate type.
                service.Insert(invoiceTypeInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool Exists(InvoiceType invoiceTypeInfo)
        {
            try
            {
                return service.Exists(invoiceTypeInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IList<InvoiceType> SelectInvoiceTypeList(string taxpayerId)
        {
            try
            {
                return service.SelectInvoiceTypeList(taxpayerId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public InvoiceType SelectInvoiceType_By_TypeId(InvoiceType invoiceTypeInfo)
        {
            try
            {
                // The three single-type lookups all take a whole InvoiceType and differ only in
                // which service query they call; the service decides which of its fields are read.
                return service.SelectInvoiceType_By_TypeId(invoiceTypeInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public InvoiceType SelectInvoiceType_By_TypeCode(InvoiceType invoiceTypeInfo)
        {
            try
            {
                return service.SelectInvoiceType_By_TypeCode(invoiceTypeInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public InvoiceType SelectInvoiceType(InvoiceType invoiceTypeInfo)
        {
            try
            {
                return service.SelectInvoiceType(invoiceTypeInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}

/*
 * Saves and reads outfall invoice records. Insert always stores the common invoice through
 * InvoiceManager first, then, unless the invoice has a red invoice, adds the outfall record and
 * its products; reading is a single service call.
 */
using System;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.IDal;
using DALRETIX.InvoiceMgr.DataFactory;

namespace DALRETIX.InvoiceMgr.Logic
{
    /// <summary>
    /// 外挂票辑管理
    /// </summary>
    public class OutfallInvoiceManager
    {
        /// <summary>
        /// Created once per manager and shared by Insert and SelectOutfallInvoice.
        /// </summary>
        private readonly IOutfallInvoiceService service = OledbDataFactory.CreateOutfallInvoiceService();

        /// <summary>
        /// 外挂票辑保存操作
        /// </summary>
        /// <param name="outfallInvoiceInfo"></param>
        public void Insert(OutfallInvoice outfallInvoiceInfo)
        {
            try
            {
                InvoiceManager invoiceManager = new InvoiceManager();
                // This step runs before the red-invoice check, so the common invoice record is
                // written in both cases.
                invoiceManager.Insert(outfallInvoiceInfo);
                if (outfallInvoiceInfo.HasRedInvoice)  //有红票时只保存通用票辑信息
                {
                    return;
                }
                service.Insert(outfallInvoiceInfo);

                UniversalInvoiceProductManager universalInvoiceProductManager = new UniversalInvoiceProductManager();
                // Products are inserted one at a time, in list order, through a single product
                // manager; an empty ProductList adds none.
                foreach (var universalInvoiceProductInfo in outfallInvoiceInfo.ProductList)
                {
                    universalInvoiceProductManager.Insert(universalInvoiceProductInfo);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询票辑信息
        /// </summary>
        /// <param name="invoiceInfo"></param>
        /// <returns></returns>
        public OutfallInvoice SelectOutfallInvoice(Invoice invoiceInfo)
        {
            try
            {
                return service.SelectOutfallInvoice(invoiceInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }       
    }
}

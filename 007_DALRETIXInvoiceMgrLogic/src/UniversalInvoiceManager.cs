/*
 * Saves and reads universal invoice records. Insert writes the common invoice through
 * InvoiceManager and returns there when HasRedInvoice is set; otherwise it stores the universal
 * record, its user field values, its user column values and then each product, in that order. The
 * two query methods each forward to the universal invoice service.
 */
using System;
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.IDal;
using DALRETIX.InvoiceMgr.DataFactory;

namespace DALRETIX.InvoiceMgr.Logic
{
    /// <summary>
    /// 通用票辑管理
    /// </summary>
    public class UniversalInvoiceManager
    {
        private readonly IUniversalInvoiceService service = OledbDataFactory.CreateUniversalInvoiceService();

        /// <summary>
        /// 保存通用票辑
        /// </summary>
        /// <param name="universalInvoiceInfo"></param>
        public void Insert(UniversalInvoice universalInvoiceInfo)
        {
            try
            {
                InvoiceManager invoiceManager = new InvoiceManager();
                // Runs first in every case, so a red invoice still gets its common invoice record
                // even though nothing below is saved.
                invoiceManager.Insert(universalInvoiceInfo);
                if (universalInvoiceInfo.HasRedInvoice)  //为红票时
                {
                    return;
                }
                service.Insert(universalInvoiceInfo);

                //保存自定义列值
                UserFieldValueManager userFieldValueManager = new UserFieldValueManager();
                // Each value list is passed whole to its manager, so the handling of an empty or
                // null list is decided there.
                userFieldValueManager.Insert(universalInvoiceInfo.UserFieldValueList);

                //保存用户列值
                UserColumnValueManager userColumnValueManager = new UserColumnValueManager();
                userColumnValueManager.Insert(universalInvoiceInfo.UserColumnValueList);

                //保存通用票辑所包含的产品信息
                UniversalInvoiceProductManager universalInvoiceProductManager = new UniversalInvoiceProductManager();
                // Products are inserted in list order through one shared product manager; an empty
                // list inserts none.
                foreach (var universalInvoiceProductInfo in universalInvoiceInfo.ProductList)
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
        /// 查询通用票辑
        /// </summary>
        /// <param name="invoiceInfo"></param>
        /// <returns></returns>
        public UniversalInvoice SelectUniversalInvoice(Invoice invoiceInfo)
        {
            try
            {
                return service.SelectUniversalInvoice(invoiceInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据条件查询出可以开具红票的已开具票辑信息集合
        /// </summary>
        /// <param name="invoiceSearchInfo"></param>
        /// <returns></returns>
        public IList<UniversalInvoice> SelectInvoiceOffsetList(InvoiceSearch invoiceSearchInfo)
        {
            try
            {
                // The search object is passed whole; which filters apply is decided by the
                // service.
                return service.SelectInvoiceOffsetList(invoiceSearchInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }       
    }
}

/*
 * Handles the shared invoice record behind each invoice kind: inserts, updates, existence checks,
 * counts, filtered lists, and monthly and daily totals, all forwarded to one IInvoiceService. The
 * passenger, transport and used-car managers each create an InvoiceManager and call its Insert
 * before writing their own detail rows, so this Insert is the first write in those flows.
 * Arguments and results pass through untouched, and each catch rethrows the caught exception to
 * the caller. The statistical queries return dictionaries whose keys and array contents are built
 * by the service.
 */
using System;
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.IDal;
using DALRETIX.InvoiceMgr.DataFactory;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.Logic
{
    /// <summary>
    /// 发票
    /// </summary>
    public class InvoiceManager
    {
        private readonly IInvoiceService service = OledbDataFactory.CreateInvoiceService();

        /// <summary>
        /// 插入发票
        /// </summary>
        /// <param name="invoiceInfo"></param>
        public void Insert(Invoice invoiceInfo)
        {
            try
            {
                // Called directly and also from the other invoice managers' Insert methods; an
                // exception here stops those methods before any detail row is written.
                this.service.Insert(invoiceInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 修改发票
        /// </summary>
        /// <param name="invoiceInfo"></param>
        public void Modify(Invoice invoiceInfo)
        {
            try
            {
                this.service.Modify(invoiceInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 判断发票是否存在
        /// </summary>
        /// <param name="invoiceInfo"></param>
        /// <returns></returns>
        public bool Exists(Invoice invoiceInfo)
        {
            try
            {
                // Existence test on the Invoice object; the four-string overload below checks by
                // type code, category code, number and taxpayer.
                return this.service.Exists(invoiceInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据发票类型编码、发票号码、纳税人编号判断发票是否存在
        /// </summary>
        /// <param name="typeCode"></param>
        /// <param name="catagoryCode"></param>
        /// <param name="invoiceNo"></param>
        /// <param name="taxpayerId"></param>
        /// <returns></returns>
        public bool Exists(string typeCode, string catagoryCode, string invoiceNo, string taxpayerId)
        {
            try
            {
                // Shares its name with the one-argument Exists; passing four strings selects this
                // overload.
                return this.service.Exists(typeCode, catagoryCode, invoiceNo, taxpayerId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 发票数
        /// </summary>
        /// <returns></returns>
        public int SelectInvoiceCount(string taxpayerId)
        {
            try
            {
                return this.service.SelectInvoiceCount(taxpayerId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询发票列表
        /// </summary>
        /// <param name="invoiceSearchInfo"></param>
        /// <returns></returns>
        public IList<Invoice> SelectInvoiceList(InvoiceSearch invoiceSearchInfo)
        {
            try
            {
                // All filter criteria travel inside the InvoiceSearch object; this layer reads
                // none of them.
                return this.service.SelectInvoiceList(invoiceSearchInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询发票
        /// </summary>
        /// <returns></returns>
        public Invoice SelectInvoice(string catagoryCode, string invoiceNo, string taxpayerId)
        {
            try
            {
                return service.SelectInvoice(catagoryCode, invoiceNo, taxpayerId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询存在红票的蓝发票列表
        /// </summary>
        /// <param name="taxpayerId"></param>
        /// <returns></returns>
        public IList<Invoice> SelectInvoiceList(string taxpayerId)
        {
            try
            {
                // Shares its name with the search-based list but takes only a taxpayer id, so the
                // argument type decides which query runs.
                return service.SelectInvoiceList(taxpayerId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询年度的月发票金额
        /// </summary>
        /// <param name="invoiceSearchInfo"></param>
        /// <returns></returns>
        public Dictionary<string, double> SelectMonthInvoiceMoneyOfYear(InvoiceSearch invoiceSearchInfo)
        {
            try
            {
                // The dictionary maps each string key to a single double total, as built by the
                // service.
                return service.SelectMonthInvoiceMoneyOfYear(invoiceSearchInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询月份的日发票金额
        /// </summary>
        /// <param name="invoiceSearchInfo"></param>
        /// <returns></returns>
        public Dictionary<string, double[]> SelectDayInvoiceMoneyOfMonth(InvoiceSearch invoiceSearchInfo)
        {
            try
            {
                // Each key maps to an array of doubles rather than a single total; the array
                // length and meaning come from the service.
                return service.SelectDayInvoiceMoneyOfMonth(invoiceSearchInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询月份的发票计数
        /// </summary>
        /// <param name="invoiceSearchInfo"></param>
        /// <returns></returns>
        public Dictionary<string, int[]> SelectInvoiceCountOfMonth(InvoiceSearch invoiceSearchInfo)
        {
            try
            {
                // Like the daily amounts, but the arrays hold int counts.
                return service.SelectInvoiceCountOfMonth(invoiceSearchInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询所有发票
        /// </summary>
        /// <returns></returns>
        public IList<Invoice> SelectAllInvoices()
        {
            try
            {
                return service.SelectAllInvoices();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}

/*
 * Records and reads red invoice entries through one IRedInvoiceService. Insert stores an entry,
 * and Exists checks by the blue invoice's category code, number and taxpayer. The queries fetch
 * the blue invoice data, a single entry, or all entries. Every method forwards arguments and
 * results unchanged and rethrows any exception.
 */
using System;
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.DataFactory;
using DALRETIX.InvoiceMgr.IDal;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Util;
using System.Collections;

namespace DALRETIX.InvoiceMgr.Logic
{
    /// <summary>
    /// 红字发票信息
    /// </summary>
    public class RedInvoiceManager
    {
        private readonly IRedInvoiceService service = OledbDataFactory.CreateRedInvoiceService();

        /// <summary>
        /// 插入红字发票信息
        /// </summary>
        /// <param name="redInvoiceInfo"></param>
        public void Insert(RedInvoice redInvoiceInfo)
        {
            try
            {
                this.service.Insert(redInvoiceInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 判断红字发票记录是否存在
        /// </summary>
        /// <param name="blueCatagoryCode"></param>
        /// <param name="blueInvoiceNo"></param>
        /// <returns></returns>
        public bool Exists(string blueCatagoryCode, string blueInvoiceNo, string taxpayerId)
        {
            try
            {
                // The lookup uses the blue invoice's category code and number plus the taxpayer
                // id, not the red entry's own id.
                return this.service.Exists(blueCatagoryCode, blueInvoiceNo, taxpayerId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询对应蓝发票的发票号码
        /// </summary>
        /// <param name="invoiceId"></param>
        /// <returns></returns>
        public string[] SelectBlueInvoiceInfo(string invoiceId)
        {
            try
            {
                // Returns a string array built by the service; its length and element order are
                // not checked here.
                return service.SelectBlueInvoiceInfo(invoiceId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询红字发票记录
        /// </summary>
        /// <param name="invoiceId"></param>
        /// <returns></returns>
        public RedInvoice SelectRedInvoice(string invoiceId)
        {
            try
            {
                // Keyed by the invoice id string and returned as the service gives it.
                return service.SelectRedInvoice(invoiceId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询所有红字发票记录
        /// </summary>
        /// <returns></returns>
        public IList<RedInvoice> SelectAllRedInvoice()
        {
            try
            {
                return service.SelectAllRedInvoice();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}

/*
 * Manages invoice books by forwarding inserts, default selection, next-number updates, existence
 * checks, number validation and queries to one IInvoiceBookService. Every method passes its
 * arguments through unchanged and returns the service's value unchanged; each catch block throws
 * the caught exception again without handling it. One SetDefault overload takes book and type ids,
 * the other takes a whole InvoiceBook, and both end in the service's SetDefault. Queries are
 * scoped by type code and taxpayerId, except SelectAllInvoiceBook, which takes no filter.
 */
using System;
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.IDal;
using DALRETIX.InvoiceMgr.DataFactory;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.Logic
{
    /// <summary>
    /// 发票本
    /// </summary>
    public class InvoiceBookManager
    {
        private readonly IInvoiceBookService service = OledbDataFactory.CreateInvoiceBookService();

        /// <summary>
        /// 插入发票本
        /// </summary>
        /// <param name="invoiceBookInfo"></param>
        public void Insert(InvoiceBook invoiceBookInfo)
        {
            try
            {
                this.service.Insert(invoiceBookInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 设置默认发票本
        /// </summary>
        /// <param name="invoiceBookId"></param>
        public void SetDefault(string invoiceBookId, string invoiceTypeId)
        {
            try
            {
                // Both ids go to the service as given; this layer does not check that the book
                // belongs to the type.
                this.service.SetDefault(invoiceBookId, invoiceTypeId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 设置默认发票本
        /// </summary>
        /// <param name="invoiceBookInfo"></param>
        public void SetDefault(InvoiceBook invoiceBookInfo)
        {
            try
            {
                this.service.SetDefault(invoiceBookInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 修改下一个号码
        /// </summary>
        /// <param name="invoiceBookInfo"></param>
        public void ModifyNextNo(InvoiceBook invoiceBookInfo)
        {
            try
            {
                // Writes whatever next number the caller has placed on the InvoiceBook; nothing
                // here computes or increments it.
                this.service.ModifyNextNo(invoiceBookInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据发票类型编码、发票本号码、纳税人编号判断是否存在
        /// </summary>
        /// <param name="catagoryCode"></param>
        /// <param name="invoiceNo"></param>
        /// <param name="taxpayerId"></param>
        /// <returns></returns>
        public bool Exists(string catagoryCode, string invoiceNo, string taxpayerId)
        {
            try
            {
                // The parameter spelled catagoryCode is forwarded as the first argument, together
                // with the book number and taxpayer id.
                return this.service.Exists(catagoryCode, invoiceNo, taxpayerId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 校验发票号码有效性
        /// </summary>
        /// <returns></returns>
        public bool ValidateInvoiceBookNo(InvoiceBook invoiceBookInfo)
        {
            try
            {
                // The true/false verdict comes entirely from the service; no local range or format
                // check runs first.
                return this.service.ValidateInvoiceBookNo(invoiceBookInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询发票本
        /// </summary>
        /// <returns></returns>
        public InvoiceBook SelectInvoiceBook(InvoiceBook invoiceBookInfo)
        {
            try
            {
                // The passed InvoiceBook acts as the lookup key; which of its fields are used is
                // up to the service.
                return this.service.SelectInvoiceBook(invoiceBookInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询指定发票类型对应的默认发票本
        /// </summary>
        /// <param name="typeCode"></param>
        /// <returns></returns>
        public InvoiceBook SelectDefaultInvoiceBook(string typeCode, string taxpayerId)
        {
            try
            {
                return this.service.SelectDefaultInvoiceBook(typeCode, taxpayerId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询发票类型下的发票本
        /// </summary>
        /// <param name="typeCode"></param>
        /// <returns></returns>
        public IList<InvoiceBook> SelectInvoiceBookList(string typeCode, string taxpayerId)
        {
            try
            {
                return this.service.SelectInvoiceBookList(typeCode, taxpayerId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询发票本列表
        /// </summary>
        /// <returns></returns>
        public IList<InvoiceBook> SelectAllInvoiceBook()
        {
            try
            {
                // Unlike the other list query, this one takes no type code or taxpayer id.
                return this.service.SelectAllInvoiceBook();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}

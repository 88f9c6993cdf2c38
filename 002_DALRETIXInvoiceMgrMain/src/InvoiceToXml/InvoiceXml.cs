/*
 * Holds what every invoice upload document shares: the taxpayer, the invoice list, and one
 * XmlDocument that the two-argument constructor starts with a UTF-8 declaration. A subclass
 * overrides ToXmlString to fill that document. It calls OnOneInvoiceToXmlCompleted after each
 * invoice so listeners can follow progress.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Logic;
using DALRETIX.InvoiceMgr.Util;

namespace DALRETIX.InvoiceMgr.Main.InvoiceToXml
{
    /// <summary>
    /// 发票Xml父类
    /// </summary>
    public class InvoiceXml
    {
        protected const string NAMESPACEURI = "http://www.chinatax.gov.cn/dataspec/";
        protected const string W3CNAMESPACE = "http://www.w3.org/2001/XMLSchema-instance";

        /// <summary>
        /// Only the two-argument constructor creates this document; the parameterless one leaves it
        /// null, so an instance built that way cannot write any elements.
        /// </summary>
        protected XmlDocument xmlDoc;

        /// <summary>
        /// 纳税人信息
        /// </summary>
        protected Taxpayer TaxpayerInfo { get; set; }
        /// <summary>
        /// 发票列表
        /// </summary> 
        protected IList<Invoice> InvoiceList { get; set; }

        /// <summary>
        /// 生成一张发票xml完成事件
        /// </summary>
        public event EventHandler OneInvoiceToXmlCompleted;

        /// <summary>
        /// 构造函数
        /// </summary>
        public InvoiceXml()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="taxpayerInfo">纳税人信息</param>
        /// <param name="invoiceList">发票列表</param> 
        public InvoiceXml(Taxpayer taxpayerInfo, IList<Invoice> invoiceList)
        {
            TaxpayerInfo = taxpayerInfo;
            InvoiceList = invoiceList;

            xmlDoc = new XmlDocument();
            XmlNamespaceManager nsMgr = new XmlNamespaceManager(xmlDoc.NameTable);
            nsMgr.AddNamespace("dat", NAMESPACEURI);

            // The declaration is appended first so that it comes before the root element, which a
            // subclass appends later.
            XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            xmlDoc.AppendChild(xmldecl);
        } 

        /// <summary>
        /// 返回xml字符
        /// </summary>
        /// <returns></returns>
        public virtual string ToXmlString()
        {
            // The base class builds no document, so callers get null unless a subclass overrides
            // this.
            return null;
        }

        /// <summary>
        /// 生成一张发票xml完成
        /// </summary>
        protected void OnOneInvoiceToXmlCompleted()
        {
            // The event is raised with a null sender and empty arguments, so handlers learn only
            // that one more invoice has finished.
            if (OneInvoiceToXmlCompleted != null)
            {
                OneInvoiceToXmlCompleted(null, EventArgs.Empty);
            }
        }
    }
}

/*
 * Turns every invoice in the list into a typed entry under one root, which carries the taxpayer's
 * registration number, name, import mode and generation date. ToXmlString drives the loop.
 * AppendInvoice reloads the full invoice and its product lines through the managers and writes the
 * header fields. It then calls AppendProduct for one detail line per product and
 * AppendDiscountMoney for a negative line when a discount is set. After each entry the invoice is
 * flagged as exported and saved before the progress event fires; the root is attached and the text
 * returned only once the loop ends.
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
    /// 通用发票Xml
    /// </summary>
    public class UniversalInvoiceXml : InvoiceXml
    {
        /// <summary>
        /// 构造函数
        /// </summary> 
        public UniversalInvoiceXml()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="taxpayerInfo">纳税人信息</param>
        /// <param name="invoiceList">发票列表</param> 
        public UniversalInvoiceXml(Taxpayer taxpayerInfo, IList<Invoice> invoiceList)
            : base(taxpayerInfo, invoiceList)
        {
        }

        /// <summary>
        /// 返回xml字符
        /// </summary>
        /// <returns></returns>
        public override string ToXmlString()
        {
            try
            {
                // <dat:fpKgYhFpSjDc>
                XmlElement domBody = xmlDoc.CreateElement("dat:fpKgYhFpSjDc", NAMESPACEURI);
                // The prefix is declared on the root so the serialized children can be written
                // under it.
                domBody.SetAttribute("xmlns:dat", NAMESPACEURI);

                // <dat:nsrsbh>
                XmlElement domTemp = xmlDoc.CreateElement("dat:nsrsbh", NAMESPACEURI);
                // The registration number and name come from the constructor's taxpayer, so a null
                // taxpayer throws here before any invoice is touched.
                domTemp.InnerText = TaxpayerInfo.RegistryNo;
                domBody.AppendChild(domTemp);

                // <dat:nsrmc>
                domTemp = xmlDoc.CreateElement("dat:nsrmc", NAMESPACEURI);
                domTemp.InnerText = TaxpayerInfo.TaxpayerName;
                domBody.AppendChild(domTemp);

                //0:增发方式，1：重发方式，2：替换方式
                //<dat:drbz>
                domTemp = xmlDoc.CreateElement("dat:drbz", NAMESPACEURI);
                domTemp.InnerText = "0";
                domBody.AppendChild(domTemp);

                // <dat:scrq>
                domTemp = xmlDoc.CreateElement("dat:scrq", NAMESPACEURI);
                // The generation date comes from the local clock at the time of the call, as eight
                // digits in year, month, day order.
                domTemp.InnerText = System.DateTime.Now.ToString("yyyyMMdd");
                domBody.AppendChild(domTemp);

                // <dat:yhFpSj>
                domTemp = xmlDoc.CreateElement("dat:yhFpSj", NAMESPACEURI);
                // This container stays referenced by domTemp, which the loop below passes as the
                // parent of every invoice entry.
                domBody.AppendChild(domTemp);

                // One manager instance saves the exported flag for every invoice in the second loop.
                InvoiceManager uManager = new InvoiceManager();

                //每张发票
                foreach (Invoice invoiceInfo in InvoiceList)
                {
                    //追加一张发票到Xml
                    AppendInvoice(domTemp, invoiceInfo);
                }
                foreach (Invoice invoiceInfo in InvoiceList)
                {
                    //修改状态为“已生成Xml”
                    invoiceInfo.IsExport = true;
                    // The flags are saved only after every entry is built, so an invoice that
                    // throws leaves none of them stored as exported.
                    uManager.Modify(invoiceInfo);

                    //生成一张发票Xml完成
                    OnOneInvoiceToXmlCompleted();
                }

                // The root is attached only after all entries exist, and a document can hold only
                // one root, so a second call on the same instance fails here; call this once per
                // instance. An empty list still yields a root with an empty yhFpSj container. The
                // returned text is then patched so each entry's type attribute carries the xsi
                // prefix, and that patch matches only the exact value set in AppendInvoice.
                xmlDoc.AppendChild(domBody);

                //由于.NET不会自动替换xmlns，所以要在此替换
                return xmlDoc.OuterXml.Replace("type=\"dat:hwxsfp\"", "xsi:type=\"dat:hwxsfp\"");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 追加一张发票到Xml
        /// </summary>
        /// <param name="parentElement">接收新元素的父元素</param>
        /// <param name="invoiceInfo">一张发票</param>
        private void AppendInvoice(XmlElement parentElement, Invoice invoiceInfo)
        {
            try
            {
                // Customer, payment, discount and product data come from these two lookups. The
                // book code, number, dates, state and seller fields are read from the invoice
                // passed in.
                UniversalInvoice universalInvoiceInfo = new UniversalInvoiceManager().SelectUniversalInvoice(invoiceInfo);
                universalInvoiceInfo.ProductList = new UniversalInvoiceProductManager()
                    .SelectUniversalInvoiceProductList(invoiceInfo);

                //<dat:fpxx xsi:type="dat:hwxsfp">
                XmlElement domBody = xmlDoc.CreateElement("dat:fpxx", NAMESPACEURI);
                // ToXmlString rewrites the serialized type attribute with exactly this value to
                // add the xsi prefix, so any change to the value here must be matched there.
                domBody.SetAttribute("xsi:type", "dat:hwxsfp");
                domBody.SetAttribute("xmlns:dat", NAMESPACEURI);
                // Each entry declares both prefixes it uses on itself.
                domBody.SetAttribute("xmlns:xsi", W3CNAMESPACE);

                XmlElement domTemp;

                // <dat:fplx>
                domTemp = xmlDoc.CreateElement("dat:fplx", NAMESPACEURI);
                domTemp.InnerText = "2";
                domBody.AppendChild(domTemp);

                // <dat:fpdm>
                domTemp = xmlDoc.CreateElement("dat:fpdm", NAMESPACEURI);
                // The invoice code is taken from the invoice's book, not from the invoice itself.
                domTemp.InnerText = invoiceInfo.InvoiceBookInfo.CatagoryCode;
                domBody.AppendChild(domTemp);

                // <dat:fphm>
                domTemp = xmlDoc.CreateElement("dat:fphm", NAMESPACEURI);
                domTemp.InnerText = invoiceInfo.InvoiceNo;
                domBody.AppendChild(domTemp);

                // <dat:khyhzh>
                domTemp = xmlDoc.CreateElement("dat:khyhzh", NAMESPACEURI);
                domTemp.InnerText = invoiceInfo.BankName;
                domBody.AppendChild(domTemp);

                // The industry is looked up by the invoice's industry name, and its code is
                // written to hylbdm further down.
                var industryInfo = new IndustryManager().SelectIndustry(universalInvoiceInfo.IndustryName);
                //行业名称为农产品收购业需要添加标签
                if (universalInvoiceInfo.IndustryName.Equals("农产品收购业"))
                {
                    domTemp = xmlDoc.CreateElement("dat:by1", NAMESPACEURI);
                    domTemp.InnerText = string.Empty;
                    domBody.AppendChild(domTemp);

                    domTemp = xmlDoc.CreateElement("dat:by2", NAMESPACEURI);
                    domTemp.InnerText = string.Format("{0:f2}", universalInvoiceInfo.TotalMoney * universalInvoiceInfo.Discount);
                    domBody.AppendChild(domTemp);

                    domTemp = xmlDoc.CreateElement("dat:by3", NAMESPACEURI);
                    domTemp.InnerText = universalInvoiceInfo.Payment.ToString();
                    domBody.AppendChild(domTemp);

                    domTemp = xmlDoc.CreateElement("dat:by4", NAMESPACEURI);
                    domTemp.InnerText = string.Empty;
                    domBody.AppendChild(domTemp);
                }

                // <dat:khmc>
                domTemp = xmlDoc.CreateElement("dat:khmc", NAMESPACEURI);
                domTemp.InnerText = universalInvoiceInfo.CustomerName;
                domBody.AppendChild(domTemp);

                // <dat:khdz>
                domTemp = xmlDoc.CreateElement("dat:khdz", NAMESPACEURI);
                domTemp.InnerText = universalInvoiceInfo.CustomerAddr;
                domBody.AppendChild(domTemp);

                // <dat:khdm>
                domTemp = xmlDoc.CreateElement("dat:khdm", NAMESPACEURI);
                domTemp.InnerText = universalInvoiceInfo.CustomerCode;
                domBody.AppendChild(domTemp);

                // <dat:hylbdm>
                domTemp = xmlDoc.CreateElement("dat:hylbdm", NAMESPACEURI);
                // This uses the industry found above, so a null lookup result stops the whole
                // export with an exception.
                domTemp.InnerText = industryInfo.IndustryCode;
                domBody.AppendChild(domTemp);

                // <dat:dzgthnsrsbh>
                domTemp = xmlDoc.CreateElement("dat:dzgthnsrsbh", NAMESPACEURI);
                // This element is always written empty.
                domBody.AppendChild(domTemp);

                // <dat:fpph>
                domTemp = xmlDoc.CreateElement("dat:fpph", NAMESPACEURI);
                domTemp.InnerText = invoiceInfo.InvoiceWithNo;
                domBody.AppendChild(domTemp);

                // <dat:fpkpfs>
                domTemp = xmlDoc.CreateElement("dat:fpkpfs", NAMESPACEURI);
                domTemp.InnerText = "1";
                domBody.AppendChild(domTemp);

                // <dat:hjje>
                domTemp = xmlDoc.CreateElement("dat:hjje", NAMESPACEURI);
                // The total is written with two decimals; for example, 1234.5 becomes 1234.50.
                domTemp.InnerText = string.Format("{0:f2}", universalInvoiceInfo.TotalMoney);
                domBody.AppendChild(domTemp);

                // <dat:lrrq>
                domTemp = xmlDoc.CreateElement("dat:lrrq", NAMESPACEURI);
                // The entry date is the invoice's draw time, not the generation date written on
                // the root.
                domTemp.InnerText = invoiceInfo.DrawTime.ToString("yyyyMMdd");
                domBody.AppendChild(domTemp);

                //发票状态
                domTemp = xmlDoc.CreateElement("dat:fpzt", NAMESPACEURI);
                // The state enum is written as its integer value.
                domTemp.InnerText = ((int)invoiceInfo.InvoiceState).ToString();
                domBody.AppendChild(domTemp);

                // <dat:skrMc>
                domTemp = xmlDoc.CreateElement("dat:skrMc", NAMESPACEURI);
                domTemp.InnerText = universalInvoiceInfo.Chamblain;
                domBody.AppendChild(domTemp);

                // <dat:kprMc>
                domTemp = xmlDoc.CreateElement("dat:kprMc", NAMESPACEURI);
                domTemp.InnerText = invoiceInfo.Drawer;
                domBody.AppendChild(domTemp);

                // <dat:xsdwDh>
                domTemp = xmlDoc.CreateElement("dat:xsdwDh", NAMESPACEURI);
                domTemp.InnerText = invoiceInfo.TaxpayerTel;
                domBody.AppendChild(domTemp);

                // <dat:xsdwDz>
                domTemp = xmlDoc.CreateElement("dat:xsdwDz", NAMESPACEURI);
                domTemp.InnerText = invoiceInfo.TaxpayerAddr;
                domBody.AppendChild(domTemp);

                // <dat:yjbs>
                domTemp = xmlDoc.CreateElement("dat:yjbs", NAMESPACEURI);
                domTemp.InnerText = "1";
                domBody.AppendChild(domTemp);

                // <dat:dybs>
                domTemp = xmlDoc.CreateElement("dat:dybs", NAMESPACEURI);
                domTemp.InnerText = "1";
                domBody.AppendChild(domTemp);

                // <dat:bz>
                domTemp = xmlDoc.CreateElement("dat:bz", NAMESPACEURI);
                // For a red invoice the remark is replaced by two values from RedInvoiceManager
                // joined by a pipe, with the second padded to eight digits (123 becomes 00000123).
                // Any remark the red invoice has is not written.
                if (invoiceInfo.IsRed)
                {
                    var blueInvoiceInfo = new RedInvoiceManager().SelectBlueInvoiceInfo(invoiceInfo.InvoiceId);
                    domTemp.InnerText = string.Format("{0}|{1}", blueInvoiceInfo[0], blueInvoiceInfo[1].PadLeft(8, '0'));
                }
                else
                {
                    domTemp.InnerText = invoiceInfo.Remark;
                }
                domBody.AppendChild(domTemp);

                // <dat:xsdwNsrDjh>
                domTemp = xmlDoc.CreateElement("dat:xsdwNsrDjh", NAMESPACEURI);
                domTemp.InnerText = invoiceInfo.TaxpayerNo;
                domBody.AppendChild(domTemp);

                //货物销售
                AppendProduct(domBody, universalInvoiceInfo);

                // Product lines are appended first, so the discount line always comes last among
                // the detail lines. A Discount of zero or less adds no line.
                if (universalInvoiceInfo.Discount > 0)
                {
                    //折扣
                    AppendDiscountMoney(universalInvoiceInfo.Discount, domBody);
                }

                // The entry is attached to the container only after every field has been built, so
                // an exception leaves no partial entry in the document.
                parentElement.AppendChild(domBody);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 货物销售
        /// </summary>
        /// <param name="parentElement">接收新元素的父元素</param> 
        /// <param name="universalInvoiceInfo">发票对象</param>
        private void AppendProduct(XmlElement parentElement, UniversalInvoice universalInvoiceInfo)
        {
            // With an empty product list no detail lines are written, and the entry carries only
            // its header fields and any discount line.
            try
            {
                // 每种商品
                foreach (UniversalInvoiceProduct product in universalInvoiceInfo.ProductList)
                {
                    // <dat:hwxsMx>
                    XmlElement domBody = xmlDoc.CreateElement("dat:hwxsMx", NAMESPACEURI);

                    // <dat:xmpm>
                    XmlElement domTemp = xmlDoc.CreateElement("dat:xmpm", NAMESPACEURI);
                    domTemp.InnerText = product.ProductName;
                    domBody.AppendChild(domTemp);

                    // <dat:xmgg>
                    domTemp = xmlDoc.CreateElement("dat:xmgg", NAMESPACEURI);
                    domTemp.InnerText = product.Specification;
                    domBody.AppendChild(domTemp);

                    // <dat:xmdw>
                    domTemp = xmlDoc.CreateElement("dat:xmdw", NAMESPACEURI);
                    domTemp.InnerText = product.ProductUnit;
                    domBody.AppendChild(domTemp);

                    // <dat:xmsl>
                    domTemp = xmlDoc.CreateElement("dat:xmsl", NAMESPACEURI);
                    // Quantity and unit price go through Ime.DoubleFormat, while the amount below
                    // is fixed at two decimals.
                    domTemp.InnerText = Ime.DoubleFormat(product.ProductNum);
                    domBody.AppendChild(domTemp);

                    // <dat:xmdj>
                    domTemp = xmlDoc.CreateElement("dat:xmdj", NAMESPACEURI);
                    domTemp.InnerText = Ime.DoubleFormat(product.Price);
                    domBody.AppendChild(domTemp);

                    // <dat:xmje>
                    domTemp = xmlDoc.CreateElement("dat:xmje", NAMESPACEURI);
                    domTemp.InnerText = string.Format("{0:f2}", product.Money);
                    domBody.AppendChild(domTemp);

                    // </dat:hwxsMx>
                    parentElement.AppendChild(domBody);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 折扣
        /// </summary>
        /// <param name="discountMoney">折扣金额</param>
        /// <param name="parentElement">接收新元素的父元素</param>
        private void AppendDiscountMoney(double discountMoney, XmlElement parentElement)
        {
            // <dat:hwxsMx>
            XmlElement domBody = xmlDoc.CreateElement("dat:hwxsMx", NAMESPACEURI);

            // <dat:xmpm>
            XmlElement domTemp = xmlDoc.CreateElement("dat:xmpm", NAMESPACEURI);
            // The discount line uses the same child elements as a product line so the layout
            // matches. Only the name and amount are filled; the other elements stay empty.
            domTemp.InnerText = "折扣金额";
            domBody.AppendChild(domTemp);

            // <dat:xmgg>
            domTemp = xmlDoc.CreateElement("dat:xmgg", NAMESPACEURI);
            domBody.AppendChild(domTemp);

            // <dat:xmdw>
            domTemp = xmlDoc.CreateElement("dat:xmdw", NAMESPACEURI);
            domBody.AppendChild(domTemp);

            // <dat:xmsl>
            domTemp = xmlDoc.CreateElement("dat:xmsl", NAMESPACEURI);
            domBody.AppendChild(domTemp);

            // <dat:xmdj>
            domTemp = xmlDoc.CreateElement("dat:xmdj", NAMESPACEURI);
            domBody.AppendChild(domTemp);

            // <dat:xmje>
            domTemp = xmlDoc.CreateElement("dat:xmje", NAMESPACEURI);
            // The amount is negated so the line reduces the total; for example, a Discount of 12.5
            // is written as -12.50.
            domTemp.InnerText = string.Format("{0:f2}", discountMoney * -1);
            domBody.AppendChild(domTemp);

            // </dat:hwxsMx>
            parentElement.AppendChild(domBody);
        }
    }
}

/*
 * Builds one XML document from a taxpayer and a list of invoices, then returns it as a string.
 * ToXmlString writes the taxpayer header, then walks the list in order, calling AppendInvoice for
 * each one and saving each invoice as exported before raising the per-invoice event. AppendInvoice
 * mixes fields from the invoice with fields from a used-car record that it looks up for each
 * invoice. Both methods share the inherited xmlDoc and namespace values, so every element they
 * create belongs to that one document.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using DALRETIX.InvoiceMgr.Logic;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Report;
using DALRETIX.InvoiceMgr.Util;

namespace DALRETIX.InvoiceMgr.Main.InvoiceToXml
{
    /// <summary>
    /// 二手车发票转换成xml文件
    /// </summary>
    public class UsedcarInvoiceXml : InvoiceXml
    {
        #region 构造函数
        public UsedcarInvoiceXml()
        { }

        /// <summary>
        /// Only hands both arguments to the base class; ToXmlString later reads them back through
        /// TaxpayerInfo and InvoiceList.
        /// </summary>
        public UsedcarInvoiceXml(Taxpayer taxpayerInfo, IList<Invoice> invoiceList)
            : base(taxpayerInfo, invoiceList)
        {
        }
        #endregion

        #region 方法
        /// <summary>
        /// Returns the full document text; the root element is only attached to xmlDoc after every
        /// invoice has been appended and saved.
        /// </summary>
        public override string ToXmlString()
        {
            XmlElement root = null, element = null;
            string xmlString=null;

            // Any exception ends the export with no string returned; invoices are saved as
            // exported only after every invoice element has been built.
            try
            {
                root = xmlDoc.CreateElement("dat:fpKgYhFpSjDc", NAMESPACEURI);
                root.SetAttribute("xmlns:dat", NAMESPACEURI);
                //纳税人识别号
                element = xmlDoc.CreateElement("dat:nsrsbh", NAMESPACEURI);
                element.InnerText = TaxpayerInfo.RegistryNo;
                root.AppendChild(element);
                //纳税人名称
                element = xmlDoc.CreateElement("dat:nsrmc", NAMESPACEURI);
                element.InnerText = TaxpayerInfo.TaxpayerName;
                root.AppendChild(element);
                //断点标志
                element = xmlDoc.CreateElement("dat:drbz", NAMESPACEURI);
                // A fixed value written on every run, not taken from any input.
                element.InnerText = "0";
                root.AppendChild(element);
                //生成日期
                element = xmlDoc.CreateElement("dat:scrq", NAMESPACEURI);
                // Taken from the clock when the call runs, written as eight digits (year, month,
                // day) with no separators.
                element.InnerText = DateTime.Now.ToString("yyyyMMdd");
                root.AppendChild(element);


                // This container holds every invoice element; the loop below fills it in list
                // order, and an empty list leaves it empty.
                element = xmlDoc.CreateElement("dat:yhFpSj", NAMESPACEURI);
                //加入到xml文档中
                root.AppendChild(element);
                //遍历所有的发票，追加为xml的子节点
                foreach (Invoice item in InvoiceList)
                {
                    // Every element is built before any invoice is flagged, so a throw while
                    // building marks no invoice exported.
                    AppendInvoice(element, item);
                }
                foreach (Invoice item in InvoiceList)
                {
                    //导出标记，并修改数据库
                    item.IsExport = true;
                    // A new manager is created for each invoice, so every invoice is written to
                    // the database one at a time rather than in one batch.
                    InvoiceManager invoiceManger = new InvoiceManager();
                    invoiceManger.Modify(item);
                    // Raised only after the database update succeeds, so listeners count invoices
                    // that are both in the XML and saved.
                    this.OnOneInvoiceToXmlCompleted();
                }

                // Attaching the root last means OuterXml below holds the whole tree in one go.
                xmlDoc.AppendChild(root);

                // Rewrites every plain type="dat:escxsfp" in the serialized text into
                // xsi:type="dat:escxsfp", which matches the value set on each invoice element;
                // because this is a text replace, any other text that matches exactly would change
                // too.
                xmlString = xmlDoc.OuterXml.Replace("type=\"dat:escxsfp\"", "xsi:type=\"dat:escxsfp\"");
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // The value stays null only when an exception escapes, so a normal return always
            // carries the document text.
            return xmlString;
        }

        /// <summary>
        /// 追加发票到xml文件
        /// </summary>
        /// <param name="parentElement"></param>
        /// <param name="invoiceInfo"></param>
        private void AppendInvoice(XmlElement parentElement, Invoice invoiceInfo)
        {
            try
            {
                // The used-car record fetched next is read with no null check, so the lookup must
                // find a record for every invoice, or building that invoice's element throws.
                XmlElement invoice = null, fplx = null, fpdm = null, fphm = null, khmc = null, hjje = null, lrrq = null,
                    fpzt = null, skrMc = null, kprMc = null, yjbs = null, dybs = null, bz = null, jddm = null, jdhm = null,
                    jdbh = null, skm = null,
                    buyDwGr = null, buyDwGrHm = null, buyDwGrDz = null, buyDwGrDh = null,
                    sellDwGr = null, sellDwGrHm = null, sellDwGrDz = null,sellDwGrDh=null,
                    cbzh = null, djzh = null, cllx = null, clsbh = null, cplx = null, zrdGlsMc = null, pmDwMc = null,
                    pmDwDz = null, pmDwNsrsbh = null, pmDwYhzh = null, pmDwDh = null, escScMc = null, escScNsrsbh = null,
                    escScDz = null, escScYhzh = null, escScDh = null, nsrsbh = null;

                //查询出二手车相关字段
                UsedcarInvoice uInvoice = new UsedcarInvoiceManager().SelectUsedcarInvoice(invoiceInfo);

                //创建根节点
                invoice = xmlDoc.CreateElement("dat:fpxx", NAMESPACEURI);
                // Each invoice element carries the type value that ToXmlString later rewrites in
                // the output text.
                invoice.SetAttribute("xsi:type", "dat:escxsfp");
                invoice.SetAttribute("xmlns:dat", NAMESPACEURI);
                // Declares the xsi prefix on every invoice element, so the xsi:type produced by
                // the later text replace has a bound prefix.
                invoice.SetAttribute("xmlns:xsi", W3CNAMESPACE);

                //发票类型
                fplx = xmlDoc.CreateElement("dat:fplx", NAMESPACEURI);
                // A fixed value for every invoice, not read from invoiceInfo.
                fplx.InnerText = "4";
                invoice.AppendChild(fplx);

                //发票代码
                fpdm= xmlDoc.CreateElement("dat:fpdm", NAMESPACEURI);
                // Reads through InvoiceBookInfo, so that object must be set on every invoice in
                // the list.
                fpdm.InnerText = invoiceInfo.InvoiceBookInfo.CatagoryCode;
                invoice.AppendChild(fpdm);

                //发票号码
                fphm = xmlDoc.CreateElement("dat:fphm", NAMESPACEURI);
                fphm.InnerText = invoiceInfo.InvoiceNo;
                invoice.AppendChild(fphm);

                //客户名称
                khmc = xmlDoc.CreateElement("dat:khmc", NAMESPACEURI);
                // Left without text, so the output always has an empty customer-name element.
                invoice.AppendChild(khmc);

                //合计金额
                hjje = xmlDoc.CreateElement("dat:hjje", NAMESPACEURI);
                // Always two decimals; for example, 1234.5 becomes "1234.50" and 80 becomes
                // "80.00". The current culture decides the decimal mark.
                hjje.InnerText = string.Format("{0:f2}",uInvoice.TotalMoney);
                invoice.AppendChild(hjje);

                //录入日期
                lrrq = xmlDoc.CreateElement("dat:lrrq", NAMESPACEURI);
                // Uses the same eight-digit, no-separator format as the generation date in the
                // header.
                lrrq.InnerText = invoiceInfo.DrawTime.ToString("yyyyMMdd");
                invoice.AppendChild(lrrq);

                //发票状态
                fpzt = xmlDoc.CreateElement("dat:fpzt", NAMESPACEURI);
                // Writes the enum's underlying number, not its name; for example, a state whose
                // value is 2 is written as "2".
                fpzt.InnerText=((int)invoiceInfo.InvoiceState).ToString();
                invoice.AppendChild(fpzt);
                
                //收款人名称
                skrMc = xmlDoc.CreateElement("dat:skrMc", NAMESPACEURI);
                // Left empty, in the same way as the customer name.
                invoice.AppendChild(skrMc);
                
                //开票人名称
                kprMc = xmlDoc.CreateElement("dat:kprMc", NAMESPACEURI);
                kprMc.InnerText = invoiceInfo.Drawer;
                invoice.AppendChild(kprMc);

                //摘要标识
                yjbs = xmlDoc.CreateElement("dat:yjbs", NAMESPACEURI);
                // Fixed for every invoice.
                yjbs.InnerText = "1";
                invoice.AppendChild(yjbs);

                //打印标志
                dybs = xmlDoc.CreateElement("dat:dybs", NAMESPACEURI);
                // Fixed for every invoice.
                dybs.InnerText = "1";
                invoice.AppendChild(dybs);

                //备注
                bz = xmlDoc.CreateElement("dat:bz", NAMESPACEURI);
                // Setting InnerText escapes any markup characters in the remark, so the remark
                // cannot add elements.
                bz.InnerText = invoiceInfo.Remark;
                invoice.AppendChild(bz);

                //机打代码
                jddm = xmlDoc.CreateElement("dat:jddm", NAMESPACEURI);
                jddm.InnerText = uInvoice.MachinePrintCode ;
                invoice.AppendChild(jddm);

                //机打号码
                jdhm = xmlDoc.CreateElement("dat:jdhm", NAMESPACEURI);
                jdhm.InnerText = uInvoice.MachinePrintNo;
                invoice.AppendChild(jdhm);

                //机打编号
                jdbh = xmlDoc.CreateElement("dat:jdbh", NAMESPACEURI);
                jdbh.InnerText = uInvoice.MachineNo;
                invoice.AppendChild(jdbh);

                //税控码
                skm = xmlDoc.CreateElement("dat:skm", NAMESPACEURI);
                skm.InnerText = uInvoice.TaxControlCode;
                invoice.AppendChild(skm);

                //购货单位
                buyDwGr = xmlDoc.CreateElement("dat:buyDwGr", NAMESPACEURI);
                // The buyer and seller blocks that follow each write name, code, address and phone
                // in that order, all taken from the used-car record.
                buyDwGr.InnerText = uInvoice.BuyerName;
                invoice.AppendChild(buyDwGr);

                //纳税人识别号
                buyDwGrHm = xmlDoc.CreateElement("dat:buyDwGrHm", NAMESPACEURI);
                buyDwGrHm.InnerText = uInvoice.BuyerCode;
                invoice.AppendChild(buyDwGrHm);

                //地址
                buyDwGrDz = xmlDoc.CreateElement("dat:buyDwGrDz", NAMESPACEURI);
                buyDwGrDz.InnerText = uInvoice.BuyerAddr;
                invoice.AppendChild(buyDwGrDz);

                //电话
                buyDwGrDh = xmlDoc.CreateElement("dat:buyDwGrDh", NAMESPACEURI);
                buyDwGrDh.InnerText = uInvoice.BuyerTel;
                invoice.AppendChild(buyDwGrDh);

                //销货单位
                sellDwGr = xmlDoc.CreateElement("dat:sellDwGr", NAMESPACEURI);
                sellDwGr.InnerText = uInvoice.SellerName;
                invoice.AppendChild(sellDwGr);

                //纳税人识别号
                sellDwGrHm = xmlDoc.CreateElement("dat:sellDwGrHm", NAMESPACEURI);
                sellDwGrHm.InnerText = uInvoice.SellerCode;
                invoice.AppendChild(sellDwGrHm);

                //地址
                sellDwGrDz = xmlDoc.CreateElement("dat:sellDwGrDz", NAMESPACEURI);
                sellDwGrDz.InnerText = uInvoice.SellerAddr;
                invoice.AppendChild(sellDwGrDz);

                //电话
                sellDwGrDh = xmlDoc.CreateElement("dat:sellDwGrDh", NAMESPACEURI);
                sellDwGrDh.InnerText = uInvoice.SellerTel;
                invoice.AppendChild(sellDwGrDh);

                //车辆表号
                cbzh = xmlDoc.CreateElement("dat:cbzh", NAMESPACEURI);
                // The vehicle fields from here to the market block all come from uInvoice, not
                // from invoiceInfo.
                cbzh.InnerText = uInvoice.CarSignNo;
                invoice.AppendChild(cbzh);

                //登记证号
                djzh = xmlDoc.CreateElement("dat:djzh", NAMESPACEURI);
                djzh.InnerText = uInvoice.RegisterNo;
                invoice.AppendChild(djzh);

                //车辆类型
                cllx = xmlDoc.CreateElement("dat:cllx", NAMESPACEURI);
                cllx.InnerText = uInvoice.CarTypeName;
                invoice.AppendChild(cllx);

                //车辆识别号
                clsbh = xmlDoc.CreateElement("dat:clsbh", NAMESPACEURI);
                clsbh.InnerText = uInvoice.CarCode;
                invoice.AppendChild(clsbh);

                //厂牌类型
                cplx = xmlDoc.CreateElement("dat:cplx", NAMESPACEURI);
                cplx.InnerText = uInvoice.BrandModelName;
                invoice.AppendChild(cplx);

                //转入地流通管理
                zrdGlsMc = xmlDoc.CreateElement("dat:zrdGlsMc", NAMESPACEURI);
                zrdGlsMc.InnerText = uInvoice.ManagementName;
                invoice.AppendChild(zrdGlsMc);

                //拍卖单位
                pmDwMc = xmlDoc.CreateElement("dat:pmDwMc", NAMESPACEURI);
                // The auction-company fields are copied as stored in the used-car record.
                pmDwMc.InnerText = uInvoice.AuctionCompany;
                invoice.AppendChild(pmDwMc);

                //拍卖单位地址
                pmDwDz = xmlDoc.CreateElement("dat:pmDwDz", NAMESPACEURI);
                pmDwDz.InnerText = uInvoice.CompanyAddress;
                invoice.AppendChild(pmDwDz);

                //拍卖单位纳税人识别号
                pmDwNsrsbh = xmlDoc.CreateElement("dat:pmDwNsrsbh", NAMESPACEURI);
                pmDwNsrsbh.InnerText = uInvoice.CompayTaxpayerNo;
                invoice.AppendChild(pmDwNsrsbh);

                //拍卖单位银行账号
                pmDwYhzh = xmlDoc.CreateElement("dat:pmDwYhzh", NAMESPACEURI);
                pmDwYhzh.InnerText = uInvoice.CompanyBankName;
                invoice.AppendChild(pmDwYhzh);

                //拍卖单位电话
                pmDwDh = xmlDoc.CreateElement("dat:pmDwDh", NAMESPACEURI);
                pmDwDh.InnerText = uInvoice.CompanyTel;
                invoice.AppendChild(pmDwDh);

                //二手车拍卖市场名称
                escScMc = xmlDoc.CreateElement("dat:escScMc", NAMESPACEURI);
                // The market fields likewise come straight from the used-car record.
                escScMc.InnerText = uInvoice.UsedcarMarket;
                invoice.AppendChild(escScMc);

                //二手车市场纳税人识别号
                escScNsrsbh = xmlDoc.CreateElement("dat:escScNsrsbh", NAMESPACEURI);
                escScNsrsbh.InnerText = uInvoice.MarketTaxpayerNo;
                invoice.AppendChild(escScNsrsbh);

                //二手车市场地址
                escScDz = xmlDoc.CreateElement("dat:escScDz", NAMESPACEURI);
                escScDz.InnerText = uInvoice.MarketAddress;
                invoice.AppendChild(escScDz);

                //二手车市场银行账号
                escScYhzh = xmlDoc.CreateElement("dat:escScYhzh", NAMESPACEURI);
                escScYhzh.InnerText = uInvoice.MarketBankName;
                invoice.AppendChild(escScYhzh);

                //二手车市场电话
                escScDh = xmlDoc.CreateElement("dat:escScDh", NAMESPACEURI);
                escScDh.InnerText = uInvoice.MarketTel;
                invoice.AppendChild(escScDh);

                // Shares its name with the taxpayer number in the root header, but inside an
                // invoice it gets no text and is always written empty.
                nsrsbh = xmlDoc.CreateElement("dat:nsrsbh", NAMESPACEURI);
                invoice.AppendChild(nsrsbh);

                //加入到父节点中
                parentElement.AppendChild(invoice);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion


    }
}

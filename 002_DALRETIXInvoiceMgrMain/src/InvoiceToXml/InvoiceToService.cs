/*
 * Produces the XML declaration of purchase invoices and, as a side effect, saves every written
 * invoice as exported. ToXmlString builds a HEAD block from the taxpayer, the current clock and
 * the list size. It then walks the invoice list in order, raising a per-invoice event and calling
 * AppendInvoice, which adds one Record under Records. The appended invoices are flagged and saved
 * through InvoiceManager once the whole list has been written. Both methods share the inherited
 * xmlDoc, which receives the finished root at the end.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Xml;
using DALRETIX.InvoiceMgr.Logic;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Util;

namespace DALRETIX.InvoiceMgr.Main.InvoiceToXml
{
    public class InvoiceToService : InvoiceXml
    {
        #region Constructed Functions
        public InvoiceToService()
            : base()
        {
        }

        public InvoiceToService(Taxpayer taxpayerInfo, IList<Invoice> invoiceList)
            : base(taxpayerInfo, invoiceList)
        {
        }
        #endregion

        #region Functions
        /// <summary>
        /// Call this at most once per instance, because it appends a new root to the inherited
        /// xmlDoc and XmlDocument rejects a second root element. Invoices are saved after the loop
        /// completes, so a throw on a later invoice leaves none of them marked exported.
        /// </summary>
        public override string ToXmlString()
        {
            try
            {
                XmlElement rootElement = xmlDoc.CreateElement("SCHEMA");
                XmlElement eHeader = xmlDoc.CreateElement("HEAD");
                XmlElement eMX = xmlDoc.CreateElement("NSRSBH");
                eMX.InnerText = TaxpayerInfo.RegistryNo;
                eHeader.AppendChild(eMX);
                eMX = xmlDoc.CreateElement("NSRMC");
                eMX.InnerText = TaxpayerInfo.TaxpayerName;
                eHeader.AppendChild(eMX);
                eMX = xmlDoc.CreateElement("SSSQ");
                // Up to the 15th the period is the previous month, and from the 16th it is the
                // current month. On the 10th of January, AddMonths(-1) also rolls the year back
                // and gives December of the prior year.
                if (DateTime.Now.Day<=15)
                {
                    eMX.InnerText = DateTime.Now.AddMonths(-1).ToString("yyyyMM");
                }
                else
                {
                    eMX.InnerText = DateTime.Now.ToString("yyyyMM");
                }
                eHeader.AppendChild(eMX);
                eMX = xmlDoc.CreateElement("TBRQ");
                eMX.InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                eHeader.AppendChild(eMX);
                eMX = xmlDoc.CreateElement("RECORDCOUNT");
                // The count is the list size, not the number of records written, and it is set
                // before the loop runs.
                eMX.InnerText = InvoiceList.Count.ToString();
                eHeader.AppendChild(eMX);

                rootElement.AppendChild(eHeader);

                XmlElement eRecords = xmlDoc.CreateElement("Records");
                InvoiceManager mgr = new InvoiceManager();
                int index;
                for (index = 0; index < InvoiceList.Count; index++)
                {
                    // Raised once per invoice, before that invoice is converted.
                    OnOneInvoiceToXmlCompleted();
                    // Each item is assumed to be a UniversalInvoice; any other type yields null
                    // here and fails inside AppendInvoice.
                    UniversalInvoice invoiceInfo = InvoiceList[index] as UniversalInvoice;

                    // AppendInvoice either returns true or throws, so once the loop ends every
                    // invoice has its record; they are flagged and saved after it.
                    AppendInvoice(eRecords, invoiceInfo, index);
                }

                rootElement.AppendChild(eRecords);

                xmlDoc.AppendChild(rootElement);

                foreach (Invoice invoiceInfo in InvoiceList)
                {
                    invoiceInfo.IsExport = true;
                    mgr.Modify(invoiceInfo);
                }

                return xmlDoc.OuterXml;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private bool AppendInvoice(XmlElement parentElement, UniversalInvoice invoiceInfo, int index)
        {
            try
            {
                XmlElement eRecord = xmlDoc.CreateElement("Record");
                XmlElement eMX = xmlDoc.CreateElement("XH");
                // index is a copy of the zero-based loop counter, so the first record gets
                // sequence number 1.
                eMX.InnerText = (++index).ToString();
                eRecord.AppendChild(eMX);
                eMX = xmlDoc.CreateElement("FPZL");
                eMX.InnerText = "收购发票";
                eRecord.AppendChild(eMX);
                eMX = xmlDoc.CreateElement("FPDM");
                eMX.InnerText = invoiceInfo.InvoiceBookInfo.CatagoryCode.Trim();
                eRecord.AppendChild(eMX);
                eMX = xmlDoc.CreateElement("FPHM");
                eMX.InnerText = invoiceInfo.InvoiceNo;
                eRecord.AppendChild(eMX);
                eMX = xmlDoc.CreateElement("KPRQ");
                eMX.InnerText =invoiceInfo.DrawTime.ToString("yyyy-MM-dd");
                eRecord.AppendChild(eMX);
                eMX = xmlDoc.CreateElement("FPJE");
                eMX.InnerText = Ime.DoubleFormat(invoiceInfo.TotalMoney);
                eRecord.AppendChild(eMX);
                eMX = xmlDoc.CreateElement("JSDKSE");
                // The second amount is TotalMoney times Discount, rounded to two places: 250 with
                // a Discount of 0.1 is written as "25.00".
                eMX.InnerText = string.Format("{0:f2}", invoiceInfo.TotalMoney * invoiceInfo.Discount);
                eRecord.AppendChild(eMX);
                eMX = xmlDoc.CreateElement("SGDXMC");
                eMX.InnerText = invoiceInfo.CustomerName;
                eRecord.AppendChild(eMX);
                eMX = xmlDoc.CreateElement("SGDXZJHM");
                // A null or empty customer code is replaced by the fixed value "34".
                eMX.InnerText = string.IsNullOrEmpty(invoiceInfo.CustomerCode) ? "34" : invoiceInfo.CustomerCode;
                eRecord.AppendChild(eMX);
                eMX = xmlDoc.CreateElement("SGDXDZ");
                eMX.InnerText = invoiceInfo.CustomerAddr;
                eRecord.AppendChild(eMX);
                eMX = xmlDoc.CreateElement("FKFS");
                eMX.InnerText = invoiceInfo.Payment.ToString();
                eRecord.AppendChild(eMX);
                eMX = xmlDoc.CreateElement("BZ");
                if (invoiceInfo.IsRed)
                {
                    // For a red invoice the remark is replaced by the first two values returned
                    // for the related blue invoice, joined by a pipe, so the array must hold at
                    // least two items.
                    string[] invoiceData = new RedInvoiceManager().SelectBlueInvoiceInfo(invoiceInfo.InvoiceId);
                    eMX.InnerText = string.Format("{0}|{1}", invoiceData[0], invoiceData[1].PadLeft(8, '0'));
                }
                else
                {
                    eMX.InnerText = invoiceInfo.Remark;
                }
                eRecord.AppendChild(eMX);

                parentElement.AppendChild(eRecord);

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DALRETIX.InvoiceMgr.Model
{
    /// <summary>
    /// 落地ç«å¢åè¯å或ïVATåè¯å
    /// </summary>
    [Serializable]
    public class OutfallInvoice : Invoice
    {
        /// <summary>
        /// ä¸»é®
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// å®¢æ·åç§°
        /// </summary>
        public string CustomerName { get; set; }
        /// <summary>
        /// å®¢æ·ç
        /// </summary>
        public string CustomerCode { get; set; }
        /// <summary>
        /// å®¢æ·å°å
        /// </summary>
        public string CustomerAddr { get; set; }
        /// <summary>
        /// å®¢æ·çµè¯
        /// </summary>
        public string CustomerTel { get; set; }
        /// <summary>
        /// èµ·è¿æ¸¯
        /// </summary>
        public string StartPort { get; set; }
        /// <summary>
        /// ä¸­è½¬æ¸¯
        /// </summary>
        public string MidwayPort { get; set; }
        /// <summary>
        /// ç®çæ¸¯
        /// </summary>
        public string DestnPort { get; set; }
        /// <summary>
        /// è´¸æç±»å
        /// </summary>
        public string TradeMode { get; set; }
        /// <summary>
        /// æ¯ä»æ¹å¼
        /// </summary>
        public string Payment { get; set; }
        /// <summary>
        /// å¸ç§
        /// </summary>
        public string MoneyType { get; set; }
        /// <summary>
        /// è¿è¾æ¹å¼
        /// </summary>
        public string TransitMode { get; set; }
        /// <summary>
        /// ååç¼å·
        /// </summary>
        public string ContractNo { get; set; }
        /// <summary>
        /// å¼çè¯ç¼å·
        /// </summary>
        public string CreditNo { get; set; }
        /// <summary>
        /// çæ¬ç¨åä½
        /// </summary>
        public string UnitName { get; set; }
        /// <summary>
        /// çæ¬ç¨åä½å°å
        /// </summary>
        public string UnitAddress { get; set; }
        /// <summary>
        /// çæ¬ç¨åä½çµè¯
        /// </summary>
        public string UnitTel { get; set; }
        /// <summary>
        /// çæ¬ç¨åä½ä¼ç
        /// </summary>
        public string UnitFax { get; set; }
        /// <summary>
        /// æ¶æ¬¾äºº
        /// </summary>
        public string PayeeName { get; set; }
        /// <summary>
        /// åç¥¨åç¥¨ä»¶æ°æç»åè¡¨
        /// </summary>
        [XmlIgnore]
        public IList<UniversalInvoiceProduct> ProductList { get; set; }

        /// <summary>
        /// æé å½æ°
        /// </summary>
        public OutfallInvoice()
        {
            this.ProductList = new List<UniversalInvoiceProduct>();
        }
    }
}

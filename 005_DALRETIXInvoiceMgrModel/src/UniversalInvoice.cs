using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DALRETIX.InvoiceMgr.Model
{
    [Serializable]
    public class UniversalInvoice : Invoice
    {
        /// <summary>
        /// 发票ID
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 客户名称
        /// </summary>
        public string CustomerName { get; set; }

        /// <summary>
        /// 客户号码
        /// </summary>
        public string CustomerCode { get; set; }

        /// <summary>
        /// 客户地址
        /// </summary>
        public string CustomerAddr { get; set; }

        /// <summary>
        /// 客户联系电话
        /// </summary>
        public string CustomerTel { get; set; }

        /// <summary>
        /// 折扣金额 
        /// </summary>
        public double Discount { get; set; }

        /// <summary>
        /// 付款方式 
        /// </summary>
        public Payment Payment { get; set; }

        /// <summary>
        /// 收款人 
        /// </summary>
        public string Chamblain { get; set; }

        /// <summary>
        /// 发票通用项目发票列表 
        /// </summary>
        [XmlIgnore]
        public IList<UniversalInvoiceProduct> ProductList { get; set;}

        /// <summary>
        /// 扩张属性列表
        /// </summary>
        [XmlIgnore]
        public IList<UserFieldValue> UserFieldValueList { get; set; }

        /// <summary>
        /// 列表扩展属性
        /// </summary>
        [XmlIgnore]
        public Dictionary<string,UserColumnValue> UserColumnValueList { get; set; }

        public UniversalInvoice()
        {
            ProductList = new List<UniversalInvoiceProduct>();
            UserFieldValueList = new List<UserFieldValue>();
            UserColumnValueList = new Dictionary<string, UserColumnValue>();
        }
    }
}

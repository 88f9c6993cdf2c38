/*
 * Holds one line item of a UniversalInvoice: owning invoice id, order number, product name,
 * specification, unit, quantity, unit price, amount and row index. UniversalInvoice keeps these in
 * ProductList, which is marked [XmlIgnore], so XML serialization of the invoice leaves the items
 * out.
 */
using System;

namespace DALRETIX.InvoiceMgr.Model
{
    [Serializable]
    public class UniversalInvoiceProduct
    {
        /// <summary>
        /// 发票详细项目ID 
        /// </summary>
        public string Id { get; set;}
        
        /// <summary>
        /// 发票ID
        /// </summary>
        public string InvoiceId { get; set; }
        
        /// <summary>
        /// 序号 
        /// </summary>
        public string OrderNo { get; set; }
        
        /// <summary>
        /// 货物/制品 
        /// </summary>
        public string ProductName { get; set; }
        
        /// <summary>
        /// 规格 
        /// </summary>
        public string Specification { get; set; }
        
        /// <summary>
        /// 单位 
        /// </summary>
        public string ProductUnit { get; set; }
        
        /// <summary>
        /// 数量 
        /// </summary>
        public double ProductNum { get; set; }

        /// <summary>
        /// 单价 
        /// </summary>
        public double Price { get; set; }

        /// <summary>
        /// 金额 
        /// </summary>
        public double Money { get; set; }

        /// <summary>
        /// 行号
        /// </summary>
        public int RowIndex { get; set; }


        /// <summary>
        /// Numbers start at 0, including RowIndex.
        /// </summary>
        public UniversalInvoiceProduct() { }

        /// <summary>
        /// Sets nine of the ten properties. RowIndex is not a parameter and stays 0. Money is
        /// stored as passed and is not computed from productNum and price here: for a quantity of 3
        /// at 2.5, Money is 7.5 only if the caller passes 7.5.
        /// </summary>
        public UniversalInvoiceProduct(string id, string invoiceId,  string orderNo,
            string productName, string specification, string productUnit, double productNum, double price, double money)
        {
            Id = id;
            InvoiceId = invoiceId;
            OrderNo = orderNo;
            ProductName = productName;
            Specification = specification;
            ProductUnit = productUnit;
            ProductNum = productNum;
            Price = price;
            Money = money;
        }
    }
}

using System;

namespace DALRETIX.InvoiceMgr.Model
{
     [Serializable]
    public class Product
    {
         /// <summary>
         /// 商品编号,ProductId
         /// </summary>
         public string ProductId { get; set; }

         /// <summary>
         /// 货物/制品 ProductName
         /// </summary>
         public string ProductName { get; set; }

         /// <summary>
         /// 货物 Specification
         /// </summary>
         public string Specification { get; set; }

         /// <summary>
         /// 计量单位 ProductUnit
         /// </summary>
         public string ProductUnit { get; set; }

         /// <summary>
         /// 价格 Price
         /// </summary>
         public double Price { get; set; }

         /// <summary>
         /// 状态  State
         /// </summary>
         public bool State { get; set; }

         /// <summary>
         /// 税务登记证机关编号 TaxpayerId
         /// </summary>
         public string TaxpayerId { get; set; }

         public Product() { }

         public Product(string productId, string productName, string specification, string productUnit,
            double price,  bool state, string taxpayerId)
        {
            ProductId = productId;
            ProductName = productName;
            Specification = specification;
            ProductUnit = productUnit;
            Price = price;
            State = state;
            TaxpayerId = taxpayerId;
        }
    }
}

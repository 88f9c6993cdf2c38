using System;

namespace DALRETIX.InvoiceMgr.Model
{
    /// <summary>
    /// 旧机动车发票类
    /// </summary>
    [Serializable]
    public class UsedcarInvoice : Invoice
    {
        /// <summary>
        /// 发票ID
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 买方名称
        /// </summary>
        public string BuyerName { get; set; }

        /// <summary>
        /// 买方编号
        /// </summary>
        public string BuyerCode { get; set; }

        /// <summary>
        /// 买方地址
        /// </summary>
        public string BuyerAddr { get; set; }

        /// <summary>
        /// 买方电话
        /// </summary>
        public string BuyerTel { get; set; }

        /// <summary>
        /// 卖方名称
        /// </summary>
        public string SellerName { get; set; }

        /// <summary>
        /// 卖方编号
        /// </summary>
        public string SellerCode { get; set; }

        /// <summary>
        /// 卖方地址
        /// </summary>
        public string SellerAddr { get; set; }

        /// <summary>
        /// 卖方电话
        /// </summary>
        public string SellerTel { get; set; }

        /// <summary>
        /// 车牌照号
        /// </summary>
        public string CarSignNo { get; set; }

        /// <summary>
        /// 登记证号
        /// </summary>
        public string RegisterNo { get; set; }

        /// <summary>
        /// 车架号
        /// </summary>
        public string CarCode { get; set; }

        /// <summary>
        /// 厂标牌型号名称
        /// </summary>
        public string BrandModelName { get; set; }

        /// <summary>
        /// 经营单位
        /// </summary>
        public string ManagementName { get; set; }

        /// <summary>
        /// 机动车类型
        /// </summary>
        public string CarTypeName { get; set; }

        /// <summary>
        /// 成交价格
        /// </summary>
        public decimal Price { get; set; }

        //拍卖企业单位
        /// <summary>
        /// 拍卖企业 Company
        /// </summary>
        public string AuctionCompany { get; set; }

        /// <summary>
        /// 拍卖企业纳税人识别号  CompayTaxpayerNo
        /// </summary>
        public string CompayTaxpayerNo { get; set; }

        /// <summary>
        /// 拍卖企业地址 CompanyAddress
        /// </summary>
        public string CompanyAddress { get; set; }

        /// <summary>
        /// 拍卖企业电话 CompanyTel
        /// </summary>
        public string CompanyTel { get; set; }

        /// <summary>
        /// 拍卖企业开户银行 CompanyBankName
        /// </summary>
        public string CompanyBankName { get; set; }
        //市场名称

        /// <summary>
        /// 市场名称 UsedcarMarket
        /// </summary>
        public string UsedcarMarket { get; set; }

        /// <summary>
        /// 市场纳税人识别号 MarketTaxpayerNo
        /// </summary>
        public string MarketTaxpayerNo { get; set; }

        /// <summary>
        /// 市场开户银行 MarketBankName
        /// </summary>
        public string MarketBankName { get; set; }

        /// <summary>
        /// 市场电话 MarketTel
        /// </summary>
        public string MarketTel { get; set; }

        /// <summary>
        /// 市场地址 MarketAddress
        /// </summary>
        public string MarketAddress { get; set; }
        //开票单位名称

        /// <summary>
        /// 开票单位名称 DrawUnitName
        /// </summary>
        public string DrawUnitName { get; set; }
    }
}

namespace DALRETIX.InvoiceMgr.Model
{
    //导出模式
    public enum ExportMode
    {
        General,	//'一般模式

        TaxSystem,  //'文本模式

        Declaration,

        Excel,       //Excel模式
    }

    //客户模式
    public enum CustomerMode
    {
        None,

        Normal,

        UsedcarBuyer,

        UsedcarSeller,

        UsedcarAuctionCompany,

        UsedcarMarket,
    }

    //基础数据的模式
    public enum BasicDataMode
    {
        None,
        
        BankInfo,  //开户银行

        UsedcarBrandType,  //机动车厂标牌型

        UsedcarCarType,    //机动车类型

        UsedcarManagement, //机动车经营

        OutfallStation,    //废品回收站台名称

        OutfallTrade,      //交易方式

        OutfallTransit,    //废品回收结算方式

        OutfallPayment,    //0、现金  1、现金支票 2、银行转账  废品回收支付方式

        OutfallMoneyType,   //结算方式

        Consignee, //收货人

        Traffic, //承运人及运输工具

        TransportConsignor, //发货人

        TransportTaxOffice, //主管税务
    }

    //付款方式
    public enum Payment
    {
        无 =-1,
        现金 = 0,
        现金支票 = 1,
        银行转账 = 2,
    }

    //发票状态
    public enum InvoiceStateMode
    {
        Normal = 10, //正常
        WriteDump = 20, //作废
        CornerCutDump = 30, //废票
        IllegalWrite = 90, //非法传票
    }

    /// <summary>
    /// 发票类型
    /// </summary>
    public enum InvoiceMode
    {
        UniversalInvoice = 1,   //通用发票
        UsedCarInvoice=2,       //二手车发票
        OutfallInvoice = 3,     //废品回收发票
        TransportInvoice=4,     //运输发票
        Ticket = 5           //票据发票
    }

    /// <summary>
    /// 发票操作类型
    /// </summary>
    public enum InvoiceOper
    {
        None,

        Create,

        Detail,

        Dump,

        Export,

        ToRed,

        OtherInvoiceToRed,
    }

    /// <summary>
    /// 发票清单类型
    /// </summary>
    public enum InvoiceListMode
    {
        None,
        
        Inventory,

        OffsetList,
    }

    /// <summary>
    /// 自定义属性类型
    /// </summary>
    public enum UserFieldMode
    {
        UserField,

        UserColumn,

    }

    /// <summary>
    /// 用户地域
    /// </summary>
    public enum UserLocation
    {
        None = 0,
        AnQing=1,
        BengBu=2,
        BoZhou=3,
        ChaoHu=4,
        ChiZhou=5,
        ChuZhou=6,
        FuYang=7,
        HeFei=8,
        HuaiBei=9,
        HuaiNan=10,
        HuangShan=11,
        LuAn=12,
        MaAnShan=13,
        SuZhou=14,
        TongLing=15,
        WuHu=16,
        XuanCheng=17,
    }

    /// <summary>
    /// 条形码模式
    /// </summary>
    public enum TicketBarcodeMode
    {
       None,

       One,

       Two,
    }
}

/*
 * Declares the enums the model classes use for export mode, customer kind, basic-data category,
 * payment, invoice state, invoice kind, invoice operation, list kind, user-field kind, user
 * location and ticket barcode. Many of these enums add alias members assigned from an earlier
 * member, so several names share one integer and compare equal. Where members are numbered
 * implicitly, the order of declaration fixes their values.
 */
namespace DALRETIX.InvoiceMgr.Model
{
    //导出模式
    public enum ExportMode
    {
        General,	//'一般模式

        TaxSystem,  //'文本模式

        Declaration,

        Excel,       //Excel模式

        ZipFile,     //压缩文件

        /// <summary>
        /// NormalExport is the same value as General (0), and ExportToBillsMgr and UsedServices are
        /// both Declaration (2). ToString on a shared value returns one of its names, and which one
        /// is not guaranteed.
        /// </summary>
        NormalExport = General,

        ExportToBillsMgr = Declaration, UsedServices = Declaration, //导出到申报信息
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
        /// <summary>
        /// Implicit numbering runs from None 0 up to TransportTaxOffice 13. Inserting a member
        /// partway through shifts every later member by one, for example Consignee from 10 to 11.
        /// </summary>
        None,
        
        BankInfo,  //开户银行

        UsedcarBrandType,  //机动车厂标牌型

        UsedcarCarType,    //机动车类型

        UsedcarManagement, //机动车经营

        OutfallStation,    //废品回收站台名称

        OutfallTrade,      //交易方式

        OutfallTransit,    //废品回收结算方式

        /// <summary>
        /// Its own value is 8. The 0, 1 and 2 in the note match the Payment enum's cash, cash-check
        /// and bank-transfer values, not this member.
        /// </summary>
        OutfallPayment,    //0、现金  1、现金支票 2、银行转账  废品回收支付方式

        OutfallMoneyType,   //结算方式

        Consignee, //收货人

        Traffic, //承运人及运输工具

        TransportConsignor, //发货人

        TransportTaxOffice, //主管税务

        /// <summary>
        /// Each alias on these lines takes an earlier value. For example, Bank is 1, and both
        /// PortInfo and 地区信息 are 5, the same as OutfallStation.
        /// </summary>
        Bank = BankInfo,
        BrandModel = UsedcarBrandType, BrandModelInfo = UsedcarBrandType,
        CarType = UsedcarCarType, CarTypeInfo = UsedcarCarType,
        Management = UsedcarManagement, ManagementInfo = UsedcarManagement,
        PortInfo = OutfallStation, 地区信息 = OutfallStation,
        TradeModeInfo = OutfallTrade, 贸易方式 = OutfallTrade,
        TransitModeInfo = OutfallTransit, 运输工具 = OutfallTransit,
        PaymentInfo = OutfallPayment, 收汇方式 = OutfallPayment,
        MoneyTypeInfo = OutfallMoneyType, 币种信息 = OutfallMoneyType,
    }

    //付款方式
    public enum Payment
    {
        /// <summary>
        /// Explicit values start at -1, so default(Payment), which is 0, is 现金 and not 无.
        /// </summary>
        无 =-1,
        现金 = 0,
        现金支票 = 1,
        银行转账 = 2,
    }

    //发票状态
    public enum InvoiceStateMode
    {
        /// <summary>
        /// No member is 0, so default(InvoiceStateMode) matches no name. Valid and Effective equal
        /// 10, and Dump equals 20.
        /// </summary>
        Normal = 10, //正常
        WriteDump = 20, //作废
        CornerCutDump = 30, //废票
        IllegalWrite = 90, //非法传票
        Valid = Normal, Effective = Normal,
        Dump = WriteDump,
    }

    /// <summary>
    /// 发票类型
    /// </summary>
    public enum InvoiceMode
    {
        /// <summary>
        /// Values start at 1, so 0 names no kind. Every alias below maps to one of the five values
        /// 1 through 5.
        /// </summary>
        UniversalInvoice = 1,   //通用发票
        UsedCarInvoice=2,       //二手车发票
        OutfallInvoice = 3,     //废品回收发票
        TransportInvoice=4,     //运输发票
        Ticket = 5,          //票据发票
        Universal = UniversalInvoice, General = UniversalInvoice, Normal = UniversalInvoice, 普通发票 = UniversalInvoice,
        Usedcar = UsedCarInvoice, Vehicle = UsedCarInvoice, 二手车发票 = UsedCarInvoice,
        Outfall = OutfallInvoice, 增值税发票 = OutfallInvoice,
        Transport = TransportInvoice, Invoice = TransportInvoice, 货物运输发票 = TransportInvoice,
        Passenger = Ticket, PassengerInvoice = Ticket, 通用机打客票 = Ticket,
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

        //各发票页面对同一操作的名称
        New = Create, Add = Create, Drawer = Create, Open = Create, Bill = Create,
        /// <summary>
        /// The many aliases collapse to seven values, None 0 through OtherInvoiceToRed 6. Two
        /// aliases of the same value, such as Print and Query (both 2), cannot both be case labels
        /// in one switch, because that does not compile.
        /// </summary>
        Select = Detail, RePrint = Detail, Print = Detail, Query = Detail, Redo = Detail,
        DumpInvoice = Dump, InvoiceDump = Dump, InvalidInvoice = Dump, Verify = Dump, QueryLog = Dump, RedDelete = Dump,
        Red = ToRed, InvoiceToRed = ToRed, RedInvoiceAtSystem = ToRed, RedInvoice = ToRed, ImportMachine = ToRed, BillStamp = ToRed, Original = ToRed, Negative = ToRed,
        InvoiceRedOper = OtherInvoiceToRed, RedInvoiceAtHand = OtherInvoiceToRed, ChangeInvoice = OtherInvoiceToRed, OpenRed = OtherInvoiceToRed, BlankBill = OtherInvoiceToRed, RedNew = OtherInvoiceToRed, AddRed = OtherInvoiceToRed,
    }

    /// <summary>
    /// 发票清单类型
    /// </summary>
    public enum InvoiceListMode
    {
        None,
        
        Inventory,

        OffsetList,

        /// <summary>
        /// ElecAccountInventoryList is 1 and SaleOffinvoiceList is 2.
        /// </summary>
        ElecAccountInventoryList = Inventory, SaleOffinvoiceList = OffsetList,
    }

    /// <summary>
    /// 自定义属性类型
    /// </summary>
    public enum UserFieldMode
    {
        /// <summary>
        /// UserField is 0 and UserColumn is 1. UserField.FieldMode stores one of these two.
        /// </summary>
        UserField,

        UserColumn,

    }

    /// <summary>
    /// 用户地域
    /// </summary>
    public enum UserLocation
    {
        /// <summary>
        /// The values are explicit from 0 to 17, so reordering the lines does not change any
        /// number.
        /// </summary>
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
       /// <summary>
       /// Implicit values run None 0, One 1, Two 2. PassengerInvoice.BarcodeMode uses this enum.
       /// </summary>
       None,

       One,

       Two,
    }
}

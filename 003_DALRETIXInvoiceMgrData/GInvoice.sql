-- GInvoice.db 数据库结构（新建数据库时由程序执行）

CREATE TABLE [Taxpayer]([TaxpayerId] TEXT, [RegistryNo] TEXT, [TaxpayerName] TEXT, [Address] TEXT, [TaxpayerTel] TEXT, [JuridicalPerson] TEXT,
    [Status] INTEGER, [Location] INTEGER, [UploadState] BOOLEAN DEFAULT 0);

CREATE TABLE [Users]([UserId] TEXT, [LoginId] TEXT, [LoginPwd] TEXT, [UserName] TEXT, [RoleId] INTEGER, [State] INTEGER, [Remark] TEXT, [TaxpayerId] TEXT);

CREATE TABLE [BasicDataName]([TypeId] INTEGER, [TypeName] TEXT);

CREATE TABLE [BasicData]([ID] TEXT, [Content] TEXT, [Code] TEXT, [Remark] TEXT, [DataMode] INTEGER, [TaxpayerId] TEXT, [IsDefault] BOOLEAN DEFAULT 0);

CREATE TABLE [Customers]([CustomerId] TEXT, [CustomerName] TEXT, [CustomerCode] TEXT, [Address] TEXT, [Tel] TEXT, [IsShowInForm] BOOLEAN,
    [State] BOOLEAN DEFAULT 1, [TaxpayerId] TEXT);

CREATE TABLE [Products]([ProductId] TEXT, [ProductName] TEXT, [Specification] TEXT, [ProductUnit] TEXT, [Price] REAL, [State] BOOLEAN DEFAULT 1, [TaxpayerId] TEXT);

CREATE TABLE [Industries]([IndustryId] TEXT, [IndustryName] TEXT, [IndustryCode] TEXT, [MaxMoney] REAL, [LimitedPages] INTEGER, [Discount] REAL,
    [Rat] REAL, [TaxpayerId] TEXT, [State] BOOLEAN);

CREATE TABLE [InvoiceType_Industry]([IndustryId] TEXT, [InvoiceTypeCode] TEXT);

CREATE TABLE [InvoiceType]([TypeId] TEXT, [TypeName] TEXT, [TypeCode] TEXT, [InSystemCode] TEXT, [MaxItem] INTEGER, [IsExportService] BOOLEAN,
    [IsHandInvoice] BOOLEAN DEFAULT 0, [Remark] TEXT, [TaxpayerId] TEXT);

CREATE TABLE [InvoiceBook]([BookId] TEXT, [BookName] TEXT, [InvoiceTypeId] TEXT, [CatagoryCode] TEXT, [StartNo] INTEGER, [EndNo] INTEGER, [NextNo] INTEGER,
    [IsDefault] BOOLEAN, [IsFinished] BOOLEAN, [CollarVotesTime] DATETIME, [State] BOOLEAN DEFAULT 1);

CREATE TABLE [Invoices]([InvoiceId] TEXT, [InvoiceBookId] TEXT, [InvoiceNo] TEXT, [InvoiceWithNo] TEXT, [MachinePrintCode] TEXT, [MachinePrintNo] TEXT,
    [MachineNo] TEXT, [TaxControlCode] TEXT, [IndustryName] TEXT, [DrawTime] DATETIME, [Drawer] TEXT, [TotalMoney] REAL, [BankName] TEXT,
    [State] INTEGER, [IsRed] BOOLEAN, [IsExport] BOOLEAN, [IsUpload] BOOLEAN, [IsHandInvoice] BOOLEAN, [InvoiceMode] INTEGER, [Remark] TEXT,
    [TaxpayerName] TEXT, [TaxpayerNo] TEXT, [TaxpayerAddr] TEXT, [TaxpayerTel] TEXT, [TaxpayerId] TEXT);

CREATE TABLE [RedInvoices]([Id] TEXT, [InvoiceId] TEXT, [BlueInvoiceId] TEXT, [BlueCatagoryCode] TEXT, [BlueInvoiceNo] TEXT);

CREATE TABLE [UniversalInvoices]([Id] TEXT, [InvoiceId] TEXT, [CustomerName] TEXT, [CustomerCode] TEXT, [CustomerAddr] TEXT, [CustomerTel] TEXT,
    [Discount] REAL, [Payment] INTEGER, [Chamblain] TEXT);

CREATE TABLE [UniversalInvoiceProducts]([Id] TEXT, [InvoiceId] TEXT, [OrderNo] TEXT, [ProductName] TEXT, [Specification] TEXT, [ProductUnit] TEXT,
    [ProductNum] REAL, [Price] REAL, [TotalMoney] REAL, [RowIndex] INTEGER);

CREATE TABLE [UsedcarInvoices]([Id] TEXT, [InvoiceId] TEXT, [BuyerName] TEXT, [BuyerCode] TEXT, [BuyerAddr] TEXT, [BuyerTel] TEXT, [SellerName] TEXT,
    [SellerCode] TEXT, [SellerAddr] TEXT, [SellerTel] TEXT, [CarSignNo] TEXT, [RegisterNo] TEXT, [CarCode] TEXT, [BrandModelName] TEXT,
    [ManagementName] TEXT, [CarTypeName] TEXT, [Price] REAL, [AuctionCompany] TEXT, [CompayTaxpayerNo] TEXT, [CompanyAddress] TEXT, [CompanyTel] TEXT,
    [CompanyBankName] TEXT, [UsedcarMarket] TEXT, [MarketTaxpayerNo] TEXT, [MarketBankName] TEXT, [MarketTel] TEXT, [MarketAddress] TEXT, [DrawUnitName] TEXT);

CREATE TABLE [OutfallInvoices]([Id] TEXT, [InvoiceId] TEXT, [CustomerName] TEXT, [CustomerCode] TEXT, [CustomerAddr] TEXT, [CustomerTel] TEXT,
    [StartPort] TEXT, [MidwayPort] TEXT, [DestnPort] TEXT, [TradeMode] TEXT, [Payment] TEXT, [MoneyType] TEXT, [TransitMode] TEXT, [ContractNo] TEXT,
    [CreditNo] TEXT, [UnitName] TEXT, [UnitAddress] TEXT, [UnitTel] TEXT, [UnitFax] TEXT, [PayeeName] TEXT);

CREATE TABLE [TransportInvoices]([Id] TEXT, [InvoiceId] TEXT, [ConsigneeName] TEXT, [ConsigneeCode] TEXT, [TrafficName] TEXT, [TrafficCode] TEXT,
    [ConsignorName] TEXT, [ConsignorCode] TEXT, [TaxOfficeName] TEXT, [TaxOfficeCode] TEXT, [FreightMoney] REAL, [OtherMoney] REAL);

CREATE TABLE [TransportInvoiceProjects]([Id] TEXT, [InvoiceId] TEXT, [GoodsName] TEXT, [GoodsNum] REAL, [Price] REAL, [Mileage] REAL, [Money] REAL,
    [GoodsType] INTEGER);

CREATE TABLE [PassengerInvoices]([Id] TEXT, [InvoiceId] TEXT, [DepartureStation] TEXT, [DestinationStation] TEXT, [GuidePrice] REAL, [FuelSurcharge] REAL,
    [ExecuPrice] REAL, [Price] REAL, [TicketType] TEXT, [CarType] TEXT, [TravelTime] DATETIME, [DrivingTime] TEXT, [SeatNo] TEXT, [Wicket] TEXT,
    [CarNo] TEXT, [BarcodeMode] INTEGER);

CREATE TABLE [UserFields]([FieldId] TEXT, [FieldName] TEXT, [InvoiceTypeCode] TEXT, [FieldMode] INTEGER, [State] BOOLEAN, [OrderId] INTEGER, [TaxpayerId] TEXT);

CREATE TABLE [UserFieldsValue]([Id] TEXT, [InvoiceId] TEXT, [FieldText] TEXT, [FieldValue] TEXT, [OrderId] INTEGER);

CREATE TABLE [UserColumnsValue]([Id] TEXT, [InvoiceId] TEXT, [ColumnText] TEXT, [ColumnValue] TEXT, [OrderId] INTEGER, [RowIndex] INTEGER);

CREATE TABLE [Messages]([Id] TEXT, [MessageId] INTEGER, [Title] TEXT, [Caption] TEXT, [Content] TEXT, [Url] TEXT, [PublishDate] DATETIME,
    [Dendline] DATETIME, [DownloadDate] DATETIME DEFAULT (datetime('now', 'localtime')), [Remark] TEXT, [TaxpayerId] TEXT);

-- 基础数据名称：[TypeId] 为 BasicDataMode 的值
INSERT INTO [BasicDataName]([TypeId], [TypeName]) VALUES (1, '开户银行'), (2, '厂牌型号'), (3, '车辆类型'), (4, '车管所信息'),
    (5, '地区信息'), (6, '贸易方式'), (7, '运输工具'), (8, '收汇方式'), (9, '币种信息'), (10, '收货人'),
    (11, '承运人及运输工具'), (12, '发货人'), (13, '主管税务');

-- 行业及其适用的发票类型
INSERT INTO [Industries]([IndustryId], [IndustryName], [IndustryCode], [MaxMoney], [LimitedPages], [Discount], [Rat], [TaxpayerId], [State])
    VALUES ('001', '部分现代服务业', '001', 10000, 0, 0, 0, '', 1), ('002', '货物运输业', '002', 10000, 0, 0, 0, '', 1),
    ('005', '农产品收购业', '005', 10000, 0, 0, 0.13, '', 1);
INSERT INTO [InvoiceType_Industry]([IndustryId], [InvoiceTypeCode]) VALUES ('005', '21340'), ('001', '21330'),
    ('001', '21350'), ('001', '21360'), ('001', '21370'), ('001', '21380'), ('002', '21410');

/*
 * Runs the Logic managers against a SQLite GInvoice.db that the FreshDatabase fixture builds once
 * for the test class: it closes the shared connection, deletes the file and runs the shipped
 * GInvoice.sql. xUnit creates a new DataLayerTests instance for each test. Its constructor inserts
 * an invoice type and a default book under a new TaxpayerId, so searches and statistics filtered
 * by that taxpayer see only the invoices the test itself inserts. NewInvoice builds an invoice of
 * any kind tied to that book. SavedInvoice reads an invoice back as the base record, and the
 * kind-specific managers then take that record to load their own rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DALRETIX.InvoiceMgr.Data.Sqlite;
using DALRETIX.InvoiceMgr.Logic;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Util;
using Xunit;

namespace DALRETIX.InvoiceMgr.Data.Tests
{
    /// <summary>
    /// 新建的 GInvoice.db：与程序启动时一样执行随程序发布的 GInvoice.sql
    /// </summary>
    public class FreshDatabase
    {
        public FreshDatabase()
        {
            // The connection is closed before the file is deleted, and the script runs after the
            // delete, so the tables come from GInvoice.sql and not from an earlier test run.
            DbHelper.CloseConnection();
            // File.Delete raises no error when the file is absent, so the first run, with no
            // database yet, still passes this step; the folder itself must exist.
            File.Delete(Common.DocumentFullPath + "GInvoice.db");
            DbHelper.ExecuteNonQuery(File.ReadAllText(Common.AppFullPath + "GInvoice.sql", Encoding.UTF8));
        }
    }

    /// <summary>
    /// 经 Logic 各管理类在 SQLite 上完成的业务
    /// </summary>
    public class DataLayerTests : IClassFixture<FreshDatabase>
    {
        // 每个测试用自己的纳税人开票，互不影响查询与统计
        private readonly InvoiceBook book;

        /// <summary>
        /// The type code 21340 is the one that the industry lookup and every InvoiceSearch below
        /// filter on. The book covers numbers 1 to 100 in catagory 134001000001, and the overlap
        /// test builds its other books around that range.
        /// </summary>
        public DataLayerTests()
        {
            InvoiceType type = new InvoiceType { TypeId = Common.GuidString, TypeName = "通用机打发票", TypeCode = "21340", InSystemCode = "001", MaxItem = 5, TaxpayerId = Common.GuidString };
            new InvoiceTypeManager().Insert(type);
            book = new InvoiceBook { BookId = Common.GuidString, BookName = "第一卷", InvoiceTypeInfo = type, CatagoryCode = "134001000001", StartNo = 1, EndNo = 100, NextNo = 1, IsDefault = true, CollarVotesTime = DateTime.Today };
            new InvoiceBookManager().Insert(book);
        }

        /// <summary>
        /// The constraint new() lets one helper build the base Invoice and each subclass. Every
        /// string property is given a value, empty ones included. Drawer and TotalMoney are set
        /// here and read back by the search and statistics tests.
        /// </summary>
        private T NewInvoice<T>(int no, InvoiceMode mode, DateTime drawTime, double money) where T : Invoice, new()
        {
            return new T
            {
                InvoiceId = Common.GuidString, InvoiceBookInfo = book, InvoiceNo = Common.CreateInvoiceNo(no), InvoiceWithNo = "", MachinePrintCode = "",
                MachinePrintNo = "", MachineNo = "", TaxControlCode = "", IndustryName = "", DrawTime = drawTime, Drawer = "张三", TotalMoney = money,
                BankName = "", InvoiceState = InvoiceStateMode.Normal, InvoiceMode = mode, Remark = "", TaxpayerName = "某某商店", TaxpayerNo = "340100000000001",
                TaxpayerAddr = "", TaxpayerTel = "", TaxpayerId = book.InvoiceTypeInfo.TaxpayerId
            };
        }

        /// <summary>
        /// The lookup key is the book's catagory code, the invoice number and the taxpayer. Passing
        /// the record this returns to the detail managers is how each test reaches the rows of the
        /// other tables.
        /// </summary>
        private Invoice SavedInvoice(Invoice invoiceInfo)
        {
            return new InvoiceManager().SelectInvoice(book.CatagoryCode, invoiceInfo.InvoiceNo, invoiceInfo.TaxpayerId);
        }

        [Fact]
        public void RegisterTaxpayerWithFirstUser_FindsItByRegistryNo()
        {
            // This test uses a fixed registry number, so the first Exists check holds only in the
            // fresh database, where no other test inserts that number.
            TaxpayerManager mgr = new TaxpayerManager();
            TransOperManager transMgr = new TransOperManager();
            Taxpayer tp = new Taxpayer { TaxpayerId = Common.GuidString, TaxpayerName = "某某商店", RegistryNo = "340100123456789", JuridicalPerson = "李四", TaxpayerTel = "", Address = "", Location = UserLocation.HeFei };
            // The check, the taxpayer and its first user are written in one transaction. The
            // lookup right after Insert must already see the taxpayer before Commit.
            transMgr.BeginTransaction();
            Assert.False(mgr.Exists(tp.RegistryNo));
            mgr.Insert(tp);
            Assert.Equal(tp.TaxpayerId, mgr.SelectTaxpayerByRegistryNo(tp.RegistryNo).TaxpayerId);
            new UserManager().Insert(new User { UserId = Common.GuidString, LoginId = "管理员", UserName = "管理员", LoginPwd = "123", RoleId = 1, State = 1, Remark = "", TaxpayerInfo = tp });
            transMgr.Commit();

            Taxpayer found = mgr.SelectTaxpayerByRegistryNo("340100123456789");
            Assert.Equal(UserLocation.HeFei, found.Location);
            Assert.True(mgr.Exists("340100123456789"));
            User admin = new UserManager().SelectUserByLoginId("管理员", found);
            Assert.Equal("123", admin.LoginPwd);
            Assert.Equal("340100123456789", admin.TaxpayerInfo.RegistryNo);
        }

        [Fact]
        public void SaveUniversalInvoice_ReadsBackRowsFieldsAndColumns()
        {
            // 行业取自页面同样的查询：21340 发票的 农产品收购业（代码 005，扣除率 0.13）
            Industry industry = new IndustryManager().SelectIndustryList("21340").Single();
            Assert.Equal("005", industry.IndustryCode);
            UniversalInvoice invoice = NewInvoice<UniversalInvoice>(1, InvoiceMode.UniversalInvoice, DateTime.Today, 300);
            invoice.Id = Common.GuidString;
            invoice.IndustryName = industry.IndustryName;
            invoice.CustomerName = "王五";
            // The discount is copied from the industry's rate, so the 0.13 read back below also
            // checks the value that came from the industry table.
            invoice.Discount = industry.Rat;
            invoice.Payment = Payment.银行转账;
            // The rows add up to the total of 300: 2 × 100 = 200 for the first and 1 × 100 = 100
            // for the second.
            invoice.ProductList = new List<UniversalInvoiceProduct>
            {
                new UniversalInvoiceProduct { Id = Common.GuidString, InvoiceId = invoice.InvoiceId, OrderNo = "1", ProductName = "小麦", ProductUnit = "吨", ProductNum = 2, Price = 100, Money = 200, RowIndex = 0 },
                new UniversalInvoiceProduct { Id = Common.GuidString, InvoiceId = invoice.InvoiceId, OrderNo = "2", ProductName = "玉米", ProductUnit = "吨", ProductNum = 1, Price = 100, Money = 100, RowIndex = 1 }
            };
            invoice.UserFieldValueList = new List<UserFieldValue> { new UserFieldValue { Id = Common.GuidString, InvoiceId = invoice.InvoiceId, FieldText = "车号", FieldValue = "皖A12345", OrderId = 1 } };
            // The entry is given under the key "0_1". The read-back dictionary must return it
            // under that same key.
            invoice.UserColumnValueList = new Dictionary<string, UserColumnValue> { { "0_1", new UserColumnValue { Id = Common.GuidString, InvoiceId = invoice.InvoiceId, FieldText = "产地", FieldValue = "合肥", OrderId = 1, RowIndex = 0 } } };
            new UniversalInvoiceManager().Insert(invoice);

            Invoice saved = SavedInvoice(invoice);
            Assert.Equal(InvoiceMode.UniversalInvoice, saved.InvoiceMode);
            Assert.Equal(DateTime.Today, saved.DrawTime);
            Assert.Equal("21340", saved.InvoiceBookInfo.InvoiceTypeInfo.TypeCode);
            UniversalInvoice detail = new UniversalInvoiceManager().SelectUniversalInvoice(saved);
            Assert.Equal(0.13, detail.Discount);
            Assert.Equal(Payment.银行转账, detail.Payment);
            // The rows are sorted by RowIndex before the names are compared, so the test does not
            // depend on the order the query returns them in.
            Assert.Equal(new[] { "小麦", "玉米" }, new UniversalInvoiceProductManager().SelectUniversalInvoiceProductList(saved).OrderBy(p => p.RowIndex).Select(p => p.ProductName));
            Assert.Equal("皖A12345", new UserFieldValueManager().SelectUserFieldValueList(saved).Single().FieldValue);
            Assert.Equal("合肥", new UserColumnValueManager().SelectUserColumnValueList(saved)["0_1"].FieldValue);
        }

        [Fact]
        public void SaveUsedcarInvoice_ReadsItBack()
        {
            UsedcarInvoice invoice = NewInvoice<UsedcarInvoice>(2, InvoiceMode.UsedCarInvoice, DateTime.Today, 56000);
            invoice.Id = Common.GuidString;
            invoice.BuyerName = "赵六";
            invoice.CarSignNo = "皖A88888";
            new UsedcarInvoiceManager().Insert(invoice);

            UsedcarInvoice saved = new UsedcarInvoiceManager().SelectUsedcarInvoice(SavedInvoice(invoice));
            Assert.Equal("赵六", saved.BuyerName);
            Assert.Equal("皖A88888", saved.CarSignNo);
        }

        [Fact]
        public void SaveOutfallInvoice_ReadsBackItsRows()
        {
            OutfallInvoice invoice = NewInvoice<OutfallInvoice>(3, InvoiceMode.OutfallInvoice, DateTime.Today, 80);
            invoice.Id = Common.GuidString;
            invoice.CustomerName = "回收站";
            // The single row carries the invoice total: 4 × 20 = 80.
            invoice.ProductList = new List<UniversalInvoiceProduct> { new UniversalInvoiceProduct { Id = Common.GuidString, InvoiceId = invoice.InvoiceId, OrderNo = "1", ProductName = "废纸", ProductNum = 4, Price = 20, Money = 80 } };
            new OutfallInvoiceManager().Insert(invoice);

            Invoice saved = SavedInvoice(invoice);
            Assert.Equal("回收站", new OutfallInvoiceManager().SelectOutfallInvoice(saved).CustomerName);
            Assert.Equal(80, new UniversalInvoiceProductManager().SelectUniversalInvoiceProductList(saved).Single().Money);
        }

        [Fact]
        public void SaveTransportInvoice_ReadsBackItsProjects()
        {
            TransportInvoice invoice = NewInvoice<TransportInvoice>(4, InvoiceMode.TransportInvoice, DateTime.Today, 1500);
            invoice.Id = Common.GuidString;
            invoice.ConsigneeName = "收货公司";
            invoice.FreightMoney = 1500;
            // The project row matches the freight: 10 goods × 1.5 × 100 mileage = 1500, which is
            // also the TotalMoney.
            invoice.ProjectList = new List<TransportInvoiceProject> { new TransportInvoiceProject { Id = Common.GuidString, InvoiceId = invoice.InvoiceId, GoodsName = "钢材", GoodsNum = 10, Price = 1.5, Mileage = 100, Money = 1500, GoodsType = 1 } };
            new TransportInvoiceManager().Insert(invoice);

            Invoice saved = SavedInvoice(invoice);
            Assert.Equal(1500, new TransportInvoiceManager().SelectTransportInvoice(saved).FreightMoney);
            Assert.Equal("钢材", new TransportInvoiceProjectManager().SelectProjectsByInvoiceId(saved).Single().GoodsName);
        }

        [Fact]
        public void SavePassengerInvoice_ReadsItBack()
        {
            PassengerInvoice invoice = NewInvoice<PassengerInvoice>(5, InvoiceMode.Ticket, DateTime.Today, 45);
            invoice.Id = Common.GuidString;
            invoice.DepartureStation = "合肥";
            invoice.DestinationStation = "芜湖";
            invoice.Price = 45;
            // 8.5 hours gives a travel time of 08:30, so the equality below also checks that the
            // time of day is kept and not only the date.
            invoice.TravelTime = DateTime.Today.AddHours(8.5);
            invoice.FuelSurcharge = 3;
            invoice.BarcodeMode = TicketBarcodeMode.Two;
            new PassengerInvoiceManager().Insert(invoice);

            PassengerInvoice saved = new PassengerInvoiceManager().SelectPassengerInvoice(SavedInvoice(invoice));
            Assert.Equal("芜湖", saved.DestinationStation);
            Assert.Equal(DateTime.Today.AddHours(8.5), saved.TravelTime);
            Assert.Equal(3, saved.FuelSurcharge);
            Assert.Equal(TicketBarcodeMode.Two, saved.BarcodeMode);
        }

        [Fact]
        public void NewBookNumbers_EnclosingAStoredBookOverlapIt()
        {
            // With the constructor's book this gives stored ranges of 1–100 and 201–300, leaving
            // 101–200 free.
            new InvoiceBookManager().Insert(new InvoiceBook { BookId = Common.GuidString, BookName = "第二卷", InvoiceTypeInfo = book.InvoiceTypeInfo, CatagoryCode = book.CatagoryCode, StartNo = 201, EndNo = 300, NextNo = 201, CollarVotesTime = DateTime.Today });
            InvoiceBook newBook = new InvoiceBook { BookId = Common.GuidString, InvoiceTypeInfo = book.InvoiceTypeInfo, CatagoryCode = book.CatagoryCode, StartNo = 101, EndNo = 400 };

            // True stands for a clash here: 101–400 encloses the whole stored range 201–300.
            Assert.True(new InvoiceBookManager().ValidateInvoiceBookNo(newBook));
            newBook.EndNo = 200;                              //紧接第一卷之后、第二卷之前
            Assert.False(new InvoiceBookManager().ValidateInvoiceBookNo(newBook));
        }

        [Fact]
        public void RedInvoice_FindsItsBlueInvoice()
        {
            UniversalInvoice blue = NewInvoice<UniversalInvoice>(10, InvoiceMode.UniversalInvoice, DateTime.Today, 200);
            blue.Id = Common.GuidString;
            blue.ProductList = new List<UniversalInvoiceProduct> { new UniversalInvoiceProduct { Id = Common.GuidString, InvoiceId = blue.InvoiceId, ProductName = "大米", Money = 200 } };
            blue.UserFieldValueList = new List<UserFieldValue>();
            blue.UserColumnValueList = new Dictionary<string, UserColumnValue>();
            new UniversalInvoiceManager().Insert(blue);
            // The red invoice is a plain Invoice saved only through InvoiceManager, with the
            // negative of the blue total and no product rows of its own. RedInvoiceManager.Insert
            // then links it to blue number 10 in the same book.
            Invoice red = NewInvoice<Invoice>(11, InvoiceMode.UniversalInvoice, DateTime.Today, -200);
            red.IsRed = true;
            new InvoiceManager().Insert(red);
            new RedInvoiceManager().Insert(new RedInvoice { Id = Common.GuidString, InvoiceId = red.InvoiceId, BlueInvoiceId = blue.InvoiceId, BlueCatagoryCode = book.CatagoryCode, BlueInvoiceNo = blue.InvoiceNo });

            RedInvoiceManager redMgr = new RedInvoiceManager();
            Assert.True(redMgr.Exists(book.CatagoryCode, blue.InvoiceNo, red.TaxpayerId));
            // The blue invoice info comes back as a two-element array: the catagory code first,
            // then the blue invoice number.
            Assert.Equal(new[] { book.CatagoryCode, blue.InvoiceNo }, redMgr.SelectBlueInvoiceInfo(red.InvoiceId));
            Assert.Equal(blue.InvoiceId, redMgr.SelectRedInvoice(red.InvoiceId).BlueInvoiceId);
            // 红票的明细取自蓝票；作废红票（写入不被上面的查询锁住）后蓝票可再开红票
            Assert.Equal("大米", new UniversalInvoiceProductManager().SelectUniversalInvoiceProductList(SavedInvoice(red)).Single().ProductName);
            red.InvoiceState = InvoiceStateMode.WriteDump;
            new InvoiceManager().Modify(red);
            // Once the red invoice's state is WriteDump, Exists no longer counts it, so the same
            // blue number is free for a new red invoice.
            Assert.False(redMgr.Exists(book.CatagoryCode, blue.InvoiceNo, red.TaxpayerId));
        }

        [Fact]
        public void SearchInvoices_AppliesFilters()
        {
            DateTime day = new DateTime(2023, 3, 15, 10, 0, 0);
            Invoice normal = NewInvoice<Invoice>(21, InvoiceMode.UniversalInvoice, day, 100);
            Invoice dumped = NewInvoice<Invoice>(22, InvoiceMode.UniversalInvoice, day, 100);
            dumped.InvoiceState = InvoiceStateMode.WriteDump;
            dumped.Drawer = "李四";
            Invoice red = NewInvoice<Invoice>(31, InvoiceMode.UniversalInvoice, day.AddDays(1), -100);
            red.IsRed = red.IsExport = true;
            // Invoice 23 falls on 15 May, after the March window, so no search below returns it.
            Invoice outside = NewInvoice<Invoice>(23, InvoiceMode.UniversalInvoice, day.AddMonths(2), 100);
            foreach (Invoice invoice in new[] { normal, dumped, red, outside })
            {
                new InvoiceManager().Insert(invoice);
            }

            // Each call builds a new InvoiceSearch and applies one filter to it, so the filters
            // never add up across the asserts. EndTime at 23:59:59 takes in the whole of 31 March.
            Func<Action<InvoiceSearch>, IEnumerable<string>> search = filter =>
            {
                InvoiceSearch s = new InvoiceSearch { InvoiceTypeCode = "21340", TaxpayerId = normal.TaxpayerId, StartTime = new DateTime(2023, 3, 1), EndTime = new DateTime(2023, 3, 31, 23, 59, 59) };
                filter(s);
                return new InvoiceManager().SelectInvoiceList(s).Select(i => i.InvoiceNo);
            };
            // The test expects this order: the red invoice of 16 March first, then 22 before 21,
            // which share one draw time.
            Assert.Equal(new[] { red.InvoiceNo, dumped.InvoiceNo, normal.InvoiceNo }, search(s => { }));
            // The number filter is expected to match part of a number: 0000002 selects invoices 21
            // and 22 but not 31.
            Assert.Equal(new[] { dumped.InvoiceNo, normal.InvoiceNo }, search(s => s.InvoiceNo = "0000002"));
            // State 1 returns the red invoice along with the normal one, because a red invoice
            // keeps the Normal state. State 2 returns only the one written as WriteDump.
            Assert.Equal(new[] { red.InvoiceNo, normal.InvoiceNo }, search(s => s.InvoiceState = 1));
            Assert.Equal(new[] { dumped.InvoiceNo }, search(s => s.InvoiceState = 2));
            // The drawer filter also matches part of the name: 李 finds the invoice drawn by 李四.
            Assert.Equal(new[] { dumped.InvoiceNo }, search(s => s.Drawer = "李"));
            // Export state 2 leaves out only the red invoice, the one with IsExport set.
            Assert.Equal(new[] { dumped.InvoiceNo, normal.InvoiceNo }, search(s => s.ExportState = 2));
            Assert.Equal(new[] { red.InvoiceNo }, search(s => s.OnlyRedInvoice = true));
        }

        [Fact]
        public void MonthAndDayStatistics_SumValidInvoices()
        {
            DateTime jan = new DateTime(2022, 1, 10, 9, 30, 0);
            Invoice first = NewInvoice<Invoice>(41, InvoiceMode.UniversalInvoice, jan, 100);
            Invoice second = NewInvoice<Invoice>(42, InvoiceMode.UniversalInvoice, jan.AddHours(5), 50.5);
            Invoice dumped = NewInvoice<Invoice>(43, InvoiceMode.UniversalInvoice, jan.AddDays(1), 70);
            dumped.InvoiceState = InvoiceStateMode.WriteDump;
            Invoice red = NewInvoice<Invoice>(44, InvoiceMode.UniversalInvoice, jan.AddDays(1), -30);
            red.IsRed = true;
            Invoice feb = NewInvoice<Invoice>(45, InvoiceMode.UniversalInvoice, jan.AddMonths(1), 20);
            foreach (Invoice invoice in new[] { first, second, dumped, red, feb })
            {
                new InvoiceManager().Insert(invoice);
            }

            InvoiceManager mgr = new InvoiceManager();
            InvoiceSearch year = new InvoiceSearch { InvoiceTypeCode = "21340", TaxpayerId = first.TaxpayerId, StartTime = new DateTime(2022, 1, 1), EndTime = new DateTime(2022, 12, 31, 23, 59, 59) };
            Dictionary<string, double> months = mgr.SelectMonthInvoiceMoneyOfYear(year);
            // January sums the valid invoices, the red one included: 100 + 50.5 − 30 = 120.5. The
            // WriteDump invoice's 70 is left out.
            Assert.Equal(120.5, months["2022-01"]);
            Assert.Equal(20, months["2022-02"]);
            // 正常（含红票）、作废、红票
            Assert.Equal(new[] { 3, 1, 1 }, mgr.SelectInvoiceCountOfMonth(year)["2022-01"]);

            InvoiceSearch month = new InvoiceSearch { InvoiceTypeCode = "21340", TaxpayerId = first.TaxpayerId, StartTime = new DateTime(2022, 1, 1), EndTime = new DateTime(2022, 1, 31, 23, 59, 59) };
            Dictionary<string, double[]> days = mgr.SelectDayInvoiceMoneyOfMonth(month);
            // Each day gives its total and its count. On the 10th, 100 + 50.5 = 150.5 over 2
            // invoices. On the 11th only the red −30 counts, since the WriteDump invoice is
            // excluded. The February invoice falls outside this month's window, so only two days
            // appear.
            Assert.Equal(new[] { 150.5, 2 }, days["2022-01-10"]);
            Assert.Equal(new[] { -30d, 1 }, days["2022-01-11"]);
            Assert.Equal(2, days.Count);
        }

        [Fact]
        public void CompactDatabase_ShrinksGInvoiceDb()
        {
            string db = Common.DocumentFullPath + "GInvoice.db";
            MessageManager messages = new MessageManager();
            string taxpayerId = Common.GuidString;
            // The messages use a new TaxpayerId, so the count of 30 covers only these. Each
            // content is 50,000 characters; at three UTF-8 bytes per character, the thirty come to
            // about 4.5 million bytes, more than the 3 MiB (3,145,728 bytes) the file must lose.
            for (int i = 0; i < 30; i++)
            {
                messages.Insert(new Message { Id = Common.GuidString, MessageId = i, Title = "通知", Caption = "通知", Content = new string('税', 50000), Url = "", PublishDate = DateTime.Today, Dendline = DateTime.Today, Remark = "", TaxpayerId = taxpayerId });
            }
            Assert.Equal(30, messages.SelectMessageCount(taxpayerId));
            foreach (Message message in messages.SelectMessageList(taxpayerId))
            {
                messages.Delete(message);
            }
            // SQLite keeps freed pages inside the file after a delete, unless auto-vacuum is on.
            // So this size is taken after the deletes but still includes the space they freed.
            long before = new FileInfo(db).Length;

            float freed = new TransOperManager().CompactAccessDB();

            // The test expects a returned figure of at least 3, and separately checks that the
            // file itself shrank by more than 3 MiB. The figure is printed if the assert fails.
            Assert.True(freed >= 3, freed.ToString());
            Assert.True(new FileInfo(db).Length < before - 3 * 1024 * 1024);
            // Compaction must keep the data: the deleted messages stay gone.
            Assert.Equal(0, messages.SelectMessageCount(taxpayerId));
        }
    }
}

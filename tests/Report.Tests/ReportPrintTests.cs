/*
 * Shows each report in its real viewer window and checks the text listing that printing writes
 * into the Print folder: parameters, item rows with their number formats, and the inventory's
 * totals. Print starts a timer before calling ShowReportViewer, which returns only after the
 * viewer closes. On a tick where the viewer is visible, the timer clicks its print button and then
 * closes it. The single matching listing is then read and deleted. The last test opens the print
 * settings window for an identifier never stored and reads its default right margin.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Report;
using DALRETIX.InvoiceMgr.Util;
using Xunit;

namespace Report.Tests
{
    public class ReportPrintTests
    {
        /// <summary>
        /// Shows the report's viewer as the program does, clicks 打印 once it is up and returns the listing
        /// the stand-in printed (default print folder: Print in the program's folder).
        /// </summary>
        private static string Print(ReportShop report, string reportName)
        {
            string folder = Common.AppFullPath + "Print";
            Directory.CreateDirectory(folder);
            // Listings left from earlier runs of the same report are deleted, so that Single later
            // finds only this run's file.
            foreach (string file in Directory.GetFiles(folder, reportName + "_*.txt"))
                File.Delete(file);

            Exception error = null;
            var timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                var form = Application.OpenForms.OfType<ReportViewerForm>().FirstOrDefault();
                if (form == null || !form.Visible) return;
                // Stopping the timer first keeps a later tick from clicking print a second time.
                timer.Stop();
                try { ((DALRETIX.InvoiceMgr.Controls.Button)form.Controls.Find("btnPrint", true)[0]).PerformClick(); }
                catch (Exception ex) { error = ex; }
                // Setting DialogResult closes the modal viewer: an OK set by printing is kept,
                // otherwise Cancel ends it, so ShowReportViewer can return.
                if (form.DialogResult != DialogResult.OK) form.DialogResult = DialogResult.Cancel;
            };
            timer.Start();
            bool printed = report.ShowReportViewer(InvoiceOper.Create);
            timer.Dispose();

            // An exception from the click is kept in error and asserted here, after the viewer has
            // returned, so a failed click fails the test instead of being lost inside the tick.
            Assert.Null(error);
            Assert.True(printed);
            string printFile = Directory.GetFiles(folder, reportName + "_*.txt").Single();
            string listing = File.ReadAllText(printFile);
            File.Delete(printFile);
            return listing;
        }

        private static InvoiceBook Book(string inSystemCode)
        {
            // Only the fields the reports read are filled in; the tests pass the same in-system
            // code as the report name whose listing Print looks for.
            return new InvoiceBook { CatagoryCode = "144001200001",
                InvoiceTypeInfo = new InvoiceType { InSystemCode = inSystemCode, TypeName = "测试发票", TypeCode = "21300" } };
        }

        [Fact]
        public void UniversalInvoiceListsParametersAndProducts()
        {
            var invoice = new UniversalInvoice { InvoiceBookInfo = Book("001"), InvoiceNo = "00000001", DrawTime = new DateTime(2024, 3, 5),
                IndustryName = "商业", BankName = "工商银行|6222", CustomerName = "甲公司", TaxpayerName = "乙商店", TotalMoney = 1234.5 };
            invoice.ProductList.Add(new UniversalInvoiceProduct { ProductName = "办公桌", Specification = "1.2米", ProductUnit = "张",
                ProductNum = 2, Price = 617.25, Money = 1234.5 });

            string listing = Print(new UniversalInvoiceReport(invoice), "001");

            Assert.Contains("paramInvoiceNo: 00000001", listing);
            Assert.Contains("paramCustomerName: 甲公司", listing);
            Assert.Contains("paramBankName: 工商银行(6222)", listing);
            // The total 1234.5 is expected in words as uppercase Chinese numerals.
            Assert.Contains("paramUpperMoney: 壹仟贰佰叁拾肆元伍角", listing);
            Assert.Contains("办公桌 | 1.2米 | 张 | 2.00 | 617.25 | 1234.5", listing);
            // 代码、号码印在票面上，打印时不输出
            Assert.Contains("Controls: \r\n", listing);
        }

        [Fact]
        public void TransportInvoiceListsFreightAndOtherItems()
        {
            var invoice = new TransportInvoice { InvoiceBookInfo = Book("007"), InvoiceNo = "00000002", TotalMoney = 530 };
            invoice.ProjectList.Add(new TransportInvoiceProject { GoodsType = 1, GoodsName = "钢材", GoodsNum = 10, Price = 50, Mileage = 120, Money = 500 });
            invoice.ProjectList.Add(new TransportInvoiceProject { GoodsType = 2, GoodsName = "装卸费", Money = 30 });

            string listing = Print(new TransportInvoiceReport(invoice), "007");

            // A freight row (GoodsType 1) prints quantity, price and mileage with three decimals
            // and money with two; the other item (GoodsType 2) prints only its name and money.
            Assert.Contains("钢材 | 10.000 | 50.000 | 120.000 | 500.00", listing);
            Assert.Contains("装卸费 | 30.00", listing);
        }

        [Fact]
        public void InventoryTotalsNormalInvoices()
        {
            // Three invoices of 100, 200.5 and 50 are numbered from i + 1. The third is WriteDump,
            // so the expected total of 300.50 counts only the first two, and the summary reports 2
            // normal and 1 voided.
            var invoices = new[] { 100, 200.5, 50 }.Select((money, i) => new Invoice { InvoiceBookInfo = Book("001"),
                InvoiceNo = Common.CreateInvoiceNo(i + 1), DrawTime = new DateTime(2024, 3, i + 1), TotalMoney = money,
                InvoiceState = i < 2 ? InvoiceStateMode.Normal : InvoiceStateMode.WriteDump }).ToList();
            var taxpayer = new Taxpayer { RegistryNo = "440101000000001", TaxpayerName = "乙商店" };

            string listing = Print(new InvoiceInventoryReport(taxpayer, new[] { new DateTime(2024, 3, 1), new DateTime(2024, 3, 31) }, invoices), "Inventory");

            Assert.Contains("paramTotalMoney: 300.50", listing);
            Assert.Contains("共有发票 3 份，其中正常票 2 份，作废票 1 份，红字发票 0 份。", listing);
            Assert.Contains("00000003 | 2024-03-03 00:00:00 | 50.00 | 作废", listing);
        }

        [Fact]
        public void PrintSettingsOpenForTypeNeverSaved()
        {
            using (var form = new PrintorSettingForm(Common.GuidString))
            {
                form.Show();
                // No settings were ever saved for a new GUID, so the right margin shows its
                // default.
                Assert.Equal("0.00", form.Controls.Find("txtRight", true)[0].Text);
            }
        }
    }
}

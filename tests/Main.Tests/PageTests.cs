/*
 * Tests single pages on their own: Host docks each one into a new 900×600 form and shows it. Each
 * page is fed data stored through the manager classes or typed into its controls. It is then
 * checked through its grids, its stored rows, its layout or the listing a print writes. NewInvoice
 * stores a 100.00 normal invoice with only the number and draw time varying. Printed removes older
 * listings for a report, answers the preview by pressing its print button, and reads back the
 * single listing written. Every test makes its own user, so its rows are told apart by taxpayer id
 * in the shared database.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Logic;
using DALRETIX.InvoiceMgr.Main.UcControls;
using DALRETIX.InvoiceMgr.Main.UcControls.Controls;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Util;
using Xunit;
using Message = DALRETIX.InvoiceMgr.Model.Message;

namespace Main.Tests
{
    /// <summary>
    /// The pages of 系统设置, 统计分析, 发票开具, 发票查询 and 发票冲红, each shown in a window of its own.
    /// </summary>
    public class PageTests : IClassFixture<FreshDatabase>
    {
        private readonly User user = Ui.NewUser();

        private string TaxpayerId { get { return user.TaxpayerInfo.TaxpayerId; } }

        private static Form Host(Control page)
        {
            Form host = new Form { Width = 900, Height = 600 };
            // Filling the form makes the page take the form's size, which the layout tests
            // measure.
            page.Dock = DockStyle.Fill;
            host.Controls.Add(page);
            // Showing the form creates the window handles and runs layout before any control is
            // read or clicked.
            host.Show();
            return host;
        }

        /// <summary>
        /// A normal invoice of 100.00 stored straight through InvoiceManager.
        /// </summary>
        private void NewInvoice(InvoiceBook book, DateTime drawTime, int invoiceNo)
        {
            // The number goes through Common.CreateInvoiceNo; the inventory test expects 103 to
            // appear as "00000103". All other text fields are empty strings.
            new InvoiceManager().Insert(new Invoice { InvoiceId = Common.GuidString, InvoiceBookInfo = book, InvoiceNo = Common.CreateInvoiceNo(invoiceNo),
                InvoiceWithNo = "", MachinePrintCode = "", MachinePrintNo = "", MachineNo = "", TaxControlCode = "", IndustryName = "", DrawTime = drawTime, Drawer = "张三",
                TotalMoney = 100, BankName = "", InvoiceState = InvoiceStateMode.Normal, InvoiceMode = InvoiceMode.Universal, Remark = "",
                TaxpayerName = "某某商店", TaxpayerNo = "340100123456789", TaxpayerAddr = "", TaxpayerTel = "", TaxpayerId = TaxpayerId });
        }

        /// <summary>
        /// Answers the print preview by printing (the report stand-in writes the listing to Print/) and returns the listing.
        /// </summary>
        private static string Printed(string reportName, Action print)
        {
            // Listings are looked for in a Print folder under the application path, which is
            // created if missing.
            string folder = Common.AppFullPath + "Print";
            Directory.CreateDirectory(folder);
            // Old listings for this report are deleted, so the Single when reading back finds only
            // the file from this print.
            foreach (string file in Directory.GetFiles(folder, reportName + "_*.txt"))
                File.Delete(file);
            Ui.Answer(print, f => Ui.Click(f, "btnPrint"));
            return File.ReadAllText(Directory.GetFiles(folder, reportName + "_*.txt").Single());
        }

        [Fact]
        public void DownloadedNotice_IsStoredOnceThenListedFoundByTextAndDeleted()
        {
            Message message = new Message { MessageId = 7, Title = "系统升级通知", Caption = "升级", Content = "本系统将于下周一升级", Url = "", Remark = "",
                PublishDate = DateTime.Today, Dendline = DateTime.Today.AddDays(30), DownloadDate = DateTime.Now, TaxpayerId = TaxpayerId };
            // The same message is given to the control twice; a count of 1 afterwards shows the
            // second did not store a duplicate.
            new UcMessageControl(message).Dispose();
            new UcMessageControl(message).Dispose();
            MessageManager messageManager = new MessageManager();
            Assert.Equal(1, messageManager.SelectMessageCount(TaxpayerId));
            Assert.Equal(7, messageManager.SelectLastMessageId(TaxpayerId));

            UcMessageList page = new UcMessageList(user);
            Form host = Host(page);
            DataGridView grid = Ui.Find<DataGridView>(page, "dgvMessageList");
            Assert.Equal(1, grid.RowCount);
            // "税务" occurs in none of the message's texts, so the search must empty the grid. "下周一"
            // occurs in its content.
            Ui.Set(page, "txtContent", "税务");
            Ui.Click(page, "btnSearch");
            Assert.Equal(0, grid.RowCount);
            Ui.Set(page, "txtContent", "下周一");
            Ui.Click(page, "btnSearch");
            Assert.Equal("系统升级通知", grid.Rows[0].Cells["colTitle"].Value);

            grid.Rows[0].Selected = true;
            // Delete is answered twice with OK, and both the grid and the stored count must reach
            // zero.
            Ui.Answer(() => Ui.Click(page, "btnDelete"), Ui.Ok, Ui.Ok);
            Assert.Equal(0, grid.RowCount);
            Assert.Equal(0, messageManager.SelectMessageCount(TaxpayerId));
            host.Close();
        }

        [Fact]
        public void InvoiceInventory_PrintsTheInvoicesOfTheDateRange()
        {
            InvoiceBook book = Ui.NewBook(user, "21330", "001");
            // Draw times straddle March 2024: Feb 29 18:00, Mar 1 09:00, Mar 31 20:00 and Apr 1
            // 08:00. Day×100+month gives each a distinct number: 2902, 103, 3103 and 104.
            foreach (DateTime drawTime in new[] { new DateTime(2024, 2, 29, 18, 0, 0), new DateTime(2024, 3, 1, 9, 0, 0), new DateTime(2024, 3, 31, 20, 0, 0), new DateTime(2024, 4, 1, 8, 0, 0) })
                NewInvoice(book, drawTime, drawTime.Day * 100 + drawTime.Month);

            UcInvoiceInventory page = new UcInvoiceInventory(user, InvoiceListMode.ElecAccountInventoryList);
            Form host = Host(page);
            // With 1 to 31 March, 3103 at 20:00 on the 31st must be listed, so the end date covers
            // its whole day. Feb 29 (2902) and Apr 1 (104) fall outside.
            Ui.Find<DateTimePicker>(page, "dtpStartTime").Value = new DateTime(2024, 3, 1);
            Ui.Find<DateTimePicker>(page, "dtpEndTime").Value = new DateTime(2024, 3, 31);
            Ui.Click(page, "btnSearch");
            string listing = Printed("Inventory", () => Ui.Click(page, "btnPrint"));
            host.Close();

            Assert.Contains("00000103", listing);
            Assert.Contains("00003103", listing);
            Assert.DoesNotContain("00002902", listing);
            Assert.DoesNotContain("00000104", listing);
            // The listing also carries the report's parameters, with the start date at midnight.
            Assert.Contains("paramStartDate: 2024-03-01 00:00:00", listing);
        }

        [Fact]
        public void InvoiceStat_ListsTheDaysOfTheMonthThenClosesWithItsButton()
        {
            InvoiceBook book = Ui.NewBook(user, "21330", "001");
            NewInvoice(book, new DateTime(2024, 2, 5, 9, 0, 0), 1);
            NewInvoice(book, new DateTime(2024, 2, 5, 16, 0, 0), 2);
            // Two invoices of 100.00 fall on 5 February and one on 1 March.
            NewInvoice(book, new DateTime(2024, 3, 1, 8, 0, 0), 3);
            UcInvoiceStat page = new UcInvoiceStat(user);
            Form host = Host(page);
            // A date of 10 February must still give all of February: 29 rows in 2024. Row 4 is the
            // 5th, holding 100+100, and the March invoice adds to no row.
            Ui.Find<DateTimePicker>(page, "dtpBeginTime").Value = new DateTime(2024, 2, 10);
            Ui.Click(page, "btnSearch");
            DataGridView days = Ui.Find<DataGridView>(page, "dgvMonthInvoiceMoney");
            Assert.Equal(29, days.RowCount);
            Assert.Equal("200.00", days.Rows[4].Cells["colMoney"].Value);
            Assert.Equal(1, days.Rows.Cast<DataGridViewRow>().Count(r => (string)r.Cells["colMoney"].Value != "0.00"));

            // 取消 lies inside the page's bottom bar, and closes the page.
            Assert.InRange(Ui.Find<Control>(page, "btnCancel").Bottom, 1, Ui.Find<Control>(page, "pnlBottomToolbar").Height);
            // Pressing 取消 must dispose the page itself, not only hide it.
            Ui.Click(page, "btnCancel");
            Assert.True(page.IsDisposed);
            host.Close();
        }

        [Fact]
        public void UniversalInvoice_SavedWithACustomField_KeepsItsNameAndValueAndShowsThemAgain()
        {
            InvoiceBook book = Ui.NewBook(user, "21340", "001");
            // The custom field is registered for type "21340", the same as the book, so the page
            // builds exactly one field control for it.
            new UserFieldManager().Insert(new UserField(Common.GuidString, "车牌号", "21340", UserFieldMode.UserField, true, 0, TaxpayerId));
            UcUniversalInvoice page = new UcUniversalInvoice(user, book, InvoiceOper.Drawer);
            Form host = Host(page);
            UcFieldControl field = Ui.Find<Panel>(page, "pnlUserFieldsArea").Controls.OfType<UcFieldControl>().Single();
            Ui.Set(field, "txtFieldValue", "皖A12345");
            Ui.Set(page, "txtCustomerName", "王五");
            Ui.Set(page, "txtCustomerCode", "340104198001010011");
            Ui.Set(page, "txtCustomerAddress", "合肥");
            Ui.Find<ComboBox>(page, "cmbPayment").SelectedIndex = 0;
            DataGridView products = Ui.Find<DataGridView>(page, "dgvProductList");
            products.Rows[0].Cells["colProductName"].Value = "小麦";
            // The total is not updated by setting the cell, hence the discount box below.
            products.Rows[0].Cells["colMoney"].Value = "200.00";
            // A change of the discount box recalculates the total from the rows.
            Ui.Set(page, "txtDiscount", "0");
            // The preview's print stores the invoice, together with its custom field value, and
            // writes the "001" listing.
            Printed("001", () => Ui.Click(page, "btnPrintView"));
            host.Close();

            // Single also checks that exactly one field value was stored for the invoice.
            UserFieldValue saved = new UserFieldValueManager().SelectUserFieldValueList(page.InvoiceInfo).Single();
            Assert.Equal("车牌号", saved.FieldText);
            Assert.Equal("皖A12345", saved.FieldValue);

            // 详细: shown again, the first line's name lies under no editor of its own
            UcUniversalInvoice view = new UcUniversalInvoice(user, page.InvoiceInfo, InvoiceOper.Select);
            host = Host(view);
            DataGridView shown = Ui.Find<DataGridView>(view, "dgvProductList");
            Assert.Equal("小麦", shown[0, 0].Value);
            // The page must open with no cell editor active over the first line.
            Assert.False(shown.IsCurrentCellInEditMode);
            Assert.Equal("皖A12345", Ui.Find<Control>(Ui.Find<Panel>(view, "pnlUserFieldsArea").Controls.OfType<UcFieldControl>().Single(), "txtFieldValue").Text);
            host.Close();
        }
        [Fact]
        public void UniversalInvoice_FieldsAndPrintButtonLieInsideTheirPanels()
        {
            // The work area takes the size of the invoice's background image; the toolbar must not shrink below its button.
            UcUniversalInvoice page = new UcUniversalInvoice(user, Ui.NewBook(user, "21330", "001"), InvoiceOper.Drawer);
            Form host = Host(page);
            Panel workArea = Ui.Find<Panel>(page, "pnlWorkArea");
            foreach (string name in new[] { "txtCustomerName", "dgvProductList", "txtDrawer" })
                Assert.True(workArea.ClientRectangle.Contains(Ui.Find<Control>(page, name).Bounds), name);
            Control print = Ui.Find<Control>(page, "btnPrintView");
            // The print button is measured against its own parent, the toolbar.
            Assert.True(print.Parent.ClientRectangle.Contains(print.Bounds));
            host.Close();
        }

        [Fact]
        public void UniversalInvoice_NameTypedInTheFirstCell_IsKeptAndTheNextRowsSpecificationStartsEmpty()
        {
            UcUniversalInvoice page = new UcUniversalInvoice(user, Ui.NewBook(user, "21330", "001"), InvoiceOper.Drawer);
            Form host = Host(page);
            DataGridView products = Ui.Find<DataGridView>(page, "dgvProductList");
            // The grid's editor is a combo box shown over the current cell, so the visible one is
            // the box being typed into.
            Func<ComboBox> box = () => products.Controls.OfType<ComboBox>().Single(c => c.Visible);
            // Each step enters a cell as a click does and types into the box shown over it.
            products.CurrentCell = products[0, 0];
            box().Text = "小麦";
            products.CurrentCell = products[1, 0];
            box().Text = "一等";
            products.CurrentCell = products[1, 1];
            Assert.Equal("", box().Text);
            Assert.Equal("小麦", products[0, 0].Value);
            host.Close();
        }

        [Fact]
        public void InvoiceList_WarnsWithoutInvoiceTypes_DetailLinkOfAFoundInvoiceShowsItsText()
        {
            // With no book stored, searching must show a warning, answered with one OK.
            Form empty = Host(new UcInvoiceList(user));
            Ui.Answer(() => Ui.Click(empty, "btnSearch"), Ui.Ok);
            empty.Close();

            InvoiceBook book = Ui.NewBook(user, "21330", "001");
            NewInvoice(book, DateTime.Now, 1);
            UcInvoiceList page = new UcInvoiceList(user);
            Form host = Host(page);
            Ui.Click(page, "btnSearch");
            // The link is clicked on its text, so without text 详细 cannot be opened.
            Assert.Equal("详细", Ui.Find<DataGridView>(page, "dgvInvoiceList").Rows[0].Cells["colDetail"].FormattedValue);
            host.Close();
        }

        [Fact]
        public void HandInvoiceToRed_BlueCodeAndNumberTakeDigits()
        {
            // In ChangeInvoice mode the page shows the boxes for the blue invoice's category code
            // and number.
            UcUniversalInvoice page = new UcUniversalInvoice(user, Ui.NewBook(user, "21330", "001"), InvoiceOper.ChangeInvoice);
            Form host = Host(page);
            foreach (string name in new[] { "txtBlueCatagoryCode", "txtBlueInvoiceNo" })
            {
                KeyPressEventArgs key = new KeyPressEventArgs('7');
                // OnKeyPress is protected, so it is invoked through reflection to run the box's
                // key handlers for the digit 7. Handled staying false means the digit is let
                // through.
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Ui.Find<Control>(page, name), new object[] { key });
                Assert.False(key.Handled, name);
            }
            host.Close();
        }
    }
}

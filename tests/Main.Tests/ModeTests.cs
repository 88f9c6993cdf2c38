/*
 * Checks that settings kept in one place are the ones read in another. Entries added through the
 * base-settings page's list dialogs must be exactly what each invoice page's lookup offers. An
 * invoice issued from each kind's page must be stored with that kind's InvoiceMode. Both tests
 * reach their invoice pages through Open, which stores a book for the kind, clears and shows the
 * shared host form, and clicks the start page's button for the kind. The resulting issuing page is
 * then taken from among the host's controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Logic;
using DALRETIX.InvoiceMgr.Main.InvoiceToXml;
using DALRETIX.InvoiceMgr.Main.UcControls.WelcomePageControl;
using DALRETIX.InvoiceMgr.Main.UserControls;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Util;
using Xunit;

namespace Main.Tests
{
    /// <summary>
    /// Modes set under one name and read under another: 基础设置's lists against the invoice pages' lookups, and the
    /// issuing pages against the print switch.
    /// </summary>
    public class ModeTests : IClassFixture<FreshDatabase>
    {
        private readonly User user = Ui.NewUser();
        /// <summary>
        /// One host per test instance. Open replaces its contents each time it is called.
        /// </summary>
        private readonly Form host = new Form { Width = 900, Height = 600 };

        /// <summary>
        /// 发票开具 as MainForm opens it: the start page in Create mode, whose button of the kind opens the issuing page
        /// on the kind's default book.
        /// </summary>
        private UcInvoiceBase Open(string inSystemCode, string typeCode)
        {
            // The book is stored before the start page is built and its button is clicked.
            Ui.NewBook(user, typeCode, inSystemCode);
            // Clearing first means the Single below sees only the page opened by this click. It
            // throws if none or more than one is found.
            host.Controls.Clear();
            host.Show();
            UcInvoiceOperPage start = new UcInvoiceOperPage(user, InvoiceOper.Create);
            host.Controls.Add(start);
            Ui.Find<Button>(start, "btnInvoice" + inSystemCode).PerformClick();
            return host.Controls.OfType<UcInvoiceBase>().Single();
        }

        [Fact]
        public void ListKeptInBaseSettings_IsTheOneTheInvoicePageLooksUp()
        {
            // 基础设置 button, invoice page, its lookup box
            string[,] pairs = { { "btnBrandModelSet", "005", "txtBrandModelName" }, { "btnCarTypeSet", "005", "txtCarTypeName" }, { "btnManagementSet", "005", "txtManagementName" },
                { "btnPortSet", "006", "txtStartPort" }, { "btnTradeModeSet", "006", "txtTradeMode" }, { "btnTransitModeSet", "006", "txtTransitMode" },
                { "btnPaymentSet", "006", "txtPayment" }, { "btnMoneyTypeSet", "006", "txtMoneyType" } };
            UcBaseDataOperPage settings = new UcBaseDataOperPage(user);
            host.Controls.Add(settings);
            host.Show();
            for (int i = 0; i < pairs.GetLength(0); i++)
            {
                // The button name also serves as the entry's text, so each lookup result can be
                // matched to the button whose list it was added through.
                string item = pairs[i, 0];
                // The handlers answer, in turn, the list form (insert, then close), the detail
                // dialog (name, then OK) and a message box.
                Ui.Answer(() => Ui.Find<Button>(settings, item).PerformClick(),
                    list => { Ui.Click(list, "btnInsert"); list.Close(); },
                    detail => { Ui.Set(detail, "txtName", item); Ui.Click(detail, "btnOk"); }, Ui.Ok);
            }

            UcInvoiceBase page = null;
            for (int i = 0; i < pairs.GetLength(0); i++)
            {
                // A page is opened only when the kind changes. Rows 0 to 2 use "005" and rows 3 to
                // 7 use "006", so two pages open, with type codes "21000" and "21003".
                if (page == null || page.InvoiceBookInfo.InvoiceTypeInfo.InSystemCode != pairs[i, 1])
                    page = Open(pairs[i, 1], "2100" + i);
                string offered = null;
                // The box's lookup button is its one child control.
                Control lookup = Ui.Find<TextBox>(page, pairs[i, 2]).Controls.Cast<Control>().Single();
                // OnClick is protected, so it is invoked through reflection to press the lookup
                // button.
                Ui.Answer(() => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lookup, new object[] { EventArgs.Empty }),
                    f => { offered = string.Join(",", Ui.Find<DataGridView>(f, "dgvBasicDataList").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colBasicData"].Value)); f.Close(); });
                // The rows are joined with commas, so equality with the one item means the lookup
                // offered exactly that single entry.
                Assert.Equal(pairs[i, 0], offered);
            }
            host.Close();
        }

        [Theory]
        [InlineData("005", InvoiceMode.Usedcar)]
        [InlineData("006", InvoiceMode.Outfall)]
        [InlineData("007", InvoiceMode.Transport)]
        [InlineData("008", InvoiceMode.Passenger)]
        public void IssuedInvoice_IsPrintedByTheReportOfItsKindAndStoredUnderThatMode(string inSystemCode, InvoiceMode printCase)
        {
            // The only industry of the schema is kept for 21340 (the transport page checks the industry's limit).
            UcInvoiceBase page = Open(inSystemCode, inSystemCode == "007" ? "21340" : "21" + inSystemCode);
            string[] required = { "txtBuyerName", "txtBuyerCode", "txtBuyerAddr", "txtBuyerTel", "txtSellerName", "txtSellerCode", "txtSellerAddr", "txtSellerTel",
                "txtCarSignNo", "txtRegisterNo", "txtCarTypeName", "txtCarCode", "txtBrandModelName", "txtManagementName", "txtTotalMoney",
                "txtCustomerName", "txtStartPort", "txtMidwayPort", "txtDestnPort", "txtTradeMode", "txtPayment", "txtTransitMode", "txtMoneyType",
                "txtContractNo", "txtUnitName", "txtUnitTel", "txtUnitAddress", "txtConsigneeName", "txtTrafficName", "txtConsignorName", "txtTaxOfficeName",
                "txtDepartureStation", "txtDestinationStation", "txtGuidePrice", "txtPrice", "txtMachineNo", "txtCompanyBankNo" };
            // Find searches nested children and returns nothing for names a page lacks, so one
            // list serves all four kinds of page.
            foreach (Control box in required.SelectMany(name => page.Controls.Find(name, true)))
                box.Text = "1";
            // Each page has one of these two grids; only its first row is filled.
            foreach (DataGridView grid in page.Controls.Find("dgvProductList", true).Concat(page.Controls.Find("dgvTransport", true)))
                foreach (DataGridViewCell cell in grid.Rows[0].Cells)
                    cell.Value = "1";
            Ui.Answer(() => Ui.Click(page, "btnPrintView"), viewer => Ui.Click(viewer, "btnPrint"));
            host.Close();

            // The invoice is read back by its book's category code, its number and the taxpayer,
            // as stored by the print.
            Invoice stored = new InvoiceManager().SelectInvoice(page.InvoiceBookInfo.CatagoryCode, page.InvoiceInfo.InvoiceNo, user.TaxpayerInfo.TaxpayerId);
            Assert.Equal(printCase, stored.InvoiceMode);
            // 发票查询's export of a used-car invoice writes the machine number and the auction company's bank typed on its page.
            if (printCase == InvoiceMode.Usedcar)
            {
                // The XML is built from the invoice as read back, so "1", typed into the
                // machine-number and company-bank boxes, must have survived storage.
                string xml = new UsedcarInvoiceXml(user.TaxpayerInfo, new List<Invoice> { stored }).ToXmlString();
                Assert.Contains("<dat:jdbh>1</dat:jdbh>", xml);
                Assert.Contains("<dat:pmDwYhzh>|1</dat:pmDwYhzh>", xml);
            }
        }
    }
}

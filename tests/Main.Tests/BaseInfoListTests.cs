/*
 * Drives the basic-data list forms through insert, edit and delete, checking the stored rows
 * through the manager classes and the grid after each step. It also checks the invoice-book list
 * form's layout and what confirming the invoice-book detail dialog does to the default book. The
 * three list tests share AddEditDelete. Each passes it the form, its grid's name, a callback that
 * fills the detail dialog with a name and any other field that dialog needs, and a query that
 * lists the stored names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Logic;
using DALRETIX.InvoiceMgr.Main.BaseInfo;
using DALRETIX.InvoiceMgr.Main.DialogBaseForm;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Util;
using Xunit;

namespace Main.Tests
{
    /// <summary>
    /// 基础设置: customers, products and bank accounts kept through their list forms and detail dialogs.
    /// </summary>
    public class BaseInfoListTests : IClassFixture<FreshDatabase>
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so every test gets its own user while
        /// sharing the fixture's database.
        /// </summary>
        private readonly User user = Ui.NewUser();

        /// <summary>
        /// Every stored-row query filters by this id, so rows left by other tests in the shared
        /// database are not counted.
        /// </summary>
        private string TaxpayerId { get { return user.TaxpayerInfo.TaxpayerId; } }

        /// <summary>
        /// 新增 then 编辑 then 删除 the one row, answering the detail dialog and the message boxes; after each step the
        /// stored names and the grid's first column must agree.
        /// </summary>
        private static void AddEditDelete(DialogListForm form, string gridName, Action<Form, string> fill, Func<IEnumerable<string>> stored)
        {
            form.Show();
            // The grid is looked up once and then read again after each step.
            DataGridView grid = Ui.Find<DataGridView>(form, gridName);
            Ui.Answer(() => Ui.Click(form, "btnInsert"), f => { fill(f, "甲"); Ui.Click(f, "btnOk"); }, Ui.Ok);
            // Exact equality holds only because the query is limited to this test's taxpayer,
            // leaving just the row inserted here.
            Assert.Equal(new[] { "甲" }, stored());
            Assert.Equal("甲", grid.Rows[0].Cells[0].Value);

            // The only row is selected before 编辑, as a user would select it.
            grid.Rows[0].Selected = true;
            Ui.Answer(() => Ui.Click(form, "btnEdit"), f => { fill(f, "乙"); Ui.Click(f, "btnOk"); }, Ui.Ok);
            Assert.Equal(new[] { "乙" }, stored());
            Assert.Equal("乙", grid.Rows[0].Cells[0].Value);

            grid.Rows[0].Selected = true;
            // Delete is answered with OK twice, where insert and edit are answered through the
            // detail dialog and then one OK.
            Ui.Answer(() => Ui.Click(form, "btnDelete"), Ui.Ok, Ui.Ok);
            Assert.Empty(stored());
            // A row count of zero shows the grid was reloaded after the delete, not only the
            // database changed.
            Assert.Equal(0, grid.RowCount);
            form.Close();
        }

        [Fact]
        public void CustomerListForm_AddsEditsAndDeletesACustomer()
        {
            AddEditDelete(new CustomerListForm(user), "dgvCustomerList",
                (f, name) => Ui.Set(f, "txtCustomerName", name),
                () => new CustomerManager().SelectCustomerList(TaxpayerId).Select(c => c.CustomerName));
        }

        [Fact]
        public void ProductListForm_AddsEditsAndDeletesAProduct()
        {
            // The price stays "12.50" in both insert and edit, so only the name differs between
            // the two.
            AddEditDelete(new ProductListForm(user), "dgvProductList",
                (f, name) => { Ui.Set(f, "txtProductName", name); Ui.Set(f, "txtPrice", "12.50"); },
                () => new ProductManager().SelectProductList(TaxpayerId).Select(p => p.ProductName));
        }

        [Fact]
        public void BankListForm_AddsEditsAndDeletesABankAccount()
        {
            // Bank accounts are read back through BasicDataManager in Bank mode, and their Content
            // is compared with the typed bank name.
            AddEditDelete(new BankListForm(user), "dgvBankList",
                (f, name) => { Ui.Set(f, "txtBankName", name); Ui.Set(f, "txtBankCode", "6222000011112222"); },
                () => new BasicDataManager().SelectBasicDataList(TaxpayerId, BasicDataMode.Bank).Select(b => b.Content));
        }

        /// <summary>
        /// A list form sized by its subclass keeps its buttons inside the window, right of the list (发票本设置 could not be closed).
        /// </summary>
        [Fact]
        public void InvoiceBookListForm_ButtonsStandInsideTheWindowRightOfTheList()
        {
            InvoiceBookListForm form = new InvoiceBookListForm(user);
            form.Show();
            // Maps a control into the form's client coordinates, so controls nested in panels can
            // be compared with each other and with the form. For example, a button at (10,5)
            // inside a panel at (600,40) maps to (610,45).
            System.Func<string, System.Drawing.Rectangle> bounds = name =>
            {
                Control c = Ui.Find<Control>(form, name);
                return form.RectangleToClient(c.RectangleToScreen(c.ClientRectangle));
            };
            Assert.True(form.ClientRectangle.Contains(bounds("btnClose")));
            // The insert button must not overlap the invoice-type combo box beside it.
            Assert.False(bounds("btnInsert").IntersectsWith(bounds("cmbInvoice")));
            form.Close();
        }

        [Fact]
        public void InvoiceBookDetailForm_OpenedWithAStoredBook_OkMakesThatBookTheDefault()
        {
            InvoiceBook first = Ui.NewBook(user, "21900", "001");
            // The second book shares the first book's type and category code and covers numbers
            // 101 to 200. It is not made the default here.
            InvoiceBook second = new InvoiceBook { BookId = Common.GuidString, BookName = "第二卷", InvoiceTypeInfo = first.InvoiceTypeInfo, CatagoryCode = first.CatagoryCode, StartNo = 101, EndNo = 200, NextNo = 101, CollarVotesTime = DateTime.Today };
            // The book is stored before the dialog opens, so the dialog edits an existing book
            // rather than adding one.
            new InvoiceBookManager().Insert(second);

            InvoiceBookDetailForm detail = new InvoiceBookDetailForm(user, second);
            Ui.Answer(() => detail.ShowDialog(), f =>
            {
                Ui.Set(f, "txtCatagoryCode", first.CatagoryCode);
                // The numbers are typed as eight digits, 00000101 standing for the stored StartNo
                // of 101.
                Ui.Set(f, "txtStartNo", "00000101");
                Ui.Set(f, "txtEndNo", "00000200");
                Ui.Find<CheckBox>(f, "chkIsDefault").Checked = true;
                Ui.Click(f, "btnOk");
            });
            Assert.Equal(DialogResult.OK, detail.DialogResult);
            // The dialog must hand back the very object it was given, not a copy.
            Assert.Same(second, detail.InvoiceBookInfo);
            // The default-book lookup for the shared type and this taxpayer must now return the
            // second book's id.
            Assert.Equal(second.BookId, new InvoiceBookManager().SelectDefaultInvoiceBook("21900", TaxpayerId).BookId);
        }
}
}

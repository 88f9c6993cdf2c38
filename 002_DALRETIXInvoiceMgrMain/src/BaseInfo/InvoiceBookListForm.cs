/*
 * Loads invoice types from a compressed XML data file into the combo box, then shows in the grid
 * the invoice books for the selected type and the logged-in taxpayer. FormLoad binds the types
 * first because the book list reads the combo's selected item. The grid's Tag holds the row index
 * of the current default book, or -1 when there is none. It is recomputed after every data binding
 * and read by the insert and set-default actions to clear the old default, so only one book shows
 * as default.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Model;
using System.Xml;
using DALRETIX.InvoiceMgr.Util;
using DALRETIX.InvoiceMgr.Logic;

namespace DALRETIX.InvoiceMgr.Main.BaseInfo
{
    public partial class InvoiceBookListForm : DialogBaseForm.DialogListForm
    {
        public InvoiceBookListForm()
        {
            InitializeComponent();
        }

        public InvoiceBookListForm(User loginUserInfo)
            : base(loginUserInfo)
        {
            InitializeComponent();

            // The base form's edit button drives EditButtonOnClick, which sets the default book
            // rather than editing one.
            EditButtonText = "设为默认";

            DeleteButtonVisible = false;
        }

        protected override void FormLoad()
        {
            // Order matters: BindInvoiceBookList reads cmbInvoice.SelectedItem, which is null
            // until the types are bound.
            BindInvoiceTypeList();
            BindInvoiceBookList();
        }

        private void BindInvoiceTypeList()
        {
            try
            {
                XmlDocument xmlDocInvoiceType = new XmlDocument();
                // With no resolver, LoadXml does not fetch external DTDs or entities.
                xmlDocInvoiceType.XmlResolver = null;

                //for namespace management
                XmlNamespaceManager nspmgr = new XmlNamespaceManager(xmlDocInvoiceType.NameTable);
                nspmgr.AddNamespace("dat", "http://www.chinatax.gov.cn/dataspec/");

                string strPath, strXml;
                strPath = string.Format("{0}\\InvoiceType.dat", Common.AppFullPath);
                // The file holds compressed text that is decompressed as UTF-8 before it is parsed
                // as XML.
                strXml = Compress.DecompressStringFromFile(strPath, Encoding.UTF8);
                xmlDocInvoiceType.LoadXml(strXml);
                IList<InvoiceType> ListInvoiceType = new List<InvoiceType>();
                InvoiceType Invoice;
                // Each child of the root element is one invoice type. Names are compared as
                // literal prefixed strings, so the file must use the "dat" prefix. Unknown child
                // elements are ignored, and missing ones leave that field at its default.
                foreach (XmlNode nodeAuthority in xmlDocInvoiceType.DocumentElement.ChildNodes)
                {
                    Invoice = new InvoiceType();
                    foreach (XmlNode nodeItem in nodeAuthority.ChildNodes)
                    {
                        if (nodeItem.Name == "dat:Name")
                        {
                            Invoice.TypeName = nodeItem.InnerText;
                            continue;
                        }


                        if (nodeItem.Name == "dat:TypeCode")
                        {
                            Invoice.TypeCode = nodeItem.InnerText;
                            continue;
                        }

                        if (nodeItem.Name == "dat:InSystemCode")
                        {
                            Invoice.InSystemCode = nodeItem.InnerText;
                            continue;
                        }
                        if (nodeItem.Name == "dat:InvoiceMaxItem")
                        {
                            // Non-numeric or empty text throws a FormatException here, and the
                            // exception leaves FormLoad.
                            Invoice.MaxItem = Convert.ToInt32(nodeItem.InnerText);
                            continue;
                        }

                    }
                    ListInvoiceType.Add(Invoice);
                }
                // When the list is not empty, setting DataSource selects the first item, which can
                // raise SelectedIndexChanged and bind the books before FormLoad binds them again.
                cmbInvoice.DataSource = ListInvoiceType;
                cmbInvoice.DisplayMember = "TypeName";
                // MaxDropDownItems accepts only 1 to 100, so an empty list or one with more than
                // 100 types throws here.
                cmbInvoice.MaxDropDownItems = ListInvoiceType.Count;
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }

        private void BindInvoiceBookList()
        {
            InvoiceType parentInvoiceType = cmbInvoice.SelectedItem as DALRETIX.InvoiceMgr.Model.InvoiceType;
            // With no types loaded, the grid is left unbound.
            if (parentInvoiceType != null)
            {
                // Only the designer columns are shown, each filled through its DataPropertyName.
                dgvInvoiceBookList.AutoGenerateColumns = false;
                InvoiceBookManager manager = new InvoiceBookManager();
                // Binding raises DataBindingComplete, which recomputes the default-row index in
                // Tag.
                dgvInvoiceBookList.DataSource = manager.SelectInvoiceBookList(parentInvoiceType.TypeCode,LoginUserInfo.TaxpayerInfo.TaxpayerId);
            }
        }

        private void cmbInvoice_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindInvoiceBookList();
        }

        protected override void InsertButtonOnClick()
        {
            InvoiceType parentInvoiceType = cmbInvoice.SelectedItem as DALRETIX.InvoiceMgr.Model.InvoiceType;
            using (InvoiceBookDetailForm bookDetail = new InvoiceBookDetailForm(LoginUserInfo,parentInvoiceType))
            {
                if (bookDetail.ShowDialog() == DialogResult.OK)
                {
                    IList<InvoiceBook> invoiceBooks;
                    if (dgvInvoiceBookList.RowCount == 0)
                    {
                        invoiceBooks = new  List<InvoiceBook>();
                    }
                    else
                    {
                        // Reusing the bound list appends the new book to the same collection the
                        // grid already shows.
                        invoiceBooks = dgvInvoiceBookList.DataSource as List<InvoiceBook>;
                    }
                    if (bookDetail.InvoiceBookInfo.IsDefault)
                    {
                        // For example, if Tag is 2, books[2] is cleared before the new default is
                        // appended, which keeps a single default.
                        int index=Convert.ToInt32(dgvInvoiceBookList.Tag);
                        if (index != -1)
                        {
                            invoiceBooks[index].IsDefault = false;
                        }
                    }
                    invoiceBooks.Add(bookDetail.InvoiceBookInfo);
                    // Clearing DataSource first forces a real rebind, because assigning the same
                    // list reference again would not refresh the rows. The rebind then sets Tag to
                    // the new book's index.
                    dgvInvoiceBookList.DataSource = null;
                    dgvInvoiceBookList.DataSource = invoiceBooks;
                    MessageBox.Show(this, "保存发票本信息成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        protected override void EditButtonOnClick()
        {
            // MultiSelect is off, so at most one row can be selected.
            if (dgvInvoiceBookList.SelectedRows.Count == 0)
            {
                MessageBox.Show(this, "请选择您要设置的发票本信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            InvoiceBook selectedInvoiceBook = dgvInvoiceBookList.SelectedRows[0].DataBoundItem as InvoiceBook;
            if (selectedInvoiceBook == null)
            {
                return;
            }

            if (Convert.ToBoolean(dgvInvoiceBookList.SelectedRows[0].Cells[colIsDefault.Index].Value))
            {
                MessageBox.Show(this, "当前选择的发票本已是默认开票本！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                InvoiceBookManager manager = new InvoiceBookManager();
                // If the manager throws, control jumps to the catch and the grid is left
                // unchanged.
                manager.SetDefault(selectedInvoiceBook.BookId, selectedInvoiceBook.InvoiceTypeInfo.TypeId);
                // The cells are edited directly without a rebind, so Tag has to be kept in step by
                // hand. For example, if the default is row 0 and row 2 is selected, row 2 is
                // checked, row 0 is cleared and Tag becomes 2.
                dgvInvoiceBookList.SelectedRows[0].Cells[colIsDefault.Index].Value = true;
                int index = Convert.ToInt32(dgvInvoiceBookList.Tag);
                if (index != -1)
                {
                    dgvInvoiceBookList.Rows[index].Cells[colIsDefault.Index].Value = false;
                }
                dgvInvoiceBookList.Tag = dgvInvoiceBookList.SelectedRows[0].Index;
                MessageBox.Show(this, "设置默认开票发票本成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch
            {
                MessageBox.Show(this,"设置默认开票发票本失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dgvInvoiceBookList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            
            // -1 means no default. The first checked row wins if several are flagged.
            dgvInvoiceBookList.Tag = -1;
            foreach (DataGridViewRow row in dgvInvoiceBookList.Rows)
            {
                if (Convert.ToBoolean(row.Cells[colIsDefault.Index].Value))
                {
                    dgvInvoiceBookList.Tag = row.Index;
                    break;
                }
            }

        }
    }
}

/*
 * Enables and tags the start page's invoice buttons from the taxpayer's permitted invoice types
 * when the control loads, and turns a click on an enabled button into an issuing screen. Load
 * matches each type to a button by name and stores its TypeCode in the button's Tag. The shared
 * click handler reads that Tag back to fetch the default invoice book. Buttons with no matching
 * type stay disabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Main.UserControls;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Logic;

namespace DALRETIX.InvoiceMgr.Main.UcControls.WelcomePageControl
{
    public partial class UcInvoiceOperPage : UcBaseControl
    {
        public UcInvoiceOperPage()
        {
            InitializeComponent();
        }

        public UcInvoiceOperPage(User loginUserInfo, InvoiceOper invoiceOperMode)
            : base(loginUserInfo, invoiceOperMode)
        {
            InitializeComponent();
        }

        private void UcInvoiceOperPage_Load(object sender, EventArgs e)
        {
            InvoiceTypeManager invoiceTypeManager = new InvoiceTypeManager();
            IList<InvoiceType> listInvoiceType = invoiceTypeManager.SelectInvoiceTypeList(LoginUserInfo.TaxpayerInfo.TaxpayerId);

            foreach (InvoiceType invoiceType in listInvoiceType)
            {
                // Buttons are matched only by name, so a type whose InSystemCode has no btnInvoice
                // button in either panel is skipped.
                string strItemName = string.Format("btnInvoice{0}", invoiceType.InSystemCode);

                if (itpCommonInvoice.Items.Contains(strItemName))
                {
                    itpCommonInvoice.Items[strItemName].Enabled = true;

                    if (itpCommonInvoice.Items[strItemName].SubItems.Count > 0)
                    {
                        string strkey = string.Format("btnItem{0}", invoiceType.TypeCode);

                        // For InSystemCode 001 and TypeCode 21340, both btnInvoice001 and
                        // btnItem21340 are enabled and the code goes on the sub-item. The continue
                        // then leaves btnInvoice001 without a Tag.
                        if (itpCommonInvoice.Items[strItemName].SubItems.Contains(strkey))
                        {
                            itpCommonInvoice.Items[strItemName].SubItems[strkey].Enabled = true;
                            itpCommonInvoice.Items[strItemName].SubItems[strkey].Tag = invoiceType.TypeCode;                            
                            continue;
                        }
                    }

                    itpCommonInvoice.Items[strItemName].Tag = invoiceType.TypeCode;
                }
                else if (itpOtherInvoice.Items.Contains(strItemName))
                {
                    itpOtherInvoice.Items[strItemName].Enabled = true;
                    itpOtherInvoice.Items[strItemName].Tag = invoiceType.TypeCode;
                }
            }
        }

        private void itpCommonInvoice_ItemClick(object sender, EventArgs e)
        {
            DevComponents.DotNetBar.ButtonItem btnItem = sender as DevComponents.DotNetBar.ButtonItem;

            // Both panels send clicks here. btnInvoice001 only expands its sub-items, so clicking
            // it opens nothing.
            if (btnItem == null || btnItem.Name.Equals(btnInvoice001.Name))
            {
                return;
            }
            
            InvoiceBook invoiceBookModel = SelectDefaultInvoiceBook(btnItem.Tag.ToString());

            // Without a default book, nothing opens.
            if (invoiceBookModel == null)
            {
                return;
            }

            OpenInviceControl(this.Parent, null, invoiceBookModel, InvoiceOperMode);
        }
    }
}

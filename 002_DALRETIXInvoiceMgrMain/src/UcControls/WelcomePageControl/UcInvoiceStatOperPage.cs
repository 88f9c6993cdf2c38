/*
 * Shows a welcome page whose three buttons each open an invoice view on top of it. A click on the
 * item panel builds the chosen view for the logged-in user, docks it into this page's parent
 * container, raises it above the page and sets a title. When that view is later disposed, this
 * page's handler calls RemoveControlTitle.
 */
using System;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Main.UserControls;
using DALRETIX.InvoiceMgr.Model;
using DevComponents.DotNetBar;

namespace DALRETIX.InvoiceMgr.Main.UcControls.WelcomePageControl
{
    public partial class UcInvoiceStatOperPage : UcBaseControl
    {
        public UcInvoiceStatOperPage()
        {
            InitializeComponent();
        }

        public UcInvoiceStatOperPage(User loginUserInfo)
            : base(loginUserInfo)
        {
            InitializeComponent();
        }

        private void itpDataMgr_ItemClick(object sender, EventArgs e)
        {
            string controlName = string.Empty;
            if (sender is ButtonItem)
            {
                UcBaseControl ucBaseControl = null;
                // The button's Name, set in the designer, picks the view. The two list buttons
                // share one view class and differ only by the InvoiceListMode passed in.
                switch ((sender as ButtonItem).Name)
                {
                    case "btnInvoiceStat":
                        ucBaseControl = new UcInvoiceStat(LoginUserInfo);
                        controlName = btnInvoiceStat.Text;
                        break;
                    case "btnInvoiceInventory":
                        ucBaseControl = new UcInvoiceInventory(LoginUserInfo, InvoiceListMode.ElecAccountInventoryList);
                        controlName = "电子记账清单";
                        break;
                    case "btnInvoiceOffsetList":
                        ucBaseControl = new UcInvoiceInventory(LoginUserInfo, InvoiceListMode.SaleOffinvoiceList);
                        controlName = "农产品抵扣清单";
                        break;
                    default:
                        break;
                }
                ucBaseControl.Dock = DockStyle.Fill;
                ucBaseControl.Disposed += (o, args) => ucBaseControl_Disposed(sender, args);
                // The view is added to the parent rather than to this page, so it fills the same
                // area as the page. BringToFront then draws it above the page and its siblings.
                this.Parent.Controls.Add(ucBaseControl);
                ucBaseControl.BringToFront();
                SetControlTitle(controlName);
            }
        }

        /// <summary>
        /// The click handler subscribes this to each view it opens, so it runs when that view is
        /// disposed.
        /// </summary>
        private void ucBaseControl_Disposed(object sender, EventArgs e)
        {
            string controlName = string.Empty;
            if (sender is ButtonItem)
            {
                switch ((sender as ButtonItem).Name)
                {
                    case "btnInvoiceStat":
                        controlName = btnInvoiceStat.Text;
                        break;
                    case "btnInvoiceInventory":
                        controlName = "电子记账清单";
                        break;
                    case "btnInvoiceOffsetList":
                        controlName = "农产品抵扣清单";
                        break;
                    default:
                        break;
                }
            }
            RemoveControlTitle(controlName);
        }


    }
}

/*
 * Turns clicks on a panel of menu buttons into modal dialogs, each built from the current
 * LoginUserInfo. itpMenu_ItemClick picks the dialog by the clicked button's Name. Customers,
 * products, bank accounts, invoice books and the taxpayer each get their own form, while the seven
 * reference lists share one form told apart by a BasicDataMode value. Every dialog is shown
 * modally and disposed when it closes. Only the taxpayer dialog reports back: its update replaces
 * LoginUserInfo and is forwarded through TaxpayerUpdated, so later dialogs see the new details.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DALRETIX.InvoiceMgr.Main.BaseInfo;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Model.EventHandlers;
using DALRETIX.InvoiceMgr.Main.Properties;
using DALRETIX.InvoiceMgr.Main.UserControls;

namespace DALRETIX.InvoiceMgr.Main.UcControls.WelcomePageControl
{
    /// <summary>
    /// 基础数据设置
    /// </summary>
    public partial class UcBaseDataOperPage : UcBaseControl
    {
        /// <summary>
        /// 纳税人信息已更新事件
        /// </summary>
        public event UserInfoUpdatedEventHandler TaxpayerUpdated;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UcBaseDataOperPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="loginUserInfo">登录用户信息</param>
        public UcBaseDataOperPage(User loginUserInfo)
            : base(loginUserInfo)
        {
            // The user given here is passed to the base class, and the Open methods below build
            // every dialog from this.LoginUserInfo.
            InitializeComponent();
        }

        //顶部菜单栏按钮单击事件
        private void itpMenu_ItemClick(object sender, EventArgs e)
        {
            // ItemClick is raised for any item in the panel, including the separator label, so
            // anything that is not a ButtonItem is ignored.
            if(sender is ButtonItem)
            {
                // Matching is by the Name strings set in the designer file. There is no default
                // case, so a renamed or newly added button silently opens nothing until its Name
                // is listed here.
                switch((sender as ButtonItem).Name)
                {
                    case "btnTaxpayerSet":
                        OpenTaxpayerInfoForm();
                        break;
                    case "btnInvoiceBookSet":
                        OpenInvoiceBookForm();
                        break;
                    case "btnCustomerSet":
                        OpenCustomerMgrForm();
                        break;
                    case "btnProductSet":
                        OpenProductMgrForm();
                        break;
                    case "btnBankInfoSet":
                        OpenBankMgrForm();
                        break;
                    case "btnBrandModelSet":
                        OpenBasicDataListForm(BasicDataMode.BrandModelInfo);
                        break;
                    case "btnCarTypeSet":
                        OpenBasicDataListForm(BasicDataMode.CarTypeInfo);
                        break;
                    case "btnManagementSet":
                        OpenBasicDataListForm(BasicDataMode.ManagementInfo);
                        break;
                    case "btnPortSet":
                        OpenBasicDataListForm(BasicDataMode.PortInfo);
                        break;
                    case "btnTradeModeSet":
                        OpenBasicDataListForm(BasicDataMode.TradeModeInfo);
                        break;
                    case "btnTransitModeSet":
                        OpenBasicDataListForm(BasicDataMode.TransitModeInfo);
                        break;
                    case "btnPaymentSet":
                        OpenBasicDataListForm(BasicDataMode.PaymentInfo);
                        break;
                    case "btnMoneyTypeSet":
                        OpenBasicDataListForm(BasicDataMode.MoneyTypeInfo);
                        break;
                }
            }
        }

        //打开纳税人信息窗体
        private void OpenTaxpayerInfoForm()
        {
            // ShowDialog blocks until the dialog closes, and the using block then disposes it, so
            // each click builds a fresh form.
            using (TaxpayerInfoForm dlg = new TaxpayerInfoForm(this.LoginUserInfo))
            {
                // The handler is attached before ShowDialog because that call does not return
                // until the dialog has closed.
                dlg.TaxpayerInfoUpdated += new UserInfoUpdatedEventHandler(taxpayerInfoForm_TaxpayerInfoUpdated);
                dlg.ShowDialog();
            }
        }

        //纳税人信息更新事件
        private void taxpayerInfoForm_TaxpayerInfoUpdated(User userInfo)
        {
            // LoginUserInfo is replaced before the host is told, so the host and any dialog opened
            // later from this page both work with the updated user.
            this.LoginUserInfo = userInfo;
            TaxpayerUpdated(userInfo);
        }

        //打开发票本管理窗体
        private void OpenInvoiceBookForm()
        {
            using (InvoiceBookListForm dlg = new InvoiceBookListForm(this.LoginUserInfo))
            {
                dlg.ShowDialog();
            }
        }

        //打开客户管理窗体
        private void OpenCustomerMgrForm()
        {
            using (CustomerListForm dlg = new CustomerListForm(this.LoginUserInfo))
            {
                dlg.ShowDialog();
            }
        }

        //打开商品管理窗体
        private void OpenProductMgrForm()
        {
            using (ProductListForm dlg = new ProductListForm(this.LoginUserInfo))
            {
                dlg.ShowDialog();
            }
        }

        //打开银行账号管理窗体
        private void OpenBankMgrForm()
        {
            using (BankListForm dlg = new BankListForm(this.LoginUserInfo))
            {
                dlg.ShowDialog();
            }
        }

        //打开基础数据管理窗体
        private void OpenBasicDataListForm(BasicDataMode dataMode)
        {
            // One form serves all seven reference lists. For example, the port button passes
            // BasicDataMode.PortInfo and the currency button passes BasicDataMode.MoneyTypeInfo.
            using (BasicDataListForm dlg = new BasicDataListForm(this.LoginUserInfo, dataMode))
            {
                dlg.ShowDialog();
            }
        }
    }
}

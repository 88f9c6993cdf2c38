namespace DALRETIX.InvoiceMgr.Main.UcControls.WelcomePageControl
{
    partial class UcBaseDataOperPage
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.itpMenu = new DevComponents.DotNetBar.ItemPanel();
            this.itcTopMenu = new DevComponents.DotNetBar.ItemContainer();
            this.btnTaxpayerSet = new DevComponents.DotNetBar.ButtonItem();
            this.btnInvoiceBookSet = new DevComponents.DotNetBar.ButtonItem();
            this.lblSplit = new DevComponents.DotNetBar.LabelItem();
            this.icpBottomMenu = new DevComponents.DotNetBar.ItemContainer();
            this.btnCustomerSet = new DevComponents.DotNetBar.ButtonItem();
            this.btnProductSet = new DevComponents.DotNetBar.ButtonItem();
            this.btnBankInfoSet = new DevComponents.DotNetBar.ButtonItem();
            this.btnBrandModelSet = new DevComponents.DotNetBar.ButtonItem();
            this.btnCarTypeSet = new DevComponents.DotNetBar.ButtonItem();
            this.btnManagementSet = new DevComponents.DotNetBar.ButtonItem();
            this.btnPortSet = new DevComponents.DotNetBar.ButtonItem();
            this.btnTradeModeSet = new DevComponents.DotNetBar.ButtonItem();
            this.btnPaymentSet = new DevComponents.DotNetBar.ButtonItem();
            this.btnTransitModeSet = new DevComponents.DotNetBar.ButtonItem();
            this.btnMoneyTypeSet = new DevComponents.DotNetBar.ButtonItem();
            this.SuspendLayout();
            // 
            // itpMenu
            // 
            this.itpMenu.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itpMenu.BackgroundStyle.BorderBottomWidth = 1;
            this.itpMenu.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.itpMenu.BackgroundStyle.BorderLeftWidth = 1;
            this.itpMenu.BackgroundStyle.BorderRightWidth = 1;
            this.itpMenu.BackgroundStyle.BorderTopWidth = 1;
            this.itpMenu.BackgroundStyle.PaddingBottom = 1;
            this.itpMenu.BackgroundStyle.PaddingLeft = 1;
            this.itpMenu.BackgroundStyle.PaddingRight = 1;
            this.itpMenu.BackgroundStyle.PaddingTop = 1;
            this.itpMenu.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itcTopMenu,
            this.lblSplit,
            this.icpBottomMenu});
            this.itpMenu.ItemSpacing = 28;
            this.itpMenu.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itpMenu.Location = new System.Drawing.Point(3, 3);
            this.itpMenu.Name = "itpMenu";
            this.itpMenu.Size = new System.Drawing.Size(804, 416);
            this.itpMenu.TabIndex = 0;
            this.itpMenu.ItemClick += new System.EventHandler(this.itpMenu_ItemClick);
            // 
            // itcTopMenu
            // 
            this.itcTopMenu.ItemSpacing = 68;
            this.itcTopMenu.Name = "itcTopMenu";
            this.itcTopMenu.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnTaxpayerSet,
            this.btnInvoiceBookSet});
            // 
            // btnTaxpayerSet
            // 
            this.btnTaxpayerSet.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnTaxpayerSet.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.taxpayerinfo;
            this.btnTaxpayerSet.ImagePaddingHorizontal = 8;
            this.btnTaxpayerSet.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnTaxpayerSet.Name = "btnTaxpayerSet";
            this.btnTaxpayerSet.Text = "纳税人信息";
            // 
            // btnInvoiceBookSet
            // 
            this.btnInvoiceBookSet.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnInvoiceBookSet.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.invoicebookset;
            this.btnInvoiceBookSet.ImagePaddingHorizontal = 8;
            this.btnInvoiceBookSet.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnInvoiceBookSet.Name = "btnInvoiceBookSet";
            this.btnInvoiceBookSet.Text = "发票本设置";
            // 
            // lblSplit
            // 
            this.lblSplit.BorderSide = DevComponents.DotNetBar.eBorderSide.Top;
            this.lblSplit.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblSplit.Name = "lblSplit";
            this.lblSplit.PaddingBottom = -15;
            // 
            // icpBottomMenu
            // 
            this.icpBottomMenu.ItemSpacing = 68;
            this.icpBottomMenu.MultiLine = true;
            this.icpBottomMenu.Name = "icpBottomMenu";
            this.icpBottomMenu.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnCustomerSet,
            this.btnProductSet,
            this.btnBankInfoSet,
            this.btnBrandModelSet,
            this.btnCarTypeSet,
            this.btnManagementSet,
            this.btnPortSet,
            this.btnTradeModeSet,
            this.btnPaymentSet,
            this.btnTransitModeSet,
            this.btnMoneyTypeSet});
            // 
            // btnCustomerSet
            // 
            this.btnCustomerSet.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnCustomerSet.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.customerlist;
            this.btnCustomerSet.ImagePaddingHorizontal = 8;
            this.btnCustomerSet.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnCustomerSet.Name = "btnCustomerSet";
            this.btnCustomerSet.Text = "客户信息";
            this.btnCustomerSet.Tooltip = "通用信息";
            // 
            // btnProductSet
            // 
            this.btnProductSet.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnProductSet.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.productlist;
            this.btnProductSet.ImagePaddingHorizontal = 8;
            this.btnProductSet.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnProductSet.Name = "btnProductSet";
            this.btnProductSet.Text = "商品信息";
            this.btnProductSet.Tooltip = "通用信息";
            // 
            // btnBankInfoSet
            // 
            this.btnBankInfoSet.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnBankInfoSet.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.bankinfo;
            this.btnBankInfoSet.ImagePaddingHorizontal = 8;
            this.btnBankInfoSet.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnBankInfoSet.Name = "btnBankInfoSet";
            this.btnBankInfoSet.Text = "银行帐号";
            this.btnBankInfoSet.Tooltip = "通用信息";
            // 
            // btnBrandModelSet
            // 
            this.btnBrandModelSet.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnBrandModelSet.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.usecarinfolist;
            this.btnBrandModelSet.ImagePaddingHorizontal = 8;
            this.btnBrandModelSet.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnBrandModelSet.Name = "btnBrandModelSet";
            this.btnBrandModelSet.Text = "厂牌型号";
            this.btnBrandModelSet.Tooltip = "二手车信息";
            // 
            // btnCarTypeSet
            // 
            this.btnCarTypeSet.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnCarTypeSet.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.cartype;
            this.btnCarTypeSet.ImagePaddingHorizontal = 8;
            this.btnCarTypeSet.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnCarTypeSet.Name = "btnCarTypeSet";
            this.btnCarTypeSet.Text = "车辆类型";
            this.btnCarTypeSet.Tooltip = "二手车信息";
            // 
            // btnManagementSet
            // 
            this.btnManagementSet.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnManagementSet.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.carmanagement;
            this.btnManagementSet.ImagePaddingHorizontal = 8;
            this.btnManagementSet.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnManagementSet.Name = "btnManagementSet";
            this.btnManagementSet.Text = "车管所信息";
            this.btnManagementSet.Tooltip = "二手车信息";
            // 
            // btnPortSet
            // 
            this.btnPortSet.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnPortSet.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.port;
            this.btnPortSet.ImagePaddingHorizontal = 8;
            this.btnPortSet.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnPortSet.Name = "btnPortSet";
            this.btnPortSet.Text = "港口设置";
            this.btnPortSet.Tooltip = "出口商品信息";
            // 
            // btnTradeModeSet
            // 
            this.btnTradeModeSet.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnTradeModeSet.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.transmode;
            this.btnTradeModeSet.ImagePaddingHorizontal = 8;
            this.btnTradeModeSet.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnTradeModeSet.Name = "btnTradeModeSet";
            this.btnTradeModeSet.Text = "贸易方式";
            this.btnTradeModeSet.Tooltip = "出口商品信息";
            // 
            // btnPaymentSet
            // 
            this.btnPaymentSet.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnPaymentSet.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.payment;
            this.btnPaymentSet.ImagePaddingHorizontal = 8;
            this.btnPaymentSet.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnPaymentSet.Name = "btnPaymentSet";
            this.btnPaymentSet.Text = "收汇方式";
            this.btnPaymentSet.Tooltip = "出口商品信息";
            // 
            // btnTransitModeSet
            // 
            this.btnTransitModeSet.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnTransitModeSet.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.transit;
            this.btnTransitModeSet.ImagePaddingHorizontal = 8;
            this.btnTransitModeSet.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnTransitModeSet.Name = "btnTransitModeSet";
            this.btnTransitModeSet.Text = "运输工具";
            this.btnTransitModeSet.Tooltip = "出口商品信息";
            // 
            // btnMoneyTypeSet
            // 
            this.btnMoneyTypeSet.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMoneyTypeSet.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.moneytype;
            this.btnMoneyTypeSet.ImagePaddingHorizontal = 8;
            this.btnMoneyTypeSet.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnMoneyTypeSet.Name = "btnMoneyTypeSet";
            this.btnMoneyTypeSet.Text = "币种设置";
            this.btnMoneyTypeSet.Tooltip = "出口商品信息";
            // 
            // UcBaseDataOperPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.itpMenu);
            this.Name = "UcBaseDataOperPage";
            this.Size = new System.Drawing.Size(815, 422);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.ItemPanel itpMenu;
        private DevComponents.DotNetBar.ItemContainer itcTopMenu;
        private DevComponents.DotNetBar.ButtonItem btnTaxpayerSet;
        private DevComponents.DotNetBar.ButtonItem btnInvoiceBookSet;
        private DevComponents.DotNetBar.LabelItem lblSplit;
        private DevComponents.DotNetBar.ItemContainer icpBottomMenu;
        private DevComponents.DotNetBar.ButtonItem btnCustomerSet;
        private DevComponents.DotNetBar.ButtonItem btnProductSet;
        private DevComponents.DotNetBar.ButtonItem btnBrandModelSet;
        private DevComponents.DotNetBar.ButtonItem btnCarTypeSet;
        private DevComponents.DotNetBar.ButtonItem btnManagementSet;
        private DevComponents.DotNetBar.ButtonItem btnPortSet;
        private DevComponents.DotNetBar.ButtonItem btnTradeModeSet;
        private DevComponents.DotNetBar.ButtonItem btnPaymentSet;
        private DevComponents.DotNetBar.ButtonItem btnTransitModeSet;
        private DevComponents.DotNetBar.ButtonItem btnMoneyTypeSet;
        private DevComponents.DotNetBar.ButtonItem btnBankInfoSet;
    }
}

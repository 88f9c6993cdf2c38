namespace DALRETIX.InvoiceMgr.Main.UcControls.WelcomePageControl
{
    partial class UcInvoiceOperPage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.itpCommonInvoice = new DevComponents.DotNetBar.ItemPanel();
            this.btnInvoice001 = new DevComponents.DotNetBar.ButtonItem();
            this.btnItem21330 = new DevComponents.DotNetBar.ButtonItem();
            this.btnItem21340 = new DevComponents.DotNetBar.ButtonItem();
            this.btnItem21350 = new DevComponents.DotNetBar.ButtonItem();
            this.btnInvoice002 = new DevComponents.DotNetBar.ButtonItem();
            this.btnInvoice003 = new DevComponents.DotNetBar.ButtonItem();
            this.btnInvoice004 = new DevComponents.DotNetBar.ButtonItem();
            this.picBackgroundImage = new System.Windows.Forms.PictureBox();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.itpOtherInvoice = new DevComponents.DotNetBar.ItemPanel();
            this.btnInvoice005 = new DevComponents.DotNetBar.ButtonItem();
            this.btnInvoice006 = new DevComponents.DotNetBar.ButtonItem();
            this.btnInvoice007 = new DevComponents.DotNetBar.ButtonItem();
            this.btnInvoice008 = new DevComponents.DotNetBar.ButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.picBackgroundImage)).BeginInit();
            this.SuspendLayout();
            // 
            // itpCommonInvoice
            // 
            this.itpCommonInvoice.BackColor = System.Drawing.Color.Transparent;
            this.itpCommonInvoice.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itpCommonInvoice.BackgroundStyle.BorderBottomWidth = 1;
            this.itpCommonInvoice.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.itpCommonInvoice.BackgroundStyle.BorderLeftWidth = 1;
            this.itpCommonInvoice.BackgroundStyle.BorderRightWidth = 1;
            this.itpCommonInvoice.BackgroundStyle.BorderTopWidth = 1;
            this.itpCommonInvoice.BackgroundStyle.PaddingBottom = 1;
            this.itpCommonInvoice.BackgroundStyle.PaddingLeft = 1;
            this.itpCommonInvoice.BackgroundStyle.PaddingRight = 1;
            this.itpCommonInvoice.BackgroundStyle.PaddingTop = 1;
            this.itpCommonInvoice.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnInvoice001,
            this.btnInvoice002,
            this.btnInvoice003,
            this.btnInvoice004});
            this.itpCommonInvoice.ItemSpacing = 88;
            this.itpCommonInvoice.Location = new System.Drawing.Point(68, 67);
            this.itpCommonInvoice.MultiLine = true;
            this.itpCommonInvoice.Name = "itpCommonInvoice";
            this.itpCommonInvoice.Size = new System.Drawing.Size(726, 147);
            this.itpCommonInvoice.TabIndex = 1;
            this.itpCommonInvoice.ItemClick += new System.EventHandler(this.itpCommonInvoice_ItemClick);
            // 
            // btnInvoice001
            // 
            this.btnInvoice001.AutoExpandOnClick = true;
            this.btnInvoice001.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnInvoice001.Enabled = false;
            this.btnInvoice001.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.commoninvoice_normal;
            this.btnInvoice001.ImagePaddingHorizontal = 8;
            this.btnInvoice001.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnInvoice001.Name = "btnInvoice001";
            this.btnInvoice001.PulseSpeed = 20;
            this.btnInvoice001.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnItem21330,
            this.btnItem21340,
            this.btnItem21350});
            this.btnInvoice001.Text = "通用机打发票<br />(190*101.6)";
            // 
            // btnItem21330
            // 
            this.btnItem21330.Enabled = false;
            this.btnItem21330.ImagePaddingHorizontal = 8;
            this.btnItem21330.Name = "btnItem21330";
            this.btnItem21330.Text = "通用机打发票(190*101.6)三联";
            // 
            // btnItem21340
            // 
            this.btnItem21340.Enabled = false;
            this.btnItem21340.ImagePaddingHorizontal = 8;
            this.btnItem21340.Name = "btnItem21340";
            this.btnItem21340.Text = "通用机打发票(190*101.6)四联";
            // 
            // btnItem21350
            // 
            this.btnItem21350.Enabled = false;
            this.btnItem21350.ImagePaddingHorizontal = 8;
            this.btnItem21350.Name = "btnItem21350";
            this.btnItem21350.Text = "通用机打发票(190*101.6)五联";
            // 
            // btnInvoice002
            // 
            this.btnInvoice002.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnInvoice002.Enabled = false;
            this.btnInvoice002.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.commoninvoice_normal;
            this.btnInvoice002.ImagePaddingHorizontal = 8;
            this.btnInvoice002.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnInvoice002.Name = "btnInvoice002";
            this.btnInvoice002.Text = "通用机打发票<br />(210*139.7)";
            // 
            // btnInvoice003
            // 
            this.btnInvoice003.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnInvoice003.Enabled = false;
            this.btnInvoice003.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.commoninvoice_normal;
            this.btnInvoice003.ImagePaddingHorizontal = 8;
            this.btnInvoice003.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnInvoice003.Name = "btnInvoice003";
            this.btnInvoice003.Text = "通用机打发票<br />(241*177.8)";
            // 
            // btnInvoice004
            // 
            this.btnInvoice004.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnInvoice004.Enabled = false;
            this.btnInvoice004.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.commoninvoice_normal;
            this.btnInvoice004.ImagePaddingHorizontal = 8;
            this.btnInvoice004.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnInvoice004.Name = "btnInvoice004";
            this.btnInvoice004.Text = "通用机打发票<br />(210*297)";
            // 
            // picBackgroundImage
            // 
            this.picBackgroundImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBackgroundImage.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.invoice_create_wel;
            this.picBackgroundImage.Location = new System.Drawing.Point(0, 0);
            this.picBackgroundImage.Name = "picBackgroundImage";
            this.picBackgroundImage.Size = new System.Drawing.Size(875, 474);
            this.picBackgroundImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBackgroundImage.TabIndex = 0;
            this.picBackgroundImage.TabStop = false;
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(875, 474);
            this.pnlMain.TabIndex = 3;
            // 
            // itpOtherInvoice
            // 
            this.itpOtherInvoice.BackColor = System.Drawing.Color.Transparent;
            this.itpOtherInvoice.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itpOtherInvoice.BackgroundStyle.BorderBottomWidth = 1;
            this.itpOtherInvoice.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.itpOtherInvoice.BackgroundStyle.BorderLeftWidth = 1;
            this.itpOtherInvoice.BackgroundStyle.BorderRightWidth = 1;
            this.itpOtherInvoice.BackgroundStyle.BorderTopWidth = 1;
            this.itpOtherInvoice.BackgroundStyle.PaddingBottom = 1;
            this.itpOtherInvoice.BackgroundStyle.PaddingLeft = 1;
            this.itpOtherInvoice.BackgroundStyle.PaddingRight = 1;
            this.itpOtherInvoice.BackgroundStyle.PaddingTop = 1;
            this.itpOtherInvoice.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnInvoice005,
            this.btnInvoice006,
            this.btnInvoice007,
            this.btnInvoice008});
            this.itpOtherInvoice.ItemSpacing = 88;
            this.itpOtherInvoice.Location = new System.Drawing.Point(74, 316);
            this.itpOtherInvoice.MultiLine = true;
            this.itpOtherInvoice.Name = "itpOtherInvoice";
            this.itpOtherInvoice.Size = new System.Drawing.Size(726, 133);
            this.itpOtherInvoice.TabIndex = 7;
            this.itpOtherInvoice.ItemClick += new System.EventHandler(this.itpCommonInvoice_ItemClick);
            // 
            // btnInvoice005
            // 
            this.btnInvoice005.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnInvoice005.Enabled = false;
            this.btnInvoice005.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.usedcarinvoice;
            this.btnInvoice005.ImagePaddingHorizontal = 8;
            this.btnInvoice005.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnInvoice005.Name = "btnInvoice005";
            this.btnInvoice005.Text = "二手车销售发票";
            // 
            // btnInvoice006
            // 
            this.btnInvoice006.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnInvoice006.Enabled = false;
            this.btnInvoice006.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.outfallinvoice;
            this.btnInvoice006.ImagePaddingHorizontal = 8;
            this.btnInvoice006.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnInvoice006.Name = "btnInvoice006";
            this.btnInvoice006.Text = "出口商品发票";
            // 
            // btnInvoice007
            // 
            this.btnInvoice007.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnInvoice007.Enabled = false;
            this.btnInvoice007.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.transportinvoice;
            this.btnInvoice007.ImagePaddingHorizontal = 8;
            this.btnInvoice007.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnInvoice007.Name = "btnInvoice007";
            this.btnInvoice007.Text = "货物运输业发票";
            // 
            // btnInvoice008
            // 
            this.btnInvoice008.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnInvoice008.Enabled = false;
            this.btnInvoice008.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.ticketinvoice;
            this.btnInvoice008.ImagePaddingHorizontal = 8;
            this.btnInvoice008.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnInvoice008.Name = "btnInvoice008";
            this.btnInvoice008.Text = "非货物运输业发票";
            // 
            // UcInvoiceOperPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.itpOtherInvoice);
            this.Controls.Add(this.itpCommonInvoice);
            this.Controls.Add(this.picBackgroundImage);
            this.Controls.Add(this.pnlMain);
            this.Name = "UcInvoiceOperPage";
            this.Size = new System.Drawing.Size(875, 474);
            this.Load += new System.EventHandler(this.UcInvoiceOperPage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picBackgroundImage)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox picBackgroundImage;
        private DevComponents.DotNetBar.ItemPanel itpCommonInvoice;
        private System.Windows.Forms.Panel pnlMain;
        private DevComponents.DotNetBar.ButtonItem btnInvoice001;
        private DevComponents.DotNetBar.ButtonItem btnInvoice004;
        private DevComponents.DotNetBar.ButtonItem btnInvoice003;
        private DevComponents.DotNetBar.ButtonItem btnInvoice002;
        private DevComponents.DotNetBar.ItemPanel itpOtherInvoice;
        private DevComponents.DotNetBar.ButtonItem btnInvoice005;
        private DevComponents.DotNetBar.ButtonItem btnInvoice006;
        private DevComponents.DotNetBar.ButtonItem btnInvoice007;
        private DevComponents.DotNetBar.ButtonItem btnInvoice008;
        private DevComponents.DotNetBar.ButtonItem btnItem21330;
        private DevComponents.DotNetBar.ButtonItem btnItem21340;
        private DevComponents.DotNetBar.ButtonItem btnItem21350;
    }
}

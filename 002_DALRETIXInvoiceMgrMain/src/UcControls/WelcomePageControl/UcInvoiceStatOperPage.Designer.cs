namespace DALRETIX.InvoiceMgr.Main.UcControls.WelcomePageControl
{
    partial class UcInvoiceStatOperPage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.itpDataMgr = new DevComponents.DotNetBar.ItemPanel();
            this.btnInvoiceStat = new DevComponents.DotNetBar.ButtonItem();
            this.btnInvoiceInventory = new DevComponents.DotNetBar.ButtonItem();
            this.btnInvoiceOffsetList = new DevComponents.DotNetBar.ButtonItem();
            this.picBackgroundImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picBackgroundImage)).BeginInit();
            this.SuspendLayout();
            // 
            // itpDataMgr
            // 
            this.itpDataMgr.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.itpDataMgr.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itpDataMgr.BackgroundStyle.BorderBottomWidth = 1;
            this.itpDataMgr.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.itpDataMgr.BackgroundStyle.BorderLeftWidth = 1;
            this.itpDataMgr.BackgroundStyle.BorderRightWidth = 1;
            this.itpDataMgr.BackgroundStyle.BorderTopWidth = 1;
            this.itpDataMgr.BackgroundStyle.PaddingBottom = 1;
            this.itpDataMgr.BackgroundStyle.PaddingLeft = 1;
            this.itpDataMgr.BackgroundStyle.PaddingRight = 1;
            this.itpDataMgr.BackgroundStyle.PaddingTop = 1;
            this.itpDataMgr.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnInvoiceStat,
            this.btnInvoiceInventory,
            this.btnInvoiceOffsetList});
            this.itpDataMgr.ItemSpacing = 88;
            this.itpDataMgr.Location = new System.Drawing.Point(23, 48);
            this.itpDataMgr.MultiLine = true;
            this.itpDataMgr.Name = "itpDataMgr";
            this.itpDataMgr.Size = new System.Drawing.Size(643, 106);
            this.itpDataMgr.TabIndex = 3;
            this.itpDataMgr.ItemClick += new System.EventHandler(this.itpDataMgr_ItemClick);
            // 
            // btnInvoiceStat
            // 
            this.btnInvoiceStat.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnInvoiceStat.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.invoicerat;
            this.btnInvoiceStat.ImagePaddingHorizontal = 8;
            this.btnInvoiceStat.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnInvoiceStat.Name = "btnInvoiceStat";
            this.btnInvoiceStat.Text = "开票统计";
            // 
            // btnInvoiceInventory
            // 
            this.btnInvoiceInventory.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnInvoiceInventory.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.invoiceinventory;
            this.btnInvoiceInventory.ImagePaddingHorizontal = 8;
            this.btnInvoiceInventory.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnInvoiceInventory.Name = "btnInvoiceInventory";
            this.btnInvoiceInventory.Text = "记账清单";
            // 
            // btnInvoiceOffsetList
            // 
            this.btnInvoiceOffsetList.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnInvoiceOffsetList.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.invoiceoffsetlist;
            this.btnInvoiceOffsetList.ImagePaddingHorizontal = 8;
            this.btnInvoiceOffsetList.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnInvoiceOffsetList.Name = "btnInvoiceOffsetList";
            this.btnInvoiceOffsetList.Text = "抵扣清单";
            // 
            // picBackgroundImage
            // 
            this.picBackgroundImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBackgroundImage.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.invoicestat_wel;
            this.picBackgroundImage.Location = new System.Drawing.Point(0, 0);
            this.picBackgroundImage.Name = "picBackgroundImage";
            this.picBackgroundImage.Size = new System.Drawing.Size(700, 400);
            this.picBackgroundImage.TabIndex = 4;
            this.picBackgroundImage.TabStop = false;
            // 
            // UcInvoiceStatOperPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.itpDataMgr);
            this.Controls.Add(this.picBackgroundImage);
            this.Name = "UcInvoiceStatOperPage";
            this.Size = new System.Drawing.Size(700, 400);
            ((System.ComponentModel.ISupportInitialize)(this.picBackgroundImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.ItemPanel itpDataMgr;
        private DevComponents.DotNetBar.ButtonItem btnInvoiceStat;
        private DevComponents.DotNetBar.ButtonItem btnInvoiceInventory;
        private DevComponents.DotNetBar.ButtonItem btnInvoiceOffsetList;
        private System.Windows.Forms.PictureBox picBackgroundImage;
    }
}

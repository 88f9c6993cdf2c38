namespace DALRETIX.InvoiceMgr.Main.UcControls.WelcomePageControl
{
    partial class UcDataMgrPage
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.itpDataMgr = new DevComponents.DotNetBar.ItemPanel();
            this.btnBackup = new DevComponents.DotNetBar.ButtonItem();
            this.btnRestore = new DevComponents.DotNetBar.ButtonItem();
            this.btnDataClear = new DevComponents.DotNetBar.ButtonItem();
            this.picBackgroundImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picBackgroundImage)).BeginInit();
            this.SuspendLayout();
            // 
            // itpDataMgr
            // 
            this.itpDataMgr.BackColor = System.Drawing.Color.Transparent;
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
            this.btnBackup,
            this.btnRestore,
            this.btnDataClear});
            this.itpDataMgr.ItemSpacing = 88;
            this.itpDataMgr.Location = new System.Drawing.Point(23, 48);
            this.itpDataMgr.MultiLine = true;
            this.itpDataMgr.Name = "itpDataMgr";
            this.itpDataMgr.Size = new System.Drawing.Size(658, 106);
            this.itpDataMgr.TabIndex = 2;
            this.itpDataMgr.ItemClick += new System.EventHandler(this.itpDataMgr_ItemClick);
            // 
            // btnBackup
            // 
            this.btnBackup.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnBackup.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.backup;
            this.btnBackup.ImagePaddingHorizontal = 8;
            this.btnBackup.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Text = "数据备份";
            // 
            // btnRestore
            // 
            this.btnRestore.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnRestore.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.restore;
            this.btnRestore.ImagePaddingHorizontal = 8;
            this.btnRestore.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Text = "数据还原";
            // 
            // btnDataClear
            // 
            this.btnDataClear.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnDataClear.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.dataclear;
            this.btnDataClear.ImagePaddingHorizontal = 8;
            this.btnDataClear.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnDataClear.Name = "btnDataClear";
            this.btnDataClear.Text = "数据清理";
            this.btnDataClear.Visible = false;
            // 
            // picBackgroundImage
            // 
            this.picBackgroundImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBackgroundImage.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.datamgr_wel;
            this.picBackgroundImage.Location = new System.Drawing.Point(0, 0);
            this.picBackgroundImage.Name = "picBackgroundImage";
            this.picBackgroundImage.Size = new System.Drawing.Size(700, 400);
            this.picBackgroundImage.TabIndex = 6;
            this.picBackgroundImage.TabStop = false;
            // 
            // UcDataMgrPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.itpDataMgr);
            this.Controls.Add(this.picBackgroundImage);
            this.Name = "UcDataMgrPage";
            this.Size = new System.Drawing.Size(700, 400);
            ((System.ComponentModel.ISupportInitialize)(this.picBackgroundImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.ItemPanel itpDataMgr;
        private DevComponents.DotNetBar.ButtonItem btnBackup;
        private DevComponents.DotNetBar.ButtonItem btnRestore;
        private System.Windows.Forms.PictureBox picBackgroundImage;
        private DevComponents.DotNetBar.ButtonItem btnDataClear;
    }
}

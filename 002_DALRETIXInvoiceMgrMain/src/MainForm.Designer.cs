namespace DALRETIX.InvoiceMgr.Main
{
    partial class MainForm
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.pnlBottom = new DevComponents.DotNetBar.PanelEx();
            this.lblCompanyName = new System.Windows.Forms.LinkLabel();
            this.lblLoginUserName = new DevComponents.DotNetBar.LabelX();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlMenu = new DevComponents.DotNetBar.PanelEx();
            this.lblHelpFile = new DevComponents.DotNetBar.LabelX();
            this.lblSystemOption = new DevComponents.DotNetBar.LabelX();
            this.lblDataMgr = new DevComponents.DotNetBar.LabelX();
            this.lblBaseDataSet = new DevComponents.DotNetBar.LabelX();
            this.lblInvoiceStat = new DevComponents.DotNetBar.LabelX();
            this.lblInvoiceToRed = new DevComponents.DotNetBar.LabelX();
            this.lblInvoiceDump = new DevComponents.DotNetBar.LabelX();
            this.lblInvoiceSearch = new DevComponents.DotNetBar.LabelX();
            this.lblInvoiceCreate = new DevComponents.DotNetBar.LabelX();
            this.picMenuBar = new System.Windows.Forms.PictureBox();
            this.espSplitter = new DevComponents.DotNetBar.ExpandableSplitter();
            this.pnlNavTitle = new DevComponents.DotNetBar.PanelEx();
            this.lblNavTitle = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlBanner = new System.Windows.Forms.Panel();
            this.picChangeLoginUser = new System.Windows.Forms.PictureBox();
            this.picWelcomePage = new System.Windows.Forms.PictureBox();
            this.picAppUpdate = new System.Windows.Forms.PictureBox();
            this.picAppExit = new System.Windows.Forms.PictureBox();
            this.lblWelcomeTitle = new System.Windows.Forms.LinkLabel();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.pnlBottom.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMenuBar)).BeginInit();
            this.pnlNavTitle.SuspendLayout();
            this.pnlBanner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picChangeLoginUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWelcomePage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAppUpdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAppExit)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlBottom.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlBottom.Controls.Add(this.lblCompanyName);
            this.pnlBottom.Controls.Add(this.lblLoginUserName);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 571);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1021, 28);
            this.pnlBottom.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlBottom.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlBottom.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlBottom.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlBottom.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlBottom.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlBottom.Style.GradientAngle = 90;
            this.pnlBottom.TabIndex = 3;
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCompanyName.AutoSize = true;
            this.lblCompanyName.LinkArea = new System.Windows.Forms.LinkArea(5, 20);
            this.lblCompanyName.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.lblCompanyName.Location = new System.Drawing.Point(723, 8);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(252, 19);
            this.lblCompanyName.TabIndex = 2;
            this.lblCompanyName.TabStop = true;
            this.lblCompanyName.Text = "技术支持：星河示例软件技术开发服务集团有限责任公司";
            this.lblCompanyName.UseCompatibleTextRendering = true;
            // 
            // lblLoginUserName
            // 
            this.lblLoginUserName.AutoSize = true;
            this.lblLoginUserName.Location = new System.Drawing.Point(25, 6);
            this.lblLoginUserName.Name = "lblLoginUserName";
            this.lblLoginUserName.Size = new System.Drawing.Size(93, 18);
            this.lblLoginUserName.TabIndex = 1;
            this.lblLoginUserName.Text = "当前登录用户：";
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = System.Drawing.Color.White;
            this.pnlLeft.Controls.Add(this.pnlMenu);
            this.pnlLeft.Controls.Add(this.picMenuBar);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 116);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(250, 455);
            this.pnlLeft.TabIndex = 4;
            // 
            // pnlMenu
            // 
            this.pnlMenu.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlMenu.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlMenu.Controls.Add(this.lblHelpFile);
            this.pnlMenu.Controls.Add(this.lblSystemOption);
            this.pnlMenu.Controls.Add(this.lblDataMgr);
            this.pnlMenu.Controls.Add(this.lblBaseDataSet);
            this.pnlMenu.Controls.Add(this.lblInvoiceStat);
            this.pnlMenu.Controls.Add(this.lblInvoiceToRed);
            this.pnlMenu.Controls.Add(this.lblInvoiceDump);
            this.pnlMenu.Controls.Add(this.lblInvoiceSearch);
            this.pnlMenu.Controls.Add(this.lblInvoiceCreate);
            this.pnlMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMenu.Location = new System.Drawing.Point(0, 44);
            this.pnlMenu.Name = "pnlMenu";
            this.pnlMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.pnlMenu.Size = new System.Drawing.Size(250, 411);
            this.pnlMenu.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlMenu.Style.BackColor1.Color = System.Drawing.Color.FromArgb(175, 210, 255);
            this.pnlMenu.Style.BackColor2.Color = System.Drawing.Color.White;
            this.pnlMenu.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlMenu.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlMenu.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.None;
            this.pnlMenu.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlMenu.Style.GradientAngle = 90;
            this.pnlMenu.TabIndex = 2;
            // 
            // lblHelpFile
            // 
            this.lblHelpFile.BackgroundImage = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.menuitem_bg_normal;
            this.lblHelpFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lblHelpFile.BackgroundStyle.PaddingLeft = 20;
            this.lblHelpFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHelpFile.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHelpFile.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.helpfile_icon;
            this.lblHelpFile.Location = new System.Drawing.Point(0, 365);
            this.lblHelpFile.Name = "lblHelpFile";
            this.lblHelpFile.Size = new System.Drawing.Size(250, 45);
            this.lblHelpFile.TabIndex = 16;
            this.lblHelpFile.Text = "帮助文档";
            this.lblHelpFile.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lblHelpFile.MouseLeave += new System.EventHandler(this.lblInvoiceCreate_MouseLeave);
            this.lblHelpFile.Click += new System.EventHandler(this.lblInvoiceCreate_Click);
            this.lblHelpFile.MouseEnter += new System.EventHandler(this.lblInvoiceCreate_MouseEnter);
            // 
            // lblSystemOption
            // 
            this.lblSystemOption.BackgroundImage = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.menuitem_bg_normal;
            this.lblSystemOption.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lblSystemOption.BackgroundStyle.PaddingLeft = 20;
            this.lblSystemOption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSystemOption.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSystemOption.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.system_option_icon;
            this.lblSystemOption.Location = new System.Drawing.Point(0, 320);
            this.lblSystemOption.Name = "lblSystemOption";
            this.lblSystemOption.Size = new System.Drawing.Size(250, 45);
            this.lblSystemOption.TabIndex = 15;
            this.lblSystemOption.Text = "系统设置";
            this.lblSystemOption.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lblSystemOption.MouseLeave += new System.EventHandler(this.lblInvoiceCreate_MouseLeave);
            this.lblSystemOption.Click += new System.EventHandler(this.lblInvoiceCreate_Click);
            this.lblSystemOption.MouseEnter += new System.EventHandler(this.lblInvoiceCreate_MouseEnter);
            // 
            // lblDataMgr
            // 
            this.lblDataMgr.BackgroundImage = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.menuitem_bg_normal;
            this.lblDataMgr.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lblDataMgr.BackgroundStyle.PaddingLeft = 20;
            this.lblDataMgr.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDataMgr.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDataMgr.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.datamgr_icon;
            this.lblDataMgr.Location = new System.Drawing.Point(0, 275);
            this.lblDataMgr.Name = "lblDataMgr";
            this.lblDataMgr.Size = new System.Drawing.Size(250, 45);
            this.lblDataMgr.TabIndex = 14;
            this.lblDataMgr.Text = "数据管理";
            this.lblDataMgr.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lblDataMgr.MouseLeave += new System.EventHandler(this.lblInvoiceCreate_MouseLeave);
            this.lblDataMgr.Click += new System.EventHandler(this.lblInvoiceCreate_Click);
            this.lblDataMgr.MouseEnter += new System.EventHandler(this.lblInvoiceCreate_MouseEnter);
            // 
            // lblBaseDataSet
            // 
            this.lblBaseDataSet.BackgroundImage = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.menuitem_bg_normal;
            this.lblBaseDataSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lblBaseDataSet.BackgroundStyle.PaddingLeft = 20;
            this.lblBaseDataSet.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblBaseDataSet.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBaseDataSet.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.baseinfo_icon;
            this.lblBaseDataSet.Location = new System.Drawing.Point(0, 230);
            this.lblBaseDataSet.Name = "lblBaseDataSet";
            this.lblBaseDataSet.Size = new System.Drawing.Size(250, 45);
            this.lblBaseDataSet.TabIndex = 13;
            this.lblBaseDataSet.Text = "基础设置";
            this.lblBaseDataSet.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lblBaseDataSet.MouseLeave += new System.EventHandler(this.lblInvoiceCreate_MouseLeave);
            this.lblBaseDataSet.Click += new System.EventHandler(this.lblInvoiceCreate_Click);
            this.lblBaseDataSet.MouseEnter += new System.EventHandler(this.lblInvoiceCreate_MouseEnter);
            // 
            // lblInvoiceStat
            // 
            this.lblInvoiceStat.BackgroundImage = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.menuitem_bg_normal;
            this.lblInvoiceStat.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lblInvoiceStat.BackgroundStyle.PaddingLeft = 20;
            this.lblInvoiceStat.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInvoiceStat.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInvoiceStat.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.invoicestat_icon;
            this.lblInvoiceStat.Location = new System.Drawing.Point(0, 185);
            this.lblInvoiceStat.Name = "lblInvoiceStat";
            this.lblInvoiceStat.Size = new System.Drawing.Size(250, 45);
            this.lblInvoiceStat.TabIndex = 12;
            this.lblInvoiceStat.Text = "统计分析";
            this.lblInvoiceStat.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lblInvoiceStat.MouseLeave += new System.EventHandler(this.lblInvoiceCreate_MouseLeave);
            this.lblInvoiceStat.Click += new System.EventHandler(this.lblInvoiceCreate_Click);
            this.lblInvoiceStat.MouseEnter += new System.EventHandler(this.lblInvoiceCreate_MouseEnter);
            // 
            // lblInvoiceToRed
            // 
            this.lblInvoiceToRed.BackgroundImage = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.menuitem_bg_normal;
            this.lblInvoiceToRed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lblInvoiceToRed.BackgroundStyle.PaddingLeft = 20;
            this.lblInvoiceToRed.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInvoiceToRed.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInvoiceToRed.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.invoicetored_icon;
            this.lblInvoiceToRed.Location = new System.Drawing.Point(0, 140);
            this.lblInvoiceToRed.Name = "lblInvoiceToRed";
            this.lblInvoiceToRed.Size = new System.Drawing.Size(250, 45);
            this.lblInvoiceToRed.TabIndex = 18;
            this.lblInvoiceToRed.Text = "发票冲红";
            this.lblInvoiceToRed.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lblInvoiceToRed.MouseLeave += new System.EventHandler(this.lblInvoiceCreate_MouseLeave);
            this.lblInvoiceToRed.Click += new System.EventHandler(this.lblInvoiceCreate_Click);
            this.lblInvoiceToRed.MouseEnter += new System.EventHandler(this.lblInvoiceCreate_MouseEnter);
            // 
            // lblInvoiceDump
            // 
            this.lblInvoiceDump.BackgroundImage = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.menuitem_bg_normal;
            this.lblInvoiceDump.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lblInvoiceDump.BackgroundStyle.PaddingLeft = 20;
            this.lblInvoiceDump.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInvoiceDump.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInvoiceDump.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.invoicedump_icon;
            this.lblInvoiceDump.Location = new System.Drawing.Point(0, 95);
            this.lblInvoiceDump.Name = "lblInvoiceDump";
            this.lblInvoiceDump.Size = new System.Drawing.Size(250, 45);
            this.lblInvoiceDump.TabIndex = 17;
            this.lblInvoiceDump.Text = "发票作废";
            this.lblInvoiceDump.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lblInvoiceDump.MouseLeave += new System.EventHandler(this.lblInvoiceCreate_MouseLeave);
            this.lblInvoiceDump.Click += new System.EventHandler(this.lblInvoiceCreate_Click);
            this.lblInvoiceDump.MouseEnter += new System.EventHandler(this.lblInvoiceCreate_MouseEnter);
            // 
            // lblInvoiceSearch
            // 
            this.lblInvoiceSearch.BackgroundImage = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.menuitem_bg_normal;
            this.lblInvoiceSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lblInvoiceSearch.BackgroundStyle.PaddingLeft = 20;
            this.lblInvoiceSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInvoiceSearch.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInvoiceSearch.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.invoicesearch_icon;
            this.lblInvoiceSearch.Location = new System.Drawing.Point(0, 50);
            this.lblInvoiceSearch.Name = "lblInvoiceSearch";
            this.lblInvoiceSearch.Size = new System.Drawing.Size(250, 45);
            this.lblInvoiceSearch.TabIndex = 11;
            this.lblInvoiceSearch.Text = "发票查询";
            this.lblInvoiceSearch.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lblInvoiceSearch.MouseLeave += new System.EventHandler(this.lblInvoiceCreate_MouseLeave);
            this.lblInvoiceSearch.Click += new System.EventHandler(this.lblInvoiceCreate_Click);
            this.lblInvoiceSearch.MouseEnter += new System.EventHandler(this.lblInvoiceCreate_MouseEnter);
            // 
            // lblInvoiceCreate
            // 
            this.lblInvoiceCreate.BackgroundImage = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.menuitem_bg_normal;
            this.lblInvoiceCreate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lblInvoiceCreate.BackgroundStyle.PaddingLeft = 20;
            this.lblInvoiceCreate.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInvoiceCreate.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInvoiceCreate.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.invoice_create_icon;
            this.lblInvoiceCreate.Location = new System.Drawing.Point(0, 5);
            this.lblInvoiceCreate.Name = "lblInvoiceCreate";
            this.lblInvoiceCreate.Size = new System.Drawing.Size(250, 45);
            this.lblInvoiceCreate.TabIndex = 10;
            this.lblInvoiceCreate.Text = "发票开具";
            this.lblInvoiceCreate.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lblInvoiceCreate.MouseLeave += new System.EventHandler(this.lblInvoiceCreate_MouseLeave);
            this.lblInvoiceCreate.Click += new System.EventHandler(this.lblInvoiceCreate_Click);
            this.lblInvoiceCreate.MouseEnter += new System.EventHandler(this.lblInvoiceCreate_MouseEnter);
            // 
            // picMenuBar
            // 
            this.picMenuBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.picMenuBar.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.menubar;
            this.picMenuBar.Location = new System.Drawing.Point(0, 0);
            this.picMenuBar.Name = "picMenuBar";
            this.picMenuBar.Size = new System.Drawing.Size(250, 44);
            this.picMenuBar.TabIndex = 1;
            this.picMenuBar.TabStop = false;
            // 
            // espSplitter
            // 
            this.espSplitter.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.espSplitter.BackColor2 = System.Drawing.Color.FromArgb(101, 147, 207);
            this.espSplitter.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.espSplitter.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.espSplitter.Cursor = System.Windows.Forms.Cursors.Default;
            this.espSplitter.Enabled = false;
            this.espSplitter.Expandable = false;
            this.espSplitter.ExpandActionClick = false;
            this.espSplitter.ExpandFillColor = System.Drawing.Color.FromArgb(101, 147, 207);
            this.espSplitter.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.espSplitter.ExpandLineColor = System.Drawing.Color.FromArgb(173, 200, 234);
            this.espSplitter.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.DockSiteBackColor;
            this.espSplitter.GripDarkColor = System.Drawing.Color.FromArgb(173, 200, 234);
            this.espSplitter.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.DockSiteBackColor;
            this.espSplitter.GripLightColor = System.Drawing.Color.FromArgb(173, 200, 234);
            this.espSplitter.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.DockSiteBackColor;
            this.espSplitter.HotBackColor = System.Drawing.Color.FromArgb(173, 200, 234);
            this.espSplitter.HotBackColor2 = System.Drawing.Color.FromArgb(173, 200, 234);
            this.espSplitter.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.DockSiteBackColor;
            this.espSplitter.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.DockSiteBackColor;
            this.espSplitter.HotExpandFillColor = System.Drawing.Color.FromArgb(101, 147, 207);
            this.espSplitter.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.espSplitter.HotExpandLineColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.espSplitter.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.espSplitter.HotGripDarkColor = System.Drawing.Color.FromArgb(101, 147, 207);
            this.espSplitter.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.espSplitter.HotGripLightColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.espSplitter.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.espSplitter.Location = new System.Drawing.Point(250, 116);
            this.espSplitter.Name = "espSplitter";
            this.espSplitter.Size = new System.Drawing.Size(6, 455);
            this.espSplitter.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.espSplitter.TabIndex = 5;
            this.espSplitter.TabStop = false;
            // 
            // pnlNavTitle
            // 
            this.pnlNavTitle.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlNavTitle.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlNavTitle.Controls.Add(this.lblNavTitle);
            this.pnlNavTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNavTitle.Location = new System.Drawing.Point(256, 116);
            this.pnlNavTitle.Name = "pnlNavTitle";
            this.pnlNavTitle.Size = new System.Drawing.Size(765, 30);
            this.pnlNavTitle.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlNavTitle.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlNavTitle.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlNavTitle.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlNavTitle.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlNavTitle.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.pnlNavTitle.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlNavTitle.Style.GradientAngle = 90;
            this.pnlNavTitle.TabIndex = 6;
            // 
            // lblNavTitle
            // 
            this.lblNavTitle.AutoSize = true;
            this.lblNavTitle.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            this.lblNavTitle.Location = new System.Drawing.Point(18, 9);
            this.lblNavTitle.Name = "lblNavTitle";
            this.lblNavTitle.Size = new System.Drawing.Size(41, 12);
            this.lblNavTitle.TabIndex = 1;
            this.lblNavTitle.Tag = "欢迎使用 示例单位 普通发票管理系统";
            this.lblNavTitle.Text = "label1";
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            this.pnlMain.BackColor = System.Drawing.Color.White;
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(256, 146);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(765, 425);
            this.pnlMain.TabIndex = 7;
            // 
            // pnlBanner
            // 
            this.pnlBanner.BackgroundImage = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.index_top_bg;
            this.pnlBanner.Controls.Add(this.picChangeLoginUser);
            this.pnlBanner.Controls.Add(this.picWelcomePage);
            this.pnlBanner.Controls.Add(this.picAppUpdate);
            this.pnlBanner.Controls.Add(this.picAppExit);
            this.pnlBanner.Controls.Add(this.lblWelcomeTitle);
            this.pnlBanner.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBanner.Location = new System.Drawing.Point(0, 0);
            this.pnlBanner.Name = "pnlBanner";
            this.pnlBanner.Size = new System.Drawing.Size(1021, 116);
            this.pnlBanner.TabIndex = 9;
            // 
            // picChangeLoginUser
            // 
            this.picChangeLoginUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picChangeLoginUser.BackColor = System.Drawing.Color.Transparent;
            this.picChangeLoginUser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picChangeLoginUser.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.changeuser_normal;
            this.picChangeLoginUser.Location = new System.Drawing.Point(713, 44);
            this.picChangeLoginUser.Name = "picChangeLoginUser";
            this.picChangeLoginUser.Size = new System.Drawing.Size(50, 55);
            this.picChangeLoginUser.TabIndex = 10;
            this.picChangeLoginUser.TabStop = false;
            this.picChangeLoginUser.MouseLeave += new System.EventHandler(this.picWelcomePage_MouseLeave);
            this.picChangeLoginUser.Click += new System.EventHandler(this.picWelcomePage_Click);
            this.picChangeLoginUser.MouseEnter += new System.EventHandler(this.picWelcomePage_MouseEnter);
            // 
            // picWelcomePage
            // 
            this.picWelcomePage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picWelcomePage.BackColor = System.Drawing.Color.Transparent;
            this.picWelcomePage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picWelcomePage.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.welcomepage_normal;
            this.picWelcomePage.Location = new System.Drawing.Point(784, 44);
            this.picWelcomePage.Name = "picWelcomePage";
            this.picWelcomePage.Size = new System.Drawing.Size(50, 55);
            this.picWelcomePage.TabIndex = 10;
            this.picWelcomePage.TabStop = false;
            this.picWelcomePage.MouseLeave += new System.EventHandler(this.picWelcomePage_MouseLeave);
            this.picWelcomePage.Click += new System.EventHandler(this.picWelcomePage_Click);
            this.picWelcomePage.MouseEnter += new System.EventHandler(this.picWelcomePage_MouseEnter);
            // 
            // picAppUpdate
            // 
            this.picAppUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picAppUpdate.BackColor = System.Drawing.Color.Transparent;
            this.picAppUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAppUpdate.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.udpate_normal;
            this.picAppUpdate.Location = new System.Drawing.Point(855, 44);
            this.picAppUpdate.Name = "picAppUpdate";
            this.picAppUpdate.Size = new System.Drawing.Size(50, 55);
            this.picAppUpdate.TabIndex = 10;
            this.picAppUpdate.TabStop = false;
            this.picAppUpdate.MouseLeave += new System.EventHandler(this.picWelcomePage_MouseLeave);
            this.picAppUpdate.Click += new System.EventHandler(this.picWelcomePage_Click);
            this.picAppUpdate.MouseEnter += new System.EventHandler(this.picWelcomePage_MouseEnter);
            // 
            // picAppExit
            // 
            this.picAppExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picAppExit.BackColor = System.Drawing.Color.Transparent;
            this.picAppExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAppExit.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.appexit_normal;
            this.picAppExit.Location = new System.Drawing.Point(926, 44);
            this.picAppExit.Name = "picAppExit";
            this.picAppExit.Size = new System.Drawing.Size(50, 55);
            this.picAppExit.TabIndex = 10;
            this.picAppExit.TabStop = false;
            this.picAppExit.MouseLeave += new System.EventHandler(this.picWelcomePage_MouseLeave);
            this.picAppExit.Click += new System.EventHandler(this.picWelcomePage_Click);
            this.picAppExit.MouseEnter += new System.EventHandler(this.picWelcomePage_MouseEnter);
            // 
            // lblWelcomeTitle
            // 
            this.lblWelcomeTitle.ActiveLinkColor = System.Drawing.Color.Yellow;
            this.lblWelcomeTitle.AutoSize = true;
            this.lblWelcomeTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblWelcomeTitle.ForeColor = System.Drawing.Color.White;
            this.lblWelcomeTitle.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lblWelcomeTitle.LinkColor = System.Drawing.Color.Yellow;
            this.lblWelcomeTitle.Location = new System.Drawing.Point(109, 87);
            this.lblWelcomeTitle.Name = "lblWelcomeTitle";
            this.lblWelcomeTitle.Size = new System.Drawing.Size(407, 12);
            this.lblWelcomeTitle.TabIndex = 9;
            this.lblWelcomeTitle.TabStop = true;
            this.lblWelcomeTitle.Tag = "尊敬的纳税人企业 {0}，欢迎使用 示例单位普通发票管理系统v1.1";
            this.lblWelcomeTitle.Text = "尊敬的纳税人企业 {0}，欢迎使用 示例单位普通发票管理系统v1.1";
            this.lblWelcomeTitle.VisitedLinkColor = System.Drawing.Color.Yellow;
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1021, 599);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlNavTitle);
            this.Controls.Add(this.espSplitter);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlBanner);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "示例单位 普通发票管理系统";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.pnlLeft.ResumeLayout(false);
            this.pnlMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picMenuBar)).EndInit();
            this.pnlNavTitle.ResumeLayout(false);
            this.pnlNavTitle.PerformLayout();
            this.pnlBanner.ResumeLayout(false);
            this.pnlBanner.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picChangeLoginUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWelcomePage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAppUpdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAppExit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx pnlBottom;
        private System.Windows.Forms.Panel pnlLeft;
        private DevComponents.DotNetBar.ExpandableSplitter espSplitter;
        private System.Windows.Forms.PictureBox picMenuBar;
        private DevComponents.DotNetBar.PanelEx pnlMenu;
        private DevComponents.DotNetBar.LabelX lblHelpFile;
        private DevComponents.DotNetBar.LabelX lblSystemOption;
        private DevComponents.DotNetBar.LabelX lblDataMgr;
        private DevComponents.DotNetBar.LabelX lblBaseDataSet;
        private DevComponents.DotNetBar.LabelX lblInvoiceStat;
        private DevComponents.DotNetBar.LabelX lblInvoiceSearch;
        private DevComponents.DotNetBar.LabelX lblInvoiceCreate;
        private DevComponents.DotNetBar.PanelEx pnlNavTitle;
        private DevComponents.DotNetBar.LabelX lblInvoiceDump;
        private DevComponents.DotNetBar.LabelX lblInvoiceToRed;
        private System.Windows.Forms.Panel pnlMain;
        private DevComponents.DotNetBar.LabelX lblLoginUserName;
        private System.Windows.Forms.Panel pnlBanner;
        private System.Windows.Forms.LinkLabel lblCompanyName;
        private System.Windows.Forms.LinkLabel lblWelcomeTitle;
        private System.Windows.Forms.PictureBox picAppExit;
        private System.Windows.Forms.PictureBox picChangeLoginUser;
        private System.Windows.Forms.PictureBox picWelcomePage;
        private System.Windows.Forms.PictureBox picAppUpdate;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Label lblNavTitle;
    }
}

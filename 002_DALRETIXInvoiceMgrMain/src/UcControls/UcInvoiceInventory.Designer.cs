namespace DALRETIX.InvoiceMgr.Main.UcControls
{
    partial class UcInvoiceInventory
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
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dateCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle moneyCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlBottomToolbar = new DevComponents.DotNetBar.PanelEx();
            this.btnPrint = new DALRETIX.InvoiceMgr.Controls.Button();
            this.btnCancel = new DALRETIX.InvoiceMgr.Controls.Button();
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.lblInvoiceType = new DevComponents.DotNetBar.LabelX();
            this.cmbInvoiceType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblBeginTime = new DevComponents.DotNetBar.LabelX();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.lblEndTime = new DevComponents.DotNetBar.LabelX();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.btnSearch = new DALRETIX.InvoiceMgr.Controls.Button();
            this.grpInvoiceList = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.dgvInvoiceList = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colInvoiceNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDrawTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDrawer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlBottomToolbar.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            this.grpInvoiceList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInvoiceList)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBottomToolbar
            // 
            this.pnlBottomToolbar.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlBottomToolbar.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlBottomToolbar.Controls.Add(this.btnPrint);
            this.pnlBottomToolbar.Controls.Add(this.btnCancel);
            this.pnlBottomToolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottomToolbar.Location = new System.Drawing.Point(0, 497);
            this.pnlBottomToolbar.Name = "pnlBottomToolbar";
            this.pnlBottomToolbar.Size = new System.Drawing.Size(822, 36);
            this.pnlBottomToolbar.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlBottomToolbar.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlBottomToolbar.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlBottomToolbar.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlBottomToolbar.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlBottomToolbar.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Top;
            this.pnlBottomToolbar.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlBottomToolbar.Style.GradientAngle = 90;
            this.pnlBottomToolbar.TabIndex = 2;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrint.Caption = "打印";
            this.btnPrint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPrint.Location = new System.Drawing.Point(612, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(78, 30);
            this.btnPrint.TabIndex = 0;
            this.btnPrint.ToolTip = null;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.Caption = "取消";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.Location = new System.Drawing.Point(702, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(78, 30);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.ToolTip = null;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlSearch
            // 
            this.pnlSearch.BackColor = System.Drawing.SystemColors.Control;
            this.pnlSearch.Controls.Add(this.lblInvoiceType);
            this.pnlSearch.Controls.Add(this.cmbInvoiceType);
            this.pnlSearch.Controls.Add(this.lblBeginTime);
            this.pnlSearch.Controls.Add(this.dtpStartTime);
            this.pnlSearch.Controls.Add(this.lblEndTime);
            this.pnlSearch.Controls.Add(this.dtpEndTime);
            this.pnlSearch.Controls.Add(this.btnSearch);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearch.Location = new System.Drawing.Point(0, 0);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(822, 45);
            this.pnlSearch.TabIndex = 0;
            // 
            // lblInvoiceType
            // 
            this.lblInvoiceType.AutoSize = true;
            this.lblInvoiceType.BackColor = System.Drawing.Color.Transparent;
            this.lblInvoiceType.Location = new System.Drawing.Point(30, 14);
            this.lblInvoiceType.Name = "lblInvoiceType";
            this.lblInvoiceType.Size = new System.Drawing.Size(81, 18);
            this.lblInvoiceType.TabIndex = 0;
            this.lblInvoiceType.Text = "发票类型：";
            // 
            // cmbInvoiceType
            // 
            this.cmbInvoiceType.DisplayMember = "Text";
            this.cmbInvoiceType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbInvoiceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInvoiceType.FormattingEnabled = true;
            this.cmbInvoiceType.ItemHeight = 15;
            this.cmbInvoiceType.Location = new System.Drawing.Point(100, 12);
            this.cmbInvoiceType.Name = "cmbInvoiceType";
            this.cmbInvoiceType.Size = new System.Drawing.Size(200, 21);
            this.cmbInvoiceType.TabIndex = 1;
            // 
            // lblBeginTime
            // 
            this.lblBeginTime.AutoSize = true;
            this.lblBeginTime.BackColor = System.Drawing.Color.Transparent;
            this.lblBeginTime.Location = new System.Drawing.Point(320, 14);
            this.lblBeginTime.Name = "lblBeginTime";
            this.lblBeginTime.Size = new System.Drawing.Size(81, 18);
            this.lblBeginTime.TabIndex = 2;
            this.lblBeginTime.Text = "开票日期起：";
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.CustomFormat = "yyyy-MM-dd";
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new System.Drawing.Point(402, 12);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new System.Drawing.Size(94, 21);
            this.dtpStartTime.TabIndex = 3;
            // 
            // lblEndTime
            // 
            this.lblEndTime.AutoSize = true;
            this.lblEndTime.BackColor = System.Drawing.Color.Transparent;
            this.lblEndTime.Location = new System.Drawing.Point(510, 14);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(81, 18);
            this.lblEndTime.TabIndex = 4;
            this.lblEndTime.Text = "开票日期止：";
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.CustomFormat = "yyyy-MM-dd";
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(592, 12);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(94, 21);
            this.dtpEndTime.TabIndex = 5;
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSearch.Caption = "查询";
            this.btnSearch.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSearch.Location = new System.Drawing.Point(707, 10);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(73, 25);
            this.btnSearch.TabIndex = 6;
            this.btnSearch.ToolTip = null;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // grpInvoiceList
            // 
            this.grpInvoiceList.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpInvoiceList.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpInvoiceList.Controls.Add(this.dgvInvoiceList);
            this.grpInvoiceList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpInvoiceList.Location = new System.Drawing.Point(0, 45);
            this.grpInvoiceList.Name = "grpInvoiceList";
            this.grpInvoiceList.Size = new System.Drawing.Size(822, 452);
            this.grpInvoiceList.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.grpInvoiceList.Style.BackColorGradientAngle = 90;
            this.grpInvoiceList.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.grpInvoiceList.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpInvoiceList.Style.BorderBottomWidth = 1;
            this.grpInvoiceList.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpInvoiceList.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpInvoiceList.Style.BorderLeftWidth = 1;
            this.grpInvoiceList.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpInvoiceList.Style.BorderRightWidth = 1;
            this.grpInvoiceList.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpInvoiceList.Style.BorderTopWidth = 1;
            this.grpInvoiceList.Style.CornerDiameter = 4;
            this.grpInvoiceList.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpInvoiceList.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpInvoiceList.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpInvoiceList.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpInvoiceList.TabIndex = 1;
            // 
            // dgvInvoiceList
            // 
            this.dgvInvoiceList.AllowUserToAddRows = false;
            this.dgvInvoiceList.AllowUserToDeleteRows = false;
            this.dgvInvoiceList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvInvoiceList.BackgroundColor = System.Drawing.Color.White;
            this.dgvInvoiceList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = System.Drawing.SystemColors.Control;
            headerCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvInvoiceList.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dgvInvoiceList.ColumnHeadersHeight = 24;
            this.dgvInvoiceList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvInvoiceList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colInvoiceNo,
            this.colDrawTime,
            this.colMoney,
            this.colDrawer});
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvInvoiceList.DefaultCellStyle = defaultCellStyle;
            this.dgvInvoiceList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvInvoiceList.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvInvoiceList.HighlightSelectedColumnHeaders = false;
            this.dgvInvoiceList.Location = new System.Drawing.Point(0, 0);
            this.dgvInvoiceList.MultiSelect = false;
            this.dgvInvoiceList.Name = "dgvInvoiceList";
            this.dgvInvoiceList.PaintEnhancedSelection = false;
            this.dgvInvoiceList.ReadOnly = true;
            this.dgvInvoiceList.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvInvoiceList.RowHeadersWidth = 10;
            this.dgvInvoiceList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvInvoiceList.RowTemplate.Height = 23;
            this.dgvInvoiceList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvInvoiceList.Size = new System.Drawing.Size(816, 446);
            this.dgvInvoiceList.TabIndex = 0;
            // 
            // colInvoiceNo
            // 
            this.colInvoiceNo.DataPropertyName = "InvoiceNo";
            this.colInvoiceNo.HeaderText = "发票号码";
            this.colInvoiceNo.Name = "colInvoiceNo";
            this.colInvoiceNo.ReadOnly = true;
            this.colInvoiceNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDrawTime
            // 
            dateCellStyle.Format = "yyyy-MM-dd";
            this.colDrawTime.DefaultCellStyle = dateCellStyle;
            this.colDrawTime.DataPropertyName = "DrawTime";
            this.colDrawTime.HeaderText = "开票日期";
            this.colDrawTime.Name = "colDrawTime";
            this.colDrawTime.ReadOnly = true;
            this.colDrawTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colMoney
            // 
            moneyCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            moneyCellStyle.Format = "N2";
            this.colMoney.DefaultCellStyle = moneyCellStyle;
            this.colMoney.DataPropertyName = "TotalMoney";
            this.colMoney.HeaderText = "金额";
            this.colMoney.Name = "colMoney";
            this.colMoney.ReadOnly = true;
            this.colMoney.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDrawer
            // 
            this.colDrawer.DataPropertyName = "Drawer";
            this.colDrawer.HeaderText = "开票人";
            this.colDrawer.Name = "colDrawer";
            this.colDrawer.ReadOnly = true;
            this.colDrawer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // UcInvoiceInventory
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.grpInvoiceList);
            this.Controls.Add(this.pnlSearch);
            this.Controls.Add(this.pnlBottomToolbar);
            this.Name = "UcInvoiceInventory";
            this.Size = new System.Drawing.Size(822, 533);
            this.Load += new System.EventHandler(this.UcInvoiceInventory_Load);
            this.pnlBottomToolbar.ResumeLayout(false);
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            this.grpInvoiceList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInvoiceList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx pnlBottomToolbar;
        private System.Windows.Forms.Panel pnlSearch;
        private DevComponents.DotNetBar.LabelX lblInvoiceType;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbInvoiceType;
        private DevComponents.DotNetBar.LabelX lblBeginTime;
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private DevComponents.DotNetBar.LabelX lblEndTime;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private DALRETIX.InvoiceMgr.Controls.Button btnSearch;
        private DALRETIX.InvoiceMgr.Controls.Button btnPrint;
        private DALRETIX.InvoiceMgr.Controls.Button btnCancel;
        private DevComponents.DotNetBar.Controls.GroupPanel grpInvoiceList;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvInvoiceList;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInvoiceNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDrawTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMoney;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDrawer;
    }
}

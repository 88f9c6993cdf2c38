using DALRETIX.InvoiceMgr.Main.UserControls;

namespace DALRETIX.InvoiceMgr.Main.UcControls
{
    partial class UcInvoiceStat : UcBaseControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.PanelEx pnlBottomToolbar;
        private DALRETIX.InvoiceMgr.Controls.Button btnCancel;
        private AxgrproLib.AxGRDisplayViewer axReportViewer;
        private System.Windows.Forms.Panel pnlSearch;
        private DevComponents.DotNetBar.LabelX lblInvoiceTime;
        private System.Windows.Forms.DateTimePicker dtpBeginTime;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbInvoiceType;
        private DevComponents.DotNetBar.LabelX lblInvoiceType;
        private DALRETIX.InvoiceMgr.Controls.Button btnSearch;
        private DevComponents.DotNetBar.LabelX lblMoneyOfMonthTitle;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvMonthInvoiceMoney;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMonth;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMoney;
        private DevComponents.DotNetBar.LabelX lblMonthOfYearTitle;
        private DevComponents.DotNetBar.LabelX lblInvoiceCount;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcInvoiceStat));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlBottomToolbar = new DevComponents.DotNetBar.PanelEx();
            this.btnCancel = new DALRETIX.InvoiceMgr.Controls.Button();
            this.axReportViewer = new AxgrproLib.AxGRDisplayViewer();
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.btnSearch = new DALRETIX.InvoiceMgr.Controls.Button();
            this.cmbInvoiceType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblInvoiceType = new DevComponents.DotNetBar.LabelX();
            this.dtpBeginTime = new System.Windows.Forms.DateTimePicker();
            this.lblInvoiceTime = new DevComponents.DotNetBar.LabelX();
            this.lblMoneyOfMonthTitle = new DevComponents.DotNetBar.LabelX();
            this.dgvMonthInvoiceMoney = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colMonth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblMonthOfYearTitle = new DevComponents.DotNetBar.LabelX();
            this.lblInvoiceCount = new DevComponents.DotNetBar.LabelX();
            this.pnlBottomToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axReportViewer)).BeginInit();
            this.pnlSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMonthInvoiceMoney)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBottomToolbar
            // 
            this.pnlBottomToolbar.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlBottomToolbar.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlBottomToolbar.Controls.Add(this.btnCancel);
            this.pnlBottomToolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottomToolbar.Location = new System.Drawing.Point(0, 497);
            this.pnlBottomToolbar.Name = "pnlBottomToolbar";
            this.pnlBottomToolbar.Size = new System.Drawing.Size(822, 36);
            // 
            // 
            // 
            this.pnlBottomToolbar.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlBottomToolbar.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlBottomToolbar.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlBottomToolbar.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlBottomToolbar.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlBottomToolbar.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Top;
            this.pnlBottomToolbar.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlBottomToolbar.Style.GradientAngle = 90;
            this.pnlBottomToolbar.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.Caption = "取消";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.FocusImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.FocusImage")));
            this.btnCancel.Image = null;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.btnCancel.Location = new System.Drawing.Point(702, 3);
            this.btnCancel.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.MouseDownImage")));
            this.btnCancel.MouseMoveImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.MouseMoveImage")));
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.NormalImage")));
            this.btnCancel.Size = new System.Drawing.Size(78, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.ToolTip = null;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // axReportViewer
            // 
            this.axReportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axReportViewer.Enabled = true;
            this.axReportViewer.Location = new System.Drawing.Point(0, 45);
            this.axReportViewer.Name = "axReportViewer";
            this.axReportViewer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axReportViewer.OcxState")));
            this.axReportViewer.Size = new System.Drawing.Size(822, 452);
            this.axReportViewer.TabIndex = 4;
            // 
            // pnlSearch
            // 
            this.pnlSearch.BackColor = System.Drawing.SystemColors.Control;
            this.pnlSearch.Controls.Add(this.btnSearch);
            this.pnlSearch.Controls.Add(this.cmbInvoiceType);
            this.pnlSearch.Controls.Add(this.lblInvoiceType);
            this.pnlSearch.Controls.Add(this.dtpBeginTime);
            this.pnlSearch.Controls.Add(this.lblInvoiceTime);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearch.Location = new System.Drawing.Point(0, 0);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(822, 45);
            this.pnlSearch.TabIndex = 5;
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSearch.Caption = "查询";
            this.btnSearch.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSearch.FocusImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.FocusImage")));
            this.btnSearch.Image = null;
            this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSearch.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.btnSearch.Location = new System.Drawing.Point(707, 10);
            this.btnSearch.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.MouseDownImage")));
            this.btnSearch.MouseMoveImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.MouseMoveImage")));
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.NormalImage")));
            this.btnSearch.Size = new System.Drawing.Size(73, 25);
            this.btnSearch.TabIndex = 34;
            this.btnSearch.ToolTip = null;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // cmbInvoiceType
            // 
            this.cmbInvoiceType.DisplayMember = "Text";
            this.cmbInvoiceType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbInvoiceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInvoiceType.FormattingEnabled = true;
            this.cmbInvoiceType.ItemHeight = 15;
            this.cmbInvoiceType.Location = new System.Drawing.Point(416, 12);
            this.cmbInvoiceType.Name = "cmbInvoiceType";
            this.cmbInvoiceType.Size = new System.Drawing.Size(263, 21);
            this.cmbInvoiceType.TabIndex = 32;
            // 
            // lblInvoiceType
            // 
            this.lblInvoiceType.AutoSize = true;
            this.lblInvoiceType.BackColor = System.Drawing.Color.Transparent;
            this.lblInvoiceType.Location = new System.Drawing.Point(347, 15);
            this.lblInvoiceType.Name = "lblInvoiceType";
            this.lblInvoiceType.Size = new System.Drawing.Size(68, 18);
            this.lblInvoiceType.TabIndex = 31;
            this.lblInvoiceType.Text = "发票类型：";
            // 
            // dtpBeginTime
            // 
            this.dtpBeginTime.CustomFormat = "yyyy年MM月份";
            this.dtpBeginTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBeginTime.Location = new System.Drawing.Point(197, 12);
            this.dtpBeginTime.MinDate = new System.DateTime(2012, 9, 1, 0, 0, 0, 0);
            this.dtpBeginTime.Name = "dtpBeginTime";
            this.dtpBeginTime.Size = new System.Drawing.Size(112, 21);
            this.dtpBeginTime.TabIndex = 1;
            // 
            // lblInvoiceTime
            // 
            this.lblInvoiceTime.Location = new System.Drawing.Point(43, 13);
            this.lblInvoiceTime.Name = "lblInvoiceTime";
            this.lblInvoiceTime.Size = new System.Drawing.Size(173, 23);
            this.lblInvoiceTime.TabIndex = 0;
            this.lblInvoiceTime.Text = "统计每日开票金额的月份：";
            // 
            // lblMoneyOfMonthTitle
            // 
            this.lblMoneyOfMonthTitle.AutoSize = true;
            this.lblMoneyOfMonthTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblMoneyOfMonthTitle.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMoneyOfMonthTitle.Location = new System.Drawing.Point(292, 51);
            this.lblMoneyOfMonthTitle.Name = "lblMoneyOfMonthTitle";
            this.lblMoneyOfMonthTitle.Size = new System.Drawing.Size(165, 27);
            this.lblMoneyOfMonthTitle.TabIndex = 6;
            this.lblMoneyOfMonthTitle.Text = "每日开票金额统计";
            this.lblMoneyOfMonthTitle.Visible = false;
            // 
            // dgvMonthInvoiceMoney
            // 
            this.dgvMonthInvoiceMoney.AllowUserToAddRows = false;
            this.dgvMonthInvoiceMoney.AllowUserToDeleteRows = false;
            this.dgvMonthInvoiceMoney.AllowUserToResizeColumns = false;
            this.dgvMonthInvoiceMoney.AllowUserToResizeRows = false;
            this.dgvMonthInvoiceMoney.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvMonthInvoiceMoney.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMonthInvoiceMoney.BackgroundColor = System.Drawing.Color.White;
            this.dgvMonthInvoiceMoney.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvMonthInvoiceMoney.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMonthInvoiceMoney.ColumnHeadersVisible = false;
            this.dgvMonthInvoiceMoney.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMonth,
            this.colMoney});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMonthInvoiceMoney.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMonthInvoiceMoney.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvMonthInvoiceMoney.Location = new System.Drawing.Point(643, 51);
            this.dgvMonthInvoiceMoney.Name = "dgvMonthInvoiceMoney";
            this.dgvMonthInvoiceMoney.PaintEnhancedSelection = false;
            this.dgvMonthInvoiceMoney.ReadOnly = true;
            this.dgvMonthInvoiceMoney.RowHeadersVisible = false;
            this.dgvMonthInvoiceMoney.RowTemplate.Height = 23;
            this.dgvMonthInvoiceMoney.Size = new System.Drawing.Size(166, 186);
            this.dgvMonthInvoiceMoney.TabIndex = 7;
            // 
            // colMonth
            // 
            this.colMonth.FillWeight = 50F;
            this.colMonth.HeaderText = "Column1";
            this.colMonth.Name = "colMonth";
            this.colMonth.ReadOnly = true;
            // 
            // colMoney
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N2";
            dataGridViewCellStyle2.NullValue = null;
            this.colMoney.DefaultCellStyle = dataGridViewCellStyle2;
            this.colMoney.HeaderText = "Column1";
            this.colMoney.Name = "colMoney";
            this.colMoney.ReadOnly = true;
            // 
            // lblMonthOfYearTitle
            // 
            this.lblMonthOfYearTitle.AutoSize = true;
            this.lblMonthOfYearTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblMonthOfYearTitle.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMonthOfYearTitle.Location = new System.Drawing.Point(74, 253);
            this.lblMonthOfYearTitle.Name = "lblMonthOfYearTitle";
            this.lblMonthOfYearTitle.Size = new System.Drawing.Size(0, 0);
            this.lblMonthOfYearTitle.TabIndex = 6;
            // 
            // lblInvoiceCount
            // 
            this.lblInvoiceCount.AutoSize = true;
            this.lblInvoiceCount.BackColor = System.Drawing.Color.Transparent;
            this.lblInvoiceCount.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInvoiceCount.Location = new System.Drawing.Point(571, 253);
            this.lblInvoiceCount.Name = "lblInvoiceCount";
            this.lblInvoiceCount.Size = new System.Drawing.Size(28, 24);
            this.lblInvoiceCount.TabIndex = 6;
            this.lblInvoiceCount.Text = " ";
            // 
            // UcInvoiceStat
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.dgvMonthInvoiceMoney);
            this.Controls.Add(this.lblInvoiceCount);
            this.Controls.Add(this.lblMonthOfYearTitle);
            this.Controls.Add(this.lblMoneyOfMonthTitle);
            this.Controls.Add(this.axReportViewer);
            this.Controls.Add(this.pnlSearch);
            this.Controls.Add(this.pnlBottomToolbar);
            this.Name = "UcInvoiceStat";
            this.Size = new System.Drawing.Size(822, 533);
            this.Load += new System.EventHandler(this.UcInvoiceStat_Load);
            this.pnlBottomToolbar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axReportViewer)).EndInit();
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMonthInvoiceMoney)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

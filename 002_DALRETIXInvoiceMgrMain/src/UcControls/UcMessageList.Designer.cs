namespace DALRETIX.InvoiceMgr.Main.UcControls
{
    partial class UcMessageList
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
            this.pnlBottomToolbar = new DevComponents.DotNetBar.PanelEx();
            this.btnDelete = new DALRETIX.InvoiceMgr.Controls.Button();
            this.btnCancel = new DALRETIX.InvoiceMgr.Controls.Button();
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.lblBeginTime = new DevComponents.DotNetBar.LabelX();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.lblEndTime = new DevComponents.DotNetBar.LabelX();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.lblContent = new DevComponents.DotNetBar.LabelX();
            this.txtContent = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnSearch = new DALRETIX.InvoiceMgr.Controls.Button();
            this.grpMessageList = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.dgvMessageList = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPublishDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlBottomToolbar.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            this.grpMessageList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMessageList)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBottomToolbar
            // 
            this.pnlBottomToolbar.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlBottomToolbar.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlBottomToolbar.Controls.Add(this.btnDelete);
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
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDelete.Caption = "删除";
            this.btnDelete.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDelete.Location = new System.Drawing.Point(612, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(78, 30);
            this.btnDelete.TabIndex = 0;
            this.btnDelete.ToolTip = null;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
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
            this.pnlSearch.Controls.Add(this.lblBeginTime);
            this.pnlSearch.Controls.Add(this.dtpStartTime);
            this.pnlSearch.Controls.Add(this.lblEndTime);
            this.pnlSearch.Controls.Add(this.dtpEndTime);
            this.pnlSearch.Controls.Add(this.lblContent);
            this.pnlSearch.Controls.Add(this.txtContent);
            this.pnlSearch.Controls.Add(this.btnSearch);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearch.Location = new System.Drawing.Point(0, 0);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(822, 45);
            this.pnlSearch.TabIndex = 0;
            // 
            // lblBeginTime
            // 
            this.lblBeginTime.AutoSize = true;
            this.lblBeginTime.BackColor = System.Drawing.Color.Transparent;
            this.lblBeginTime.Location = new System.Drawing.Point(30, 14);
            this.lblBeginTime.Name = "lblBeginTime";
            this.lblBeginTime.Size = new System.Drawing.Size(81, 18);
            this.lblBeginTime.TabIndex = 0;
            this.lblBeginTime.Text = "发布日期起：";
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.CustomFormat = "yyyy-MM-dd";
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new System.Drawing.Point(112, 12);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new System.Drawing.Size(94, 21);
            this.dtpStartTime.TabIndex = 1;
            // 
            // lblEndTime
            // 
            this.lblEndTime.AutoSize = true;
            this.lblEndTime.BackColor = System.Drawing.Color.Transparent;
            this.lblEndTime.Location = new System.Drawing.Point(230, 14);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(81, 18);
            this.lblEndTime.TabIndex = 2;
            this.lblEndTime.Text = "发布日期止：";
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.CustomFormat = "yyyy-MM-dd";
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(312, 12);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(94, 21);
            this.dtpEndTime.TabIndex = 3;
            // 
            // lblContent
            // 
            this.lblContent.AutoSize = true;
            this.lblContent.BackColor = System.Drawing.Color.Transparent;
            this.lblContent.Location = new System.Drawing.Point(430, 14);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new System.Drawing.Size(81, 18);
            this.lblContent.TabIndex = 4;
            this.lblContent.Text = "消息内容：";
            // 
            // txtContent
            // 
            this.txtContent.Border.Class = "TextBoxBorder";
            this.txtContent.Location = new System.Drawing.Point(500, 12);
            this.txtContent.Name = "txtContent";
            this.txtContent.Size = new System.Drawing.Size(180, 21);
            this.txtContent.TabIndex = 5;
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
            // grpMessageList
            // 
            this.grpMessageList.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpMessageList.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpMessageList.Controls.Add(this.dgvMessageList);
            this.grpMessageList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMessageList.Location = new System.Drawing.Point(0, 45);
            this.grpMessageList.Name = "grpMessageList";
            this.grpMessageList.Size = new System.Drawing.Size(822, 452);
            this.grpMessageList.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.grpMessageList.Style.BackColorGradientAngle = 90;
            this.grpMessageList.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.grpMessageList.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpMessageList.Style.BorderBottomWidth = 1;
            this.grpMessageList.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpMessageList.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpMessageList.Style.BorderLeftWidth = 1;
            this.grpMessageList.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpMessageList.Style.BorderRightWidth = 1;
            this.grpMessageList.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpMessageList.Style.BorderTopWidth = 1;
            this.grpMessageList.Style.CornerDiameter = 4;
            this.grpMessageList.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpMessageList.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpMessageList.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpMessageList.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpMessageList.TabIndex = 1;
            // 
            // dgvMessageList
            // 
            this.dgvMessageList.AllowUserToAddRows = false;
            this.dgvMessageList.AllowUserToDeleteRows = false;
            this.dgvMessageList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMessageList.BackgroundColor = System.Drawing.Color.White;
            this.dgvMessageList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = System.Drawing.SystemColors.Control;
            headerCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvMessageList.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dgvMessageList.ColumnHeadersHeight = 24;
            this.dgvMessageList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMessageList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTitle,
            this.colContent,
            this.colPublishDate});
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMessageList.DefaultCellStyle = defaultCellStyle;
            this.dgvMessageList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMessageList.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvMessageList.HighlightSelectedColumnHeaders = false;
            this.dgvMessageList.Location = new System.Drawing.Point(0, 0);
            this.dgvMessageList.MultiSelect = false;
            this.dgvMessageList.Name = "dgvMessageList";
            this.dgvMessageList.PaintEnhancedSelection = false;
            this.dgvMessageList.ReadOnly = true;
            this.dgvMessageList.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvMessageList.RowHeadersWidth = 10;
            this.dgvMessageList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvMessageList.RowTemplate.Height = 23;
            this.dgvMessageList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMessageList.Size = new System.Drawing.Size(816, 446);
            this.dgvMessageList.TabIndex = 0;
            // 
            // colTitle
            // 
            this.colTitle.DataPropertyName = "Title";
            this.colTitle.FillWeight = 60F;
            this.colTitle.HeaderText = "标题";
            this.colTitle.Name = "colTitle";
            this.colTitle.ReadOnly = true;
            this.colTitle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colContent
            // 
            this.colContent.DataPropertyName = "Content";
            this.colContent.FillWeight = 150F;
            this.colContent.HeaderText = "内容";
            this.colContent.Name = "colContent";
            this.colContent.ReadOnly = true;
            this.colContent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colPublishDate
            // 
            dateCellStyle.Format = "yyyy-MM-dd";
            this.colPublishDate.DefaultCellStyle = dateCellStyle;
            this.colPublishDate.DataPropertyName = "PublishDate";
            this.colPublishDate.FillWeight = 40F;
            this.colPublishDate.HeaderText = "发布日期";
            this.colPublishDate.Name = "colPublishDate";
            this.colPublishDate.ReadOnly = true;
            this.colPublishDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // UcMessageList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.grpMessageList);
            this.Controls.Add(this.pnlSearch);
            this.Controls.Add(this.pnlBottomToolbar);
            this.Name = "UcMessageList";
            this.Size = new System.Drawing.Size(822, 533);
            this.Load += new System.EventHandler(this.UcMessageList_Load);
            this.pnlBottomToolbar.ResumeLayout(false);
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            this.grpMessageList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMessageList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx pnlBottomToolbar;
        private System.Windows.Forms.Panel pnlSearch;
        private DevComponents.DotNetBar.LabelX lblBeginTime;
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private DevComponents.DotNetBar.LabelX lblEndTime;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private DevComponents.DotNetBar.LabelX lblContent;
        private DevComponents.DotNetBar.Controls.TextBoxX txtContent;
        private DALRETIX.InvoiceMgr.Controls.Button btnSearch;
        private DALRETIX.InvoiceMgr.Controls.Button btnDelete;
        private DALRETIX.InvoiceMgr.Controls.Button btnCancel;
        private DevComponents.DotNetBar.Controls.GroupPanel grpMessageList;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvMessageList;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContent;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPublishDate;
    }
}

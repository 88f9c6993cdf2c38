namespace DALRETIX.InvoiceMgr.Main.BaseInfo
{
    partial class InvoiceBookListForm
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
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle startNoCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle endNoCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.grpInvoiceBookList = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.dgvInvoiceBookList = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBookName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCatagoryCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStartNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEndNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsDefault = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cmbInvoice = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblInvoice = new System.Windows.Forms.Label();
            this.grpInvoiceBookList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInvoiceBookList)).BeginInit();
            this.SuspendLayout();
            // 
            // grpInvoiceBookList
            // 
            this.grpInvoiceBookList.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpInvoiceBookList.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpInvoiceBookList.Controls.Add(this.dgvInvoiceBookList);
            this.grpInvoiceBookList.Location = new System.Drawing.Point(9, 39);
            this.grpInvoiceBookList.Name = "grpInvoiceBookList";
            this.grpInvoiceBookList.Size = new System.Drawing.Size(533, 232);
            this.grpInvoiceBookList.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.grpInvoiceBookList.Style.BackColorGradientAngle = 90;
            this.grpInvoiceBookList.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.grpInvoiceBookList.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpInvoiceBookList.Style.BorderBottomWidth = 1;
            this.grpInvoiceBookList.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpInvoiceBookList.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpInvoiceBookList.Style.BorderLeftWidth = 1;
            this.grpInvoiceBookList.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpInvoiceBookList.Style.BorderRightWidth = 1;
            this.grpInvoiceBookList.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpInvoiceBookList.Style.BorderTopWidth = 1;
            this.grpInvoiceBookList.Style.CornerDiameter = 4;
            this.grpInvoiceBookList.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpInvoiceBookList.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpInvoiceBookList.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpInvoiceBookList.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpInvoiceBookList.TabIndex = 11;
            // 
            // dgvInvoiceBookList
            // 
            this.dgvInvoiceBookList.AllowUserToAddRows = false;
            this.dgvInvoiceBookList.AllowUserToDeleteRows = false;
            this.dgvInvoiceBookList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvInvoiceBookList.BackgroundColor = System.Drawing.Color.White;
            this.dgvInvoiceBookList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = System.Drawing.SystemColors.Control;
            headerCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvInvoiceBookList.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dgvInvoiceBookList.ColumnHeadersHeight = 24;
            this.dgvInvoiceBookList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvInvoiceBookList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colId,
            this.colBookName,
            this.colCatagoryCode,
            this.colStartNo,
            this.colEndNo,
            this.colIsDefault});
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvInvoiceBookList.DefaultCellStyle = defaultCellStyle;
            this.dgvInvoiceBookList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvInvoiceBookList.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvInvoiceBookList.HighlightSelectedColumnHeaders = false;
            this.dgvInvoiceBookList.Location = new System.Drawing.Point(0, 0);
            this.dgvInvoiceBookList.MultiSelect = false;
            this.dgvInvoiceBookList.Name = "dgvInvoiceBookList";
            this.dgvInvoiceBookList.PaintEnhancedSelection = false;
            this.dgvInvoiceBookList.ReadOnly = true;
            this.dgvInvoiceBookList.RowHeadersWidth = 10;
            this.dgvInvoiceBookList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvInvoiceBookList.RowTemplate.Height = 23;
            this.dgvInvoiceBookList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvInvoiceBookList.Size = new System.Drawing.Size(527, 226);
            this.dgvInvoiceBookList.TabIndex = 0;
            this.dgvInvoiceBookList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvInvoiceBookList_DataBindingComplete);
            // 
            // colId
            // 
            this.colId.DataPropertyName = "BookId";
            this.colId.HeaderText = "Id";
            this.colId.Name = "colId";
            this.colId.ReadOnly = true;
            this.colId.Visible = false;
            // 
            // colBookName
            // 
            this.colBookName.DataPropertyName = "BookName";
            this.colBookName.FillWeight = 200F;
            this.colBookName.HeaderText = "发票类型名称";
            this.colBookName.Name = "colBookName";
            this.colBookName.ReadOnly = true;
            this.colBookName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colCatagoryCode
            // 
            this.colCatagoryCode.DataPropertyName = "CatagoryCode";
            this.colCatagoryCode.FillWeight = 110F;
            this.colCatagoryCode.HeaderText = "分类代码";
            this.colCatagoryCode.Name = "colCatagoryCode";
            this.colCatagoryCode.ReadOnly = true;
            this.colCatagoryCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colStartNo
            // 
            this.colStartNo.DataPropertyName = "StartNo";
            startNoCellStyle.Format = "d8";
            this.colStartNo.DefaultCellStyle = startNoCellStyle;
            this.colStartNo.FillWeight = 90F;
            this.colStartNo.HeaderText = "发票起号";
            this.colStartNo.Name = "colStartNo";
            this.colStartNo.ReadOnly = true;
            this.colStartNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colEndNo
            // 
            this.colEndNo.DataPropertyName = "EndNo";
            endNoCellStyle.Format = "d8";
            this.colEndNo.DefaultCellStyle = endNoCellStyle;
            this.colEndNo.FillWeight = 90F;
            this.colEndNo.HeaderText = "发票止号";
            this.colEndNo.Name = "colEndNo";
            this.colEndNo.ReadOnly = true;
            this.colEndNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colIsDefault
            // 
            this.colIsDefault.DataPropertyName = "IsDefault";
            this.colIsDefault.FillWeight = 80F;
            this.colIsDefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colIsDefault.HeaderText = "默认开票本";
            this.colIsDefault.Name = "colIsDefault";
            this.colIsDefault.ReadOnly = true;
            this.colIsDefault.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // cmbInvoice
            // 
            this.cmbInvoice.DisplayMember = "Text";
            this.cmbInvoice.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbInvoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInvoice.FormattingEnabled = true;
            this.cmbInvoice.ItemHeight = 15;
            this.cmbInvoice.Location = new System.Drawing.Point(106, 12);
            this.cmbInvoice.Name = "cmbInvoice";
            this.cmbInvoice.Size = new System.Drawing.Size(436, 21);
            this.cmbInvoice.TabIndex = 13;
            this.cmbInvoice.SelectedIndexChanged += new System.EventHandler(this.cmbInvoice_SelectedIndexChanged);
            // 
            // lblInvoice
            // 
            this.lblInvoice.AutoSize = true;
            this.lblInvoice.Location = new System.Drawing.Point(13, 17);
            this.lblInvoice.Name = "lblInvoice";
            this.lblInvoice.Size = new System.Drawing.Size(89, 12);
            this.lblInvoice.TabIndex = 12;
            this.lblInvoice.Text = "发票类型列表：";
            // 
            // InvoiceBookListForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(651, 282);
            this.Controls.Add(this.cmbInvoice);
            this.Controls.Add(this.lblInvoice);
            this.Controls.Add(this.grpInvoiceBookList);
            this.Name = "InvoiceBookListForm";
            this.Text = "发票本设置";
            this.Controls.SetChildIndex(this.grpInvoiceBookList, 0);
            this.Controls.SetChildIndex(this.lblInvoice, 0);
            this.Controls.SetChildIndex(this.cmbInvoice, 0);
            this.grpInvoiceBookList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInvoiceBookList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevComponents.DotNetBar.Controls.GroupPanel grpInvoiceBookList;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvInvoiceBookList;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbInvoice;
        private System.Windows.Forms.Label lblInvoice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBookName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCatagoryCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStartNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEndNo;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colIsDefault;
    }
}

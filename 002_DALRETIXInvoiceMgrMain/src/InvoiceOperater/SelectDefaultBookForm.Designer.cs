namespace DALRETIX.InvoiceMgr.Main.InvoiceOperater {
    partial class SelectDefaultBookForm {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvInvoiceBookList = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSelected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colBookName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCatagoryCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStartNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEndNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpInvoiceBookList = new DevComponents.DotNetBar.Controls.GroupPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInvoiceBookList)).BeginInit();
            this.grpInvoiceBookList.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvInvoiceBookList
            // 
            this.dgvInvoiceBookList.AllowUserToAddRows = false;
            this.dgvInvoiceBookList.AllowUserToDeleteRows = false;
            this.dgvInvoiceBookList.AllowUserToResizeRows = false;
            this.dgvInvoiceBookList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvInvoiceBookList.BackgroundColor = System.Drawing.Color.White;
            this.dgvInvoiceBookList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvInvoiceBookList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvInvoiceBookList.ColumnHeadersHeight = 24;
            this.dgvInvoiceBookList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvInvoiceBookList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colId,
            this.colSelected,
            this.colBookName,
            this.colCatagoryCode,
            this.colStartNo,
            this.colEndNo});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvInvoiceBookList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvInvoiceBookList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvInvoiceBookList.EnableHeadersVisualStyles = false;
            this.dgvInvoiceBookList.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvInvoiceBookList.HighlightSelectedColumnHeaders = false;
            this.dgvInvoiceBookList.Location = new System.Drawing.Point(0, 0);
            this.dgvInvoiceBookList.MultiSelect = false;
            this.dgvInvoiceBookList.Name = "dgvInvoiceBookList";
            this.dgvInvoiceBookList.PaintEnhancedSelection = false;
            this.dgvInvoiceBookList.ReadOnly = true;
            this.dgvInvoiceBookList.RowHeadersVisible = false;
            this.dgvInvoiceBookList.RowHeadersWidth = 14;
            this.dgvInvoiceBookList.RowTemplate.Height = 23;
            this.dgvInvoiceBookList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvInvoiceBookList.Size = new System.Drawing.Size(571, 244);
            this.dgvInvoiceBookList.TabIndex = 1;
            this.dgvInvoiceBookList.TabStop = false;
            this.dgvInvoiceBookList.Tag = "-1";
            this.dgvInvoiceBookList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvInvoiceBookList_CellDoubleClick);
            this.dgvInvoiceBookList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvInvoiceBookList_CellClick);
            // 
            // colId
            // 
            this.colId.DataPropertyName = "BookId";
            this.colId.HeaderText = "Id";
            this.colId.Name = "colId";
            this.colId.ReadOnly = true;
            this.colId.Visible = false;
            // 
            // colSelected
            // 
            this.colSelected.FalseValue = "false";
            this.colSelected.FillWeight = 28F;
            this.colSelected.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colSelected.HeaderText = "";
            this.colSelected.Name = "colSelected";
            this.colSelected.ReadOnly = true;
            this.colSelected.TrueValue = "true";
            // 
            // colBookName
            // 
            this.colBookName.DataPropertyName = "BookName";
            this.colBookName.FillWeight = 240F;
            this.colBookName.HeaderText = "发票类型名称";
            this.colBookName.Name = "colBookName";
            this.colBookName.ReadOnly = true;
            this.colBookName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colCatagoryCode
            // 
            this.colCatagoryCode.DataPropertyName = "CatagoryCode";
            this.colCatagoryCode.FillWeight = 120F;
            this.colCatagoryCode.HeaderText = "分类代码";
            this.colCatagoryCode.Name = "colCatagoryCode";
            this.colCatagoryCode.ReadOnly = true;
            this.colCatagoryCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colStartNo
            // 
            this.colStartNo.DataPropertyName = "StartNo";
            dataGridViewCellStyle3.Format = "d8";
            this.colStartNo.DefaultCellStyle = dataGridViewCellStyle3;
            this.colStartNo.FillWeight = 90F;
            this.colStartNo.HeaderText = "发票起号";
            this.colStartNo.Name = "colStartNo";
            this.colStartNo.ReadOnly = true;
            this.colStartNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colEndNo
            // 
            this.colEndNo.DataPropertyName = "EndNo";
            dataGridViewCellStyle4.Format = "d8";
            this.colEndNo.DefaultCellStyle = dataGridViewCellStyle4;
            this.colEndNo.FillWeight = 90F;
            this.colEndNo.HeaderText = "发票止号";
            this.colEndNo.Name = "colEndNo";
            this.colEndNo.ReadOnly = true;
            this.colEndNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // grpInvoiceBookList
            // 
            this.grpInvoiceBookList.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpInvoiceBookList.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpInvoiceBookList.Controls.Add(this.dgvInvoiceBookList);
            this.grpInvoiceBookList.Location = new System.Drawing.Point(12, 15);
            this.grpInvoiceBookList.Name = "grpInvoiceBookList";
            this.grpInvoiceBookList.Size = new System.Drawing.Size(577, 250);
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
            this.grpInvoiceBookList.TabIndex = 3;
            // 
            // SelectDefaultBookForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(601, 318);
            this.Controls.Add(this.grpInvoiceBookList);
            this.Name = "SelectDefaultBookForm";
            this.Text = "设置默认开票结存";
            this.Controls.SetChildIndex(this.grpInvoiceBookList, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInvoiceBookList)).EndInit();
            this.grpInvoiceBookList.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.DataGridViewX dgvInvoiceBookList;
        private DevComponents.DotNetBar.Controls.GroupPanel grpInvoiceBookList;
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelected;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBookName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCatagoryCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStartNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEndNo;
    }
}

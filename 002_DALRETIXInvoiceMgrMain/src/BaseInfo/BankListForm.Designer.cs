namespace DALRETIX.InvoiceMgr.Main.BaseInfo
{
    partial class BankListForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grpBankList = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.dgvBankList = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colBankName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBankCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpBankList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBankList)).BeginInit();
            this.SuspendLayout();
            // 
            // grpBankList
            // 
            this.grpBankList.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpBankList.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpBankList.Controls.Add(this.dgvBankList);
            this.grpBankList.Location = new System.Drawing.Point(12, 12);
            this.grpBankList.Name = "grpBankList";
            this.grpBankList.Size = new System.Drawing.Size(462, 299);
            this.grpBankList.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.grpBankList.Style.BackColorGradientAngle = 90;
            this.grpBankList.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.grpBankList.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBankList.Style.BorderBottomWidth = 1;
            this.grpBankList.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpBankList.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBankList.Style.BorderLeftWidth = 1;
            this.grpBankList.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBankList.Style.BorderRightWidth = 1;
            this.grpBankList.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBankList.Style.BorderTopWidth = 1;
            this.grpBankList.Style.CornerDiameter = 4;
            this.grpBankList.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpBankList.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpBankList.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpBankList.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpBankList.TabIndex = 11;
            // 
            // dgvBankList
            // 
            this.dgvBankList.AllowUserToAddRows = false;
            this.dgvBankList.AllowUserToDeleteRows = false;
            this.dgvBankList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvBankList.BackgroundColor = System.Drawing.Color.White;
            this.dgvBankList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvBankList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvBankList.ColumnHeadersHeight = 24;
            this.dgvBankList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvBankList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colBankName,
            this.colBankCode,
            this.colRemark});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvBankList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvBankList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBankList.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvBankList.HighlightSelectedColumnHeaders = false;
            this.dgvBankList.Location = new System.Drawing.Point(0, 0);
            this.dgvBankList.MultiSelect = false;
            this.dgvBankList.Name = "dgvBankList";
            this.dgvBankList.PaintEnhancedSelection = false;
            this.dgvBankList.ReadOnly = true;
            this.dgvBankList.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvBankList.RowHeadersWidth = 10;
            this.dgvBankList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvBankList.RowTemplate.Height = 23;
            this.dgvBankList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBankList.Size = new System.Drawing.Size(456, 293);
            this.dgvBankList.TabIndex = 1;
            // 
            // colBankName
            // 
            this.colBankName.DataPropertyName = "Content";
            this.colBankName.HeaderText = "银行名称";
            this.colBankName.Name = "colBankName";
            this.colBankName.ReadOnly = true;
            this.colBankName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colBankCode
            // 
            this.colBankCode.DataPropertyName = "Code";
            this.colBankCode.HeaderText = "银行帐号";
            this.colBankCode.Name = "colBankCode";
            this.colBankCode.ReadOnly = true;
            this.colBankCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colRemark
            // 
            this.colRemark.DataPropertyName = "Remark";
            this.colRemark.HeaderText = "备注";
            this.colRemark.Name = "colRemark";
            this.colRemark.ReadOnly = true;
            this.colRemark.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // BankListForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(585, 323);
            this.Controls.Add(this.grpBankList);
            this.Name = "BankListForm";
            this.Text = "银行帐号管理";
            this.Controls.SetChildIndex(this.grpBankList, 0);
            this.grpBankList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBankList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.GroupPanel grpBankList;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvBankList;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBankName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBankCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRemark;
    }
}

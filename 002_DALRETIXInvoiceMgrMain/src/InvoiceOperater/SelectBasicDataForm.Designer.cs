namespace DALRETIX.InvoiceMgr.Main.InvoiceOperater
{
    partial class SelectBasicDataForm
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grpBasicDataList = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.dgvBasicDataList = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colSelected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colBasicData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpBasicDataList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBasicDataList)).BeginInit();
            this.SuspendLayout();
            // 
            // grpBasicDataList
            // 
            this.grpBasicDataList.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpBasicDataList.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpBasicDataList.Controls.Add(this.dgvBasicDataList);
            this.grpBasicDataList.Location = new System.Drawing.Point(11, 10);
            this.grpBasicDataList.Name = "grpBasicDataList";
            this.grpBasicDataList.Size = new System.Drawing.Size(269, 218);
            // 
            // 
            // 
            this.grpBasicDataList.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.grpBasicDataList.Style.BackColorGradientAngle = 90;
            this.grpBasicDataList.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.grpBasicDataList.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBasicDataList.Style.BorderBottomWidth = 1;
            this.grpBasicDataList.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpBasicDataList.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBasicDataList.Style.BorderLeftWidth = 1;
            this.grpBasicDataList.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBasicDataList.Style.BorderRightWidth = 1;
            this.grpBasicDataList.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBasicDataList.Style.BorderTopWidth = 1;
            this.grpBasicDataList.Style.CornerDiameter = 4;
            this.grpBasicDataList.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpBasicDataList.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpBasicDataList.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpBasicDataList.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpBasicDataList.TabIndex = 5;
            // 
            // dgvBasicDataList
            // 
            this.dgvBasicDataList.AllowUserToAddRows = false;
            this.dgvBasicDataList.AllowUserToDeleteRows = false;
            this.dgvBasicDataList.AllowUserToResizeRows = false;
            this.dgvBasicDataList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvBasicDataList.BackgroundColor = System.Drawing.Color.White;
            this.dgvBasicDataList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvBasicDataList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvBasicDataList.ColumnHeadersHeight = 24;
            this.dgvBasicDataList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvBasicDataList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelected,
            this.colBasicData});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvBasicDataList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvBasicDataList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBasicDataList.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvBasicDataList.HighlightSelectedColumnHeaders = false;
            this.dgvBasicDataList.Location = new System.Drawing.Point(0, 0);
            this.dgvBasicDataList.MultiSelect = false;
            this.dgvBasicDataList.Name = "dgvBasicDataList";
            this.dgvBasicDataList.PaintEnhancedSelection = false;
            this.dgvBasicDataList.ReadOnly = true;
            this.dgvBasicDataList.RowHeadersVisible = false;
            this.dgvBasicDataList.RowHeadersWidth = 14;
            this.dgvBasicDataList.RowTemplate.Height = 23;
            this.dgvBasicDataList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBasicDataList.Size = new System.Drawing.Size(263, 212);
            this.dgvBasicDataList.TabIndex = 1;
            this.dgvBasicDataList.TabStop = false;
            this.dgvBasicDataList.Tag = "-1";
            this.dgvBasicDataList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBasicDataList_CellDoubleClick);
            this.dgvBasicDataList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBasicDataList_CellClick);
            // 
            // colSelected
            // 
            this.colSelected.FalseValue = "false";
            this.colSelected.FillWeight = 15F;
            this.colSelected.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colSelected.HeaderText = "";
            this.colSelected.Name = "colSelected";
            this.colSelected.ReadOnly = true;
            this.colSelected.TrueValue = "true";
            // 
            // colBasicData
            // 
            this.colBasicData.DataPropertyName = "Content";
            this.colBasicData.HeaderText = "Column1";
            this.colBasicData.Name = "colBasicData";
            this.colBasicData.ReadOnly = true;
            // 
            // SelectBasicDataForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Controls.Add(this.grpBasicDataList);
            this.Name = "SelectBasicDataForm";
            this.Text = "选择{0}";
            this.Controls.SetChildIndex(this.grpBasicDataList, 0);
            this.grpBasicDataList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBasicDataList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.GroupPanel grpBasicDataList;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvBasicDataList;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelected;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBasicData;
    }
}

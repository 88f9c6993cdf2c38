namespace DALRETIX.InvoiceMgr.Main.InvoiceOperater
{
    partial class SelectBankForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.Controls.GroupPanel grpBankList;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvBankList;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelected;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBankName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBankCode;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grpBankList = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.dgvBankList = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colSelected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colBankName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBankCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpBankList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBankList)).BeginInit();
            this.SuspendLayout();
            // 
            // grpBankList
            // 
            this.grpBankList.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpBankList.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpBankList.Controls.Add(this.dgvBankList);
            this.grpBankList.Location = new System.Drawing.Point(12, 20);
            this.grpBankList.Name = "grpBankList";
            this.grpBankList.Size = new System.Drawing.Size(577, 299);
            // 
            // 
            // 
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
            this.grpBankList.TabIndex = 5;
            // 
            // dgvBankList
            // 
            this.dgvBankList.AllowUserToAddRows = false;
            this.dgvBankList.AllowUserToDeleteRows = false;
            this.dgvBankList.AllowUserToResizeRows = false;
            this.dgvBankList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvBankList.BackgroundColor = System.Drawing.Color.White;
            this.dgvBankList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvBankList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvBankList.ColumnHeadersHeight = 24;
            this.dgvBankList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvBankList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelected,
            this.colBankName,
            this.colBankCode});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvBankList.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvBankList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBankList.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvBankList.HighlightSelectedColumnHeaders = false;
            this.dgvBankList.Location = new System.Drawing.Point(0, 0);
            this.dgvBankList.MultiSelect = false;
            this.dgvBankList.Name = "dgvBankList";
            this.dgvBankList.PaintEnhancedSelection = false;
            this.dgvBankList.ReadOnly = true;
            this.dgvBankList.RowHeadersVisible = false;
            this.dgvBankList.RowHeadersWidth = 14;
            this.dgvBankList.RowTemplate.Height = 23;
            this.dgvBankList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBankList.Size = new System.Drawing.Size(571, 293);
            this.dgvBankList.TabIndex = 1;
            this.dgvBankList.TabStop = false;
            this.dgvBankList.Tag = "-1";
            this.dgvBankList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBankList_CellDoubleClick);
            this.dgvBankList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBankList_CellClick);
            this.colSelected.FalseValue = "false";
            this.colSelected.FillWeight = 28F;
            this.colSelected.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colSelected.HeaderText = "";
            this.colSelected.Name = "colSelected";
            this.colSelected.ReadOnly = true;
            this.colSelected.TrueValue = "true";
            this.colBankName.DataPropertyName = "Content";
            this.colBankName.FillWeight = 280F;
            this.colBankName.HeaderText = "银行名称";
            this.colBankName.Name = "colBankName";
            this.colBankName.ReadOnly = true;
            this.colBankCode.DataPropertyName = "Code";
            this.colBankCode.FillWeight = 160F;
            this.colBankCode.HeaderText = "银行帐号";
            this.colBankCode.Name = "colBankCode";
            this.colBankCode.ReadOnly = true;
            // 
            // SelectBankForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(599, 371);
            this.Controls.Add(this.grpBankList);
            this.Name = "SelectBankForm";
            this.Text = "选择银行信息";
            this.Controls.SetChildIndex(this.grpBankList, 0);
            this.grpBankList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBankList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}

namespace DALRETIX.InvoiceMgr.Main.UcControls
{
    partial class UcTransportInvoice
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.txtConsigneeName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtTrafficName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtTaxOfficeName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtConsignorName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtRemark = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblFreightMoney = new DevComponents.DotNetBar.LabelX();
            this.lblOtherMoney = new DevComponents.DotNetBar.LabelX();
            this.lblTotalMoney = new DevComponents.DotNetBar.LabelX();
            this.lblUpperMoney = new DevComponents.DotNetBar.LabelX();
            this.lblTraffic = new DevComponents.DotNetBar.LabelX();
            this.txtDrawer = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.dgvTransport = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.dgvOther = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colProjectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProjectMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtConsigneeCode = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtTrafficCode = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtConsignorCode = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtTaxOfficeCode = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cmbIndustryName = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblIndustryName = new DevComponents.DotNetBar.LabelX();
            this.colGoodName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGoodNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMileage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlWorkArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOther)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlWorkArea
            // 
            this.pnlWorkArea.BackgroundImage = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.transport_invoice_bg;
            this.pnlWorkArea.Controls.Add(this.lblIndustryName);
            this.pnlWorkArea.Controls.Add(this.cmbIndustryName);
            this.pnlWorkArea.Controls.Add(this.dgvOther);
            this.pnlWorkArea.Controls.Add(this.dgvTransport);
            this.pnlWorkArea.Controls.Add(this.txtDrawer);
            this.pnlWorkArea.Controls.Add(this.txtTaxOfficeCode);
            this.pnlWorkArea.Controls.Add(this.txtConsignorCode);
            this.pnlWorkArea.Controls.Add(this.txtTrafficCode);
            this.pnlWorkArea.Controls.Add(this.txtConsigneeCode);
            this.pnlWorkArea.Controls.Add(this.txtConsigneeName);
            this.pnlWorkArea.Controls.Add(this.txtTrafficName);
            this.pnlWorkArea.Controls.Add(this.txtConsignorName);
            this.pnlWorkArea.Controls.Add(this.lblTraffic);
            this.pnlWorkArea.Controls.Add(this.txtTaxOfficeName);
            this.pnlWorkArea.Controls.Add(this.txtRemark);
            this.pnlWorkArea.Controls.Add(this.lblFreightMoney);
            this.pnlWorkArea.Controls.Add(this.lblOtherMoney);
            this.pnlWorkArea.Controls.Add(this.lblUpperMoney);
            this.pnlWorkArea.Controls.Add(this.lblTotalMoney);
            this.pnlWorkArea.Size = new System.Drawing.Size(880, 515);
            this.pnlWorkArea.Controls.SetChildIndex(this.lblTotalMoney, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.lblUpperMoney, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.lblOtherMoney, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.lblFreightMoney, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtRemark, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtTaxOfficeName, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.lblTraffic, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtConsignorName, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtTrafficName, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtConsigneeName, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtConsigneeCode, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtTrafficCode, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtConsignorCode, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtTaxOfficeCode, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtDrawer, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.dgvTransport, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.dgvOther, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.cmbIndustryName, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.lblIndustryName, 0);
            // 
            // txtConsigneeName
            // 
            this.txtConsigneeName.Location = new System.Drawing.Point(161, 88);
            this.txtConsigneeName.MaxLength = 50;
            this.txtConsigneeName.Multiline = true;
            this.txtConsigneeName.Name = "txtConsigneeName";
            this.txtConsigneeName.Size = new System.Drawing.Size(307, 45);
            this.txtConsigneeName.TabIndex = 4;
            this.txtConsigneeName.WatermarkText = "收货人名称";
            // 
            // txtTrafficName
            // 
            this.txtTrafficName.Location = new System.Drawing.Point(589, 88);
            this.txtTrafficName.MaxLength = 50;
            this.txtTrafficName.Multiline = true;
            this.txtTrafficName.Name = "txtTrafficName";
            this.txtTrafficName.Size = new System.Drawing.Size(252, 45);
            this.txtTrafficName.TabIndex = 6;
            this.txtTrafficName.WatermarkText = "承运人名称";
            this.txtTrafficName.TextChanged += new System.EventHandler(this.txtTraffic_TextChanged);
            // 
            // txtTaxOfficeName
            // 
            this.txtTaxOfficeName.Location = new System.Drawing.Point(589, 164);
            this.txtTaxOfficeName.MaxLength = 50;
            this.txtTaxOfficeName.Multiline = true;
            this.txtTaxOfficeName.Name = "txtTaxOfficeName";
            this.txtTaxOfficeName.Size = new System.Drawing.Size(252, 46);
            this.txtTaxOfficeName.TabIndex = 10;
            this.txtTaxOfficeName.WatermarkText = "税务机关名称";
            // 
            // txtConsignorName
            // 
            this.txtConsignorName.Location = new System.Drawing.Point(162, 164);
            this.txtConsignorName.MaxLength = 50;
            this.txtConsignorName.Multiline = true;
            this.txtConsignorName.Name = "txtConsignorName";
            this.txtConsignorName.Size = new System.Drawing.Size(306, 46);
            this.txtConsignorName.TabIndex = 8;
            this.txtConsignorName.WatermarkText = "发货人名称";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(732, 268);
            this.txtRemark.MaxLength = 100;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(110, 131);
            this.txtRemark.TabIndex = 14;
            // 
            // lblFreightMoney
            // 
            this.lblFreightMoney.BackColor = System.Drawing.Color.Transparent;
            this.lblFreightMoney.Location = new System.Drawing.Point(162, 402);
            this.lblFreightMoney.Name = "lblFreightMoney";
            this.lblFreightMoney.Size = new System.Drawing.Size(306, 28);
            this.lblFreightMoney.TabIndex = 58;
            this.lblFreightMoney.Text = "0.00";
            this.lblFreightMoney.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblOtherMoney
            // 
            this.lblOtherMoney.BackColor = System.Drawing.Color.Transparent;
            this.lblOtherMoney.Location = new System.Drawing.Point(589, 402);
            this.lblOtherMoney.Name = "lblOtherMoney";
            this.lblOtherMoney.Size = new System.Drawing.Size(252, 28);
            this.lblOtherMoney.TabIndex = 58;
            this.lblOtherMoney.Text = "0.00";
            this.lblOtherMoney.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblTotalMoney
            // 
            this.lblTotalMoney.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalMoney.Location = new System.Drawing.Point(589, 433);
            this.lblTotalMoney.Name = "lblTotalMoney";
            this.lblTotalMoney.Size = new System.Drawing.Size(252, 31);
            this.lblTotalMoney.TabIndex = 58;
            this.lblTotalMoney.Text = "0.00";
            this.lblTotalMoney.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblUpperMoney
            // 
            this.lblUpperMoney.BackColor = System.Drawing.Color.Transparent;
            this.lblUpperMoney.Location = new System.Drawing.Point(162, 433);
            this.lblUpperMoney.Name = "lblUpperMoney";
            this.lblUpperMoney.Size = new System.Drawing.Size(306, 33);
            this.lblUpperMoney.TabIndex = 58;
            this.lblUpperMoney.Text = "零元整";
            this.lblUpperMoney.TextAlignment = System.Drawing.StringAlignment.Far;
            this.lblUpperMoney.WordWrap = true;
            // 
            // lblTraffic
            // 
            this.lblTraffic.AutoSize = true;
            this.lblTraffic.Location = new System.Drawing.Point(141, 473);
            this.lblTraffic.Name = "lblTraffic";
            this.lblTraffic.Size = new System.Drawing.Size(0, 0);
            this.lblTraffic.TabIndex = 60;
            // 
            // txtDrawer
            // 
            this.txtDrawer.Location = new System.Drawing.Point(674, 474);
            this.txtDrawer.MaxLength = 10;
            this.txtDrawer.Name = "txtDrawer";
            this.txtDrawer.Size = new System.Drawing.Size(96, 14);
            this.txtDrawer.TabIndex = 15;
            // 
            // dgvTransport
            // 
            this.dgvTransport.AllowUserToAddRows = false;
            this.dgvTransport.AllowUserToDeleteRows = false;
            this.dgvTransport.AllowUserToResizeColumns = false;
            this.dgvTransport.AllowUserToResizeRows = false;
            this.dgvTransport.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTransport.BackgroundColor = System.Drawing.Color.White;
            this.dgvTransport.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTransport.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTransport.ColumnHeadersHeight = 24;
            this.dgvTransport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvTransport.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colGoodName,
            this.colGoodNum,
            this.colPrice,
            this.colMileage,
            this.colMoney});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTransport.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvTransport.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvTransport.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvTransport.HighlightSelectedColumnHeaders = false;
            this.dgvTransport.Location = new System.Drawing.Point(75, 238);
            this.dgvTransport.MultiSelect = false;
            this.dgvTransport.Name = "dgvTransport";
            this.dgvTransport.PaintEnhancedSelection = false;
            this.dgvTransport.RowHeadersVisible = false;
            this.dgvTransport.RowTemplate.Height = 23;
            this.dgvTransport.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvTransport.Size = new System.Drawing.Size(394, 162);
            this.dgvTransport.TabIndex = 12;
            this.dgvTransport.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvTransport_EditingControlShowing);
            // 
            // dgvOther
            // 
            this.dgvOther.AllowUserToAddRows = false;
            this.dgvOther.AllowUserToDeleteRows = false;
            this.dgvOther.AllowUserToResizeColumns = false;
            this.dgvOther.AllowUserToResizeRows = false;
            this.dgvOther.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvOther.BackgroundColor = System.Drawing.Color.White;
            this.dgvOther.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvOther.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvOther.ColumnHeadersHeight = 24;
            this.dgvOther.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvOther.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colProjectName,
            this.colProjectMoney});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvOther.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvOther.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvOther.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvOther.HighlightSelectedColumnHeaders = false;
            this.dgvOther.Location = new System.Drawing.Point(507, 238);
            this.dgvOther.MultiSelect = false;
            this.dgvOther.Name = "dgvOther";
            this.dgvOther.PaintEnhancedSelection = false;
            this.dgvOther.RowHeadersVisible = false;
            this.dgvOther.RowTemplate.Height = 23;
            this.dgvOther.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvOther.Size = new System.Drawing.Size(223, 162);
            this.dgvOther.TabIndex = 13;
            this.dgvOther.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvTransport_EditingControlShowing);
            // 
            // colProjectName
            // 
            this.colProjectName.FillWeight = 128F;
            this.colProjectName.HeaderText = "项目";
            this.colProjectName.MaxInputLength = 20;
            this.colProjectName.Name = "colProjectName";
            this.colProjectName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colProjectMoney
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = null;
            this.colProjectMoney.DefaultCellStyle = dataGridViewCellStyle5;
            this.colProjectMoney.FillWeight = 80F;
            this.colProjectMoney.HeaderText = "金额";
            this.colProjectMoney.MaxInputLength = 8;
            this.colProjectMoney.Name = "colProjectMoney";
            this.colProjectMoney.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // txtConsigneeCode
            // 
            this.txtConsigneeCode.Location = new System.Drawing.Point(162, 136);
            this.txtConsigneeCode.MaxLength = 30;
            this.txtConsigneeCode.Multiline = true;
            this.txtConsigneeCode.Name = "txtConsigneeCode";
            this.txtConsigneeCode.Size = new System.Drawing.Size(306, 25);
            this.txtConsigneeCode.TabIndex = 5;
            this.txtConsigneeCode.WatermarkText = "收货人代码";
            this.txtConsigneeCode.WordWrap = false;
            // 
            // txtTrafficCode
            // 
            this.txtTrafficCode.Location = new System.Drawing.Point(589, 136);
            this.txtTrafficCode.MaxLength = 30;
            this.txtTrafficCode.Name = "txtTrafficCode";
            this.txtTrafficCode.Size = new System.Drawing.Size(253, 25);
            this.txtTrafficCode.TabIndex = 7;
            this.txtTrafficCode.WatermarkText = "承运人代码";
            this.txtTrafficCode.WordWrap = false;
            // 
            // txtConsignorCode
            // 
            this.txtConsignorCode.Location = new System.Drawing.Point(162, 213);
            this.txtConsignorCode.MaxLength = 30;
            this.txtConsignorCode.Multiline = true;
            this.txtConsignorCode.Name = "txtConsignorCode";
            this.txtConsignorCode.Size = new System.Drawing.Size(306, 23);
            this.txtConsignorCode.TabIndex = 9;
            this.txtConsignorCode.WatermarkText = "发货人代码";
            this.txtConsignorCode.WordWrap = false;
            // 
            // txtTaxOfficeCode
            // 
            this.txtTaxOfficeCode.Location = new System.Drawing.Point(589, 213);
            this.txtTaxOfficeCode.MaxLength = 30;
            this.txtTaxOfficeCode.Multiline = true;
            this.txtTaxOfficeCode.Name = "txtTaxOfficeCode";
            this.txtTaxOfficeCode.Size = new System.Drawing.Size(253, 23);
            this.txtTaxOfficeCode.TabIndex = 11;
            this.txtTaxOfficeCode.WatermarkText = "税务机关代码";
            this.txtTaxOfficeCode.WordWrap = false;
            // 
            // cmbIndustryName
            // 
            this.cmbIndustryName.DisplayMember = "Text";
            this.cmbIndustryName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbIndustryName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIndustryName.FormattingEnabled = true;
            this.cmbIndustryName.ItemHeight = 15;
            this.cmbIndustryName.Location = new System.Drawing.Point(368, 61);
            this.cmbIndustryName.Name = "cmbIndustryName";
            this.cmbIndustryName.Size = new System.Drawing.Size(201, 21);
            this.cmbIndustryName.TabIndex = 61;
            // 
            // lblIndustryName
            // 
            this.lblIndustryName.AutoSize = true;
            this.lblIndustryName.Location = new System.Drawing.Point(369, 64);
            this.lblIndustryName.Name = "lblIndustryName";
            this.lblIndustryName.Size = new System.Drawing.Size(50, 16);
            this.lblIndustryName.TabIndex = 62;
            this.lblIndustryName.Text = "labelX1";
            this.lblIndustryName.Visible = false;
            // 
            // colGoodName
            // 
            this.colGoodName.FillWeight = 150F;
            this.colGoodName.HeaderText = "货物名称";
            this.colGoodName.MaxInputLength = 20;
            this.colGoodName.Name = "colGoodName";
            this.colGoodName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colGoodNum
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colGoodNum.DefaultCellStyle = dataGridViewCellStyle6;
            this.colGoodNum.FillWeight = 80F;
            this.colGoodNum.HeaderText = "数量";
            this.colGoodNum.MaxInputLength = 9;
            this.colGoodNum.Name = "colGoodNum";
            this.colGoodNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colPrice
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            this.colPrice.DefaultCellStyle = dataGridViewCellStyle7;
            this.colPrice.FillWeight = 80F;
            this.colPrice.HeaderText = "运价";
            this.colPrice.MaxInputLength = 9;
            this.colPrice.Name = "colPrice";
            this.colPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colMileage
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            this.colMileage.DefaultCellStyle = dataGridViewCellStyle8;
            this.colMileage.FillWeight = 80F;
            this.colMileage.HeaderText = "里程";
            this.colMileage.MaxInputLength = 9;
            this.colMileage.Name = "colMileage";
            this.colMileage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colMoney
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            dataGridViewCellStyle9.NullValue = null;
            this.colMoney.DefaultCellStyle = dataGridViewCellStyle9;
            this.colMoney.FillWeight = 80F;
            this.colMoney.HeaderText = "金额";
            this.colMoney.MaxInputLength = 9;
            this.colMoney.Name = "colMoney";
            this.colMoney.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // UcTransportInvoice
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.InvoiceImage = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.transport_invoice_bg;
            this.Name = "UcTransportInvoice";
            this.pnlWorkArea.ResumeLayout(false);
            this.pnlWorkArea.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOther)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevComponents.DotNetBar.Controls.TextBoxX txtConsigneeName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTrafficName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtConsignorName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTaxOfficeName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtRemark;
        private DevComponents.DotNetBar.LabelX lblFreightMoney;
        private DevComponents.DotNetBar.LabelX lblOtherMoney;
        private DevComponents.DotNetBar.LabelX lblUpperMoney;
        private DevComponents.DotNetBar.LabelX lblTotalMoney;
        private DevComponents.DotNetBar.LabelX lblTraffic;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDrawer;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvTransport;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvOther;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProjectName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProjectMoney;
        private DevComponents.DotNetBar.Controls.TextBoxX txtConsigneeCode;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTrafficCode;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTaxOfficeCode;
        private DevComponents.DotNetBar.Controls.TextBoxX txtConsignorCode;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbIndustryName;
        private DevComponents.DotNetBar.LabelX lblIndustryName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGoodName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGoodNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMileage;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMoney;
    }
}

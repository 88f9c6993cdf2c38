namespace DALRETIX.InvoiceMgr.Main.UcControls
{
    partial class UcUniversalInvoice
    {
        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.txtCustomerName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtCustomerAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtCustomerTel = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtCustomerCode = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblUpperMoney = new DevComponents.DotNetBar.LabelX();
            this.lblTotalMoney = new DevComponents.DotNetBar.LabelX();
            this.txtBankName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtDiscount = new DALRETIX.InvoiceMgr.Controls.TextBox();
            this.pnlUserFieldsArea = new System.Windows.Forms.Panel();
            this.txtRemark = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtDrawer = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtChamblain = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnUserColumn = new DevComponents.DotNetBar.ButtonX();
            this.btnUserField = new DevComponents.DotNetBar.ButtonX();
            this.dgvProductList = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colProductName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSpecification = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProductUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProductNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblIndustryName = new DevComponents.DotNetBar.LabelX();
            this.cmbIndustryName = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.txtBankNo = new DALRETIX.InvoiceMgr.Controls.TextBox();
            this.lblDisountRat = new DevComponents.DotNetBar.LabelX();
            this.cmbPayment = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnSelectBank = new DevComponents.DotNetBar.ButtonX();
            this.pnlWorkArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductList)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlWorkArea
            // 
            this.pnlWorkArea.Controls.Add(this.txtCustomerAddress);
            this.pnlWorkArea.Controls.Add(this.btnSelectBank);
            this.pnlWorkArea.Controls.Add(this.cmbPayment);
            this.pnlWorkArea.Controls.Add(this.lblDisountRat);
            this.pnlWorkArea.Controls.Add(this.txtBankNo);
            this.pnlWorkArea.Controls.Add(this.lblIndustryName);
            this.pnlWorkArea.Controls.Add(this.cmbIndustryName);
            this.pnlWorkArea.Controls.Add(this.dgvProductList);
            this.pnlWorkArea.Controls.Add(this.btnUserField);
            this.pnlWorkArea.Controls.Add(this.btnUserColumn);
            this.pnlWorkArea.Controls.Add(this.txtChamblain);
            this.pnlWorkArea.Controls.Add(this.txtDrawer);
            this.pnlWorkArea.Controls.Add(this.txtRemark);
            this.pnlWorkArea.Controls.Add(this.pnlUserFieldsArea);
            this.pnlWorkArea.Controls.Add(this.txtDiscount);
            this.pnlWorkArea.Controls.Add(this.txtBankName);
            this.pnlWorkArea.Controls.Add(this.lblTotalMoney);
            this.pnlWorkArea.Controls.Add(this.lblUpperMoney);
            this.pnlWorkArea.Controls.Add(this.txtCustomerTel);
            this.pnlWorkArea.Controls.Add(this.txtCustomerCode);
            this.pnlWorkArea.Controls.Add(this.txtCustomerName);
            this.pnlWorkArea.Size = new System.Drawing.Size(880, 500);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtCustomerName, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtCustomerCode, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtCustomerTel, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.lblUpperMoney, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.lblTotalMoney, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtBankName, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtDiscount, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.pnlUserFieldsArea, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtRemark, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtDrawer, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtChamblain, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.btnUserColumn, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.btnUserField, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.dgvProductList, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.cmbIndustryName, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.lblIndustryName, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtBankNo, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.lblDisountRat, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.cmbPayment, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.btnSelectBank, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtCustomerAddress, 0);
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.ButtonCustom.Text = "…";
            this.txtCustomerName.ButtonCustom.Visible = true;
            this.txtCustomerName.Location = new System.Drawing.Point(138, 87);
            this.txtCustomerName.MaxLength = 50;
            this.txtCustomerName.Multiline = true;
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.Size = new System.Drawing.Size(400, 32);
            this.txtCustomerName.TabIndex = 2;
            this.txtCustomerName.ButtonCustomClick += new System.EventHandler(this.txtCustomerName_ButtonCustomClick);
            // 
            // txtCustomerAddress
            // 
            this.txtCustomerAddress.Location = new System.Drawing.Point(138, 121);
            this.txtCustomerAddress.MaxLength = 50;
            this.txtCustomerAddress.Multiline = true;
            this.txtCustomerAddress.Name = "txtCustomerAddress";
            this.txtCustomerAddress.Size = new System.Drawing.Size(400, 33);
            this.txtCustomerAddress.TabIndex = 4;
            // 
            // txtCustomerTel
            // 
            this.txtCustomerTel.Location = new System.Drawing.Point(636, 122);
            this.txtCustomerTel.MaxLength = 20;
            this.txtCustomerTel.Multiline = true;
            this.txtCustomerTel.Name = "txtCustomerTel";
            this.txtCustomerTel.Size = new System.Drawing.Size(205, 31);
            this.txtCustomerTel.TabIndex = 5;
            // 
            // txtCustomerCode
            // 
            this.txtCustomerCode.Location = new System.Drawing.Point(636, 87);
            this.txtCustomerCode.MaxLength = 50;
            this.txtCustomerCode.Multiline = true;
            this.txtCustomerCode.Name = "txtCustomerCode";
            this.txtCustomerCode.Size = new System.Drawing.Size(205, 32);
            this.txtCustomerCode.TabIndex = 3;
            // 
            // lblUpperMoney
            // 
            this.lblUpperMoney.BackColor = System.Drawing.Color.Transparent;
            this.lblUpperMoney.Location = new System.Drawing.Point(138, 296);
            this.lblUpperMoney.Name = "lblUpperMoney";
            this.lblUpperMoney.Size = new System.Drawing.Size(400, 31);
            this.lblUpperMoney.TabIndex = 62;
            this.lblUpperMoney.Text = "零元整";
            this.lblUpperMoney.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblTotalMoney
            // 
            this.lblTotalMoney.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalMoney.Location = new System.Drawing.Point(636, 296);
            this.lblTotalMoney.Name = "lblTotalMoney";
            this.lblTotalMoney.Size = new System.Drawing.Size(205, 31);
            this.lblTotalMoney.TabIndex = 63;
            this.lblTotalMoney.Text = "0.00";
            this.lblTotalMoney.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtBankName
            // 
            this.txtBankName.Location = new System.Drawing.Point(138, 330);
            this.txtBankName.MaxLength = 40;
            this.txtBankName.Name = "txtBankName";
            this.txtBankName.Size = new System.Drawing.Size(374, 14);
            this.txtBankName.TabIndex = 7;
            this.txtBankName.WatermarkText = "银行名称";
            // 
            // txtDiscount
            // 
            this.txtDiscount.InputMode = DALRETIX.InvoiceMgr.Controls.InputMode.Decimal;
            this.txtDiscount.Location = new System.Drawing.Point(636, 330);
            this.txtDiscount.MaxValue = 99999.0D;
            this.txtDiscount.MinValue = 0.0D;
            this.txtDiscount.Multiline = true;
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.NullValue = null;
            this.txtDiscount.Precision = 2;
            this.txtDiscount.ShortcutsEnabled = false;
            this.txtDiscount.Size = new System.Drawing.Size(205, 31);
            this.txtDiscount.TabIndex = 9;
            // 
            // pnlUserFieldsArea
            // 
            this.pnlUserFieldsArea.AutoScroll = true;
            this.pnlUserFieldsArea.Location = new System.Drawing.Point(137, 363);
            this.pnlUserFieldsArea.Name = "pnlUserFieldsArea";
            this.pnlUserFieldsArea.Size = new System.Drawing.Size(680, 67);
            this.pnlUserFieldsArea.TabIndex = 66;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(138, 432);
            this.txtRemark.MaxLength = 50;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(703, 31);
            this.txtRemark.TabIndex = 10;
            // 
            // txtDrawer
            // 
            this.txtDrawer.Location = new System.Drawing.Point(108, 470);
            this.txtDrawer.MaxLength = 10;
            this.txtDrawer.Name = "txtDrawer";
            this.txtDrawer.Size = new System.Drawing.Size(91, 14);
            this.txtDrawer.TabIndex = 11;
            // 
            // txtChamblain
            // 
            this.txtChamblain.Location = new System.Drawing.Point(697, 470);
            this.txtChamblain.MaxLength = 10;
            this.txtChamblain.Name = "txtChamblain";
            this.txtChamblain.Size = new System.Drawing.Size(91, 14);
            this.txtChamblain.TabIndex = 12;
            // 
            // btnUserColumn
            // 
            this.btnUserColumn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUserColumn.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.btnUserColumn.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.btnUserColumn.Location = new System.Drawing.Point(818, 155);
            this.btnUserColumn.Name = "btnUserColumn";
            this.btnUserColumn.Size = new System.Drawing.Size(25, 139);
            this.btnUserColumn.TabIndex = 70;
            this.btnUserColumn.Text = "自定义列设置";
            this.btnUserColumn.Click += new System.EventHandler(this.btnUserField_Click);
            // 
            // btnUserField
            // 
            this.btnUserField.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUserField.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.btnUserField.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.btnUserField.Location = new System.Drawing.Point(818, 366);
            this.btnUserField.Name = "btnUserField";
            this.btnUserField.Size = new System.Drawing.Size(25, 62);
            this.btnUserField.TabIndex = 71;
            this.btnUserField.Text = "字段设置";
            this.btnUserField.Click += new System.EventHandler(this.btnUserField_Click);
            // 
            // dgvProductList
            // 
            this.dgvProductList.AllowUserToAddRows = false;
            this.dgvProductList.AllowUserToDeleteRows = false;
            this.dgvProductList.AllowUserToResizeColumns = false;
            this.dgvProductList.AllowUserToResizeRows = false;
            this.dgvProductList.BackgroundColor = System.Drawing.Color.White;
            this.dgvProductList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProductList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvProductList.ColumnHeadersHeight = 24;
            this.dgvProductList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvProductList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colProductName,
            this.colSpecification,
            this.colProductUnit,
            this.colProductNum,
            this.colPrice,
            this.colMoney});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvProductList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvProductList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvProductList.EnableHeadersVisualStyles = false;
            this.dgvProductList.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvProductList.HighlightSelectedColumnHeaders = false;
            this.dgvProductList.Location = new System.Drawing.Point(36, 155);
            this.dgvProductList.MultiSelect = false;
            this.dgvProductList.Name = "dgvProductList";
            this.dgvProductList.PaintEnhancedSelection = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvProductList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvProductList.RowHeadersWidth = 18;
            this.dgvProductList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvProductList.RowTemplate.Height = 23;
            this.dgvProductList.SelectAllSignVisible = false;
            this.dgvProductList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvProductList.ShowCellErrors = false;
            this.dgvProductList.ShowCellToolTips = false;
            this.dgvProductList.ShowEditingIcon = false;
            this.dgvProductList.ShowRowErrors = false;
            this.dgvProductList.Size = new System.Drawing.Size(781, 139);
            this.dgvProductList.TabIndex = 6;
            // 
            // colProductName
            // 
            this.colProductName.FillWeight = 87.0024F;
            this.colProductName.Frozen = true;
            this.colProductName.HeaderText = "货物(劳务)名称";
            this.colProductName.MaxInputLength = 20;
            this.colProductName.Name = "colProductName";
            this.colProductName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colProductName.Width = 183;
            // 
            // colSpecification
            // 
            this.colSpecification.FillWeight = 87.0024F;
            this.colSpecification.Frozen = true;
            this.colSpecification.HeaderText = "规格";
            this.colSpecification.MaxInputLength = 20;
            this.colSpecification.Name = "colSpecification";
            this.colSpecification.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSpecification.Width = 182;
            // 
            // colProductUnit
            // 
            this.colProductUnit.FillWeight = 40F;
            this.colProductUnit.HeaderText = "单位";
            this.colProductUnit.MaxInputLength = 10;
            this.colProductUnit.Name = "colProductUnit";
            this.colProductUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colProductUnit.Width = 84;
            // 
            // colProductNum
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colProductNum.DefaultCellStyle = dataGridViewCellStyle4;
            this.colProductNum.FillWeight = 40F;
            this.colProductNum.HeaderText = "数量";
            this.colProductNum.MaxInputLength = 12;
            this.colProductNum.Name = "colProductNum";
            this.colProductNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colProductNum.Width = 105;
            // 
            // colPrice
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colPrice.DefaultCellStyle = dataGridViewCellStyle5;
            this.colPrice.FillWeight = 35F;
            this.colPrice.HeaderText = "单价";
            this.colPrice.MaxInputLength = 14;
            this.colPrice.Name = "colPrice";
            this.colPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPrice.Width = 105;
            // 
            // colMoney
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colMoney.DefaultCellStyle = dataGridViewCellStyle6;
            this.colMoney.FillWeight = 45F;
            this.colMoney.HeaderText = "金额";
            this.colMoney.MaxInputLength = 12;
            this.colMoney.Name = "colMoney";
            this.colMoney.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMoney.Width = 104;
            // 
            // lblIndustryName
            // 
            this.lblIndustryName.AutoSize = true;
            this.lblIndustryName.Location = new System.Drawing.Point(369, 64);
            this.lblIndustryName.Name = "lblIndustryName";
            this.lblIndustryName.Size = new System.Drawing.Size(50, 16);
            this.lblIndustryName.TabIndex = 74;
            this.lblIndustryName.Text = "labelX1";
            this.lblIndustryName.Visible = false;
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
            this.cmbIndustryName.TabIndex = 1;
            this.cmbIndustryName.SelectedIndexChanged += new System.EventHandler(this.cmbIndustryName_SelectedIndexChanged);
            // 
            // txtBankNo
            // 
            this.txtBankNo.InputMode = DALRETIX.InvoiceMgr.Controls.InputMode.Integer;
            this.txtBankNo.Location = new System.Drawing.Point(138, 348);
            this.txtBankNo.MaxLength = 30;
            this.txtBankNo.MaxValue = 0D;
            this.txtBankNo.MinValue = 0D;
            this.txtBankNo.Name = "txtBankNo";
            this.txtBankNo.NullValue = null;
            this.txtBankNo.Precision = 0;
            this.txtBankNo.ShortcutsEnabled = false;
            this.txtBankNo.Size = new System.Drawing.Size(374, 14);
            this.txtBankNo.TabIndex = 8;
            this.txtBankNo.WatermarkText = "银行帐号";
            // 
            // lblDisountRat
            // 
            // 
            // 
            // 
            this.lblDisountRat.BackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.lblDisountRat.Location = new System.Drawing.Point(541, 330);
            this.lblDisountRat.Name = "lblDisountRat";
            this.lblDisountRat.Size = new System.Drawing.Size(209, 30);
            this.lblDisountRat.TabIndex = 75;
            this.lblDisountRat.Text = "扣除率{0}%，抵扣金额{1:f2}，计税金额：{2:f2}";
            this.lblDisountRat.Visible = false;
            this.lblDisountRat.WordWrap = true;
            // 
            // cmbPayment
            // 
            this.cmbPayment.DisplayMember = "Text";
            this.cmbPayment.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPayment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPayment.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbPayment.FormattingEnabled = true;
            this.cmbPayment.ItemHeight = 15;
            this.cmbPayment.Location = new System.Drawing.Point(756, 330);
            this.cmbPayment.Name = "cmbPayment";
            this.cmbPayment.Size = new System.Drawing.Size(87, 21);
            this.cmbPayment.TabIndex = 76;
            this.cmbPayment.Visible = false;
            this.cmbPayment.WatermarkText = "付款方式";
            // 
            // btnSelectBank
            // 
            this.btnSelectBank.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSelectBank.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.btnSelectBank.Location = new System.Drawing.Point(515, 330);
            this.btnSelectBank.Name = "btnSelectBank";
            this.btnSelectBank.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.btnSelectBank.Size = new System.Drawing.Size(23, 31);
            this.btnSelectBank.TabIndex = 77;
            this.btnSelectBank.Text = "…";
            this.btnSelectBank.Click += new System.EventHandler(this.btnSelectBank_Click);
            // 
            // UcUniversalInvoice
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.InvoiceImage = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.universal_invoice_bg;
            this.Name = "UcUniversalInvoice";
            this.pnlWorkArea.ResumeLayout(false);
            this.pnlWorkArea.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbProduct;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbSpecification;
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCustomerName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCustomerAddress;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCustomerTel;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCustomerCode;
        private DevComponents.DotNetBar.LabelX lblUpperMoney;
        private DevComponents.DotNetBar.LabelX lblTotalMoney;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBankName;
        private DALRETIX.InvoiceMgr.Controls.TextBox txtDiscount;
        private System.Windows.Forms.Panel pnlUserFieldsArea;
        private DevComponents.DotNetBar.Controls.TextBoxX txtRemark;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDrawer;
        private DevComponents.DotNetBar.Controls.TextBoxX txtChamblain;
        private DevComponents.DotNetBar.ButtonX btnUserColumn;
        private DevComponents.DotNetBar.ButtonX btnUserField;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvProductList;
        private DevComponents.DotNetBar.LabelX lblIndustryName;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbIndustryName;
        private DALRETIX.InvoiceMgr.Controls.TextBox txtBankNo;
        private DevComponents.DotNetBar.LabelX lblDisountRat;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbPayment;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProductName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSpecification;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProductUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProductNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMoney;
        private DevComponents.DotNetBar.ButtonX btnSelectBank;
    }
}

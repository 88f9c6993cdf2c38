namespace DALRETIX.InvoiceMgr.Main.InvoiceOperater
{
    partial class UserFieldForm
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.gpFields = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lstFields = new System.Windows.Forms.ListBox();
            this.btnAdd = new DevComponents.DotNetBar.ButtonX();
            this.btnDel = new DevComponents.DotNetBar.ButtonX();
            this.btnUp = new DevComponents.DotNetBar.ButtonX();
            this.btnDown = new DevComponents.DotNetBar.ButtonX();
            this.epDetail = new DevComponents.DotNetBar.ExpandablePanel();
            this.txtValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtDisplayText = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblValue = new DevComponents.DotNetBar.LabelX();
            this.txtInvoiceType = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblText = new DevComponents.DotNetBar.LabelX();
            this.lblInvoiceTypeName = new DevComponents.DotNetBar.LabelX();
            this.gpFields.SuspendLayout();
            this.epDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpFields
            // 
            this.gpFields.CanvasColor = System.Drawing.SystemColors.Control;
            this.gpFields.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gpFields.Controls.Add(this.lstFields);
            this.gpFields.Location = new System.Drawing.Point(21, 12);
            this.gpFields.Name = "gpFields";
            this.gpFields.Size = new System.Drawing.Size(170, 216);
            this.gpFields.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gpFields.Style.BackColorGradientAngle = 90;
            this.gpFields.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gpFields.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpFields.Style.BorderBottomWidth = 1;
            this.gpFields.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gpFields.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpFields.Style.BorderLeftWidth = 1;
            this.gpFields.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpFields.Style.BorderRightWidth = 1;
            this.gpFields.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpFields.Style.BorderTopWidth = 1;
            this.gpFields.Style.CornerDiameter = 4;
            this.gpFields.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpFields.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gpFields.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gpFields.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpFields.TabIndex = 2;
            // 
            // lstFields
            // 
            this.lstFields.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstFields.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lstFields.FormattingEnabled = true;
            this.lstFields.ItemHeight = 14;
            this.lstFields.Location = new System.Drawing.Point(0, 0);
            this.lstFields.Name = "lstFields";
            this.lstFields.Size = new System.Drawing.Size(164, 210);
            this.lstFields.TabIndex = 7;
            this.lstFields.SelectedIndexChanged += new System.EventHandler(this.lstFields_SelectedIndexChanged);
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAdd.Location = new System.Drawing.Point(21, 237);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "添加";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDel
            // 
            this.btnDel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDel.Location = new System.Drawing.Point(116, 237);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 23);
            this.btnDel.TabIndex = 4;
            this.btnDel.Text = "删除";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnUp
            // 
            this.btnUp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUp.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnUp.Location = new System.Drawing.Point(194, 15);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(24, 23);
            this.btnUp.TabIndex = 5;
            this.btnUp.Text = "↑";
            this.btnUp.Tooltip = "上移";
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDown.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDown.Location = new System.Drawing.Point(194, 44);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(24, 23);
            this.btnDown.TabIndex = 6;
            this.btnDown.Text = "↓";
            this.btnDown.Tooltip = "下移";
            this.btnDown.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // epDetail
            // 
            this.epDetail.CanvasColor = System.Drawing.SystemColors.Control;
            this.epDetail.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.epDetail.Controls.Add(this.txtValue);
            this.epDetail.Controls.Add(this.txtDisplayText);
            this.epDetail.Controls.Add(this.lblValue);
            this.epDetail.Controls.Add(this.txtInvoiceType);
            this.epDetail.Controls.Add(this.lblText);
            this.epDetail.Controls.Add(this.lblInvoiceTypeName);
            this.epDetail.ExpandButtonVisible = false;
            this.epDetail.Location = new System.Drawing.Point(244, 15);
            this.epDetail.Name = "epDetail";
            this.epDetail.Size = new System.Drawing.Size(284, 213);
            this.epDetail.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.epDetail.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.epDetail.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.epDetail.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.epDetail.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.epDetail.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.epDetail.Style.GradientAngle = 90;
            this.epDetail.TabIndex = 4;
            this.epDetail.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.epDetail.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.epDetail.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.epDetail.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.epDetail.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.epDetail.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.epDetail.TitleStyle.GradientAngle = 90;
            this.epDetail.TitleText = "详细信息";
            // 
            // txtValue
            // 
            this.txtValue.Border.Class = "TextBoxBorder";
            this.txtValue.Location = new System.Drawing.Point(83, 156);
            this.txtValue.MaxLength = 25;
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(178, 21);
            this.txtValue.TabIndex = 2;
            this.txtValue.Leave += new System.EventHandler(this.txtDisplayText_Leave);
            // 
            // txtDisplayText
            // 
            this.txtDisplayText.Border.Class = "TextBoxBorder";
            this.txtDisplayText.Location = new System.Drawing.Point(83, 114);
            this.txtDisplayText.MaxLength = 15;
            this.txtDisplayText.Name = "txtDisplayText";
            this.txtDisplayText.Size = new System.Drawing.Size(178, 21);
            this.txtDisplayText.TabIndex = 1;
            this.txtDisplayText.Leave += new System.EventHandler(this.txtDisplayText_Leave);
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.Location = new System.Drawing.Point(15, 160);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(68, 18);
            this.lblValue.TabIndex = 1;
            this.lblValue.Text = "显示内容：";
            // 
            // txtInvoiceType
            // 
            this.txtInvoiceType.Border.Class = "TextBoxBorder";
            this.txtInvoiceType.Location = new System.Drawing.Point(83, 51);
            this.txtInvoiceType.Multiline = true;
            this.txtInvoiceType.Name = "txtInvoiceType";
            this.txtInvoiceType.ReadOnly = true;
            this.txtInvoiceType.Size = new System.Drawing.Size(178, 44);
            this.txtInvoiceType.TabIndex = 2;
            this.txtInvoiceType.TabStop = false;
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Location = new System.Drawing.Point(15, 118);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(68, 18);
            this.lblText.TabIndex = 1;
            this.lblText.Text = "显示标题：";
            // 
            // lblInvoiceTypeName
            // 
            this.lblInvoiceTypeName.AutoSize = true;
            this.lblInvoiceTypeName.Location = new System.Drawing.Point(15, 52);
            this.lblInvoiceTypeName.Name = "lblInvoiceTypeName";
            this.lblInvoiceTypeName.Size = new System.Drawing.Size(68, 18);
            this.lblInvoiceTypeName.TabIndex = 1;
            this.lblInvoiceTypeName.Text = "发票类型：";
            // 
            // UserFieldForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(549, 313);
            this.Controls.Add(this.gpFields);
            this.Controls.Add(this.epDetail);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnDown);
            this.Name = "UserFieldForm";
            this.Text = "UserFieldForm";
            this.Controls.SetChildIndex(this.btnDown, 0);
            this.Controls.SetChildIndex(this.btnUp, 0);
            this.Controls.SetChildIndex(this.btnDel, 0);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.epDetail, 0);
            this.Controls.SetChildIndex(this.gpFields, 0);
            this.gpFields.ResumeLayout(false);
            this.epDetail.ResumeLayout(false);
            this.epDetail.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.GroupPanel gpFields;
        private System.Windows.Forms.ListBox lstFields;
        private DevComponents.DotNetBar.ButtonX btnAdd;
        private DevComponents.DotNetBar.ButtonX btnDel;
        private DevComponents.DotNetBar.ButtonX btnUp;
        private DevComponents.DotNetBar.ButtonX btnDown;
        private DevComponents.DotNetBar.ExpandablePanel epDetail;
        private DevComponents.DotNetBar.LabelX lblInvoiceTypeName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtInvoiceType;
        private DevComponents.DotNetBar.LabelX lblText;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDisplayText;
        private DevComponents.DotNetBar.Controls.TextBoxX txtValue;
        private DevComponents.DotNetBar.LabelX lblValue;
    }
}

namespace DALRETIX.InvoiceMgr.Report
{
    partial class PrintorSettingForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintorSettingForm));
            this.pnlPager = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtBottom = new DALRETIX.InvoiceMgr.Controls.TextBox();
            this.txtRight = new DALRETIX.InvoiceMgr.Controls.TextBox();
            this.lblBottom = new System.Windows.Forms.Label();
            this.lblRight = new System.Windows.Forms.Label();
            this.pnlOriention = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdoLandscape = new System.Windows.Forms.RadioButton();
            this.rdoPortrait = new System.Windows.Forms.RadioButton();
            this.pnlBottomBar = new DevComponents.DotNetBar.PanelEx();
            this.btnEnter = new DALRETIX.InvoiceMgr.Controls.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new DALRETIX.InvoiceMgr.Controls.Button();
            this.pnlPager.SuspendLayout();
            this.pnlOriention.SuspendLayout();
            this.pnlBottomBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlPager
            // 
            this.pnlPager.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlPager.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlPager.Controls.Add(this.txtBottom);
            this.pnlPager.Controls.Add(this.txtRight);
            this.pnlPager.Controls.Add(this.lblBottom);
            this.pnlPager.Controls.Add(this.lblRight);
            this.pnlPager.Location = new System.Drawing.Point(21, 36);
            this.pnlPager.Name = "pnlPager";
            this.pnlPager.Size = new System.Drawing.Size(197, 118);
            this.pnlPager.Style.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.pnlPager.Style.BackColor2 = System.Drawing.Color.FromArgb(255, 255, 255);
            this.pnlPager.Style.BackColorGradientAngle = 90;
            this.pnlPager.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlPager.Style.BorderBottomWidth = 1;
            this.pnlPager.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlPager.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlPager.Style.BorderLeftWidth = 1;
            this.pnlPager.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlPager.Style.BorderRightWidth = 1;
            this.pnlPager.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlPager.Style.BorderTopWidth = 1;
            this.pnlPager.Style.CornerDiameter = 4;
            this.pnlPager.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.pnlPager.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.pnlPager.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlPager.TabIndex = 11;
            this.pnlPager.Text = "偏移量（厘米）";
            // 
            // txtBottom
            // 
            this.txtBottom.Border.Class = "TextBoxBorder";
            this.txtBottom.InputMode = DALRETIX.InvoiceMgr.Controls.InputMode.Double;
            this.txtBottom.Location = new System.Drawing.Point(83, 55);
            this.txtBottom.MaxValue = 10d;
            this.txtBottom.MinValue = -10d;
            this.txtBottom.Name = "txtBottom";
            this.txtBottom.NullValue = null;
            this.txtBottom.Precision = 2;
            this.txtBottom.ShortcutsEnabled = false;
            this.txtBottom.Size = new System.Drawing.Size(87, 21);
            this.txtBottom.TabIndex = 2;
            this.txtBottom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtRight
            // 
            this.txtRight.Border.Class = "TextBoxBorder";
            this.txtRight.InputMode = DALRETIX.InvoiceMgr.Controls.InputMode.Double;
            this.txtRight.Location = new System.Drawing.Point(83, 19);
            this.txtRight.MaxValue = 10d;
            this.txtRight.MinValue = -10d;
            this.txtRight.Name = "txtRight";
            this.txtRight.NullValue = null;
            this.txtRight.Precision = 2;
            this.txtRight.ShortcutsEnabled = false;
            this.txtRight.Size = new System.Drawing.Size(87, 21);
            this.txtRight.TabIndex = 2;
            this.txtRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblBottom
            // 
            this.lblBottom.AutoSize = true;
            this.lblBottom.Location = new System.Drawing.Point(12, 59);
            this.lblBottom.Name = "lblBottom";
            this.lblBottom.Size = new System.Drawing.Size(71, 12);
            this.lblBottom.TabIndex = 0;
            this.lblBottom.Text = "下偏移量(&Y)";
            // 
            // lblRight
            // 
            this.lblRight.AutoSize = true;
            this.lblRight.Location = new System.Drawing.Point(12, 23);
            this.lblRight.Name = "lblRight";
            this.lblRight.Size = new System.Drawing.Size(71, 12);
            this.lblRight.TabIndex = 0;
            this.lblRight.Text = "右偏移量(&X)";
            // 
            // pnlOriention
            // 
            this.pnlOriention.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlOriention.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlOriention.Controls.Add(this.rdoLandscape);
            this.pnlOriention.Controls.Add(this.rdoPortrait);
            this.pnlOriention.Location = new System.Drawing.Point(233, 36);
            this.pnlOriention.Name = "pnlOriention";
            this.pnlOriention.Size = new System.Drawing.Size(172, 118);
            this.pnlOriention.Style.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.pnlOriention.Style.BackColor2 = System.Drawing.Color.FromArgb(255, 255, 255);
            this.pnlOriention.Style.BackColorGradientAngle = 90;
            this.pnlOriention.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlOriention.Style.BorderBottomWidth = 1;
            this.pnlOriention.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlOriention.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlOriention.Style.BorderLeftWidth = 1;
            this.pnlOriention.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlOriention.Style.BorderRightWidth = 1;
            this.pnlOriention.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlOriention.Style.BorderTopWidth = 1;
            this.pnlOriention.Style.CornerDiameter = 4;
            this.pnlOriention.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.pnlOriention.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.pnlOriention.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlOriention.TabIndex = 12;
            this.pnlOriention.Text = "打印方向";
            // 
            // rdoLandscape
            // 
            this.rdoLandscape.AutoSize = true;
            this.rdoLandscape.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdoLandscape.Location = new System.Drawing.Point(97, 35);
            this.rdoLandscape.Name = "rdoLandscape";
            this.rdoLandscape.Size = new System.Drawing.Size(46, 16);
            this.rdoLandscape.TabIndex = 0;
            this.rdoLandscape.TabStop = true;
            this.rdoLandscape.Text = "横向";
            this.rdoLandscape.UseVisualStyleBackColor = true;
            // 
            // rdoPortrait
            // 
            this.rdoPortrait.AutoSize = true;
            this.rdoPortrait.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdoPortrait.Location = new System.Drawing.Point(23, 35);
            this.rdoPortrait.Name = "rdoPortrait";
            this.rdoPortrait.Size = new System.Drawing.Size(46, 16);
            this.rdoPortrait.TabIndex = 0;
            this.rdoPortrait.TabStop = true;
            this.rdoPortrait.Text = "纵向";
            this.rdoPortrait.UseVisualStyleBackColor = true;
            // 
            // pnlBottomBar
            // 
            this.pnlBottomBar.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlBottomBar.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlBottomBar.Controls.Add(this.btnEnter);
            this.pnlBottomBar.Controls.Add(this.btnOk);
            this.pnlBottomBar.Controls.Add(this.btnCancel);
            this.pnlBottomBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottomBar.Location = new System.Drawing.Point(0, 192);
            this.pnlBottomBar.Name = "pnlBottomBar";
            this.pnlBottomBar.Size = new System.Drawing.Size(430, 34);
            this.pnlBottomBar.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlBottomBar.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlBottomBar.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlBottomBar.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlBottomBar.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlBottomBar.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Top;
            this.pnlBottomBar.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlBottomBar.Style.GradientAngle = 90;
            this.pnlBottomBar.TabIndex = 13;
            // 
            // btnEnter
            // 
            this.btnEnter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEnter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEnter.BackgroundImage")));
            this.btnEnter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEnter.Caption = "确定";
            this.btnEnter.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnEnter.FocusImage = ((System.Drawing.Image)(resources.GetObject("btnEnter.FocusImage")));
            this.btnEnter.Image = null;
            this.btnEnter.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnEnter.ImageTransparentColor = System.Drawing.Color.FromArgb(255, 0, 255);
            this.btnEnter.Location = new System.Drawing.Point(201, 3);
            this.btnEnter.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btnEnter.MouseDownImage")));
            this.btnEnter.MouseMoveImage = ((System.Drawing.Image)(resources.GetObject("btnEnter.MouseMoveImage")));
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnEnter.NormalImage")));
            this.btnEnter.Size = new System.Drawing.Size(86, 30);
            this.btnEnter.TabIndex = 0;
            this.btnEnter.ToolTip = null;
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(217, 8);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(57, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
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
            this.btnCancel.ImageTransparentColor = System.Drawing.Color.FromArgb(255, 0, 255);
            this.btnCancel.Location = new System.Drawing.Point(303, 3);
            this.btnCancel.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.MouseDownImage")));
            this.btnCancel.MouseMoveImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.MouseMoveImage")));
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.NormalImage")));
            this.btnCancel.Size = new System.Drawing.Size(86, 30);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.ToolTip = null;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // PrintorSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(430, 226);
            this.Controls.Add(this.pnlBottomBar);
            this.Controls.Add(this.pnlOriention);
            this.Controls.Add(this.pnlPager);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintorSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "打印设置";
            this.Load += new System.EventHandler(this.PrintorSettingForm_Load);
            this.pnlPager.ResumeLayout(false);
            this.pnlPager.PerformLayout();
            this.pnlOriention.ResumeLayout(false);
            this.pnlOriention.PerformLayout();
            this.pnlBottomBar.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.Controls.GroupPanel pnlPager;
        private DevComponents.DotNetBar.Controls.GroupPanel pnlOriention;
        private System.Windows.Forms.Label lblRight;
        private System.Windows.Forms.Label lblBottom;
        private DALRETIX.InvoiceMgr.Controls.TextBox txtRight;
        private DALRETIX.InvoiceMgr.Controls.TextBox txtBottom;
        private DevComponents.DotNetBar.PanelEx pnlBottomBar;
        private DALRETIX.InvoiceMgr.Controls.Button btnEnter;
        private System.Windows.Forms.Button btnOk;
        private DALRETIX.InvoiceMgr.Controls.Button btnCancel;
        private System.Windows.Forms.RadioButton rdoPortrait;
        private System.Windows.Forms.RadioButton rdoLandscape;
    }
}

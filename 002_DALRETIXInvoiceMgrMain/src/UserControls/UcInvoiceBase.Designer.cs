namespace DALRETIX.InvoiceMgr.Main.UserControls
{
    partial class UcInvoiceBase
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcInvoiceBase));
            this.pnlBottomToolbar = new DevComponents.DotNetBar.PanelEx();
            this.txtBlueCatagoryCode = new DALRETIX.InvoiceMgr.Controls.TextBox();
            this.txtBlueInvoiceNo = new DALRETIX.InvoiceMgr.Controls.TextBox();
            this.lblBlueInvoiceNo = new System.Windows.Forms.Label();
            this.lblBlueCatagoryCode = new System.Windows.Forms.Label();
            this.btnCancel = new DALRETIX.InvoiceMgr.Controls.Button();
            this.btnPrintView = new DALRETIX.InvoiceMgr.Controls.Button();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlWorkArea = new System.Windows.Forms.Panel();
            this.picDumpLogo = new System.Windows.Forms.PictureBox();
            this.lblInvoiceNo = new System.Windows.Forms.Label();
            this.lblDrawTime = new System.Windows.Forms.Label();
            this.lblCatagoryCode = new System.Windows.Forms.Label();
            this.picInvoiceImage = new System.Windows.Forms.PictureBox();
            this.pnlBottomToolbar.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlWorkArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDumpLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInvoiceImage)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBottomToolbar
            // 
            this.pnlBottomToolbar.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlBottomToolbar.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlBottomToolbar.Controls.Add(this.txtBlueCatagoryCode);
            this.pnlBottomToolbar.Controls.Add(this.txtBlueInvoiceNo);
            this.pnlBottomToolbar.Controls.Add(this.lblBlueInvoiceNo);
            this.pnlBottomToolbar.Controls.Add(this.lblBlueCatagoryCode);
            this.pnlBottomToolbar.Controls.Add(this.btnCancel);
            this.pnlBottomToolbar.Controls.Add(this.btnPrintView);
            this.pnlBottomToolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottomToolbar.Location = new System.Drawing.Point(0, 477);
            this.pnlBottomToolbar.Name = "pnlBottomToolbar";
            this.pnlBottomToolbar.Size = new System.Drawing.Size(900, 36);
            this.pnlBottomToolbar.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlBottomToolbar.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlBottomToolbar.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlBottomToolbar.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlBottomToolbar.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlBottomToolbar.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Top;
            this.pnlBottomToolbar.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlBottomToolbar.Style.GradientAngle = 90;
            this.pnlBottomToolbar.TabIndex = 1;
            // 
            // txtBlueCatagoryCode
            // 
            this.txtBlueCatagoryCode.Border.Class = "TextBoxBorder";
            this.txtBlueCatagoryCode.InputMode = DALRETIX.InvoiceMgr.Controls.InputMode.OnlyNumber;
            this.txtBlueCatagoryCode.Location = new System.Drawing.Point(178, 7);
            this.txtBlueCatagoryCode.MaxLength = 12;
            this.txtBlueCatagoryCode.MaxValue = 0D;
            this.txtBlueCatagoryCode.MinValue = 0D;
            this.txtBlueCatagoryCode.Name = "txtBlueCatagoryCode";
            this.txtBlueCatagoryCode.NullValue = null;
            this.txtBlueCatagoryCode.Precision = 0;
            this.txtBlueCatagoryCode.ShortcutsEnabled = false;
            this.txtBlueCatagoryCode.Size = new System.Drawing.Size(100, 21);
            this.txtBlueCatagoryCode.TabIndex = 9;
            this.txtBlueCatagoryCode.Visible = false;
            // 
            // txtBlueInvoiceNo
            // 
            this.txtBlueInvoiceNo.Border.Class = "TextBoxBorder";
            this.txtBlueInvoiceNo.InputMode = DALRETIX.InvoiceMgr.Controls.InputMode.OnlyNumber;
            this.txtBlueInvoiceNo.Location = new System.Drawing.Point(388, 7);
            this.txtBlueInvoiceNo.MaxLength = 8;
            this.txtBlueInvoiceNo.MaxValue = 0D;
            this.txtBlueInvoiceNo.MinValue = 0D;
            this.txtBlueInvoiceNo.Name = "txtBlueInvoiceNo";
            this.txtBlueInvoiceNo.NullValue = null;
            this.txtBlueInvoiceNo.Precision = 0;
            this.txtBlueInvoiceNo.ShortcutsEnabled = false;
            this.txtBlueInvoiceNo.Size = new System.Drawing.Size(100, 21);
            this.txtBlueInvoiceNo.TabIndex = 10;
            this.txtBlueInvoiceNo.Visible = false;
            // 
            // lblBlueInvoiceNo
            // 
            this.lblBlueInvoiceNo.AutoSize = true;
            this.lblBlueInvoiceNo.Location = new System.Drawing.Point(299, 12);
            this.lblBlueInvoiceNo.Name = "lblBlueInvoiceNo";
            this.lblBlueInvoiceNo.Size = new System.Drawing.Size(89, 12);
            this.lblBlueInvoiceNo.TabIndex = 7;
            this.lblBlueInvoiceNo.Text = "对应蓝票号码：";
            this.lblBlueInvoiceNo.Visible = false;
            // 
            // lblBlueCatagoryCode
            // 
            this.lblBlueCatagoryCode.AutoSize = true;
            this.lblBlueCatagoryCode.Location = new System.Drawing.Point(89, 12);
            this.lblBlueCatagoryCode.Name = "lblBlueCatagoryCode";
            this.lblBlueCatagoryCode.Size = new System.Drawing.Size(89, 12);
            this.lblBlueCatagoryCode.TabIndex = 5;
            this.lblBlueCatagoryCode.Text = "对应蓝票代码：";
            this.lblBlueCatagoryCode.Visible = false;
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
            this.btnCancel.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.btnCancel.Location = new System.Drawing.Point(781, 3);
            this.btnCancel.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.MouseDownImage")));
            this.btnCancel.MouseMoveImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.MouseMoveImage")));
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.NormalImage")));
            this.btnCancel.Size = new System.Drawing.Size(78, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.ToolTip = null;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnPrintView
            // 
            this.btnPrintView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPrintView.BackgroundImage")));
            this.btnPrintView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrintView.Caption = "打印预览";
            this.btnPrintView.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPrintView.FocusImage = ((System.Drawing.Image)(resources.GetObject("btnPrintView.FocusImage")));
            this.btnPrintView.Image = null;
            this.btnPrintView.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPrintView.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.btnPrintView.Location = new System.Drawing.Point(665, 3);
            this.btnPrintView.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btnPrintView.MouseDownImage")));
            this.btnPrintView.MouseMoveImage = ((System.Drawing.Image)(resources.GetObject("btnPrintView.MouseMoveImage")));
            this.btnPrintView.Name = "btnPrintView";
            this.btnPrintView.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnPrintView.NormalImage")));
            this.btnPrintView.Size = new System.Drawing.Size(100, 30);
            this.btnPrintView.TabIndex = 1;
            this.btnPrintView.ToolTip = null;
            this.btnPrintView.Click += new System.EventHandler(this.btnPrintView_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            this.pnlMain.Controls.Add(this.pnlWorkArea);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(900, 477);
            this.pnlMain.TabIndex = 2;
            // 
            // pnlWorkArea
            // 
            this.pnlWorkArea.Controls.Add(this.picDumpLogo);
            this.pnlWorkArea.Controls.Add(this.lblInvoiceNo);
            this.pnlWorkArea.Controls.Add(this.lblDrawTime);
            this.pnlWorkArea.Controls.Add(this.lblCatagoryCode);
            this.pnlWorkArea.Controls.Add(this.picInvoiceImage);
            this.pnlWorkArea.Location = new System.Drawing.Point(0, 0);
            this.pnlWorkArea.Name = "pnlWorkArea";
            this.pnlWorkArea.Size = new System.Drawing.Size(880, 471);
            this.pnlWorkArea.TabIndex = 0;
            // 
            // picDumpLogo
            // 
            this.picDumpLogo.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.faxed;
            this.picDumpLogo.Location = new System.Drawing.Point(34, 2);
            this.picDumpLogo.Name = "picDumpLogo";
            this.picDumpLogo.Size = new System.Drawing.Size(130, 43);
            this.picDumpLogo.TabIndex = 58;
            this.picDumpLogo.TabStop = false;
            this.picDumpLogo.Visible = false;
            // 
            // lblInvoiceNo
            // 
            this.lblInvoiceNo.AutoSize = true;
            this.lblInvoiceNo.BackColor = System.Drawing.Color.Transparent;
            this.lblInvoiceNo.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInvoiceNo.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblInvoiceNo.Location = new System.Drawing.Point(684, 61);
            this.lblInvoiceNo.Name = "lblInvoiceNo";
            this.lblInvoiceNo.Size = new System.Drawing.Size(97, 20);
            this.lblInvoiceNo.TabIndex = 56;
            this.lblInvoiceNo.Text = "88888888";
            // 
            // lblDrawTime
            // 
            this.lblDrawTime.AutoSize = true;
            this.lblDrawTime.BackColor = System.Drawing.Color.Transparent;
            this.lblDrawTime.Location = new System.Drawing.Point(134, 66);
            this.lblDrawTime.Name = "lblDrawTime";
            this.lblDrawTime.Size = new System.Drawing.Size(0, 12);
            this.lblDrawTime.TabIndex = 55;
            // 
            // lblCatagoryCode
            // 
            this.lblCatagoryCode.AutoSize = true;
            this.lblCatagoryCode.BackColor = System.Drawing.Color.Transparent;
            this.lblCatagoryCode.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCatagoryCode.ForeColor = System.Drawing.Color.Chocolate;
            this.lblCatagoryCode.Location = new System.Drawing.Point(684, 42);
            this.lblCatagoryCode.Name = "lblCatagoryCode";
            this.lblCatagoryCode.Size = new System.Drawing.Size(130, 20);
            this.lblCatagoryCode.TabIndex = 54;
            this.lblCatagoryCode.Text = "23400000000";
            // 
            // picInvoiceImage
            // 
            this.picInvoiceImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picInvoiceImage.ImageLocation = "";
            this.picInvoiceImage.Location = new System.Drawing.Point(0, 0);
            this.picInvoiceImage.Name = "picInvoiceImage";
            this.picInvoiceImage.Size = new System.Drawing.Size(880, 471);
            this.picInvoiceImage.TabIndex = 57;
            this.picInvoiceImage.TabStop = false;
            // 
            // UcInvoiceBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlBottomToolbar);
            this.Name = "UcInvoiceBase";
            this.Size = new System.Drawing.Size(900, 513);
            this.Load += new System.EventHandler(this.UcInvoiceBaseControl_Load);
            this.pnlBottomToolbar.ResumeLayout(false);
            this.pnlBottomToolbar.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.pnlWorkArea.ResumeLayout(false);
            this.pnlWorkArea.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDumpLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInvoiceImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DALRETIX.InvoiceMgr.Controls.Button btnPrintView;
        private DALRETIX.InvoiceMgr.Controls.Button btnCancel;
        private DevComponents.DotNetBar.PanelEx pnlBottomToolbar;
        private System.Windows.Forms.Label lblBlueInvoiceNo;
        private System.Windows.Forms.Label lblBlueCatagoryCode;
        private System.Windows.Forms.Label lblInvoiceNo;
        private System.Windows.Forms.Label lblDrawTime;
        private System.Windows.Forms.Label lblCatagoryCode;
        private System.Windows.Forms.Panel pnlMain;
        protected System.Windows.Forms.Panel pnlWorkArea;
        private DALRETIX.InvoiceMgr.Controls.TextBox txtBlueInvoiceNo;
        private DALRETIX.InvoiceMgr.Controls.TextBox txtBlueCatagoryCode;
        private System.Windows.Forms.PictureBox picInvoiceImage;
        private System.Windows.Forms.PictureBox picDumpLogo;
    }
}

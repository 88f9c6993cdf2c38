/*
 * Shows a grid report in an ActiveX print viewer inside a modal dialog, where the user can print,
 * test-print, export to Excel, or adjust printer offsets and orientation. Offsets and orientation
 * are stored per invoice type code in Printor.ini under the document path. Load reads them into
 * the report's printer and the settings button writes them back, so both must use the same section
 * and keys. Every handler works on the one report held by the viewer. A real print closes the
 * dialog with OK through Report_PrintEnd, a test print leaves it open, and Cancel closes it with
 * Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DALRETIX.InvoiceMgr.Controls;
using DALRETIX.InvoiceMgr.Logic;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Util;
using DevComponents.DotNetBar.Controls;
using grproLib;

namespace DALRETIX.InvoiceMgr.Report
{
    /// <summary>
    /// 报表查看器
    /// </summary>
    public partial class ReportViewerForm : Office2007Form
    {
        #region 控件

        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.PanelEx pnlBottom;
        private DALRETIX.InvoiceMgr.Controls.Button btnPrintTest;
        private DALRETIX.InvoiceMgr.Controls.Button btnCancel;
        private DALRETIX.InvoiceMgr.Controls.Button btnPrint;
        private DALRETIX.InvoiceMgr.Controls.Button btnPrintSetting;
        /// <summary>
        /// ActiveX viewer whose Report is the one report that every handler reads and changes; a
        /// constructor assigns it before Load starts the preview.
        /// </summary>
        private AxgrproLib.AxGRPrintViewer axPrintViewer;
        private DALRETIX.InvoiceMgr.Controls.Button btnExport;

        #endregion

        #region 私有属性

        /// <summary>
        /// 发票类别代码
        /// </summary>
        private string TypeCode { get; set; }

        /// <summary>
        /// 标识正在打印测试
        /// <para>无需要弹出框</para>
        /// </summary>
        private bool IsPrintTest { get; set; }

        #endregion

        #region 构造方法

        /// <summary>
        /// 构造方法
        /// </summary>
        public ReportViewerForm()
        {
            InitializeComponent();
            this.axPrintViewer.Report = new grproLib.GridppReportClass();
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        public ReportViewerForm(string formTitle, string typeCode, grproLib.GridppReport report)
        {
            InitializeComponent();
            // The designer sets Text to "{0} - 打印预览", so formTitle fills the placeholder; the
            // parameterless constructor leaves "{0}" in the caption.
            this.Text = String.Format(this.Text, formTitle);
            this.TypeCode = typeCode;
            this.axPrintViewer.Report = new grproLib.GridppReportClass();
            // The caller's report replaces the one created on the line above and is the report
            // that is previewed and printed.
            this.axPrintViewer.Report = report;
        }

        #endregion

        #region 公共属性

        /// <summary>
        /// 是否隐藏打印测试按钮
        /// <para>打印列表不需要显示</para>
        /// </summary>
        public bool PrintTestVisible
        {
            set
            {
                // Only false has an effect: true leaves the test button visible and the print
                // button where it is.
                if (!value)
                {
                    this.btnPrintTest.Visible = false;
                    // Moves the print button into the hidden button's slot; with the designer
                    // positions its Left goes from 263 to 367, leaving no gap beside Cancel.
                    this.btnPrint.Left = this.btnPrintTest.Left;
                }
            }
        }

        #endregion

        #region 窗体事件

        /// <summary>
        /// 窗体Load事件，应用该类别保存的打印设置并开始预览
        /// </summary>
        private void ReportViewerForm_Load(object sender, EventArgs e)
        {
            // The section name is TypeCode, so each invoice type keeps its own offsets and
            // orientation.
            IniFileOper iniFileOper = new IniFileOper(String.Format("{0}Printor.ini", Common.DocumentFullPath));
            double offsetX, offsetY;
            // 未保存过设置的类别，偏移量为0、纵向打印
            Double.TryParse(iniFileOper.IniReadValue(this.TypeCode, "OffsetX"), out offsetX);
            Double.TryParse(iniFileOper.IniReadValue(this.TypeCode, "OffsetY"), out offsetY);
            this.axPrintViewer.Report.Printer.PrintOffsetX = offsetX;
            this.axPrintViewer.Report.Printer.PrintOffsetY = offsetY;
            // Only the exact stored text "grpoLandscape" gives landscape; a missing or different
            // value falls back to portrait.
            this.axPrintViewer.Report.Printer.PaperOrientation = "grpoLandscape".Equals(iniFileOper.IniReadValue(this.TypeCode, "Orientation"))
                ? GRPaperOrientation.grpoLandscape : GRPaperOrientation.grpoPortrait;

            // Subscribed before Start so that Report_PrintEnd runs for prints issued from this
            // form.
            this.axPrintViewer.Report.PrintEnd += this.Report_PrintEnd;
            this.axPrintViewer.Start();
        }

        #endregion

        #region 按钮事件

        /// <summary>
        /// 打印设置按钮单击事件
        /// </summary>
        private void btnPrintSetting_Click(object sender, EventArgs e)
        {
            using (PrintorSettingForm printorSettingForm = new PrintorSettingForm(this.TypeCode))
            {
                // Nothing is applied or saved when the settings dialog is cancelled.
                if (printorSettingForm.ShowDialog() == DialogResult.OK)
                {
                    this.axPrintViewer.Report.Printer.PrintOffsetX = printorSettingForm.X;
                    this.axPrintViewer.Report.Printer.PrintOffsetY = printorSettingForm.Y;
                    // Enum.Parse needs the dialog's Orientation text to be a GRPaperOrientation
                    // member name, such as "grpoLandscape"; any other text throws.
                    this.axPrintViewer.Report.Printer.PaperOrientation = (GRPaperOrientation)Enum.Parse(typeof(GRPaperOrientation), printorSettingForm.Orientation);

                    // Redraws the preview so the new offsets and orientation show before they are
                    // saved.
                    this.axPrintViewer.QuickRefresh();

                    // Writes to the same file, section and keys that ReportViewerForm_Load reads,
                    // so the next viewer opened for this type code starts with these values.
                    IniFileOper iniFileOper = new IniFileOper(String.Format("{0}Printor.ini", Common.DocumentFullPath));
                    // 用户输入横坐标偏移值
                    iniFileOper.IniWriteValue(this.TypeCode, "OffsetX", printorSettingForm.X.ToString());
                    // 用户输入列顺坐标偏移值
                    iniFileOper.IniWriteValue(this.TypeCode, "OffsetY", printorSettingForm.Y.ToString());
                    // 用户输入设定纸张方向
                    iniFileOper.IniWriteValue(this.TypeCode, "Orientation", printorSettingForm.Orientation);
                }
            }
        }

        /// <summary>
        /// 导出到Excel按钮单击事件
        /// </summary>
        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "Excel 文件(*.xls;*.xlsx)|*.xls;*.xlsx";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    this.axPrintViewer.Report.ExportDirect(GRExportType.gretXLS, saveFileDialog.FileName, false, true);
                }
            }
        }

        /// <summary>
        /// 取消按钮单击事件
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it and returns Cancel to the caller.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 打印按钮单击事件
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // TypeCode must be non-empty; when it starts with a digit, such as "1…", the two named
            // fields are hidden while printing, and when it starts with a letter the report prints
            // as previewed.
            bool isNumber = Char.IsNumber(this.TypeCode[0]);

            try
            {
                // Cleared before printing so that Report_PrintEnd closes the dialog with OK once
                // this print ends.
                this.IsPrintTest = false;
                if (isNumber)
                {
                    this.axPrintViewer.Report.ControlByName("txtCatagoryCode").Visible = false;
                    this.axPrintViewer.Report.ControlByName("txtInvoiceNo").Visible = false;

                    this.axPrintViewer.QuickRefresh();
                }

                // 进实时打印
                this.axPrintViewer.Report.PrintEx(GRPrintGenerateStyle.grpgsOnlyForm, true);
            }
            finally
            {
                // Runs even if PrintEx throws, so the preview always gets the two fields back.
                if (isNumber)
                {
                    this.axPrintViewer.Report.ControlByName("txtCatagoryCode").Visible = true;
                    this.axPrintViewer.Report.ControlByName("txtInvoiceNo").Visible = true;

                    this.axPrintViewer.QuickRefresh();
                }
            }
        }

        /// <summary>
        /// 打印测试按钮单击事件
        /// </summary>
        private void btnPrintTest_Click(object sender, EventArgs e)
        {
            bool isNumber = Char.IsNumber(this.TypeCode[0]);

            try
            {
                // Set so that Report_PrintEnd leaves the dialog open after the test print.
                this.IsPrintTest = true;
                if (isNumber)
                {
                    this.axPrintViewer.Report.ControlByName("txtCatagoryCode").Visible = false;
                    this.axPrintViewer.Report.ControlByName("txtInvoiceNo").Visible = false;
                    // The watermark image is shown only during the test print and is hidden again
                    // in the finally block.
                    this.axPrintViewer.Report.ControlByName("picWatermark").Visible = true;

                    this.axPrintViewer.QuickRefresh();
                }

                // 进实时打印
                this.axPrintViewer.Report.PrintEx(GRPrintGenerateStyle.grpgsOnlyForm, true);
            }
            finally 
            {
                if (isNumber)
                {
                    this.axPrintViewer.Report.ControlByName("txtCatagoryCode").Visible = true;
                    this.axPrintViewer.Report.ControlByName("txtInvoiceNo").Visible = true;
                    this.axPrintViewer.Report.ControlByName("picWatermark").Visible = false;

                    this.axPrintViewer.QuickRefresh();
                }
            }
        }

        #endregion

        #region 打印事件

        /// <summary>
        /// 打印事件
        /// </summary>
        private void Report_PrintEnd()
        {
            // After a test print the dialog stays open, so the user can adjust settings and print
            // for real.
            if (!this.IsPrintTest)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        #endregion

        #region 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the viewer fills the form above a bottom panel with the five buttons,
        /// and the caption keeps the "{0}" placeholder that the constructor fills.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportViewerForm));
            this.pnlBottom = new DevComponents.DotNetBar.PanelEx();
            this.btnExport = new DALRETIX.InvoiceMgr.Controls.Button();
            this.btnPrintSetting = new DALRETIX.InvoiceMgr.Controls.Button();
            this.btnPrint = new DALRETIX.InvoiceMgr.Controls.Button();
            this.btnPrintTest = new DALRETIX.InvoiceMgr.Controls.Button();
            this.btnCancel = new DALRETIX.InvoiceMgr.Controls.Button();
            this.axPrintViewer = new AxgrproLib.AxGRPrintViewer();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axPrintViewer)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlBottom.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlBottom.Controls.Add(this.btnExport);
            this.pnlBottom.Controls.Add(this.btnPrintSetting);
            this.pnlBottom.Controls.Add(this.btnPrint);
            this.pnlBottom.Controls.Add(this.btnPrintTest);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 394);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(569, 36);
            this.pnlBottom.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlBottom.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlBottom.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlBottom.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlBottom.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlBottom.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Top;
            this.pnlBottom.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlBottom.Style.GradientAngle = 90;
            this.pnlBottom.TabIndex = 1;
            // 
            // btnExport
            // 
            this.btnExport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExport.BackgroundImage")));
            this.btnExport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExport.Caption = "导出到Excel";
            this.btnExport.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnExport.FocusImage = ((System.Drawing.Image)(resources.GetObject("btnExport.FocusImage")));
            this.btnExport.Image = null;
            this.btnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExport.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.btnExport.Location = new System.Drawing.Point(147, 4);
            this.btnExport.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btnExport.MouseDownImage")));
            this.btnExport.MouseMoveImage = ((System.Drawing.Image)(resources.GetObject("btnExport.MouseMoveImage")));
            this.btnExport.Name = "btnExport";
            this.btnExport.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnExport.NormalImage")));
            this.btnExport.Size = new System.Drawing.Size(95, 30);
            this.btnExport.TabIndex = 3;
            this.btnExport.ToolTip = null;
            this.btnExport.Click += new System.EventHandler(this.btnExportToExcel_Click);
            // 
            // btnPrintSetting
            // 
            this.btnPrintSetting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPrintSetting.BackgroundImage")));
            this.btnPrintSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrintSetting.Caption = "打印设置";
            this.btnPrintSetting.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPrintSetting.FocusImage = ((System.Drawing.Image)(resources.GetObject("btnPrintSetting.FocusImage")));
            this.btnPrintSetting.Image = null;
            this.btnPrintSetting.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPrintSetting.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.btnPrintSetting.Location = new System.Drawing.Point(42, 4);
            this.btnPrintSetting.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btnPrintSetting.MouseDownImage")));
            this.btnPrintSetting.MouseMoveImage = ((System.Drawing.Image)(resources.GetObject("btnPrintSetting.MouseMoveImage")));
            this.btnPrintSetting.Name = "btnPrintSetting";
            this.btnPrintSetting.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnPrintSetting.NormalImage")));
            this.btnPrintSetting.Size = new System.Drawing.Size(86, 30);
            this.btnPrintSetting.TabIndex = 0;
            this.btnPrintSetting.ToolTip = null;
            this.btnPrintSetting.Click += new System.EventHandler(this.btnPrintSetting_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPrint.BackgroundImage")));
            this.btnPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrint.Caption = "打印";
            this.btnPrint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPrint.FocusImage = ((System.Drawing.Image)(resources.GetObject("btnPrint.FocusImage")));
            this.btnPrint.Image = null;
            this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPrint.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.btnPrint.Location = new System.Drawing.Point(263, 4);
            this.btnPrint.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btnPrint.MouseDownImage")));
            this.btnPrint.MouseMoveImage = ((System.Drawing.Image)(resources.GetObject("btnPrint.MouseMoveImage")));
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnPrint.NormalImage")));
            this.btnPrint.Size = new System.Drawing.Size(86, 30);
            this.btnPrint.TabIndex = 0;
            this.btnPrint.ToolTip = null;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnPrintTest
            // 
            this.btnPrintTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintTest.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPrintTest.BackgroundImage")));
            this.btnPrintTest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrintTest.Caption = "打印测试";
            this.btnPrintTest.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPrintTest.FocusImage = ((System.Drawing.Image)(resources.GetObject("btnPrintTest.FocusImage")));
            this.btnPrintTest.Image = null;
            this.btnPrintTest.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPrintTest.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.btnPrintTest.Location = new System.Drawing.Point(367, 4);
            this.btnPrintTest.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btnPrintTest.MouseDownImage")));
            this.btnPrintTest.MouseMoveImage = ((System.Drawing.Image)(resources.GetObject("btnPrintTest.MouseMoveImage")));
            this.btnPrintTest.Name = "btnPrintTest";
            this.btnPrintTest.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnPrintTest.NormalImage")));
            this.btnPrintTest.Size = new System.Drawing.Size(86, 30);
            this.btnPrintTest.TabIndex = 0;
            this.btnPrintTest.ToolTip = null;
            this.btnPrintTest.Click += new System.EventHandler(this.btnPrintTest_Click);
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
            this.btnCancel.Location = new System.Drawing.Point(471, 4);
            this.btnCancel.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.MouseDownImage")));
            this.btnCancel.MouseMoveImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.MouseMoveImage")));
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.NormalImage")));
            this.btnCancel.Size = new System.Drawing.Size(86, 30);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.ToolTip = null;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // axPrintViewer
            // 
            this.axPrintViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axPrintViewer.Enabled = true;
            this.axPrintViewer.Location = new System.Drawing.Point(0, 0);
            this.axPrintViewer.Name = "axPrintViewer";
            this.axPrintViewer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axPrintViewer.OcxState")));
            this.axPrintViewer.Size = new System.Drawing.Size(569, 394);
            this.axPrintViewer.TabIndex = 2;
            // 
            // ReportViewerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(569, 430);
            this.Controls.Add(this.axPrintViewer);
            this.Controls.Add(this.pnlBottom);
            this.Name = "ReportViewerForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "{0} - 打印预览";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ReportViewerForm_Load);
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axPrintViewer)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

namespace DALRETIX.InvoiceMgr.Main.UcControls
{
    partial class UcPassengerInvoice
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.txtDepartureStation = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtDestinationStation = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtGuidePrice = new DALRETIX.InvoiceMgr.Controls.TextBox();
            this.txtPrice = new DALRETIX.InvoiceMgr.Controls.TextBox();
            this.txtTicketType = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtCarNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtWicket = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSeatNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.dtpTravelTime = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.dtpDrivingTime = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.txtDrivingText = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.pnlWorkArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpTravelTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDrivingTime)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlWorkArea
            // 
            this.pnlWorkArea.BackgroundImage = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.passenger_invoice_bg;
            this.pnlWorkArea.Controls.Add(this.txtDrivingText);
            this.pnlWorkArea.Controls.Add(this.dtpDrivingTime);
            this.pnlWorkArea.Controls.Add(this.dtpTravelTime);
            this.pnlWorkArea.Controls.Add(this.txtPrice);
            this.pnlWorkArea.Controls.Add(this.txtGuidePrice);
            this.pnlWorkArea.Controls.Add(this.txtSeatNo);
            this.pnlWorkArea.Controls.Add(this.txtWicket);
            this.pnlWorkArea.Controls.Add(this.txtCarNo);
            this.pnlWorkArea.Controls.Add(this.txtTicketType);
            this.pnlWorkArea.Controls.Add(this.txtDestinationStation);
            this.pnlWorkArea.Controls.Add(this.txtDepartureStation);
            this.pnlWorkArea.Size = new System.Drawing.Size(880, 450);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtDepartureStation, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtDestinationStation, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtTicketType, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtCarNo, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtWicket, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtSeatNo, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtGuidePrice, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtPrice, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.dtpTravelTime, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.dtpDrivingTime, 0);
            this.pnlWorkArea.Controls.SetChildIndex(this.txtDrivingText, 0);
            // 
            // txtDepartureStation
            // 
            this.txtDepartureStation.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDepartureStation.Location = new System.Drawing.Point(38, 146);
            this.txtDepartureStation.MaxLength = 10;
            this.txtDepartureStation.Multiline = true;
            this.txtDepartureStation.Name = "txtDepartureStation";
            this.txtDepartureStation.Size = new System.Drawing.Size(180, 70);
            this.txtDepartureStation.TabIndex = 1;
            this.txtDepartureStation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtDestinationStation
            // 
            // 
            // 
            // 
            this.txtDestinationStation.Border.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.txtDestinationStation.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDestinationStation.Location = new System.Drawing.Point(222, 146);
            this.txtDestinationStation.MaxLength = 10;
            this.txtDestinationStation.Multiline = true;
            this.txtDestinationStation.Name = "txtDestinationStation";
            this.txtDestinationStation.Size = new System.Drawing.Size(187, 70);
            this.txtDestinationStation.TabIndex = 2;
            this.txtDestinationStation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtGuidePrice
            // 
            this.txtGuidePrice.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtGuidePrice.InputMode = DALRETIX.InvoiceMgr.Controls.InputMode.NumericOnly;
            this.txtGuidePrice.Location = new System.Drawing.Point(412, 146);
            this.txtGuidePrice.MaxValue = 100000D;
            this.txtGuidePrice.MinValue = 0D;
            this.txtGuidePrice.Multiline = true;
            this.txtGuidePrice.Name = "txtGuidePrice";
            this.txtGuidePrice.NullValue = null;
            this.txtGuidePrice.Precision = 2;
            this.txtGuidePrice.ShortcutsEnabled = false;
            this.txtGuidePrice.Size = new System.Drawing.Size(164, 70);
            this.txtGuidePrice.TabIndex = 3;
            this.txtGuidePrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtPrice
            // 
            this.txtPrice.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPrice.InputMode = DALRETIX.InvoiceMgr.Controls.InputMode.NumericOnly;
            this.txtPrice.Location = new System.Drawing.Point(579, 146);
            this.txtPrice.MaxValue = 100000D;
            this.txtPrice.MinValue = 0D;
            this.txtPrice.Multiline = true;
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.NullValue = null;
            this.txtPrice.Precision = 2;
            this.txtPrice.ShortcutsEnabled = false;
            this.txtPrice.Size = new System.Drawing.Size(126, 70);
            this.txtPrice.TabIndex = 4;
            this.txtPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrice.Leave += new System.EventHandler(this.txtPrice_Leave);
            // 
            // txtTicketType
            // 
            // 
            // 
            // 
            this.txtTicketType.Border.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.txtTicketType.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTicketType.Location = new System.Drawing.Point(708, 146);
            this.txtTicketType.MaxLength = 8;
            this.txtTicketType.Multiline = true;
            this.txtTicketType.Name = "txtTicketType";
            this.txtTicketType.Size = new System.Drawing.Size(133, 70);
            this.txtTicketType.TabIndex = 5;
            this.txtTicketType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtCarNo
            // 
            // 
            // 
            // 
            this.txtCarNo.Border.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.txtCarNo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCarNo.Location = new System.Drawing.Point(708, 277);
            this.txtCarNo.MaxLength = 8;
            this.txtCarNo.Multiline = true;
            this.txtCarNo.Name = "txtCarNo";
            this.txtCarNo.Size = new System.Drawing.Size(133, 69);
            this.txtCarNo.TabIndex = 11;
            this.txtCarNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtWicket
            // 
            // 
            // 
            // 
            this.txtWicket.Border.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.txtWicket.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtWicket.Location = new System.Drawing.Point(579, 277);
            this.txtWicket.MaxLength = 7;
            this.txtWicket.Multiline = true;
            this.txtWicket.Name = "txtWicket";
            this.txtWicket.Size = new System.Drawing.Size(126, 69);
            this.txtWicket.TabIndex = 10;
            this.txtWicket.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtSeatNo
            // 
            // 
            // 
            // 
            this.txtSeatNo.Border.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.txtSeatNo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSeatNo.Location = new System.Drawing.Point(412, 277);
            this.txtSeatNo.MaxLength = 10;
            this.txtSeatNo.Multiline = true;
            this.txtSeatNo.Name = "txtSeatNo";
            this.txtSeatNo.Size = new System.Drawing.Size(164, 69);
            this.txtSeatNo.TabIndex = 9;
            this.txtSeatNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // dtpTravelTime
            // 
            // 
            // 
            // 
            this.dtpTravelTime.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dtpTravelTime.ButtonDropDown.Visible = true;
            this.dtpTravelTime.CustomFormat = "yyyy-MM-dd";
            this.dtpTravelTime.Format = DevComponents.Editors.eDateTimePickerFormat.Custom;
            this.dtpTravelTime.IsInputReadOnly = true;
            this.dtpTravelTime.Location = new System.Drawing.Point(37, 277);
            // 
            // 
            // 
            this.dtpTravelTime.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dtpTravelTime.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.dtpTravelTime.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dtpTravelTime.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dtpTravelTime.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dtpTravelTime.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dtpTravelTime.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dtpTravelTime.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dtpTravelTime.MonthCalendar.DisplayMonth = new System.DateTime(2012, 9, 1, 0, 0, 0, 0);
            this.dtpTravelTime.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dtpTravelTime.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dtpTravelTime.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dtpTravelTime.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dtpTravelTime.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dtpTravelTime.Name = "dtpTravelTime";
            this.dtpTravelTime.Size = new System.Drawing.Size(182, 21);
            this.dtpTravelTime.TabIndex = 6;
            // 
            // dtpDrivingTime
            // 
            // 
            // 
            // 
            this.dtpDrivingTime.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dtpDrivingTime.BackgroundStyle.BorderBottomWidth = 1;
            this.dtpDrivingTime.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dtpDrivingTime.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dtpDrivingTime.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dtpDrivingTime.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dtpDrivingTime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtpDrivingTime.Format = DevComponents.Editors.eDateTimePickerFormat.Custom;
            this.dtpDrivingTime.Location = new System.Drawing.Point(220, 325);
            // 
            // 
            // 
            this.dtpDrivingTime.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dtpDrivingTime.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
            this.dtpDrivingTime.MonthCalendar.ClearButtonVisible = true;
            // 
            // 
            // 
            this.dtpDrivingTime.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dtpDrivingTime.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dtpDrivingTime.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dtpDrivingTime.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dtpDrivingTime.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dtpDrivingTime.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dtpDrivingTime.MonthCalendar.DisplayMonth = new System.DateTime(2012, 9, 1, 0, 0, 0, 0);
            this.dtpDrivingTime.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dtpDrivingTime.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dtpDrivingTime.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dtpDrivingTime.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dtpDrivingTime.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dtpDrivingTime.MonthCalendar.TodayButtonVisible = true;
            this.dtpDrivingTime.Name = "dtpDrivingTime";
            this.dtpDrivingTime.ShowUpDown = true;
            this.dtpDrivingTime.Size = new System.Drawing.Size(190, 21);
            this.dtpDrivingTime.TabIndex = 8;
            this.dtpDrivingTime.TextChanged += new System.EventHandler(this.dtpDrivingTime_TextChanged);
            // 
            // txtDrivingText
            // 
            // 
            // 
            // 
            this.txtDrivingText.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.txtDrivingText.Border.BorderBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(123)))), ((int)(((byte)(42)))));
            this.txtDrivingText.Border.BorderBottomWidth = 1;
            this.txtDrivingText.Font = new System.Drawing.Font("宋体", 12F);
            this.txtDrivingText.Location = new System.Drawing.Point(220, 277);
            this.txtDrivingText.MaxLength = 30;
            this.txtDrivingText.Multiline = true;
            this.txtDrivingText.Name = "txtDrivingText";
            this.txtDrivingText.Size = new System.Drawing.Size(190, 48);
            this.txtDrivingText.TabIndex = 8;
            this.txtDrivingText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDrivingText.WatermarkFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDrivingText.WatermarkText = "打印的开车时间为此文本框内容";
            this.txtDrivingText.WordWrap = false;
            // 
            // UcPassengerInvoice
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.InvoiceImage = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.passenger_invoice_bg;
            this.Name = "UcPassengerInvoice";
            this.pnlWorkArea.ResumeLayout(false);
            this.pnlWorkArea.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpTravelTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDrivingTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.Controls.TextBoxX txtDepartureStation;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDestinationStation;
        private DALRETIX.InvoiceMgr.Controls.TextBox txtGuidePrice;
        private DALRETIX.InvoiceMgr.Controls.TextBox txtPrice;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTicketType;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCarNo;
        private DevComponents.DotNetBar.Controls.TextBoxX txtWicket;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSeatNo;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtpTravelTime;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtpDrivingTime;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDrivingText;
    }
}

namespace DALRETIX.InvoiceMgr.Controls
{
    partial class DateTimePicker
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
            this.txtDateTime = new DevComponents.DotNetBar.Controls.TextBoxDropDown();
            this.mcCalendar = new System.Windows.Forms.MonthCalendar();
            this.SuspendLayout();
            // 
            // txtDateTime
            // 
            this.txtDateTime.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtDateTime.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txtDateTime.BackColor = System.Drawing.Color.White;
            this.txtDateTime.BackgroundStyle.Class = "TextBoxBorder";
            this.txtDateTime.ButtonDropDown.Visible = true;
            this.txtDateTime.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDateTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtDateTime.DropDownControl = this.mcCalendar;
            this.txtDateTime.Location = new System.Drawing.Point(0, 0);
            this.txtDateTime.Name = "txtDateTime";
            this.txtDateTime.ReadOnly = true;
            this.txtDateTime.Size = new System.Drawing.Size(269, 21);
            this.txtDateTime.TabIndex = 0;
            this.txtDateTime.Text = "";
            this.txtDateTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // mcCalendar
            // 
            this.mcCalendar.Location = new System.Drawing.Point(0, 21);
            this.mcCalendar.Name = "mcCalendar";
            this.mcCalendar.TabIndex = 1;
            this.mcCalendar.TitleBackColor = System.Drawing.Color.FromArgb(101, 178, 244);
            this.mcCalendar.TitleForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.mcCalendar.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.mcCalendar_DateSelected);
            this.mcCalendar.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.mcCalendar_DateChanged);
            // 
            // DateTimePicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.mcCalendar);
            this.Controls.Add(this.txtDateTime);
            this.Name = "DateTimePicker";
            this.Size = new System.Drawing.Size(269, 21);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.Controls.TextBoxDropDown txtDateTime;
        private System.Windows.Forms.MonthCalendar mcCalendar;
    }
}

/*
 * Shows a date picked from a drop-down calendar as formatted text in a read-only box. Value stores
 * the date, moves the calendar to it and rewrites the text. Format and CustomFormat re-render that
 * text from the stored date. The calendar's events feed the chosen date back through Value, so
 * every path to the displayed text goes through the same formatting switch.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using System.ComponentModel;

namespace DALRETIX.InvoiceMgr.Controls
{
    public partial class DateTimePicker : UserControl
    {
        public DateTimePicker()
        {
            InitializeComponent();
            // This must follow InitializeComponent, because the Value setter calls mcCalendar,
            // which is null until then.
            this.Value = DateTime.Now;          
        }

        private DateTimePickerFormat format = DateTimePickerFormat.Long;     
        [DefaultValue(DateTimePickerFormat.Long)]
        [Category("行为")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public DateTimePickerFormat Format
        {
            get { return format; }
            set
            {
                format = value;
                // The same patterns appear in Value and CustomFormat, so a pattern changed here
                // must be changed there too or the text will differ depending on which property
                // was set last.
                switch (format)
                {
                    case DateTimePickerFormat.Long:
                        this.Text = _value.ToString("yyyy年MM月dd日");
                        break;
                    case DateTimePickerFormat.Time:
                        Text = _value.ToString("HH:mm:ss");
                        break;
                    case DateTimePickerFormat.Short:
                        Text = _value.ToString("yyyy-MM-dd");
                        break;
                    case DateTimePickerFormat.Custom:
                        // A null or empty custom pattern falls back to the short pattern. A
                        // pattern such as "dd/MM" shows only the day and month.
                        Text = string.IsNullOrEmpty(customFormat) ? _value.ToString("yyyy-MM-dd") : _value.ToString(customFormat);
                        break;
                }
            }
        }

        private string customFormat = string.Empty;
        [DefaultValue("")]
        [Category("行为")]
        [Localizable(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public string CustomFormat
        {
            get { return customFormat; }
            set
            {
                customFormat = value;
                // When Format is not Custom, the pattern is only stored and takes effect once
                // Format is switched to Custom.
                if (Format == DateTimePickerFormat.Custom)
                {
                    Text = string.IsNullOrEmpty(customFormat) ? _value.ToString("yyyy-MM-dd") : _value.ToString(customFormat);
                }
            }
        }

        private DateTime _value = DateTime.Now;
        [Category("行为")]
        [Bindable(true)]
        [RefreshProperties(RefreshProperties.All)]
        public DateTime Value
        {
            get { return _value; }
            set
            {
                _value = value;
                // SetDate can raise DateChanged, whose handler sets Value again with the same
                // date. Mono's calendar raises it even for the date it already shows, so SetDate
                // runs only for a new date and the round ends there.
                if (this.mcCalendar.SelectionStart != value.Date) this.mcCalendar.SetDate(value);
                switch (format)
                {
                    case DateTimePickerFormat.Long:
                        this.Text = _value.ToString("yyyy年MM月dd日");
                        break;
                    case DateTimePickerFormat.Time:
                        Text = _value.ToString("HH:mm:ss");
                        break;
                    case DateTimePickerFormat.Short:
                        Text = _value.ToString("yyyy-MM-dd");
                        break;
                    case DateTimePickerFormat.Custom:
                        Text = string.IsNullOrEmpty(customFormat) ? _value.ToString("yyyy-MM-dd") : _value.ToString(customFormat);
                        break;
                }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string Text
        {
            get
            {
                // Reads are trimmed, so spaces at either end of a custom pattern's output are not
                // returned.
                return this.txtDateTime.Text.Trim();
            }
            set
            {
                this.txtDateTime.Text = value;
            }
        }

        [DefaultValue(false)]
        [Category("行为")]
        public bool ShowClearButton
        {
            get { return this.txtDateTime.ButtonClear.Visible; }
            set { this.txtDateTime.ButtonClear.Visible = value; }
        }

        private void mcCalendar_DateSelected(object sender, DateRangeEventArgs e)
        {
            // e.Start is the first day of the selected range. Closing the drop-down here makes a
            // click or Enter commit the date.
            this.Value = e.Start;
            txtDateTime.CloseDropDown();
            mcCalendar.Focus();
        }

        private void mcCalendar_DateChanged(object sender, DateRangeEventArgs e)
        {
            // Unlike DateSelected, this keeps the drop-down open, so the text follows the calendar
            // while the user browses.
            this.Value = e.Start;
            mcCalendar.Focus();
        }
    }
}

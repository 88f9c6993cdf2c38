// Stand-in for the DevComponents DotNetBar library: text boxes, combo box, grid, check box, group panel and date input built on the WinForms controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>
    /// A button shown at the right edge inside a text box while Visible is set (ButtonCustom,
    /// ButtonDropDown, ButtonClear). Without a box it only keeps its values.
    /// </summary>
    public class InputButton
    {
        private readonly BoxButton button;
        private bool visible;

        internal InputButton(Control box, string text, EventHandler click)
        {
            if (box == null) return;
            button = new BoxButton { Dock = DockStyle.Right, Width = 22, Caption = text, Visible = false, TabStop = false, Cursor = Cursors.Default, BackColor = SystemColors.Control };
            button.Click += click;
            box.Controls.Add(button);
        }

        public string Text
        {
            get { return button.Caption; }
            set { button.Caption = value; button.Invalidate(); }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (button != null) button.Visible = value;
            }
        }

        /// <summary>Draws its caption itself: Mono draws none on a button as low as a text box.</summary>
        private class BoxButton : System.Windows.Forms.Button
        {
            public string Caption;

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                TextRenderer.DrawText(e.Graphics, Caption, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }

    public class TextBoxX : System.Windows.Forms.TextBox
    {
        public TextBoxX()
        {
            ButtonCustom = new InputButton(this, "...", delegate { if (ButtonCustomClick != null) ButtonCustomClick(this, EventArgs.Empty); });
        }

        public BoxStyle Border { get; } = new BoxStyle();
        public InputButton ButtonCustom { get; private set; }
        /// <summary>Raised with the text box as sender when the ButtonCustom button is clicked.</summary>
        public event EventHandler ButtonCustomClick;
        /// <summary>
        /// Stored only: nothing is drawn in an empty box, unlike DotNetBar's TextBoxX, which shows
        /// WatermarkText while the box is empty.
        /// </summary>
        public bool WatermarkEnabled { get; set; }
        public string WatermarkText { get; set; }
        public Color WatermarkColor { get; set; }
        public Font WatermarkFont { get; set; }
    }

    /// <summary>A text box whose drop-down button shows DropDownControl beneath it.</summary>
    public class TextBoxDropDown : System.Windows.Forms.TextBox
    {
        private ToolStripDropDown dropDown;

        public TextBoxDropDown()
        {
            ButtonDropDown = new InputButton(this, "▼", delegate { ShowDropDown(); });
            ButtonClear = new InputButton(this, "×", delegate { Text = ""; });
        }

        public BoxStyle BackgroundStyle { get; } = new BoxStyle();
        public InputButton ButtonDropDown { get; private set; }
        public InputButton ButtonClear { get; private set; }
        public Control DropDownControl { get; set; }

        private void ShowDropDown()
        {
            if (DropDownControl == null) return;
            if (dropDown == null)
            {
                dropDown = new ToolStripDropDown { Padding = Padding.Empty };
                dropDown.Items.Add(new ToolStripControlHost(DropDownControl) { Padding = Padding.Empty });
            }
            dropDown.Show(this, 0, Height);
        }

        public void CloseDropDown()
        {
            if (dropDown != null) dropDown.Close();
        }
    }

    public class ComboBoxEx : ComboBox
    {
        /// <summary>
        /// Stored only: no watermark appears in an empty combo box, unlike DotNetBar's ComboBoxEx.
        /// </summary>
        public string WatermarkText { get; set; }
        public eDotNetBarStyle Style { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // Every instance sets DrawMode.OwnerDrawFixed and none draws itself: the item texts are drawn here.
            e.DrawBackground();
            if (e.Index >= 0)
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    public class DataGridViewX : DataGridView
    {
        /// <summary>
        /// Stored only: the grid paints as a plain DataGridView, without DotNetBar's enhanced
        /// selection and header highlighting.
        /// </summary>
        public bool HighlightSelectedColumnHeaders { get; set; }
        public bool PaintEnhancedSelection { get; set; }
        public bool SelectAllSignVisible { get; set; }
    }

    public class CheckBoxX : CheckBox
    {
    }

    public class GroupPanel : GroupBox
    {
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public BoxStyle Style { get; } = new BoxStyle();
    }
}

namespace DevComponents.Editors.DateTimeAdv
{
    public class DateTimeInput : DateTimePicker, ISupportInitialize
    {
        public DevComponents.DotNetBar.BoxStyle BackgroundStyle { get; } = new DevComponents.DotNetBar.BoxStyle();
        public DevComponents.DotNetBar.Controls.InputButton ButtonDropDown { get; } = new DevComponents.DotNetBar.Controls.InputButton(null, null, null);
        /// <summary>
        /// Stored only: the date can still be typed in, unlike DotNetBar's DateTimeInput, where a
        /// read-only input blocks typing.
        /// </summary>
        public bool IsInputReadOnly { get; set; }
        public CalendarLook MonthCalendar { get; } = new CalendarLook();

        public new DevComponents.Editors.eDateTimePickerFormat Format
        {
            get { return (DevComponents.Editors.eDateTimePickerFormat)base.Format; }
            set { base.Format = (DateTimePickerFormat)value; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Settings of the drop-down calendar, kept only.</summary>
    public class CalendarLook
    {
        public DateTime[] AnnuallyMarkedDates { get; set; }
        public DateTime[] MarkedDates { get; set; }
        public DateTime[] MonthlyMarkedDates { get; set; }
        public DateTime DisplayMonth { get; set; }
        public bool ClearButtonVisible { get; set; }
        public bool TodayButtonVisible { get; set; }
        public DevComponents.DotNetBar.BoxStyle BackgroundStyle { get; } = new DevComponents.DotNetBar.BoxStyle();
        public DevComponents.DotNetBar.BoxStyle CommandsBackgroundStyle { get; } = new DevComponents.DotNetBar.BoxStyle();
        public DevComponents.DotNetBar.BoxStyle NavigationBackgroundStyle { get; } = new DevComponents.DotNetBar.BoxStyle();
    }
}

/*
 * Extends the DotNetBar text box with an input mode that filters each keystroke. String mode
 * allows anything, paste included. Integer and OnlyNumber accept digits only; Double accepts
 * digits, one dot and a leading minus within Precision. Integer and Double also reject keys whose
 * resulting value exceeds MaxValue or falls below a negative MinValue, and OnlyHalf passes each typed character
 * through Ime. Outside String mode, paste is blocked three ways: disabled shortcuts, filtered
 * control characters and a dropped WM_PASTE message. On leave, blank text takes NullValue and
 * Double text is reformatted to Precision places.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Util;

namespace DALRETIX.InvoiceMgr.Controls
{
    public class TextBox : DevComponents.DotNetBar.Controls.TextBoxX
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes the components container before the base control.
        /// </summary>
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
            components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// 小数位数
        /// </summary>
        public int Precision { get; set; }
        /// <summary>
        /// 整数、小数的最大值
        /// </summary>
        public double MaxValue { get; set; }
        /// <summary>
        /// 整数、小数的最小值
        /// </summary>
        public double MinValue { get; set; }

        private InputMode inputMode;
        //TextBox 输入模式
        public InputMode InputMode
        {
            get { return this.inputMode; }
            set
            {
                this.inputMode = value;
                // Clipboard shortcuts stay enabled only in String mode; the other modes also block
                // Ctrl+C/V in OnKeyPress and WM_PASTE in WndProc.
                this.ShortcutsEnabled = this.inputMode == InputMode.String;
            }
        }

        /// <summary>
        /// 取Int数字
        /// </summary>
        public int IntValue
        {
            get
            {
                // Blank or whitespace text reads as 0; other text goes to Convert.ToInt32, which
                // throws FormatException or OverflowException when it is not an in-range integer.
                if (string.IsNullOrEmpty(this.Text.Trim())) return 0;

                return Convert.ToInt32(this.Text.Trim());
            }
        }

        /// <summary>
        /// 取Double数字
        /// </summary>
        public Double DoubleValue
        {
            get
            {
                if (string.IsNullOrEmpty(this.Text.Trim())) return 0;
                return Convert.ToDouble(this.Text.Trim());
            }
        }

        #region 空值
        private string nullValue;
        /// <summary>
        /// 空值
        /// </summary>
        /// <remarks>当输入值为空时，使用此值代替</remarks>
        public string NullValue
        {
            set
            {
                nullValue = value;

                // Assigning NullValue also fills the box at once when it is blank; after that,
                // OnLeave reapplies it whenever the box is left blank.
                if (string.IsNullOrEmpty(this.Text.Trim())) this.Text = value;
            }
            get { return nullValue; }
        }
        #endregion

        /// <summary>
        /// Double输入时，代码控制无法输入的字符
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // The base handler runs first; read-only boxes and String mode skip all filtering.
            if (this.ReadOnly) return;
            if (this.InputMode == InputMode.String) return;

            //禁用 Ctrl+V  Ctrl+C
            if (e.KeyChar.Equals('\x16') || e.KeyChar.Equals('\x03'))
            {
                e.Handled = true;
                return;
            }

            switch (this.InputMode)
            {
                case InputMode.Integer:
                case InputMode.OnlyNumber:

                    // Backspace (8) always passes in Integer and OnlyNumber modes.
                    if (e.KeyChar != 8)
                    {
                        // The key is mapped through Ime.ToNumber, the mapped character must be an
                        // ASCII digit, and that digit is written back into KeyChar.
                        char c = Ime.ToNumber(e.KeyChar);

                        if (c >= '0' && c <= '9')
                        {
                            string value = this.Text.Trim();
                            // With a minus present and the caret at position 0 with no selection,
                            // the digit would land in front of the sign, so it is refused.
                            if (value.IndexOf("-") >= 0 && this.SelectionStart == 0 && this.SelectionLength == 0)
                            { e.Handled = true; return; }

                            switch (c)
                            {
                                case ' ':
                                case '-':
                                case '.':
                                    e.Handled = true; return;
                                default:
                                    break;
                            }
                            if (this.InputMode == InputMode.Integer)
                            {
                                if (c == '0' && this.Text.Trim().Equals("0")) e.Handled = true;

                                double dlv = GetAfterKeyPressValue(this.Text.Trim(), c);

                                // MinValue and MaxValue both default to 0, so until they are set
                                // every digit but 0 is refused. Example: text "12", caret at the
                                // end, pressing 3 gives 123, which is refused if MaxValue is 100.
                                if (dlv > this.MaxValue || dlv < Math.Min(this.MinValue, 0))
                                {
                                    e.Handled = true; return;
                                }
                            }

                            e.KeyChar = c;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    break;
                case InputMode.Double:
                    if (e.KeyChar == 8)
                    {
                        // For Backspace the value is computed from the text with the current
                        // selection removed, and the key is refused if that value is out of range.
                        double dlv = GetAfterKeyPressValue(this.Text.Trim(), e.KeyChar);
                        if (dlv > this.MaxValue || dlv < this.MinValue)
                        { e.Handled = true; return; }
                    }
                    else
                    {
                        char c = Ime.ToNumber(e.KeyChar);

                        if ((c >= '0' && c <= '9') || c == '.' || c == '-')
                        {
                            string value = this.Text.Trim();
                            if (value.IndexOf("-") >= 0 && this.SelectionStart == 0 && this.SelectionLength == 0)
                            { e.Handled = true; return; }

                            int pos = value.IndexOf(".");
                            // Once a dot exists and the caret is after it with no selection, entry
                            // stops when the decimals reach Precision: for Precision 2 and text
                            // "3.14", 4 - 1 - 1 = 2 ≥ 2, so a third decimal is refused.
                            if (pos >= 0 && this.SelectionLength <= 0 && this.SelectionStart > pos && value.Length - pos - 1 >= this.Precision)
                            { e.Handled = true; return; }

                            //如果是'-'号判断如果是负数，如果'-'已经输入，不能再输入
                            if (c == '-')
                            {
                                // A minus is allowed only when MinValue is negative, no minus is
                                // present yet and the caret is at position 0.
                                if (this.MinValue >= 0 || value.IndexOf("-") >= 0 || this.SelectionStart != 0)
                                {
                                    e.Handled = true; return;
                                }
                            }

                            if (c == ' ') { e.Handled = true; return; }

                            //对首位小数点进行判断
                            if (c == '.' && string.IsNullOrEmpty(this.Text.Trim())) { e.Handled = true; }

                            // A dot is refused on empty text or when one already exists; these
                            // checks only set Handled, so the range check below still runs but
                            // cannot re-allow the key.
                            if (c == '.' && pos >= 0) { e.Handled = true; }

                            if (c == '0' && this.Text.Trim().Equals("0")) { e.Handled = true; }

                            // Range-tests the text as it would read after the key. Example:
                            // MinValue -10, text "-" with the caret at 1, pressing 5 gives "-5",
                            // which is within range.
                            double dlv = GetAfterKeyPressValue(value, c);

                            if (dlv > this.MaxValue || dlv < Math.Min(this.MinValue, 0)) { e.Handled = true; }

                            e.KeyChar = c;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    break;
                case InputMode.OnlyHalf:
                    //将全角转为半角，然后再使用验证
                    e.KeyChar = Ime.ConvertSBCcaseToDBCcase(e.KeyChar);
                    break;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
        }

        private double GetAfterKeyPressValue(string srcString, Char pressChar)
        {
            // Backspace and the dot only remove the selection, since adding a dot does not change
            // the number; other characters replace the selection at the caret. Example: text
            // "12.5" with "2" selected (start 1, length 1) and '7' pressed gives "17.5".
            if (pressChar == 8 ||
                pressChar == '.')
            {
                //如果按的是删除键
                //按的是小数点
                srcString = srcString.Remove(this.SelectionStart, this.SelectionLength);
            }
            else
            {
                srcString = srcString.Remove(this.SelectionStart, this.SelectionLength);
                srcString = srcString.Insert(this.SelectionStart, pressChar.ToString());
            }

            // A trailing dot or a lone minus cannot be parsed, so a 0 is appended: "5." becomes
            // "5.0" and "-" becomes "-0"; empty text returns 0.
            if (srcString.EndsWith(".") || srcString.Equals("-"))
                srcString += "0";

            if (!string.IsNullOrEmpty(srcString))
                return Convert.ToDouble(srcString);

            return 0;
        }

        #region 离开时显示为小数
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);

            // Read-only boxes are left exactly as shown.
            if (this.ReadOnly) return;

            //当值为空时，如果Nullvalue被设置，则使用此值
            if (string.IsNullOrEmpty(this.Text.Trim()) && !string.IsNullOrEmpty(this.NullValue))
            {
                this.Text = this.NullValue; return;
            }

            if (this.InputMode == InputMode.Double)
            {
                double dv;
                double.TryParse(this.Text.Trim(), out dv);
                this.Text = Ime.DoubleFormat(dv, this.Precision);
            }

        }
        #endregion

        #region 粘贴控制

        const int WM_PASTE = 0x0302;
        protected override void WndProc(ref Message m)
        {
            // Outside String mode, paste messages are swallowed here, which also catches pastes
            // that do not arrive as typed keys.
            if (m.Msg == WM_PASTE)
            {
                //如果是在字符输入模式欣允许paste，其它的方式都是禁止的
                if (this.InputMode != InputMode.String) return;
            }
            base.WndProc(ref m);
        }
        #endregion

        public TextBox()
        {
            this.InitializeComponent();
            // The border is turned off for every instance.
            this.BorderStyle = BorderStyle.None;
        }
    }
}

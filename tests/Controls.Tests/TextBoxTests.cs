using System;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Controls;
using Xunit;

namespace DALRETIX.InvoiceMgr.Controls.Tests
{
    /// <summary>
    /// 金额、数量输入框所依赖的 TextBox 按键过滤
    /// </summary>
    public class TextBoxTests
    {
        /// <summary>
        /// The 006 TextBox, typed into as the keyboard does: each key arrives as a WM_CHAR message.
        /// </summary>
        private class KeyedTextBox : TextBox
        {
            public void Type(string keys)
            {
                foreach (char key in keys)
                {
                    Message m = Message.Create(Handle, 0x0102, (IntPtr)key, IntPtr.Zero);
                    WndProc(ref m);
                }
            }

            public void LeaveBox()
            {
                OnLeave(EventArgs.Empty);
            }
        }

        [Fact]
        public void TypedKeys_AreFilteredByModePrecisionAndRange()
        {
            KeyedTextBox money = new KeyedTextBox { InputMode = InputMode.Double, Precision = 2, MinValue = 0, MaxValue = 1000 };
            KeyedTextBox count = new KeyedTextBox { InputMode = InputMode.Integer, MinValue = 0, MaxValue = 100, Top = 30 };
            KeyedTextBox half = new KeyedTextBox { InputMode = InputMode.OnlyHalf, Top = 60 };
            KeyedTextBox digits = new KeyedTextBox { InputMode = InputMode.Digit, Top = 90 };     //发票号码等：数字
            KeyedTextBox offset = new KeyedTextBox { InputMode = InputMode.Double, Precision = 2, MinValue = -10, MaxValue = 10, Top = 120 };   //打印偏移
            using (Form form = new Form())
            {
                form.Controls.AddRange(new Control[] { money, count, half, digits, offset });
                form.Show();

                // letters, a fourth digit past 1000, a third decimal and a minus under MinValue 0 are refused; a full-width digit is taken
                money.Type("abc１234.567-");
                // a dot, a space and a third digit past 100 are refused
                count.Type("5a.0 1");
                // full-width letters, digits and space become half-width
                half.Type("ＡＢ１　c");
                // the names the screens set join the filtered modes: letters, a dot and a minus are refused
                digits.Type("0a1.2-3");
                // a lone minus under a negative MinValue is left as zero
                offset.Type("-");
                offset.LeaveBox();

                Assert.Equal(new[] { "123.56", "50", "AB1 c", "0123", "0.00" }, new[] { money.Text, count.Text, half.Text, digits.Text, offset.Text });
            }
        }
    }
}

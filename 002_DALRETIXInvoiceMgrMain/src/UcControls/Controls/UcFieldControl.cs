/*
 * One custom field of an invoice page: its name in a label and its value in a text box or, by
 * InputMode, a drop-down. The label always ends with "：" while FieldText gives the name without
 * it, so a field named with or without the colon is saved under the same name.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DALRETIX.InvoiceMgr.Main.UcControls.Controls
{
    /// <summary>
    /// 自定义字段
    /// </summary>
    public partial class UcFieldControl : UserControl
    {
        private InputStyle inputMode = InputStyle.TextInput;

        public UcFieldControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 字段名称
        /// </summary>
        public string FieldText
        {
            get { return lblFieldText.Text.TrimEnd('：'); }
            set { lblFieldText.Text = string.Format("{0}：", value.TrimEnd('：')); }
        }

        /// <summary>
        /// 字段值
        /// </summary>
        public string FieldValue
        {
            get { return inputMode == InputStyle.TextInput ? txtFieldValue.Text : cmbFieldValue.Text; }
            set { txtFieldValue.Text = cmbFieldValue.Text = value; }
        }

        /// <summary>
        /// 录入类型
        /// </summary>
        public InputStyle InputMode
        {
            get { return inputMode; }
            set
            {
                inputMode = value;
                txtFieldValue.Visible = value == InputStyle.TextInput;
                cmbFieldValue.Visible = value == InputStyle.CommoBox;
            }
        }

        /// <summary>
        /// 是否只读
        /// </summary>
        public bool ReadOnly
        {
            get { return txtFieldValue.ReadOnly; }
            set
            {
                txtFieldValue.ReadOnly = value;
                cmbFieldValue.Enabled = !value;
            }
        }

        /// <summary>
        /// 录入框背景色
        /// </summary>
        public Color TextBoxBackColor
        {
            get { return txtFieldValue.BackColor; }
            set { txtFieldValue.BackColor = cmbFieldValue.BackColor = value; }
        }
    }
}

/*
 * Base of the detail dialogs: a bottom bar with an optional check box or hint at the left and the
 * OK and Cancel buttons at the right. Load calls FormLoad; OK runs OkButtonClick only when
 * ValidateInput passes, and leaves DialogResult to the subclass; Cancel calls CancelButtonClick,
 * which closes the dialog with Cancel.
 */
using System;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.Main.DialogBaseForm
{
    /// <summary>
    /// 详细信息窗口基类。
    /// </summary>
    public partial class DialogDetailForm : BaseForm
    {
        public DialogDetailForm()
        {
            InitializeComponent();
        }

        public DialogDetailForm(User loginUserInfo)
            : this()
        {
            LoginUserInfo = loginUserInfo;
        }

        #region 属性
        /// <summary>
        /// 确定按钮的文字
        /// </summary>
        public string OkButtonText
        {
            get { return btnOk.Caption; }
            set { btnOk.Caption = value; }
        }

        /// <summary>
        /// 复选框的文字
        /// </summary>
        public string CheckBokText
        {
            get { return chkBox.Text; }
            set { chkBox.Text = value; }
        }

        /// <summary>
        /// 复选框是否显示
        /// </summary>
        public bool CheckBokVisible
        {
            get { return chkBox.Visible; }
            set { chkBox.Visible = value; }
        }

        /// <summary>
        /// 复选框是否选中
        /// </summary>
        public bool CheckBoxValue
        {
            get { return chkBox.Checked; }
        }

        /// <summary>
        /// 提示文字是否显示
        /// </summary>
        public bool PromptLabelVisible
        {
            get { return lblPrompt.Visible; }
            set { lblPrompt.Visible = value; }
        }

        /// <summary>
        /// 提示文字
        /// </summary>
        public string PromptText
        {
            get { return lblPrompt.Text; }
            set { lblPrompt.Text = value; }
        }
        #endregion

        #region 子类重写
        /// <summary>
        /// 窗体加载
        /// </summary>
        protected virtual void FormLoad()
        {
        }

        /// <summary>
        /// 校验输入
        /// </summary>
        protected virtual bool ValidateInput()
        {
            return true;
        }

        /// <summary>
        /// 确定按钮单击
        /// </summary>
        protected virtual void OkButtonClick()
        {
        }

        /// <summary>
        /// 取消按钮单击
        /// </summary>
        protected virtual void CancelButtonClick()
        {
            DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region 事件
        private void DialogDetailForm_Load(object sender, EventArgs e)
        {
            FormLoad();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (ValidateInput())
            {
                OkButtonClick();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CancelButtonClick();
        }
        #endregion
    }
}

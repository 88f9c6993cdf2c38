/*
 * Base of the list dialogs: a column of buttons at the right (新增, 编辑, 删除 and, at the bottom,
 * 关闭). Load calls FormLoad, and each button calls its hook; the subclass keeps the list itself.
 */
using System;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.Main.DialogBaseForm
{
    /// <summary>
    /// 列表窗口基类。
    /// </summary>
    public partial class DialogListForm : BaseForm
    {
        public DialogListForm()
        {
            InitializeComponent();
        }

        public DialogListForm(User loginUserInfo)
            : this()
        {
            LoginUserInfo = loginUserInfo;
        }

        #region 属性
        /// <summary>
        /// 编辑按钮的文字
        /// </summary>
        public string EditButtonText
        {
            get { return btnEdit.Caption; }
            set { btnEdit.Caption = value; }
        }

        /// <summary>
        /// 删除按钮是否显示
        /// </summary>
        public bool DeleteButtonVisible
        {
            get { return btnDelete.Visible; }
            set { btnDelete.Visible = value; }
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
        /// 新增按钮单击
        /// </summary>
        protected virtual void InsertButtonOnClick()
        {
        }

        /// <summary>
        /// 编辑按钮单击
        /// </summary>
        protected virtual void EditButtonOnClick()
        {
        }

        /// <summary>
        /// 删除按钮单击
        /// </summary>
        protected virtual void DeleteButtonOnClick()
        {
        }
        #endregion

        #region 事件
        private void DialogListForm_Load(object sender, EventArgs e)
        {
            FormLoad();
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            InsertButtonOnClick();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            EditButtonOnClick();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteButtonOnClick();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}

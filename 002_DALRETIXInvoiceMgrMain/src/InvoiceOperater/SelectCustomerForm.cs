/*
 * Lets the user pick one customer of the logged-in taxpayer from a grid and returns it through
 * SelectedCustomerInfo. FormLoad binds the customer list to the grid. The click handlers keep at
 * most one row ticked in the colSelected check column and store that row's index in the grid's
 * Tag, where -1 means no row is ticked. OkButtonClick reads Tag to decide whether to warn the user
 * or to accept the customer and close with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Logic;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.Main.InvoiceOperater
{
    public partial class SelectCustomerForm : DialogBaseForm.DialogDetailForm
    {
       
        /// <summary>
        /// 选择的客户信息
        /// </summary>
        public Customer SelectedCustomerInfo { get; set; }
        
        #region 窗体数据初始化
        /// <summary>
        /// 设计时的构造函数
        /// </summary>
        public SelectCustomerForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 带登录用户信息的构造函数
        /// </summary>
        /// <param name="loginUserInfo"></param>
        public SelectCustomerForm(User loginUserInfo)
            : base(loginUserInfo)
        {
            InitializeComponent();
            this.OkButtonText = "确定";
        }

        /// <summary>
        /// 窗体加载时执行的操作
        /// </summary>
        protected override void FormLoad()
        {
            // Turned off so the grid shows only the designer's columns, each filled from the
            // Customer objects through its DataPropertyName.
            dgvCustomerList.AutoGenerateColumns = false;
            CustomerManager customerManager = new CustomerManager();
            this.dgvCustomerList.DataSource = customerManager.SelectCustomerList(this.LoginUserInfo.TaxpayerInfo.TaxpayerId);
        }
        #endregion

        #region 界面事件处理
        /// <summary>
        /// datagridview单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvCustomerList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 means the column header was clicked, and there is no row to tick.
            if (e.RowIndex == -1) return;
            // Tag starts as the string "-1" set in the designer and later holds a boxed int;
            // Convert.ToInt32 reads both forms.
            int rowIndex = Convert.ToInt32(this.dgvCustomerList.Tag);
            //说明第一次单击
            if (rowIndex == -1)
            {
                this.dgvCustomerList.Rows[e.RowIndex].Cells["colSelected"].Value = true;
                this.dgvCustomerList.Rows[e.RowIndex].Selected = true;
                this.dgvCustomerList.Tag = e.RowIndex;
                return;
            }
            //第二次单击
            bool isSelected = Convert.ToBoolean(this.dgvCustomerList.Rows[e.RowIndex].Cells["colSelected"].Value);
            this.dgvCustomerList.Rows[e.RowIndex].Cells["colSelected"].Value = !isSelected;//反转选择状态
            // Clicking the ticked row again unticks it and resets Tag to -1, e.g. with Tag 3, a
            // click on row 3 turns its tick from true to false and Tag becomes -1.
            if (rowIndex == e.RowIndex)
            {
                if(isSelected)
                {
                    this.dgvCustomerList.Rows[e.RowIndex].Selected = false;
                    this.dgvCustomerList.Tag = -1;
                }
                else
                {
                    this.dgvCustomerList.Rows[e.RowIndex].Selected = true;
                    this.dgvCustomerList.Tag = e.RowIndex;
                }
            }
            else
            {
                //选择当前行
                this.dgvCustomerList.Rows[rowIndex].Cells["colSelected"].Value = false;
                // The old row has been unticked and the clicked row ticked, so Tag moves to the
                // clicked row, e.g. from 2 to 5; the row highlight comes from the grid's full-row
                // selection.
                this.dgvCustomerList.Tag = e.RowIndex;
            }
        }

        /// <summary>
        /// datagridview双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvCustomerList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double click runs the same tick logic once more only when the row is left unticked.
            if (e.RowIndex != -1 && !Convert.ToBoolean(this.dgvCustomerList.Rows[e.RowIndex].Cells["colSelected"].Value))
                this.dgvCustomerList_CellClick(sender, e);
        }

        /// <summary>
        /// 确定按钮事件处理
        /// </summary>
        protected override void OkButtonClick()
        {
            try
            {
                // With no row ticked, the method warns and returns without setting DialogResult,
                // so the dialog stays open.
                if (Convert.ToInt32(this.dgvCustomerList.Tag) == -1)
                {
                    MessageBox.Show(this, "请选择客户信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The customer is read from the ticked row recorded in Tag, and the as cast gives null if
                // the bound item is not a Customer.
                SelectedCustomerInfo =this.dgvCustomerList.Rows[Convert.ToInt32(this.dgvCustomerList.Tag)].DataBoundItem as Customer;
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }

}

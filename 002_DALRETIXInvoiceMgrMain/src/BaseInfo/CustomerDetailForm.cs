/*
 * Adds a new customer or edits an existing one for the login user's taxpayer. A null CustomerInfo
 * means add mode; a Customer passed to the constructor means edit mode, and FormLoad copies its
 * fields into the text boxes. OkButtonClick writes the trimmed fields back and inserts or modifies
 * the record through CustomerManager. It then leaves the saved record in CustomerInfo for the
 * caller.
 */
using System;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Main.DialogBaseForm;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Logic;
using DALRETIX.InvoiceMgr.Util;

namespace DALRETIX.InvoiceMgr.Main.BaseInfo {
    /// <summary>
    /// 客户详细信息窗体。
    /// </summary>
    public partial class CustomerDetailForm : DialogDetailForm {
        /// <summary>
        /// 默认构造函数。
        /// </summary>
        public CustomerDetailForm() {
            InitializeComponent();
        }

        /// <summary>
        /// 带当前操作用户信息构造函数。
        /// </summary>
        /// <param name="loginUserInfo">当前操作用户信息。</param>
        public CustomerDetailForm(User loginUserInfo)
            : base(loginUserInfo) {
            InitializeComponent();
        }

        /// <summary>
        /// 带当前操作用户信息和客户信息构造函数。
        /// </summary>
        /// <param name="loginUserInfo">当前操作用户信息。</param>
        /// <param name="customerInfo">客户信息。</param>
        public CustomerDetailForm(User loginUserInfo, Customer customerInfo)
            : base(loginUserInfo) {
            InitializeComponent();
            // A non-null value here switches FormLoad and OkButtonClick to edit mode.
            this.CustomerInfo = customerInfo;
        }

        /// <summary>
        /// 取得或设置客户信息。
        /// </summary>
        public Customer CustomerInfo { get; set; }

        /// <summary>
        /// 窗体加载。
        /// </summary>
        protected override void FormLoad() {
            if (this.CustomerInfo != null) {
                this.txtCustomerName.Text = this.CustomerInfo.CustomerName;
                this.txtCustomerCode.Text = this.CustomerInfo.CustomerCode;
                this.txtCustomerTel.Text = this.CustomerInfo.Tel;
                this.txtAddress.Text = this.CustomerInfo.Address;
            }
        }

        #region "验证输入"
        /// <summary>
        /// 验证输入。
        /// </summary>
        protected override bool ValidateInput() {
            //验证客户名称不能为空
            if (string.IsNullOrEmpty(txtCustomerName.Text.Trim())) {
                // Also reached for a name made only of spaces, because the text is trimmed before
                // the check.
                MessageBox.Show(this, "客户名称不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtCustomerName.Focus();
                return false;
            }

            return true;
        }
        #endregion

        #region "确定按钮功能"
        /// <summary>
        /// 确定按钮单击事件。
        /// </summary>
        protected override void OkButtonClick() {
            Customer edited = null;
            string oldName = null, oldCode = null, oldTel = null, oldAddress = null;
            try {
                Customer model = null;
                if (this.CustomerInfo == null) {
                    model = new Customer();
                } else {
                    // In edit mode the caller's own Customer object is changed in place, before
                    // saving; the catch puts the old values back.
                    model = this.CustomerInfo;
                    edited = model;
                    oldName = model.CustomerName;
                    oldCode = model.CustomerCode;
                    oldTel = model.Tel;
                    oldAddress = model.Address;
                }

                model.CustomerName = this.txtCustomerName.Text.Trim();
                model.CustomerCode = this.txtCustomerCode.Text.Trim();
                model.Tel = this.txtCustomerTel.Text.Trim();
                model.Address = this.txtAddress.Text.Trim();

                CustomerManager mgr = new CustomerManager();
                if (this.CustomerInfo == null) {
                    // New records get these defaults and the login user's taxpayer id before the
                    // duplicate check, so the record passed to Exists already carries them.
                    model.IsShowInForm = true;
                    model.State = true;
                    model.TaxpayerId = this.LoginUserInfo.TaxpayerInfo.TaxpayerId;

                    // On a duplicate the method returns without setting DialogResult, so the
                    // dialog stays open for the user to change the input.
                    if (mgr.Exists(model)) {
                        MessageBox.Show(this, "此客户信息已经存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // The id is assigned only after the duplicate check has passed.
                    model.CustomerId = Common.GuidString;
                    mgr.Insert(model);
                } else {
                    mgr.Modify(model);
                    edited = null;
                }

                // After an insert this gives the caller the new record, including its new id.
                this.CustomerInfo = model;

                MessageBox.Show(this, "保存客户信息成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DialogResult = DialogResult.OK;
            } catch {
                if (edited != null) {
                    edited.CustomerName = oldName;
                    edited.CustomerCode = oldCode;
                    edited.Tel = oldTel;
                    edited.Address = oldAddress;
                }
                // Any exception from the save is reported here rather than rethrown, and
                // DialogResult stays unset, so the dialog remains open.
                MessageBox.Show(this, "保存客户信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

    }
}

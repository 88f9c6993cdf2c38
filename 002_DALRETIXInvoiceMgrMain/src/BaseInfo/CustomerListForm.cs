/*
 * Lists the signed-in taxpayer's customers and lets the user add, edit and delete them through
 * overrides of the base list form's hooks; adding and editing go through CustomerDetailForm. After
 * a dialog or a delete succeeds, the grid's bound list is changed in place instead of being read
 * again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Logic;
using DALRETIX.InvoiceMgr.Main.DialogBaseForm;

namespace DALRETIX.InvoiceMgr.Main.BaseInfo
{
    /// <summary>
    /// 客户信息管理列表
    /// </summary>
    public partial class CustomerListForm : DialogListForm
    {
        public CustomerListForm(User loginUserInfo)
            : base(loginUserInfo)
        {
            InitializeComponent();
        }

        protected override void FormLoad()
        {
            dgvCustomerList.AutoGenerateColumns = false;
            dgvCustomerList.DataSource = new CustomerManager().SelectCustomerList(LoginUserInfo.TaxpayerInfo.TaxpayerId);
        }

        protected override void InsertButtonOnClick()
        {
            using (CustomerDetailForm customerDetailForm = new CustomerDetailForm(LoginUserInfo))
            {
                if (customerDetailForm.ShowDialog() == DialogResult.OK)
                {
                    IList<Customer> customerList = dgvCustomerList.RowCount == 0 ? new List<Customer>() : dgvCustomerList.DataSource as List<Customer>;
                    customerList.Add(customerDetailForm.CustomerInfo);
                    // A plain List raises no change notifications, so the grid is rebound.
                    dgvCustomerList.DataSource = null;
                    dgvCustomerList.DataSource = customerList;
                    dgvCustomerList.Rows[customerList.Count - 1].Selected = true;
                }
            }
        }

        protected override void EditButtonOnClick()
        {
            if (dgvCustomerList.SelectedRows.Count == 0)
            {
                MessageBox.Show(this, "请选择您要编辑的客户信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Customer customerInfo = dgvCustomerList.SelectedRows[0].DataBoundItem as Customer;
            if (customerInfo == null)
            {
                return;
            }
            using (CustomerDetailForm customerDetailForm = new CustomerDetailForm(LoginUserInfo, customerInfo))
            {
                if (customerDetailForm.ShowDialog() == DialogResult.OK)
                {
                    DataGridViewRow row = dgvCustomerList.SelectedRows[0];
                    row.Cells["colCustomerName"].Value = customerDetailForm.CustomerInfo.CustomerName;
                    row.Cells["colCustomerCode"].Value = customerDetailForm.CustomerInfo.CustomerCode;
                    row.Cells["colAddress"].Value = customerDetailForm.CustomerInfo.Address;
                    row.Cells["colCustomerTel"].Value = customerDetailForm.CustomerInfo.Tel;
                }
            }
        }

        protected override void DeleteButtonOnClick()
        {
            try
            {
                if (dgvCustomerList.SelectedRows.Count == 0)
                {
                    MessageBox.Show(this, "请选择您要删除的客户信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                Customer customerInfo = dgvCustomerList.SelectedRows[0].DataBoundItem as Customer;
                if (customerInfo == null)
                {
                    return;
                }
                if (DialogResult.Cancel == MessageBox.Show(this, "您确定要删除选择的客户信息吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                {
                    return;
                }
                new CustomerManager().Delete(customerInfo);

                IList<Customer> customerList = dgvCustomerList.DataSource as List<Customer>;
                customerList.RemoveAt(dgvCustomerList.SelectedRows[0].Index);
                dgvCustomerList.DataSource = null;
                // A new list: Mono's grid keeps the old list's position, which is past the end once its last row is removed.
                dgvCustomerList.DataSource = new List<Customer>(customerList);

                MessageBox.Show(this, "删除客户信息成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch
            {
                MessageBox.Show(this, "删除客户信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}

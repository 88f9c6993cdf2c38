/*
 * Lists the signed-in taxpayer's bank accounts (reference data of the bank kind) and lets the user
 * add, edit and delete them through overrides of the base list form's hooks; adding and editing go
 * through BankDetailForm. After a dialog or a delete succeeds, the grid's bound list is changed in
 * place instead of being read again.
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
    /// 银行帐号管理列表
    /// </summary>
    public partial class BankListForm : DialogListForm
    {
        public BankListForm(User loginUserInfo)
            : base(loginUserInfo)
        {
            InitializeComponent();
        }

        protected override void FormLoad()
        {
            dgvBankList.AutoGenerateColumns = false;
            dgvBankList.DataSource = new BasicDataManager().SelectBasicDataList(LoginUserInfo.TaxpayerInfo.TaxpayerId, BasicDataMode.Bank);
        }

        protected override void InsertButtonOnClick()
        {
            using (BankDetailForm bankDetailForm = new BankDetailForm(LoginUserInfo))
            {
                if (bankDetailForm.ShowDialog() == DialogResult.OK)
                {
                    IList<BasicData> bankList = dgvBankList.RowCount == 0 ? new List<BasicData>() : dgvBankList.DataSource as List<BasicData>;
                    bankList.Add(bankDetailForm.BankInfo);
                    // A plain List raises no change notifications, so the grid is rebound.
                    dgvBankList.DataSource = null;
                    dgvBankList.DataSource = bankList;
                    dgvBankList.Rows[bankList.Count - 1].Selected = true;
                }
            }
        }

        protected override void EditButtonOnClick()
        {
            if (dgvBankList.SelectedRows.Count == 0)
            {
                MessageBox.Show(this, "请选择您要编辑的银行帐号信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            BasicData bankInfo = dgvBankList.SelectedRows[0].DataBoundItem as BasicData;
            if (bankInfo == null)
            {
                return;
            }
            using (BankDetailForm bankDetailForm = new BankDetailForm(LoginUserInfo, bankInfo))
            {
                if (bankDetailForm.ShowDialog() == DialogResult.OK)
                {
                    DataGridViewRow row = dgvBankList.SelectedRows[0];
                    row.Cells["colBankName"].Value = bankDetailForm.BankInfo.Content;
                    row.Cells["colBankCode"].Value = bankDetailForm.BankInfo.Code;
                    row.Cells["colRemark"].Value = bankDetailForm.BankInfo.Remark;
                }
            }
        }

        protected override void DeleteButtonOnClick()
        {
            try
            {
                if (dgvBankList.SelectedRows.Count == 0)
                {
                    MessageBox.Show(this, "请选择您要删除的银行帐号信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                BasicData bankInfo = dgvBankList.SelectedRows[0].DataBoundItem as BasicData;
                if (bankInfo == null)
                {
                    return;
                }
                if (DialogResult.Cancel == MessageBox.Show(this, "您确定要删除选择的银行帐号信息吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                {
                    return;
                }
                new BasicDataManager().Delete(bankInfo);

                IList<BasicData> bankList = dgvBankList.DataSource as List<BasicData>;
                bankList.RemoveAt(dgvBankList.SelectedRows[0].Index);
                dgvBankList.DataSource = null;
                // A new list: Mono's grid keeps the old list's position, which is past the end once its last row is removed.
                dgvBankList.DataSource = new List<BasicData>(bankList);

                MessageBox.Show(this, "删除银行帐号信息成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch
            {
                MessageBox.Show(this, "删除银行帐号信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}

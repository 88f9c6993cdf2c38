/*
 * Lists the signed-in taxpayer's stored notices: all of them on load, then those published in the
 * chosen date range whose caption or content contains the search text. The selected notice can be
 * deleted, and 取消 closes the page as UcInvoiceStat does.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Logic;
using DALRETIX.InvoiceMgr.Main.UserControls;
using DALRETIX.InvoiceMgr.Model;
using Message = DALRETIX.InvoiceMgr.Model.Message;

namespace DALRETIX.InvoiceMgr.Main.UcControls
{
    /// <summary>
    /// 系统消息管理
    /// </summary>
    public partial class UcMessageList : UcBaseControl
    {
        public UcMessageList(User loginUserInfo)
            : base(loginUserInfo)
        {
            InitializeComponent();
        }

        private void UcMessageList_Load(object sender, EventArgs e)
        {
            dtpEndTime.Value = DateTime.Now;
            dtpStartTime.Value = DateTime.Now.AddMonths(-1);
            dgvMessageList.AutoGenerateColumns = false;
            dgvMessageList.DataSource = new MessageManager().SelectMessageList(LoginUserInfo.TaxpayerInfo.TaxpayerId);
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (dtpEndTime.Value.Date < dtpStartTime.Value.Date)
            {
                MessageBox.Show(this, "查询的开始日期不能大于结束日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The end day is included up to its last second.
            dgvMessageList.DataSource = new MessageManager().SelectMessageList(dtpStartTime.Value.Date,
                dtpEndTime.Value.Date.AddDays(1).AddSeconds(-1), txtContent.Text.Trim(), LoginUserInfo.TaxpayerInfo.TaxpayerId);
        }

        /// <summary>
        /// 删除
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvMessageList.SelectedRows.Count == 0)
                {
                    MessageBox.Show(this, "请选择您要删除的消息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                Message messageInfo = dgvMessageList.SelectedRows[0].DataBoundItem as Message;
                if (messageInfo == null)
                {
                    return;
                }
                if (DialogResult.Cancel == MessageBox.Show(this, "您确定要删除选择的消息吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                {
                    return;
                }
                new MessageManager().Delete(messageInfo);

                IList<Message> messageList = dgvMessageList.DataSource as List<Message>;
                messageList.RemoveAt(dgvMessageList.SelectedRows[0].Index);
                dgvMessageList.DataSource = null;
                // A new list: Mono's grid keeps the old list's position, which is past the end once its last row is removed.
                dgvMessageList.DataSource = new List<Message>(messageList);

                MessageBox.Show(this, "删除消息成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch
            {
                MessageBox.Show(this, "删除消息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Parent.Controls.Remove(this);
            this.Dispose();
        }
    }
}

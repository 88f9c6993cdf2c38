/*
 * Shows the taxpayer's bank accounts in a grid and lets the user tick one, keeping the ticked
 * row's index in the grid's Tag, where -1 means none. Cell clicks keep that index and the check
 * boxes in step, and OK refuses an empty choice, returns the record through SelectedBankInfo and,
 * if the dialog's check box is ticked, stores it as the default.
 */
using System;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Logic;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.Main.InvoiceOperater
{
    /// <summary>
    /// 选择银行帐号的窗体
    /// </summary>
    public partial class SelectBankForm : DialogBaseForm.DialogDetailForm
    {
        /// <summary>
        /// Stays null until OK succeeds, so callers read it only after an OK result.
        /// </summary>
        public BasicData SelectedBankInfo
        {
            get;
            set;
        }

        public SelectBankForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 当前登录用户
        /// </summary>
        /// <param name="loginUserInfo"></param>
        public SelectBankForm(User loginUserInfo)
            : base(loginUserInfo)
        {
            // FormLoad reads LoginUserInfo, which this constructor passes to the base form.
            InitializeComponent();
            this.OkButtonText = "确定";
            this.CheckBokText = "设置为默认选项";
            this.CheckBokVisible = true;
        }

        protected override void FormLoad()
        {
            // Without auto-generation only the three designer columns show: name and account bind
            // to Content and Code, and the check column is unbound and filled by clicks.
            this.dgvBankList.AutoGenerateColumns = false;
            this.dgvBankList.DataSource = new BasicDataManager().SelectBasicDataList(this.LoginUserInfo.TaxpayerInfo.TaxpayerId, BasicDataMode.Bank);
        }
        #region 事件处理
        private void dgvBankList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with row index -1.
            if (e.RowIndex == -1)
            {
                return;
            }
            // The designer sets Tag to the string "-1"; Convert.ToInt32 reads that and the int
            // indexes stored later alike.
            int selectedRowIndex = Convert.ToInt32(this.dgvBankList.Tag);
            if (selectedRowIndex == -1)
            {
                this.dgvBankList.Rows[e.RowIndex].Cells["colSelected"].Value = true;
                this.dgvBankList.Rows[e.RowIndex].Selected = true;
                this.dgvBankList.Tag = e.RowIndex;
                return;
            }
            // Example: row 2 ticked, user clicks row 5: row 5 flips to ticked, row 2 is cleared
            // below and Tag becomes 5.
            bool selectedValue = Convert.ToBoolean(this.dgvBankList.Rows[e.RowIndex].Cells["colSelected"].Value);
            this.dgvBankList.Rows[e.RowIndex].Cells["colSelected"].Value = !selectedValue;
            // Clicking the ticked row again unticks it and resets Tag to -1.
            if (selectedRowIndex == e.RowIndex)
            {
                if (selectedValue)
                {
                    this.dgvBankList.Rows[e.RowIndex].Selected = false;
                    this.dgvBankList.Tag = -1;
                }
                else
                {
                    this.dgvBankList.Rows[e.RowIndex].Selected = true;
                    this.dgvBankList.Tag = e.RowIndex;
                }
                return;
            }
            this.dgvBankList.Rows[selectedRowIndex].Cells["colSelected"].Value = false;
            this.dgvBankList.Tag = e.RowIndex;
        }

        /// <summary>
        /// Runs the same toggle once more only when the row is left unticked.
        /// </summary>
        private void dgvBankList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1 && !Convert.ToBoolean(this.dgvBankList.Rows[e.RowIndex].Cells["colSelected"].Value))
                this.dgvBankList_CellClick(sender, e);
        }
        #endregion

        #region DetailForm操作
        protected override void OkButtonClick()
        {
            try
            {
                // With no ticked row the dialog stays open.
                if (Convert.ToInt32(this.dgvBankList.Tag) == -1)
                {
                    MessageBox.Show(this,"请选择银行帐号信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The record is read from the ticked row kept in Tag.
                this.SelectedBankInfo = this.dgvBankList.Rows[Convert.ToInt32(this.dgvBankList.Tag)].DataBoundItem as BasicData;
                if (this.CheckBoxValue)
                {
                    new BasicDataManager().SetDefault(this.SelectedBankInfo);
                }
                // Setting DialogResult closes the modal dialog with OK.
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

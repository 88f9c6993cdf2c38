/*
 * Loads the reference entries of one category for the signed-in taxpayer into a grid and lets the
 * user add, edit and delete them through overrides of the base list form's hooks. The category
 * comes from DataMode, which only the two-argument constructor sets, and it drives both the load
 * query and the detail dialog for new entries. After a dialog or a delete succeeds, the grid's
 * bound list is changed in place instead of being read again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Logic;
using DALRETIX.InvoiceMgr.Util;
using DALRETIX.InvoiceMgr.Main.DialogBaseForm;

namespace DALRETIX.InvoiceMgr.Main.BaseInfo
{
    /// <summary>
    /// 基本数据管理列表
    /// </summary>
    public partial class BasicDataListForm : DialogListForm
    {

        #region 属性、构造

        /// <summary>
        /// 基本数据类型
        /// </summary>
        private BasicDataMode DataMode { get; set; }

        /// <summary>
        /// Only builds the controls; DataMode is left at its default.
        /// </summary>
        public BasicDataListForm()
        {
            InitializeComponent();
        }

        public BasicDataListForm(User loginUserInfo, BasicDataMode dataMode)
            : base(loginUserInfo)
        {
            InitializeComponent();
            DataMode = dataMode;
        }

        #endregion

        #region 方法

        protected override void FormLoad()
        {
            // The category name becomes both the window title and the content column header, so
            // every later message that formats this.Text names the category.
            String BasicDataType = new BasicDataNameManager().SelectBasicDataName(DataMode);
            this.dgvBasicDataList.Columns["colBasicData"].HeaderText = this.Text = BasicDataType;
            // 不自动生成列
            dgvBasicDataList.AutoGenerateColumns = false;
            // Automatic columns are turned off before binding, so only the designer's Content and
            // Remark columns show.
            dgvBasicDataList.DataSource = new BasicDataManager().
                SelectBasicDataList(base.LoginUserInfo.TaxpayerInfo.TaxpayerId, DataMode);
        }

        protected override void InsertButtonOnClick()
        {
            using (BasicDataDetailForm basicDataDetailForm = new BasicDataDetailForm(base.LoginUserInfo, DataMode))
            {
                if (basicDataDetailForm.ShowDialog() == DialogResult.OK)
                {
                    // An empty grid gets a fresh list; otherwise the bound List<BasicData> is
                    // reused so the new entry joins the loaded ones.
                    IList<BasicData> basicDataList = dgvBasicDataList.RowCount == 0 ? new List<BasicData>() : dgvBasicDataList.DataSource as List<BasicData>;
                    basicDataList.Add(basicDataDetailForm.BasicDataInfo);
                    // Clearing and resetting DataSource forces a rebind, because a plain List
                    // raises no change notifications.
                    dgvBasicDataList.DataSource = null;
                    dgvBasicDataList.DataSource = basicDataList;
                    // The new entry is last, so with three entries before the add, row index 3 is
                    // selected.
                    dgvBasicDataList.Rows[basicDataList.Count - 1].Selected = true;
                }
            }
        }

        protected override void EditButtonOnClick()
        {
            if (dgvBasicDataList.SelectedRows.Count == 0)
            {
                MessageBox.Show(this, String.Format("请选择您要编辑的{0}！", this.Text),
                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return;
            }

            BasicData basicDataInfo = dgvBasicDataList.SelectedRows[0].DataBoundItem as BasicData;
            if (basicDataInfo == null)
            {
                return;
            }
            using (BasicDataDetailForm basicDataDetailForm = new BasicDataDetailForm(base.LoginUserInfo, basicDataInfo))
            {
                if (basicDataDetailForm.ShowDialog() == DialogResult.OK)
                {
                    // Only the selected row's cells are rewritten, with no rebind, using the
                    // values returned by the dialog.
                    dgvBasicDataList.SelectedRows[0].Cells["colBasicData"].Value = basicDataDetailForm.BasicDataInfo.Content;
                    dgvBasicDataList.SelectedRows[0].Cells["colRemark"].Value = basicDataDetailForm.BasicDataInfo.Remark;
                }
            }
        }

        protected override void DeleteButtonOnClick()
        {
            try
            {
                if (dgvBasicDataList.SelectedRows.Count == 0)
                {
                    MessageBox.Show(this, String.Format("请选择您要删除的{0}！", this.Text),
                        "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    return;
                }

                BasicData basicDataInfo = dgvBasicDataList.SelectedRows[0].DataBoundItem as BasicData;
                if (basicDataInfo == null)
                {
                    return;
                }

                if(DialogResult.Cancel == 
                        MessageBox.Show(this, String.Format("您确定要删除选择的{0}吗？",this.Text), 
                        "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                {
                    return;
                }

                // The store is changed first, so if Delete throws, the catch shows the failure
                // message and the grid keeps the row.
                new BasicDataManager().Delete(basicDataInfo);

                IList<BasicData> basicDataList =  dgvBasicDataList.DataSource as List<BasicData>;
                // The row index equals the list index because the grid is bound straight to the
                // list and its columns cannot be sorted.
                basicDataList.RemoveAt(dgvBasicDataList.SelectedRows[0].Index);
                dgvBasicDataList.DataSource = null;
                // A new list: Mono's grid keeps the old list's position, which is past the end once its last row is removed.
                dgvBasicDataList.DataSource = new List<BasicData>(basicDataList);
                

                MessageBox.Show(this, String.Format("删除{0}成功！", this.Text),
                   "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch 
            {
                MessageBox.Show(this, String.Format("删除{0}失败！", this.Text),
                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}

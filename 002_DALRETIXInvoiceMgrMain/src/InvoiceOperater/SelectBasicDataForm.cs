/*
 * Shows the logged-in taxpayer's stored entries of one basic-data mode in a grid, lets the user
 * tick exactly one, and returns its text through SelectedBasicData. The grid's Tag holds the index
 * of the ticked row, with -1 meaning none. The click handlers keep Tag and the check boxes in
 * step, and OkButtonClick reads Tag to decide whether a choice was made. The display name of the
 * mode fills both the window title and the content column header.
 */
using System;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Logic;
using DALRETIX.InvoiceMgr.Main.DialogBaseForm;

namespace DALRETIX.InvoiceMgr.Main.InvoiceOperater
{
    public partial class SelectBasicDataForm : DialogDetailForm
    {
        #region SelectBasicDataForm 构造函数
        /// <summary>
        /// SelectBasicDataForm 默认构造函数
        /// </summary>
        public SelectBasicDataForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// SelectBasicDataForm 扩展构造函数
        /// </summary>
        /// <param name="loginUserInfo">当前操作员信息</param>
        /// <param name="dataMode">基础数据模式</param>
        public SelectBasicDataForm(User loginUserInfo, BasicDataMode dataMode)
            : base(loginUserInfo)
        {
            InitializeComponent();
            OkButtonText = "确定";
            // FormLoad uses DataMode to fetch both the name and the list, so it must be set here;
            // the parameterless constructor leaves it at its default.
            DataMode = dataMode;
        }
        #endregion

        #region SelectBasicDataForm 属性

        /// <summary>
        /// 获取设置 基础数据类型
        /// </summary>
        private BasicDataMode DataMode { get; set; }

        /// <summary>
        /// 获取设置 基础数据类型名称
        /// </summary>
        private string DataTypeName { get; set; }

        /// <summary>
        /// 获取设置 已选基础数据
        /// </summary>
        public string SelectedBasicData { get; set; }
        #endregion

        #region SelectBasicDataForm 方法

        /// <summary>
        /// 窗体加载处理
        /// </summary>
        protected override void FormLoad()
        {
            // 读取基础数据类型名称
            DataTypeName = new BasicDataNameManager().SelectBasicDataName(DataMode);
            // The designer title holds a {0} placeholder, which the type name fills.
            Text = string.Format(Text, DataTypeName);
            dgvBasicDataList.Columns["colBasicData"].HeaderText = DataTypeName;

            // 按基础数据模式，绑定数据列表
            dgvBasicDataList.AutoGenerateColumns = false;
            // With column generation off, only the designer's two columns show: colBasicData is
            // bound to each item's Content property, and the tick column stays unbound.
            dgvBasicDataList.DataSource = new BasicDataManager().SelectBasicDataList(LoginUserInfo.TaxpayerInfo.TaxpayerId, DataMode);
        }

        /// <summary>
        /// 单击选择单元格
        /// </summary>
        private void dgvBasicDataList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // 如果点击到标题栏，则直接退出
            if (e.RowIndex == -1)
            {
                return;
            }
            // Tag starts as the string "-1" from the designer and later holds ints;
            // Convert.ToInt32 reads both.
            int selectedRowIndex = Convert.ToInt32(dgvBasicDataList.Tag);
            if (selectedRowIndex == -1)
            {
                dgvBasicDataList.Rows[e.RowIndex].Cells["colSelected"].Value = true;
                dgvBasicDataList.Rows[e.RowIndex].Selected = true;
                dgvBasicDataList.Tag = e.RowIndex;
            }
            else
            {
                bool isSelected = Convert.ToBoolean(dgvBasicDataList.Rows[e.RowIndex].Cells["colSelected"].Value);
                dgvBasicDataList.Rows[e.RowIndex].Cells["colSelected"].Value = !isSelected;

                // Example: with row 2 ticked (Tag 2), clicking row 2 unticks and deselects it and
                // resets Tag to -1, while clicking row 5 ticks row 5, unticks row 2 and sets Tag
                // to 5.
                if (selectedRowIndex == e.RowIndex)
                {
                    if (isSelected)
                    {
                        dgvBasicDataList.Rows[e.RowIndex].Selected = false;
                        dgvBasicDataList.Tag = -1;
                    }
                    else
                    {
                        dgvBasicDataList.Rows[e.RowIndex].Selected = true;
                        dgvBasicDataList.Tag = e.RowIndex;
                    }
                }
                else
                {
                    // Clearing the previous tick keeps at most one row ticked.
                    dgvBasicDataList.Rows[selectedRowIndex].Cells["colSelected"].Value = false;
                    dgvBasicDataList.Tag = e.RowIndex;
                }
            }
        }

        private void dgvBasicDataList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Toggles once more only when the row is left unticked.
            if (e.RowIndex != -1 && !Convert.ToBoolean(dgvBasicDataList.Rows[e.RowIndex].Cells["colSelected"].Value))
                dgvBasicDataList_CellClick(sender, e);
        }

        /// <summary>
        /// Ok按钮单击方法，供子类重载使用
        /// </summary>
        protected override void OkButtonClick()
        {
            try
            {
                // Tag -1 means no row is ticked, so a warning naming the type is shown and
                // DialogResult is left unset.
                if (Convert.ToInt32(dgvBasicDataList.Tag) == -1)
                {
                    MessageBox.Show(this, string.Format("请选择{0}！", DataTypeName), "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The text is taken from the content cell of the ticked row held in Tag.
                SelectedBasicData = dgvBasicDataList.Rows[Convert.ToInt32(dgvBasicDataList.Tag)].Cells["colBasicData"].Value.ToString();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}

/*
 * Loads the invoice stock of one invoice type for the login user's taxpayer into a grid, lets the
 * user tick one row, and on OK marks that row's InvoiceBook as default through
 * InvoiceBookManager.SetDefault. The grid's Tag is the shared state: it holds the index of the
 * ticked row, or -1 (set in the designer) when none is ticked. The click handler keeps Tag in step
 * with the check boxes, and OkButtonClick refuses to save while Tag is -1.
 */
using System;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Main.DialogBaseForm;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Logic;

namespace DALRETIX.InvoiceMgr.Main.InvoiceOperater {
    /// <summary>
    /// 设置默认开票结存。
    /// </summary>
    public partial class SelectDefaultBookForm : DialogDetailForm {
        /// <summary>
        /// 取得所选择的发票结存信息。
        /// </summary>
        public InvoiceBook SelectedInvoiceBookInfo {
            // Null until OkButtonClick saves a choice; it then holds the very object bound to the
            // chosen row, with IsDefault set to true.
            get;
            set;
        }

        /// <summary>
        /// 取得当前发票类型。
        /// </summary>
        private string InvoiceTypeCode {
            get;
            set;
        }

        /// <summary>
        /// 默认构造函数。
        /// </summary>
        public SelectDefaultBookForm() {
            InitializeComponent();
        }

        /// <summary>
        /// 带发票类型和当前操作员信息构造函数。
        /// </summary>
        /// <param name="typeCode">发票类型代码。</param>
        /// <param name="loginUserInfo">当前操作员信息。</param>
        public SelectDefaultBookForm(string typeCode, User loginUserInfo)
            : base(loginUserInfo) {
            InitializeComponent();
            this.OkButtonText = "确定";

            // FormLoad filters the list by this code; the parameterless constructor leaves it
            // null.
            this.InvoiceTypeCode = typeCode;
        }

        /// <summary>
        /// 窗体加载。
        /// </summary>
        protected override void FormLoad() {
            try {
                this.dgvInvoiceBookList.AutoGenerateColumns = false;
                this.dgvInvoiceBookList.DataSource = new InvoiceBookManager().SelectInvoiceBookList(this.InvoiceTypeCode, LoginUserInfo.TaxpayerInfo.TaxpayerId);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// 发票结存列表行单击事件，设置选择框。
        /// </summary>
        /// <param name="sender">事件拥有者。</param>
        /// <param name="e">事件参数。</param>
        private void dgvInvoiceBookList_CellClick(object sender, DataGridViewCellEventArgs e) {
            // Row index -1 is the column header row, so clicking a header changes nothing.
            if (e.RowIndex == -1) {
                return;
            }

            int tag = Convert.ToInt32(this.dgvInvoiceBookList.Tag);
            if (tag == -1) {//第一次选择
                this.dgvInvoiceBookList.Rows[e.RowIndex].Cells[colSelected.Name].Value = true;
                this.dgvInvoiceBookList.Rows[e.RowIndex].Selected = true;
                this.dgvInvoiceBookList.Tag = e.RowIndex;
            } else {//非第一次选择
                // Example: row 2 is ticked (Tag 2) and the user clicks row 5: row 5 becomes
                // ticked, row 2 is unticked below, and Tag becomes 5. Clicking row 5 again unticks
                // and deselects it and sets Tag back to -1.
                bool selected = Convert.ToBoolean(this.dgvInvoiceBookList.Rows[e.RowIndex].Cells[colSelected.Name].Value);
                this.dgvInvoiceBookList.Rows[e.RowIndex].Cells[colSelected.Name].Value = !selected;

                if (tag == e.RowIndex) {//当前行与上次选择的行是同一行
                    if (selected) {//当前选择框处于选择状态
                        this.dgvInvoiceBookList.Rows[e.RowIndex].Selected = false;
                        this.dgvInvoiceBookList.Tag = -1;
                    } else {
                        this.dgvInvoiceBookList.Rows[e.RowIndex].Selected = true;
                        this.dgvInvoiceBookList.Tag = e.RowIndex;
                    }
                } else {
                    this.dgvInvoiceBookList.Rows[tag].Cells[colSelected.Name].Value = false;
                    this.dgvInvoiceBookList.Tag = e.RowIndex;
                }
            }
        }

        /// <summary>
        /// 发票结存列表行双击事件，设置选择框。
        /// </summary>
        /// <param name="sender">事件拥有者。</param>
        /// <param name="e">事件参数。</param>
        private void dgvInvoiceBookList_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            // Treated as a single click only when the row is left unticked.
            if (e.RowIndex != -1 && !Convert.ToBoolean(this.dgvInvoiceBookList.Rows[e.RowIndex].Cells[colSelected.Name].Value))
                this.dgvInvoiceBookList_CellClick(sender, e);
        }

        /// <summary>
        /// 设置默认开票结存事件。
        /// </summary>
        protected override void OkButtonClick() {
            try {
                // Tag is -1 when no row is ticked; the dialog then stays open with a warning.
                if (Convert.ToInt32(this.dgvInvoiceBookList.Tag) == -1) {
                    MessageBox.Show(this, "请选择要设置的默认开票结存信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Tag holds the index of the ticked row, and its bound item is an InvoiceBook
                // from the loaded list.
                this.SelectedInvoiceBookInfo = this.dgvInvoiceBookList.Rows[Convert.ToInt32(this.dgvInvoiceBookList.Tag)].DataBoundItem as InvoiceBook;
                this.SelectedInvoiceBookInfo.IsDefault = true;
                
                new InvoiceBookManager().SetDefault(this.SelectedInvoiceBookInfo);
                
                // Setting DialogResult closes the modal dialog and tells the caller
                // SelectedInvoiceBookInfo is ready.
                this.DialogResult = DialogResult.OK;
            } catch (Exception ex) {
                throw ex;
            }
        }

    }
}

/*
 * Lists the signed-in taxpayer's products and lets the user add, edit and delete them through
 * overrides of the base list form's hooks; adding and editing go through ProductDetailForm. After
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
    /// 商品信息管理列表
    /// </summary>
    public partial class ProductListForm : DialogListForm
    {
        public ProductListForm(User loginUserInfo)
            : base(loginUserInfo)
        {
            InitializeComponent();
        }

        protected override void FormLoad()
        {
            dgvProductList.AutoGenerateColumns = false;
            dgvProductList.DataSource = new ProductManager().SelectProductList(LoginUserInfo.TaxpayerInfo.TaxpayerId);
        }

        protected override void InsertButtonOnClick()
        {
            using (ProductDetailForm productDetailForm = new ProductDetailForm(LoginUserInfo))
            {
                if (productDetailForm.ShowDialog() == DialogResult.OK)
                {
                    IList<Product> productList = dgvProductList.RowCount == 0 ? new List<Product>() : dgvProductList.DataSource as List<Product>;
                    productList.Add(productDetailForm.ProductInfo);
                    // A plain List raises no change notifications, so the grid is rebound.
                    dgvProductList.DataSource = null;
                    dgvProductList.DataSource = productList;
                    dgvProductList.Rows[productList.Count - 1].Selected = true;
                }
            }
        }

        protected override void EditButtonOnClick()
        {
            if (dgvProductList.SelectedRows.Count == 0)
            {
                MessageBox.Show(this, "请选择您要编辑的商品信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Product productInfo = dgvProductList.SelectedRows[0].DataBoundItem as Product;
            if (productInfo == null)
            {
                return;
            }
            using (ProductDetailForm productDetailForm = new ProductDetailForm(LoginUserInfo, productInfo))
            {
                if (productDetailForm.ShowDialog() == DialogResult.OK)
                {
                    DataGridViewRow row = dgvProductList.SelectedRows[0];
                    row.Cells["colProductName"].Value = productDetailForm.ProductInfo.ProductName;
                    row.Cells["colSpecification"].Value = productDetailForm.ProductInfo.Specification;
                    row.Cells["colProductUnit"].Value = productDetailForm.ProductInfo.ProductUnit;
                    row.Cells["colPrice"].Value = productDetailForm.ProductInfo.Price;
                }
            }
        }

        protected override void DeleteButtonOnClick()
        {
            try
            {
                if (dgvProductList.SelectedRows.Count == 0)
                {
                    MessageBox.Show(this, "请选择您要删除的商品信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                Product productInfo = dgvProductList.SelectedRows[0].DataBoundItem as Product;
                if (productInfo == null)
                {
                    return;
                }
                if (DialogResult.Cancel == MessageBox.Show(this, "您确定要删除选择的商品信息吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                {
                    return;
                }
                new ProductManager().Delete(productInfo);

                IList<Product> productList = dgvProductList.DataSource as List<Product>;
                productList.RemoveAt(dgvProductList.SelectedRows[0].Index);
                dgvProductList.DataSource = null;
                // A new list: Mono's grid keeps the old list's position, which is past the end once its last row is removed.
                dgvProductList.DataSource = new List<Product>(productList);

                MessageBox.Show(this, "删除商品信息成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch
            {
                MessageBox.Show(this, "删除商品信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}

/*
 * Drives a dialog that both adds and edits one product, depending on whether ProductInfo is null.
 * FormLoad copies an existing record into the boxes. ValidateInput gates the save on a name and a
 * well-formed price. OkButtonClick writes the trimmed values back and either inserts a new record
 * after a duplicate check or modifies the existing one. It then stores the result in ProductInfo.
 */
using System;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Logic;
using DALRETIX.InvoiceMgr.Util;
using DALRETIX.InvoiceMgr.Main.DialogBaseForm;

namespace DALRETIX.InvoiceMgr.Main.BaseInfo
{
    public partial class ProductDetailForm : DialogDetailForm
    {
        /// <summary>
        /// 产品信息
        /// </summary>
        public Product ProductInfo { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ProductDetailForm()
            :base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="loginUserInfo">登录用户信息</param>
        public ProductDetailForm(User loginUserInfo)
            : base(loginUserInfo)
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="loginUserInfo">登录用户信息</param>
        /// <param name="productInfo">产品信息</param>
        public ProductDetailForm(User loginUserInfo, Product productInfo)
            : base(loginUserInfo)
        {
            InitializeComponent();

            // A non-null product switches every later step into edit mode.
            this.ProductInfo = productInfo;
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        protected override void FormLoad()
        {
            if (ProductInfo != null)
            {
                txtProductName.Text = ProductInfo.ProductName;
                txtSpecification.Text = ProductInfo.Specification;

                txtProductUnit.Text = ProductInfo.ProductUnit;

                txtPrice.Text = Ime.DoubleFormat(ProductInfo.Price);
            }
        }

        /// <summary>
        /// 保存按钮
        /// </summary>
        protected override void OkButtonClick()
        {
            Product editing = null;
            string oldName = null, oldSpecification = null, oldUnit = null;
            double oldPrice = 0;
            try
            {
                Product product = null;
                if (ProductInfo == null)
                {
                    product = new Product();
                }
                else
                {
                    // Editing writes into the caller's own object, not a copy, so the caller sees
                    // the new values through its reference.
                    product = ProductInfo;
                    editing = ProductInfo;
                    oldName = ProductInfo.ProductName;
                    oldSpecification = ProductInfo.Specification;
                    oldUnit = ProductInfo.ProductUnit;
                    oldPrice = ProductInfo.Price;
                }

                product.ProductName = txtProductName.Text.Trim();
                product.Specification = txtSpecification.Text.Trim();
                product.ProductUnit = txtProductUnit.Text.Trim();
                // The price comes from the box's numeric DoubleValue rather than from parsing its
                // text.
                product.Price = txtPrice.DoubleValue;

                ProductManager pm = new ProductManager();
                if (ProductInfo == null)
                {
                    // State and TaxpayerId are set only for new records; edits keep whatever
                    // values the object already had.
                    product.State = true;

                    product.TaxpayerId = LoginUserInfo.TaxpayerInfo.TaxpayerId;

                    // The duplicate check runs only when adding. Returning here leaves
                    // DialogResult unset.
                    if (pm.Exists(product))
                    {
                        MessageBox.Show(this, "此商品信息已经存在！", "提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // The id is assigned only after the duplicate check passes, so a rejected
                    // product never gets one.
                    product.ProductId = Common.GuidString;
                    pm.Insert(product);
                }
                else
                {
                    pm.Modify(product);
                }

                // After an insert, ProductInfo holds the new record for the caller to read, and a
                // second OK would take the Modify path.
                ProductInfo = product;

                MessageBox.Show(this, "保存商品信息成功！", "提示",
                       MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Setting DialogResult to OK closes a modal dialog and reports success to the
                // caller.
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch
            {
                // Any exception from building or saving lands here, showing one error and leaving
                // DialogResult unset.
                if (editing != null)
                {
                    editing.ProductName = oldName;
                    editing.Specification = oldSpecification;
                    editing.ProductUnit = oldUnit;
                    editing.Price = oldPrice;
                }
                MessageBox.Show(this, "保存商品信息失败！", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 数据校验
        /// </summary>
        /// <returns></returns>
        protected override bool ValidateInput()
        {
            // Only the name and the price are required; specification and unit may be empty.
            if (string.IsNullOrEmpty(txtProductName.Text.Trim()))
            {
                MessageBox.Show(this, "商品名称不能为空！", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtProductName.Focus();

                return false;
            }

            if (string.IsNullOrEmpty(txtPrice.Text.Trim()))
            {
                MessageBox.Show(this, "商品单价不能为空！", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtPrice.Focus();

                return false;
            }

            // The format check runs only after the emptiness check, and the text is selected so
            // the user can retype it at once.
            if (!ValidateString.ValidateMoney(txtPrice.Text.Trim()))
            {
                MessageBox.Show(this, "商品单价格式不正确！", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtPrice.Focus();
                txtPrice.SelectAll();

                return false;
            }

            return true;
        }
    }
}

/*
 * Looks up one invoice of the logged-in taxpayer by code and number, then sends it to either the
 * void page or the red-letter (reversal) page. The mode given at construction decides which one,
 * and it also sets the background image and whether the red-letter link shows. btnSearch_Click
 * runs a fixed order of steps: ValidateInput, SelectInvoice, the state checks for the mode, then
 * OpenInviceControl with Parent as host. The link opens a separate red-letter operations page, and
 * that page's open and dispose events add and remove the screen title.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Main.Properties;
using DALRETIX.InvoiceMgr.Main.UserControls;
using DALRETIX.InvoiceMgr.Service;
using DALRETIX.InvoiceMgr.Logic;
using DALRETIX.InvoiceMgr.Util;
namespace DALRETIX.InvoiceMgr.Main.UcControls.WelcomePageControl
{
    public class UcInvoiceDumpToRedOperPage : UcBaseControl
    {
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.LabelX lblCatagoryCode;
        private DevComponents.DotNetBar.LabelX lblInvoiceNo;
        private DALRETIX.InvoiceMgr.Controls.Button btnSearch;
        private DALRETIX.InvoiceMgr.Controls.TextBox txtCatagoryCode;
        private DALRETIX.InvoiceMgr.Controls.TextBox txtInvoiceNo;
        private System.Windows.Forms.LinkLabel lblInvoiceToRed;
        private System.Windows.Forms.PictureBox picBackgroundImage;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The code box accepts up to 12 digits and the number box up to 8. The background picture
        /// is added last so it sits at the back of the z-order, behind the inputs it fills under.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcInvoiceDumpToRedOperPage));
            this.lblCatagoryCode = new DevComponents.DotNetBar.LabelX();
            this.lblInvoiceNo = new DevComponents.DotNetBar.LabelX();
            this.btnSearch = new DALRETIX.InvoiceMgr.Controls.Button();
            this.txtCatagoryCode = new DALRETIX.InvoiceMgr.Controls.TextBox();
            this.txtInvoiceNo = new DALRETIX.InvoiceMgr.Controls.TextBox();
            this.lblInvoiceToRed = new System.Windows.Forms.LinkLabel();
            this.picBackgroundImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picBackgroundImage)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCatagoryCode
            // 
            this.lblCatagoryCode.Location = new System.Drawing.Point(248, 81);
            this.lblCatagoryCode.Name = "lblCatagoryCode";
            this.lblCatagoryCode.Size = new System.Drawing.Size(75, 23);
            this.lblCatagoryCode.TabIndex = 0;
            this.lblCatagoryCode.Text = "发票代码：";
            // 
            // lblInvoiceNo
            // 
            this.lblInvoiceNo.Location = new System.Drawing.Point(248, 121);
            this.lblInvoiceNo.Name = "lblInvoiceNo";
            this.lblInvoiceNo.Size = new System.Drawing.Size(75, 23);
            this.lblInvoiceNo.TabIndex = 0;
            this.lblInvoiceNo.Text = "发票号码：";
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSearch.Caption = "查询";
            this.btnSearch.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSearch.FocusImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.FocusImage")));
            this.btnSearch.Image = null;
            this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSearch.ImageTransparentColor = System.Drawing.Color.FromArgb(255, 0, 255);
            this.btnSearch.Location = new System.Drawing.Point(467, 162);
            this.btnSearch.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.MouseDownImage")));
            this.btnSearch.MouseMoveImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.MouseMoveImage")));
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.NormalImage")));
            this.btnSearch.Size = new System.Drawing.Size(86, 30);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.ToolTip = null;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtCatagoryCode
            // 
            this.txtCatagoryCode.Border.Class = "TextBoxBorder";
            this.txtCatagoryCode.InputMode = DALRETIX.InvoiceMgr.Controls.InputMode.Number;
            this.txtCatagoryCode.Location = new System.Drawing.Point(329, 80);
            this.txtCatagoryCode.MaxLength = 12;
            this.txtCatagoryCode.MaxValue = 0D;
            this.txtCatagoryCode.MinValue = 0D;
            this.txtCatagoryCode.Name = "txtCatagoryCode";
            this.txtCatagoryCode.NullValue = null;
            this.txtCatagoryCode.Precision = 0;
            this.txtCatagoryCode.ShortcutsEnabled = false;
            this.txtCatagoryCode.Size = new System.Drawing.Size(224, 21);
            this.txtCatagoryCode.TabIndex = 1;
            // 
            // txtInvoiceNo
            // 
            this.txtInvoiceNo.Border.Class = "TextBoxBorder";
            this.txtInvoiceNo.InputMode = DALRETIX.InvoiceMgr.Controls.InputMode.Number;
            this.txtInvoiceNo.Location = new System.Drawing.Point(329, 120);
            this.txtInvoiceNo.MaxLength = 8;
            this.txtInvoiceNo.MaxValue = 0D;
            this.txtInvoiceNo.MinValue = 0D;
            this.txtInvoiceNo.Name = "txtInvoiceNo";
            this.txtInvoiceNo.NullValue = null;
            this.txtInvoiceNo.Precision = 0;
            this.txtInvoiceNo.ShortcutsEnabled = false;
            this.txtInvoiceNo.Size = new System.Drawing.Size(224, 21);
            this.txtInvoiceNo.TabIndex = 2;
            // 
            // lblInvoiceToRed
            // 
            this.lblInvoiceToRed.ActiveLinkColor = System.Drawing.Color.Blue;
            this.lblInvoiceToRed.AutoSize = true;
            this.lblInvoiceToRed.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInvoiceToRed.LinkColor = System.Drawing.Color.Red;
            this.lblInvoiceToRed.Location = new System.Drawing.Point(550, 294);
            this.lblInvoiceToRed.Name = "lblInvoiceToRed";
            this.lblInvoiceToRed.Size = new System.Drawing.Size(77, 14);
            this.lblInvoiceToRed.TabIndex = 4;
            this.lblInvoiceToRed.TabStop = true;
            this.lblInvoiceToRed.Text = "发票冲红>>";
            this.lblInvoiceToRed.VisitedLinkColor = System.Drawing.Color.Red;
            this.lblInvoiceToRed.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblInvoiceToRed_LinkClicked);
            // 
            // picBackgroundImage
            // 
            this.picBackgroundImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBackgroundImage.Image = Resources.invoicetored;
            this.picBackgroundImage.Location = new System.Drawing.Point(0, 0);
            this.picBackgroundImage.Name = "picBackgroundImage";
            this.picBackgroundImage.Size = new System.Drawing.Size(800, 400);
            this.picBackgroundImage.TabIndex = 5;
            this.picBackgroundImage.TabStop = false;
            // 
            // UcInvoiceDumpToRedOperPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblInvoiceToRed);
            this.Controls.Add(this.txtInvoiceNo);
            this.Controls.Add(this.txtCatagoryCode);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.lblInvoiceNo);
            this.Controls.Add(this.lblCatagoryCode);
            this.Controls.Add(this.picBackgroundImage);
            this.Name = "UcInvoiceDumpToRedOperPage";
            this.Size = new System.Drawing.Size(800, 400);
            ((System.ComponentModel.ISupportInitialize)(this.picBackgroundImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Builds the layout only and passes no user or mode to the base, so the designer's
        /// red-letter image stays.
        /// </summary>
        public UcInvoiceDumpToRedOperPage()
        {
            InitializeComponent();
        }

        public UcInvoiceDumpToRedOperPage(User loginUserInfo, InvoiceOper invoiceOperMode)
            : base(loginUserInfo, invoiceOperMode)
        {
            InitializeComponent();
            // Every mode except InvoiceDump gets the red-letter image and the visible link.
            if (invoiceOperMode == InvoiceOper.InvoiceDump)
            {
                this.picBackgroundImage.Image = Resources.invoicedump;
                this.lblInvoiceToRed.Visible = false;
            }
            else
            {
                this.picBackgroundImage.Image = Resources.invoicetored;
                this.lblInvoiceToRed.Visible = true;
            }
        }

        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            // On empty input ValidateInput has already shown its message, so the lookup is
            // skipped.
            if (ValidateInput() == false)
            {
                return;
            }
            // Both fields are trimmed, and the search is limited to the current taxpayer's id.
            Invoice invoice = new InvoiceManager().SelectInvoice(txtCatagoryCode.Text.Trim(), txtInvoiceNo.Text.Trim(), LoginUserInfo.TaxpayerInfo.TaxpayerId);
            if (invoice == null)
            {
                MessageBox.Show(this, "系统找不到您要查询的发票信息，请确认您的输入发票信息是否正确！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return;
            }
            // Only InvoiceToRed takes this branch; every other mode goes to the void checks.
            if (InvoiceOperMode == InvoiceOper.InvoiceToRed)
            {
                // Any state other than Valid is reported as voided.
                if (invoice.InvoiceState != InvoiceStateMode.Valid)
                {
                    MessageBox.Show(this, "此发票信息已经被作废，不能再冲红！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }
                // An invoice that is itself red-letter cannot be reversed again.
                if (invoice.IsRed == true)
                {
                    MessageBox.Show(this, "此发票已是红字发票，不能被冲红！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }
                // A red-letter record already stored for the same code, number and taxpayer blocks
                // a second reversal.
                if (new RedInvoiceManager().Exists(txtCatagoryCode.Text.Trim(), txtInvoiceNo.Text.Trim(), LoginUserInfo.TaxpayerInfo.TaxpayerId))
                {
                    MessageBox.Show(this, "此发票信息已被冲红，不能再冲红！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }
                // The book is chosen by the original invoice's type code. When it is null, this
                // method ends with no message of its own.
                InvoiceBook invoiceBook = SelectDefaultInvoiceBook(invoice.InvoiceBookInfo.InvoiceTypeInfo.TypeCode);
                //如果没有该类型的起用票种则不执行
                if (invoiceBook == null)
                {
                    return;
                }
                OpenInviceControl(Parent, invoice, invoiceBook, InvoiceOperMode);
            }
            else
            {
                // The void branch repeats the Valid check but has no IsRed check, so only the
                // stored red-letter record below can block voiding a red-letter invoice.
                if (invoice.InvoiceState != InvoiceStateMode.Valid)
                {
                    MessageBox.Show(this, "此发票信息已经被作废，不能再作废！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }
                if (new RedInvoiceManager().Exists(txtCatagoryCode.Text.Trim(), txtInvoiceNo.Text.Trim(), LoginUserInfo.TaxpayerInfo.TaxpayerId))
                {
                    MessageBox.Show(this, "此发票信息已被冲红，不能作废！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }
                // Voiding needs no invoice book, so null is passed.
                OpenInviceControl(Parent, invoice, null, InvoiceOperMode);
            }
        }

        private void lblInvoiceToRed_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            UcInvoiceOperPage uc = new UcInvoiceOperPage(LoginUserInfo, InvoiceOper.InvoiceRedOper);
            // Both handlers are attached before the page is shown, so the child's titles flow to
            // SetControlTitle and RemoveControlTitle.
            uc.UserControlOpened += new DALRETIX.InvoiceMgr.Model.EventHandlers.UserControlTitleEventHandler(ucInvoiceOperPage_UserControlOpened);
            uc.UserControlDisposed += new DALRETIX.InvoiceMgr.Model.EventHandlers.UserControlTitleEventHandler(ucInvoiceOperPage_UserControlDisposed);
            OpenChildFormNotFill(uc, Parent);
        }

        private void ucInvoiceOperPage_UserControlOpened(string title)
        {
            SetControlTitle(title);
        }

        private void ucInvoiceOperPage_UserControlDisposed(string title)
        {
            RemoveControlTitle(title);
        }

        /// <summary>
        /// The code is checked before the number, and whitespace-only text counts as empty. For
        /// example, a code of "  " shows the code message, focuses that box and returns false
        /// without checking the number.
        /// </summary>
        private bool ValidateInput()
        {
            if (string.IsNullOrEmpty(this.txtCatagoryCode.Text.Trim()))
            {
                MessageBox.Show(this, "发票代码不能为空！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                this.txtCatagoryCode.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(this.txtInvoiceNo.Text.Trim()))
            {
                MessageBox.Show(this, "发票号码不能为空！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                this.txtInvoiceNo.Focus();
                return false;
            }
            return true;
        }
    }
}

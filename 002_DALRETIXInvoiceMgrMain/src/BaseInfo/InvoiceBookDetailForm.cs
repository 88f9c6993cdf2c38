/*
 * Collects the details of one invoice book and saves them. The type-based constructor fills the
 * read-only type name and sets the collection date to now. ValidateInput checks that the code and
 * both numbers are present, that they match the digit patterns, and that the start number is not
 * greater than the end number. OkButtonClick does its work inside a single TransOperManager
 * transaction: it builds a new InvoiceBook from the controls, reuses or inserts its invoice type,
 * rejects overlapping number ranges, inserts the book and optionally marks it as default. On
 * success it stores the book in InvoiceBookInfo and sets DialogResult.OK.
 */
#region
using System;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Logic;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Util;

#endregion

namespace DALRETIX.InvoiceMgr.Main.BaseInfo
{
    /// <summary>
    /// 发票本详细信息窗口。
    /// </summary>
    public class InvoiceBookDetailForm : DialogBaseForm.DialogDetailForm
    {
        #region Private Fields (14)

        /// <summary>
        /// Holds designer components; Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DateTimePicker dtpCollarVotesTime;
        private System.Windows.Forms.Label lblCollarVotesTime;
        private Controls.TextBox txtCatagoryCode;
        private System.Windows.Forms.Label lblCatagoryCode;
        private Controls.TextBox txtEndNo;
        /// <summary>
        /// Set up as hidden and read-only, and no code in this form writes to it.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX txtInvoiceCount;
        private Controls.TextBox txtStartNo;
        private System.Windows.Forms.Label lblStartNo;
        private System.Windows.Forms.Label lblInvoiceCount;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkIsDefault;
        private DevComponents.DotNetBar.Controls.TextBoxX txtInvoiceBookName;
        private System.Windows.Forms.Label lblInvoiceBookName;
        private Controls.Button btnReset;

        #endregion Private Fields

        #region Public Constructors (3)

        /// <summary>
        /// 构造函数。
        /// </summary>
        public InvoiceBookDetailForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="loginUserInfo">登录用户信息。</param>
        /// <param name="invoiceTypeInfo">发票类型信息。</param>
        public InvoiceBookDetailForm(Model.User loginUserInfo, InvoiceType invoiceTypeInfo)
            : base(loginUserInfo)
        {
            // The invoice type given here is kept for OkButtonClick, which attaches it to a new
            // book.
            InitializeComponent();

            InvoiceTypeInfo = invoiceTypeInfo;
            txtInvoiceBookName.Text = invoiceTypeInfo.TypeName;

            dtpCollarVotesTime.Value = DateTime.Now;
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="loginUserInfo">登录用户信息。</param>
        /// <param name="invoiceBookInfo">发票本信息。</param>
        public InvoiceBookDetailForm(Model.User loginUserInfo, InvoiceBook invoiceBookInfo)
            : base(loginUserInfo)
        {
            InitializeComponent();

            // Only stores the book; the shown code does not copy its values into the controls, and
            // OkButtonClick skips the insert branch when this property is set.
            InvoiceBookInfo = invoiceBookInfo;
        }

        #endregion Public Constructors

        #region Public Properties (2)

        /// <summary>
        /// 发票本信息。
        /// </summary>
        public InvoiceBook InvoiceBookInfo { get; set; }

        /// <summary>
        /// 发票类型信息。
        /// </summary>
        private InvoiceType InvoiceTypeInfo { get; set; }

        #endregion Public Properties

        #region Protected Methods (2)

        /// <summary>
        /// 确定按钮被按下。
        /// </summary>
        protected override void OkButtonClick()
        {
            // Created before the try block so the catch block can roll it back.
            TransOperManager transOperInfo = new TransOperManager();

            try
            {
                InvoiceTypeManager invoiceTypeInfo = new InvoiceTypeManager();
                InvoiceBookManager invoiceBookManager = new InvoiceBookManager();

                transOperInfo.BeginTransaction();


                InvoiceBook tmpInvoiceBookInfo = new InvoiceBook();
                tmpInvoiceBookInfo.BookName = txtInvoiceBookName.Text.Trim();
                tmpInvoiceBookInfo.CatagoryCode = txtCatagoryCode.Text.Trim();
                // The number is parsed as an integer, so "00000100" becomes 100 and leading zeros
                // are lost.
                tmpInvoiceBookInfo.StartNo = Convert.ToInt32(Ime.FullDigitsToHalf(txtStartNo.Text.Trim()));
                tmpInvoiceBookInfo.EndNo = Convert.ToInt32(Ime.FullDigitsToHalf(txtEndNo.Text.Trim()));
                tmpInvoiceBookInfo.IsDefault = chkIsDefault.Checked;
                // A new record always starts unfinished and with State set to true.
                tmpInvoiceBookInfo.IsFinished = false;
                tmpInvoiceBookInfo.State = true;
                tmpInvoiceBookInfo.CollarVotesTime = dtpCollarVotesTime.Value;

                // The type lookup, overlap check and insert run only when the dialog was opened
                // without an existing book.
                if (InvoiceBookInfo == null)
                {
                    tmpInvoiceBookInfo.BookId = Common.GuidString;
                    // Issuing starts at the first number of the range, for example a StartNo of
                    // 100 gives a NextNo of 100.
                    tmpInvoiceBookInfo.NextNo = tmpInvoiceBookInfo.StartNo;

                    tmpInvoiceBookInfo.InvoiceTypeInfo = InvoiceTypeInfo;
                    tmpInvoiceBookInfo.InvoiceTypeInfo.TaxpayerId = LoginUserInfo.TaxpayerInfo.TaxpayerId;
                    tmpInvoiceBookInfo.InvoiceTypeInfo.Remark = "";
                    // If a matching type already exists, the stored record replaces it, so its
                    // TypeId is the one SetDefault uses; otherwise the type gets a new GUID and is
                    // inserted.
                    if (invoiceTypeInfo.Exists(tmpInvoiceBookInfo.InvoiceTypeInfo))
                    {
                        tmpInvoiceBookInfo.InvoiceTypeInfo = invoiceTypeInfo.SelectInvoiceType(tmpInvoiceBookInfo.
                                                                                                   InvoiceTypeInfo);
                    }
                    else
                    {
                        tmpInvoiceBookInfo.InvoiceTypeInfo.TypeId = Common.GuidString;
                        invoiceTypeInfo.Insert(tmpInvoiceBookInfo.InvoiceTypeInfo);
                    }

                    //验证发票本号段是否重叠
                    if (invoiceBookManager.ValidateInvoiceBookNo(tmpInvoiceBookInfo))
                    {
                        // This rollback discards any invoice type inserted above, since the book
                        // itself is not saved. DialogResult stays unset, so the dialog remains
                        // open for correction.
                        transOperInfo.RollBack();
                        MessageBox.Show(this, @"您输入的发票起止号段存在重叠！", @"提示", MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                        return;
                    }

                    invoiceBookManager.Insert(tmpInvoiceBookInfo);
                }
                else
                {
                    // An existing book is kept as stored; ticking 默认 makes it the default.
                    tmpInvoiceBookInfo = InvoiceBookInfo;
                    tmpInvoiceBookInfo.IsDefault |= chkIsDefault.Checked;
                }

                //设置是否默认
                if (tmpInvoiceBookInfo.IsDefault)
                {
                    // Runs in the same transaction as the insert, so a failure here also rolls
                    // back the new book.
                    invoiceBookManager.SetDefault(tmpInvoiceBookInfo.BookId,
                                                  tmpInvoiceBookInfo.InvoiceTypeInfo.TypeId);
                }


                transOperInfo.Commit();

                // Callers read the saved book from this property after the dialog returns OK.
                InvoiceBookInfo = tmpInvoiceBookInfo;

                // Setting DialogResult on a modal form closes it with this result.
                DialogResult = DialogResult.OK;
            }
            catch
            {
                // Any exception from the parsing, lookups or inserts undoes the whole transaction
                // and leaves the dialog open.
                transOperInfo.RollBack();
                MessageBox.Show(this, @"保存发票本信息失败！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 验证输入是否正确。
        /// </summary>
        /// <returns>正确返回true，否则返回false。</returns>
        protected override bool ValidateInput()
        {
            // The checks run in order and stop at the first failure, which moves focus to the
            // offending field.
            if (string.IsNullOrEmpty(txtCatagoryCode.Text.Trim()))
            {
                MessageBox.Show(this, @"发票分类代码不能为空！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtCatagoryCode.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(txtStartNo.Text.Trim()))
            {
                MessageBox.Show(this, @"发票起号不能为空！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtStartNo.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(txtEndNo.Text.Trim()))
            {
                MessageBox.Show(this, @"发票止号不能为空！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtEndNo.Focus();
                return false;
            }

            // The pattern looks for a run of twelve digits, for example "123456789012"; the text
            // box MaxLength of 12 caps the input at that length.
            if (!System.Text.RegularExpressions.Regex.IsMatch(Ime.FullDigitsToHalf(txtCatagoryCode.Text.Trim()), @"\d{12}"))
            {
                MessageBox.Show(this, @"发票分类代码只能是12位数字！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtCatagoryCode.Focus();
                txtCatagoryCode.SelectAll();
                return false;
            }

            // The same check with eight digits, matching the MaxLength of 8 on the number boxes.
            if (!System.Text.RegularExpressions.Regex.IsMatch(Ime.FullDigitsToHalf(txtStartNo.Text.Trim()), @"\d{8}"))
            {
                MessageBox.Show(this, @"发票起号只能是8位数字！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtStartNo.Focus();
                txtStartNo.SelectAll();
                return false;
            }

            if (!System.Text.RegularExpressions.Regex.IsMatch(Ime.FullDigitsToHalf(txtEndNo.Text.Trim()), @"\d{8}"))
            {
                MessageBox.Show(this, @"发票止号只能是8位数字！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtEndNo.Focus();
                txtEndNo.SelectAll();
                return false;
            }

            // Compares the values as integers: a start of "00000200" and an end of "00000100" give
            // 200 > 100, so the input is rejected. Equal numbers, which make a one-invoice book,
            // pass.
            if (Convert.ToInt32(Ime.FullDigitsToHalf(txtStartNo.Text.Trim())) > Convert.ToInt32(Ime.FullDigitsToHalf(txtEndNo.Text.Trim())))
            {
                MessageBox.Show(this, @"发票起号不能大于发票止号！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtStartNo.Focus();
                txtStartNo.SelectAll();
                return false;
            }


            return true;
        }

        #endregion Protected Methods

        #region Private Methods (3)

        /// <summary>
        /// Clears only the editable code, number and default inputs; the invoice type name and the
        /// collection date are kept.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            txtCatagoryCode.Text = txtStartNo.Text = txtEndNo.Text = "";
            chkIsDefault.Checked = false;
        }

        /// <summary>
        /// 清理资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；otherwise，false。</param>
        protected override void Dispose(bool disposing)
        {
            // The managed components are released only when disposing is true; the base class
            // cleanup always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The hidden count label and box occupy the same row as the default
        /// check box. Each SetChildIndex call moves a control to index 0, so the control set last
        /// ends up in front.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (InvoiceBookDetailForm));
            this.dtpCollarVotesTime = new System.Windows.Forms.DateTimePicker();
            this.lblCollarVotesTime = new System.Windows.Forms.Label();
            this.txtCatagoryCode = new DALRETIX.InvoiceMgr.Controls.TextBox();
            this.lblCatagoryCode = new System.Windows.Forms.Label();
            this.txtEndNo = new DALRETIX.InvoiceMgr.Controls.TextBox();
            this.txtInvoiceCount = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtStartNo = new DALRETIX.InvoiceMgr.Controls.TextBox();
            this.lblStartNo = new System.Windows.Forms.Label();
            this.lblInvoiceCount = new System.Windows.Forms.Label();
            this.chkIsDefault = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtInvoiceBookName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblInvoiceBookName = new System.Windows.Forms.Label();
            this.btnReset = new DALRETIX.InvoiceMgr.Controls.Button();
            this.SuspendLayout();
            // 
            // dtpCollarVotesTime
            // 
            this.dtpCollarVotesTime.CustomFormat = "yyyy-MM-dd";
            this.dtpCollarVotesTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpCollarVotesTime.Location = new System.Drawing.Point(356, 77);
            this.dtpCollarVotesTime.Name = "dtpCollarVotesTime";
            this.dtpCollarVotesTime.Size = new System.Drawing.Size(113, 21);
            this.dtpCollarVotesTime.TabIndex = 4;
            // 
            // lblCollarVotesTime
            // 
            this.lblCollarVotesTime.AutoSize = true;
            this.lblCollarVotesTime.Location = new System.Drawing.Point(289, 83);
            this.lblCollarVotesTime.Name = "lblCollarVotesTime";
            this.lblCollarVotesTime.Size = new System.Drawing.Size(65, 12);
            this.lblCollarVotesTime.TabIndex = 11;
            this.lblCollarVotesTime.Text = "领票时间：";
            // 
            // txtCatagoryCode
            // 
            this.txtCatagoryCode.Border.Class = "TextBoxBorder";
            this.txtCatagoryCode.InputMode = DALRETIX.InvoiceMgr.Controls.InputMode.Digit;
            this.txtCatagoryCode.Location = new System.Drawing.Point(356, 37);
            this.txtCatagoryCode.MaxLength = 12;
            this.txtCatagoryCode.Name = "txtCatagoryCode";
            this.txtCatagoryCode.Size = new System.Drawing.Size(113, 21);
            this.txtCatagoryCode.TabIndex = 1;
            // 
            // lblCatagoryCode
            // 
            this.lblCatagoryCode.AutoSize = true;
            this.lblCatagoryCode.Location = new System.Drawing.Point(289, 41);
            this.lblCatagoryCode.Name = "lblCatagoryCode";
            this.lblCatagoryCode.Size = new System.Drawing.Size(65, 12);
            this.lblCatagoryCode.TabIndex = 9;
            this.lblCatagoryCode.Text = "发票代码：";
            // 
            // txtEndNo
            // 
            this.txtEndNo.Border.Class = "TextBoxBorder";
            this.txtEndNo.InputMode = DALRETIX.InvoiceMgr.Controls.InputMode.Digit;
            this.txtEndNo.Location = new System.Drawing.Point(198, 77);
            this.txtEndNo.MaxLength = 8;
            this.txtEndNo.Name = "txtEndNo";
            this.txtEndNo.Size = new System.Drawing.Size(79, 21);
            this.txtEndNo.TabIndex = 3;
            this.txtEndNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtInvoiceCount
            // 
            this.txtInvoiceCount.Border.Class = "TextBoxBorder";
            this.txtInvoiceCount.Location = new System.Drawing.Point(99, 120);
            this.txtInvoiceCount.MaxLength = 8;
            this.txtInvoiceCount.Name = "txtInvoiceCount";
            this.txtInvoiceCount.ReadOnly = true;
            this.txtInvoiceCount.Size = new System.Drawing.Size(178, 21);
            this.txtInvoiceCount.TabIndex = 5;
            this.txtInvoiceCount.TabStop = false;
            this.txtInvoiceCount.Text = "0";
            this.txtInvoiceCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtInvoiceCount.Visible = false;
            // 
            // txtStartNo
            // 
            this.txtStartNo.Border.Class = "TextBoxBorder";
            this.txtStartNo.InputMode = DALRETIX.InvoiceMgr.Controls.InputMode.Digit;
            this.txtStartNo.Location = new System.Drawing.Point(99, 77);
            this.txtStartNo.MaxLength = 8;
            this.txtStartNo.Name = "txtStartNo";
            this.txtStartNo.Size = new System.Drawing.Size(79, 21);
            this.txtStartNo.TabIndex = 2;
            this.txtStartNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblStartNo
            // 
            this.lblStartNo.AutoSize = true;
            this.lblStartNo.Location = new System.Drawing.Point(32, 83);
            this.lblStartNo.Name = "lblStartNo";
            this.lblStartNo.Size = new System.Drawing.Size(161, 12);
            this.lblStartNo.TabIndex = 16;
            this.lblStartNo.Text = "起止号码：               -";
            // 
            // lblInvoiceCount
            // 
            this.lblInvoiceCount.AutoSize = true;
            this.lblInvoiceCount.Location = new System.Drawing.Point(32, 125);
            this.lblInvoiceCount.Name = "lblInvoiceCount";
            this.lblInvoiceCount.Size = new System.Drawing.Size(65, 12);
            this.lblInvoiceCount.TabIndex = 12;
            this.lblInvoiceCount.Text = "发票份数：";
            this.lblInvoiceCount.Visible = false;
            // 
            // chkIsDefault
            // 
            this.chkIsDefault.Location = new System.Drawing.Point(34, 120);
            this.chkIsDefault.Name = "chkIsDefault";
            this.chkIsDefault.Size = new System.Drawing.Size(184, 21);
            this.chkIsDefault.TabIndex = 6;
            this.chkIsDefault.Text = "将此发票本设置为默认开票本";
            // 
            // txtInvoiceBookName
            // 
            this.txtInvoiceBookName.Border.Class = "TextBoxBorder";
            this.txtInvoiceBookName.Location = new System.Drawing.Point(99, 37);
            this.txtInvoiceBookName.MaxLength = 200;
            this.txtInvoiceBookName.Name = "txtInvoiceBookName";
            this.txtInvoiceBookName.ReadOnly = true;
            this.txtInvoiceBookName.Size = new System.Drawing.Size(179, 21);
            this.txtInvoiceBookName.TabIndex = 0;
            this.txtInvoiceBookName.TabStop = false;
            // 
            // lblInvoiceBookName
            // 
            this.lblInvoiceBookName.AutoSize = true;
            this.lblInvoiceBookName.Location = new System.Drawing.Point(32, 41);
            this.lblInvoiceBookName.Name = "lblInvoiceBookName";
            this.lblInvoiceBookName.Size = new System.Drawing.Size(65, 12);
            this.lblInvoiceBookName.TabIndex = 19;
            this.lblInvoiceBookName.Text = "发票类型：";
            // 
            // btnReset
            // 
            this.btnReset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnReset.BackgroundImage")));
            this.btnReset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnReset.Caption = "重置";
            this.btnReset.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnReset.FocusImage = ((System.Drawing.Image)(resources.GetObject("btnReset.FocusImage")));
            this.btnReset.Image = null;
            this.btnReset.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnReset.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.btnReset.Location = new System.Drawing.Point(50, 180);
            this.btnReset.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btnReset.MouseDownImage")));
            this.btnReset.MouseMoveImage = ((System.Drawing.Image)(resources.GetObject("btnReset.MouseMoveImage")));
            this.btnReset.Name = "btnReset";
            this.btnReset.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnReset.NormalImage")));
            this.btnReset.Size = new System.Drawing.Size(86, 30);
            this.btnReset.TabIndex = 20;
            this.btnReset.ToolTip = null;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // InvoiceBookDetailForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(506, 213);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.txtInvoiceBookName);
            this.Controls.Add(this.lblInvoiceBookName);
            this.Controls.Add(this.chkIsDefault);
            this.Controls.Add(this.txtEndNo);
            this.Controls.Add(this.txtInvoiceCount);
            this.Controls.Add(this.txtStartNo);
            this.Controls.Add(this.lblStartNo);
            this.Controls.Add(this.lblInvoiceCount);
            this.Controls.Add(this.dtpCollarVotesTime);
            this.Controls.Add(this.lblCollarVotesTime);
            this.Controls.Add(this.txtCatagoryCode);
            this.Controls.Add(this.lblCatagoryCode);
            this.Name = "InvoiceBookDetailForm";
            this.Text = "发票本详细信息";
            this.Controls.SetChildIndex(this.lblCatagoryCode, 0);
            this.Controls.SetChildIndex(this.txtCatagoryCode, 0);
            this.Controls.SetChildIndex(this.lblCollarVotesTime, 0);
            this.Controls.SetChildIndex(this.dtpCollarVotesTime, 0);
            this.Controls.SetChildIndex(this.lblInvoiceCount, 0);
            this.Controls.SetChildIndex(this.lblStartNo, 0);
            this.Controls.SetChildIndex(this.txtStartNo, 0);
            this.Controls.SetChildIndex(this.txtInvoiceCount, 0);
            this.Controls.SetChildIndex(this.txtEndNo, 0);
            this.Controls.SetChildIndex(this.chkIsDefault, 0);
            this.Controls.SetChildIndex(this.lblInvoiceBookName, 0);
            this.Controls.SetChildIndex(this.txtInvoiceBookName, 0);
            this.Controls.SetChildIndex(this.btnReset, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Private Methods
    }
}

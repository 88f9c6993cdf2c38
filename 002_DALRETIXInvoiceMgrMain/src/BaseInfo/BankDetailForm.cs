/*
 * Adds a new bank account record for the logged-in taxpayer, or edits one passed to the
 * constructor. In edit mode FormLoad copies the record's name, account number and note into the
 * boxes, and OkButtonClick writes the trimmed values back into that same object and calls Modify.
 * With no record, OkButtonClick builds one tagged with the bank mode and the taxpayer id. It
 * rejects the record if an equal one exists, then gives it a new id and inserts it. ValidateInput
 * requires a non-blank name and account number.
 */
using System;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Main.DialogBaseForm;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Logic;
using DALRETIX.InvoiceMgr.Util;

namespace DALRETIX.InvoiceMgr.Main.BaseInfo
{
    public partial class BankDetailForm : DialogDetailForm
    {
        #region BankDetailForm 属性

        /// <summary>
        /// 获取设置银行帐户信息
        /// </summary>
        public BasicData BankInfo { get; set; }
        #endregion

        #region BankDetailForm 构造函数

        /// <summary>
        /// BankDetailForm默认构造函数
        /// </summary>
        public BankDetailForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// BankDetailForm扩展构造函数
        /// </summary>
        /// <param name="loginUserInfo">当前操作员信息</param>
        public BankDetailForm(User loginUserInfo)
            : base(loginUserInfo)
        {
            InitializeComponent();
        }

        /// <summary>
        /// BankDetailForm扩展构造函数
        /// </summary>
        /// <param name="loginUserInfo">当前操作员信息</param>
        /// <param name="bankInfo">银行帐户信息</param>
        public BankDetailForm(User loginUserInfo, BasicData bankInfo)
            : base(loginUserInfo)
        {
            InitializeComponent();
            // The caller's object is kept by reference, so later edits change it directly.
            BankInfo = bankInfo;
        }
        #endregion

        #region BankDetailForm 方法

        /// <summary>
        /// 窗体加载处理事件
        /// </summary>
        protected override void FormLoad()
        {
            // Without a record the boxes stay empty for a new entry.
            if (BankInfo != null)
            {
                txtBankName.Text = BankInfo.Content;
                txtBankCode.Text = BankInfo.Code;
                txtRemark.Text = BankInfo.Remark;
            }
        }
       
        /// <summary>
        /// Ok按钮单击后触发方法
        /// </summary>
        protected override void OkButtonClick()
        {
            BasicData edited = null;
            string oldContent = null, oldCode = null, oldRemark = null;
            try
            {
                BasicData bankInfo = null;
                if (BankInfo == null)
                {
                    bankInfo = new BasicData();
                }
                else
                {
                    // In edit mode the caller's object is changed in place, and its fields are
                    // overwritten before Modify runs; the catch puts the old values back.
                    bankInfo = BankInfo;
                    edited = bankInfo;
                    oldContent = bankInfo.Content;
                    oldCode = bankInfo.Code;
                    oldRemark = bankInfo.Remark;
                }
                bankInfo.Content = txtBankName.Text.Trim();
                bankInfo.Code = txtBankCode.Text.Trim();
                bankInfo.Remark = txtRemark.Text.Trim();
                BasicDataManager dataManager = new BasicDataManager();
                if (BankInfo == null)
                {
                    // Mode and taxpayer id are set only for new records; an edited record keeps
                    // the ones it had.
                    bankInfo.DataMode = BasicDataMode.Bank;
                    bankInfo.TaxpayerId = LoginUserInfo.TaxpayerInfo.TaxpayerId;
                    // The duplicate check runs only when inserting; edits are saved without it.
                    if (dataManager.Exists(bankInfo))
                    {
                        MessageBox.Show(this, "此银行帐号信息已经存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    bankInfo.Id = Common.GuidString;
                    dataManager.Insert(bankInfo);
                }
                else
                {
                    dataManager.Modify(bankInfo);
                    edited = null;
                }
                // After a save, BankInfo points to the saved record, so the caller can read its
                // new id.
                BankInfo = bankInfo;

                MessageBox.Show(this, "保存银行帐号信息成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.OK;
            }
            catch
            {
                if (edited != null)
                {
                    edited.Content = oldContent;
                    edited.Code = oldCode;
                    edited.Remark = oldRemark;
                }
                // Any exception from the save shows a failure message, and DialogResult is not set
                // to OK.
                MessageBox.Show(this, "保存银行帐号信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 校验输入
        /// </summary>
        /// <returns>True-成功，False-失败</returns>
        protected override bool ValidateInput()
        {
            // Because of Trim, a name of only spaces counts as empty; the name is checked before
            // the account number, and the failing box gets focus.
            if (string.IsNullOrEmpty(txtBankName.Text.Trim()))
            {
                MessageBox.Show(this, "银行名称不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtBankName.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txtBankCode.Text.Trim()))
            {
                MessageBox.Show(this, "银行帐号不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtBankCode.Focus();
                return false;
            }
            return true;
        }
        #endregion
    }
}

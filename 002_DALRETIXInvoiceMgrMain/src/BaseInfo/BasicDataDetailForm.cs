/*
 * Dialog for adding a new reference-data entry of one kind, or editing an existing one, chosen by
 * which constructor is used. FormLoad looks up the display name for DataMode and reuses it as the
 * window title, the field label and in every message. On OK the trimmed name and remark are copied
 * into an entity. A new entity is checked with Exists and inserted; an existing one goes to
 * Modify. A successful save leaves the entity in BasicDataInfo and sets DialogResult to OK, so the
 * opener can read it back.
 */
using System;
using System.Windows.Forms;

using DALRETIX.InvoiceMgr.Util;

using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Model.EventHandlers;
using DALRETIX.InvoiceMgr.Logic;

namespace DALRETIX.InvoiceMgr.Main.BaseInfo
{
    /// <summary>
    /// 基础数据信息编辑窗口
    /// </summary>
    public partial class BasicDataDetailForm : DALRETIX.InvoiceMgr.Main.DialogBaseForm.DialogDetailForm
    {
        #region 私有属性
        /// <summary>
        /// 基础数据类型
        /// </summary>
        private BasicDataMode DataMode { get; set; }
        #endregion

        #region 公共属性
        /// <summary>
        /// 基础数据信息
        /// </summary>
        public BasicData BasicDataInfo { get; set; }
        #endregion

        #region 构造函数
        /// <summary>
        /// Leaves DataMode at its default value and BasicDataInfo null, so the form behaves as an
        /// add dialog.
        /// </summary>
        public BasicDataDetailForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 基础信息编辑界面构建函数 
        /// </summary>
        /// <param name="loginUserInfo">登录用户信息</param>
        /// <param name="dataMode">基础信息类型模式</param>
        public BasicDataDetailForm(User loginUserInfo,BasicDataMode dataMode)
            : base(loginUserInfo)
        {
            InitializeComponent();

            // Add mode: BasicDataInfo stays null, which OkButtonClick treats as a new entry of
            // this kind.
            this.DataMode = dataMode;
        }
        /// <summary>
        /// 基础信息编辑界面构建函数 
        /// </summary>
        /// <param name="loginUserInfo">登录用户信息</param>
        /// <param name="basicDataInfo">基础信息数据实体</param>
        public BasicDataDetailForm(User loginUserInfo, BasicData basicDataInfo)
            : base(loginUserInfo)
        {
            InitializeComponent();
            this.BasicDataInfo = basicDataInfo;
            // Edit mode takes the kind from the entity itself, so basicDataInfo must not be null
            // or this line throws.
            this.DataMode = basicDataInfo.DataMode;
        }
        #endregion

        /// <summary>
        /// 窗口加载
        /// </summary>
        protected override void FormLoad()
        {

            // One name drives the title, the read-only type box and the label: a name N gives the
            // label N followed by a full-width colon.
            this.Text = this.txtDataTypeName.Text = new BasicDataNameManager().SelectBasicDataName(DataMode);
            this.lblName.Text = string.Format("{0}：", this.Text);
            if (BasicDataInfo != null)
            {
                this.txtName.Text = BasicDataInfo.Content;
                this.txtRemark.Text = BasicDataInfo.Remark;
            }
        }

        /// <summary>
        /// 对话框输入验证
        /// </summary>
        /// <returns></returns>
        protected override bool ValidateInput()
        {
            // Trimming first rejects names made only of spaces as well as empty ones, and the
            // warning reuses the title as the field name.
            if (string.IsNullOrEmpty(txtName.Text.Trim()))
            {
                MessageBox.Show(this, string.Format("{0}不能为空！", this.Text), "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtName.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 确定按钮单击响应
        /// </summary>
        protected override void OkButtonClick()
        {
            BasicData edited = null;
            string oldContent = null, oldRemark = null, oldCode = null;
            try
            {
                BasicData info = null;
                if (BasicDataInfo == null)
                {
                    info = new BasicData();
                    
                }
                else
                {
                    // In edit mode info is the caller's own object, so the fields set below change
                    // it; the catch below puts the old values back if the save fails.
                    info = BasicDataInfo;
                    edited = info;
                    oldContent = info.Content;
                    oldRemark = info.Remark;
                    oldCode = info.Code;
                }
                info.Content = txtName.Text.Trim();
                info.Remark = txtRemark.Text.Trim();
                info.Code = "";
                BasicDataManager manager = new BasicDataManager();
                if (BasicDataInfo == null)
                {
                    // Kind, taxpayer and new Id are set only on new entries, and an edited entry
                    // keeps its own. The duplicate check also runs only here, so edits are saved
                    // without it.
                    info.DataMode = DataMode;
                    info.TaxpayerId = LoginUserInfo.TaxpayerInfo.TaxpayerId;
                    info.Id = Common.GuidString;                  

                    if (manager.Exists(info))
                    {
                        MessageBox.Show(this, string.Format("此{0}已经存在！", this.Text), "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    manager.Insert(info);
                }
                else
                {
                    manager.Modify(info);
                    edited = null;
                }
                this.BasicDataInfo = info;
                MessageBox.Show(this, string.Format("保存{0}成功！", this.Text), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Setting DialogResult closes the modal form; the duplicate and failure paths
                // leave it unset, so the dialog stays open for correction.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch
            {
                if (edited != null)
                {
                    edited.Content = oldContent;
                    edited.Remark = oldRemark;
                    edited.Code = oldCode;
                }
                // Any exception from the save steps ends here as a failure message, and the dialog
                // stays open.
                MessageBox.Show(this, string.Format("保存{0}失败！", this.Text), "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}

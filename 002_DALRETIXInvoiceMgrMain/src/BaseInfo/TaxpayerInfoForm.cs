/*
 * Shows and saves a taxpayer's company details. FormLoad fills the home-city list and, when a
 * login user was given, copies that user's taxpayer record into the fields. ValidateInput then
 * requires a name, a registry number and a real city choice. OkButtonClick builds a fresh Taxpayer
 * from the trimmed fields and saves it inside one transaction. Whether TaxpayerInfo is null
 * decides between inserting a new taxpayer with an administrator login and modifying the current
 * one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DALRETIX.InvoiceMgr.Logic;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Util;
using DALRETIX.InvoiceMgr.Main.DialogBaseForm;
using DALRETIX.InvoiceMgr.Model.EventHandlers;

namespace DALRETIX.InvoiceMgr.Main.BaseInfo
{
    /// <summary>
    /// 描述：纳税人信息维护
    /// </summary>
    public class TaxpayerInfoForm : DialogDetailForm
    {
        private IContainer components;
        private Label lblRegisterNo;
        private DALRETIX.InvoiceMgr.Controls.TextBox txtRegisterNo;
        private Label lblTaxpayerName;
        private TextBoxX txtTaxpayerName;
        private DALRETIX.InvoiceMgr.Controls.TextBox txtTaxpayerTel;
        private Label lblTaxpayerTel;
        private Label lblAddress;
        private TextBoxX txtJuridicalPerson;
        private Label lblJuridicalPerson;
        private TextBoxX txtAddress;
        private Label lblLocation;
        private ComboBoxEx cmbLocation;

        /// <summary>
        /// 用户信息改变通知事件
        /// </summary>
        public event UserInfoUpdatedEventHandler TaxpayerInfoUpdated;

        /// <summary>
        /// 获取或设置纳税人信息
        /// </summary>
        public Taxpayer TaxpayerInfo { get; set; }

        /// <summary>
        /// 初始化
        /// </summary>
        public TaxpayerInfoForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="loginUserInfo">登录用户</param>
        public TaxpayerInfoForm(User loginUserInfo)
            : base(loginUserInfo)
        {
            // Copying the login user's taxpayer makes TaxpayerInfo non-null, so OkButtonClick
            // takes the modify branch; the parameterless constructor leaves it null and so creates
            // a new taxpayer.
            InitializeComponent();
            TaxpayerInfo = loginUserInfo.TaxpayerInfo;
            OkButtonText = "确定";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblRegisterNo = new Label();
            txtRegisterNo = new DALRETIX.InvoiceMgr.Controls.TextBox();
            lblTaxpayerName = new Label();
            txtTaxpayerName = new TextBoxX();
            txtTaxpayerTel = new DALRETIX.InvoiceMgr.Controls.TextBox();
            lblTaxpayerTel = new Label();
            lblAddress = new Label();
            lblJuridicalPerson = new Label();
            txtJuridicalPerson = new TextBoxX();
            txtAddress = new TextBoxX();
            lblLocation = new Label();
            cmbLocation = new ComboBoxEx();
            SuspendLayout();
            // 
            // lblRegisterNo
            // 
            lblRegisterNo.AutoSize = true;
            lblRegisterNo.Location = new Point(25, 60);
            lblRegisterNo.Name = "lblRegisterNo";
            lblRegisterNo.Size = new Size(89, 12);
            lblRegisterNo.TabIndex = 0;
            lblRegisterNo.Text = "纳税人识别号：";
            // 
            // txtRegisterNo
            // 
            txtRegisterNo.Border.Class = "TextBoxBorder";
            txtRegisterNo.Location = new Point(117, 55);
            txtRegisterNo.MaxLength = 20;
            txtRegisterNo.Name = "txtRegisterNo";
            txtRegisterNo.Size = new Size(181, 21);
            txtRegisterNo.InputMode = DALRETIX.InvoiceMgr.Controls.InputMode.OnlyNumber;
            txtRegisterNo.TabIndex = 2;
            // 
            // lblTaxpayerName
            // 
            lblTaxpayerName.AutoSize = true;
            lblTaxpayerName.Location = new Point(25, 28);
            lblTaxpayerName.Name = "lblTaxpayerName";
            lblTaxpayerName.Size = new Size(77, 12);
            lblTaxpayerName.TabIndex = 0;
            lblTaxpayerName.Text = "纳税人名称：";
            // 
            // txtTaxpayerName
            // 
            txtTaxpayerName.Border.Class = "TextBoxBorder";
            txtTaxpayerName.Location = new Point(117, 23);
            txtTaxpayerName.MaxLength = 50;
            txtTaxpayerName.Name = "txtTaxpayerName";
            txtTaxpayerName.Size = new Size(330, 21);
            txtTaxpayerName.TabIndex = 1;
            // 
            // txtTaxpayerTel
            // 
            txtTaxpayerTel.Border.Class = "TextBoxBorder";
            txtTaxpayerTel.Location = new Point(117, 121);
            txtTaxpayerTel.MaxLength = 50;
            txtTaxpayerTel.Name = "txtTaxpayerTel";
            txtTaxpayerTel.Size = new Size(156, 21);
            txtTaxpayerTel.InputMode = DALRETIX.InvoiceMgr.Controls.InputMode.OnlyNumber;
            txtTaxpayerTel.TabIndex = 5;
            // 
            // lblTaxpayerTel
            // 
            lblTaxpayerTel.AutoSize = true;
            lblTaxpayerTel.Location = new Point(25, 125);
            lblTaxpayerTel.Name = "lblTaxpayerTel";
            lblTaxpayerTel.Size = new Size(65, 12);
            lblTaxpayerTel.TabIndex = 2;
            lblTaxpayerTel.Text = "联系电话：";
            // 
            // lblAddress
            // 
            lblAddress.AutoSize = true;
            lblAddress.Location = new Point(25, 93);
            lblAddress.Name = "lblAddress";
            lblAddress.Size = new Size(77, 12);
            lblAddress.TabIndex = 0;
            lblAddress.Text = "纳税人地址：";
            // 
            // lblJuridicalPerson
            // 
            lblJuridicalPerson.AutoSize = true;
            lblJuridicalPerson.Location = new Point(303, 60);
            lblJuridicalPerson.Name = "lblJuridicalPerson";
            lblJuridicalPerson.Size = new Size(65, 12);
            lblJuridicalPerson.TabIndex = 2;
            lblJuridicalPerson.Text = "法人代表：";
            // 
            // txtJuridicalPerson
            // 
            txtJuridicalPerson.Border.Class = "TextBoxBorder";
            txtJuridicalPerson.Location = new Point(369, 55);
            txtJuridicalPerson.MaxLength = 10;
            txtJuridicalPerson.Name = "txtJuridicalPerson";
            txtJuridicalPerson.Size = new Size(78, 21);
            txtJuridicalPerson.TabIndex = 3;
            // 
            // txtAddress
            // 
            txtAddress.Border.Class = "TextBoxBorder";
            txtAddress.Location = new Point(117, 89);
            txtAddress.MaxLength = 50;
            txtAddress.Name = "txtAddress";
            txtAddress.Size = new Size(330, 21);
            txtAddress.TabIndex = 4;
            // 
            // lblLocation
            // 
            lblLocation.AutoSize = true;
            lblLocation.Location = new Point(279, 125);
            lblLocation.Name = "lblLocation";
            lblLocation.Size = new Size(89, 12);
            lblLocation.TabIndex = 2;
            lblLocation.Text = "纳税人所属地：";
            // 
            // cmbLocation
            // 
            cmbLocation.DisplayMember = "Text";
            cmbLocation.DrawMode = DrawMode.OwnerDrawFixed;
            cmbLocation.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbLocation.FormattingEnabled = true;
            cmbLocation.ItemHeight = 15;
            cmbLocation.Location = new Point(369, 121);
            cmbLocation.Name = "cmbLocation";
            cmbLocation.Size = new Size(78, 21);
            cmbLocation.TabIndex = 6;
            // 
            // TaxpayerInfoForm
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(470, 214);
            Controls.Add(cmbLocation);
            Controls.Add(txtJuridicalPerson);
            Controls.Add(lblLocation);
            Controls.Add(lblJuridicalPerson);
            Controls.Add(txtTaxpayerTel);
            Controls.Add(lblTaxpayerTel);
            Controls.Add(lblAddress);
            Controls.Add(txtAddress);
            Controls.Add(txtTaxpayerName);
            Controls.Add(lblTaxpayerName);
            Controls.Add(txtRegisterNo);
            Controls.Add(lblRegisterNo);
            Name = "TaxpayerInfoForm";
            Text = "纳税人信息维护";
            Controls.SetChildIndex(lblRegisterNo, 0);
            Controls.SetChildIndex(txtRegisterNo, 0);
            Controls.SetChildIndex(lblTaxpayerName, 0);
            Controls.SetChildIndex(txtTaxpayerName, 0);
            Controls.SetChildIndex(txtAddress, 0);
            Controls.SetChildIndex(lblAddress, 0);
            Controls.SetChildIndex(lblTaxpayerTel, 0);
            Controls.SetChildIndex(txtTaxpayerTel, 0);
            Controls.SetChildIndex(lblJuridicalPerson, 0);
            Controls.SetChildIndex(lblLocation, 0);
            Controls.SetChildIndex(txtJuridicalPerson, 0);
            Controls.SetChildIndex(cmbLocation, 0);
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        protected override void FormLoad()
        {
            // A city's position in this list is both read from and stored as its UserLocation
            // value, so the order must match that enum's numbering; entry 0 is the prompt that
            // ValidateInput rejects.
            string[] locations = new string[]
            {
                "请选择", "安庆", "蚌埠", "亳州", "巢湖", "池州", "滁州", "阜阳",
                "合肥", "淮北", "淮南", "黄山", "六安", "马鞍山", "宿州", "铜陵",
                "芜湖", "宣城"
            };
            foreach (var item in locations)
            {
                cmbLocation.Items.Add(item);
            }

            // Precondition: a non-null LoginUserInfo must carry a non-null TaxpayerInfo.
            if (LoginUserInfo != null)
            {
                txtTaxpayerName.Text = LoginUserInfo.TaxpayerInfo.TaxpayerName;
                txtRegisterNo.Text = LoginUserInfo.TaxpayerInfo.RegistryNo;
                txtJuridicalPerson.Text = LoginUserInfo.TaxpayerInfo.JuridicalPerson;
                txtTaxpayerTel.Text = LoginUserInfo.TaxpayerInfo.TaxpayerTel;
                txtAddress.Text = LoginUserInfo.TaxpayerInfo.Address;
                // The stored location number becomes the list index; a value outside 0 to 17 makes
                // the SelectedIndex setter throw.
                cmbLocation.SelectedIndex = (int)LoginUserInfo.TaxpayerInfo.Location;
            }
        }

        /// <summary>
        /// 验证录入
        /// </summary>
        /// <returns></returns>
        protected override bool ValidateInput()
        {
            // Checks run in field order and stop at the first failure, focusing that field; the
            // legal representative, phone and address may stay empty.
            if (string.IsNullOrEmpty(txtTaxpayerName.Text.Trim()))
            {
                MessageBox.Show(this, "纳税人名称不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtTaxpayerName.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(txtRegisterNo.Text.Trim()))
            {
                MessageBox.Show(this, "纳税人识别号不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtRegisterNo.Focus();
                return false;
            }

            if (cmbLocation.SelectedIndex <= 0)
            {
                MessageBox.Show(this, "请选择纳税人所属地！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cmbLocation.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// 确认按钮单击事件处理
        /// </summary>
        protected override void OkButtonClick()
        {
            TransOperManager transMgr = new TransOperManager();
            TaxpayerManager mgr = new TaxpayerManager();
            Taxpayer original = TaxpayerInfo;
            try
            {
                Taxpayer tp = new Taxpayer();
                tp.TaxpayerName = txtTaxpayerName.Text.Trim();
                tp.RegistryNo = txtRegisterNo.Text.Trim();
                tp.JuridicalPerson = txtJuridicalPerson.Text.Trim();
                tp.TaxpayerTel = txtTaxpayerTel.Text.Trim();
                tp.Address = txtAddress.Text.Trim();
                // The index string is parsed as a numeric enum value, so index 8, the ninth entry,
                // is stored as (UserLocation)8.
                tp.Location = (UserLocation)Enum.Parse(typeof(UserLocation), cmbLocation.SelectedIndex.ToString());

                // From here every path either commits or rolls back, so the duplicate checks,
                // inserts and updates succeed or fail together.
                transMgr.BeginTransaction();
                if (TaxpayerInfo == null)
                {
                    //判断新纳税人识别号是否已存在
                    if (mgr.Exists(tp.RegistryNo))
                    {
                        TaxpayerInfo = null;
                        transMgr.RollBack();
                        MessageBox.Show(this, "录入的纳税人识别号已经存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    tp.TaxpayerId = Common.GuidString;
                    mgr.Insert(tp);
                    // Reloading by registry number makes TaxpayerInfo hold the stored record
                    // rather than the form-built object.
                    TaxpayerInfo = mgr.SelectTaxpayerByRegistryNo(tp.RegistryNo);

                    // The administrator login is inserted in the same transaction as the taxpayer,
                    // so a failed user insert also undoes the new taxpayer.
                    User user = new User();
                    user.UserId = Common.GuidString;
                    user.LoginId = user.UserName = "管理员";
                    user.LoginPwd = "123";
                    user.RoleId = 1;
                    user.State = 1;
                    user.Remark = "";
                    user.TaxpayerInfo = tp;
                    UserManager uMgr = new UserManager();
                    uMgr.Insert(user);
                    transMgr.Commit();
                    MessageBox.Show(this, "保存纳税人信息成功！\n\n请使用用户名：管理员；密码：123；登录系统！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    //判断修改后的纳税人识别号是否已存在
                    tp.TaxpayerId = LoginUserInfo.TaxpayerInfo.TaxpayerId;
                    // The check gets the taxpayer's own id along with the number; a match rolls
                    // back and keeps the dialog open for correction.
                    if (mgr.Exists(tp.RegistryNo, tp.TaxpayerId))
                    {
                        transMgr.RollBack();
                        MessageBox.Show(this, "录入的纳税人识别号已经存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    mgr.Modify(tp);
                    // Login user records are updated only when the registry number changed, and
                    // are located by the old number.
                    if (!LoginUserInfo.TaxpayerInfo.RegistryNo.Equals(tp.RegistryNo))
                    {
                        LoginUserManager lMgr = new LoginUserManager();
                        lMgr.ModifyTaxpayerInfo(LoginUserInfo.TaxpayerInfo.RegistryNo, tp);
                    }

                    // The login user is updated before the event is raised, so listeners read the
                    // new details; listeners run before the commit.
                    LoginUserInfo.TaxpayerInfo = tp;
                    TaxpayerInfoUpdated(LoginUserInfo);
                    transMgr.Commit();
                    MessageBox.Show(this, "保存纳税人信息成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Reached only on success, this closes the modal dialog; the early returns and the
                // catch leave it open.
                DialogResult = DialogResult.OK;
            }
            catch
            {
                // Any exception from building, checking or saving rolls back everything done so
                // far and keeps the dialog open.
                TaxpayerInfo = original;
                transMgr.RollBack();
                MessageBox.Show(this, "保存纳税人信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}

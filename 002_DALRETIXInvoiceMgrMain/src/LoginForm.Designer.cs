namespace DALRETIX.InvoiceMgr.Main
{
    partial class LoginForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
            this.btnLogin = new System.Windows.Forms.Button();
            this.picLogin = new System.Windows.Forms.PictureBox();
            this.picCancel = new System.Windows.Forms.PictureBox();
            this.txtLoginPwd = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cmbTaxpayerNo = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbLoginId = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.chkRemeberPwd = new System.Windows.Forms.CheckBox();
            this.lkbAddTaxpayer = new System.Windows.Forms.LinkLabel();
            this.lkbHelp = new System.Windows.Forms.LinkLabel();
            this.btnNewTaxpayer = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.picLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            this.SuspendLayout();
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(135, 243);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(41, 23);
            this.btnLogin.TabIndex = 5;
            this.btnLogin.TabStop = false;
            this.btnLogin.Text = "登录";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // picLogin
            // 
            this.picLogin.BackColor = System.Drawing.Color.Transparent;
            this.picLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picLogin.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.login;
            this.picLogin.Location = new System.Drawing.Point(130, 240);
            this.picLogin.Name = "picLogin";
            this.picLogin.Size = new System.Drawing.Size(85, 34);
            this.picLogin.TabIndex = 17;
            this.picLogin.TabStop = false;
            this.picLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // picCancel
            // 
            this.picCancel.BackColor = System.Drawing.Color.Transparent;
            this.picCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCancel.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.login_cancel;
            this.picCancel.Location = new System.Drawing.Point(237, 240);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(85, 34);
            this.picCancel.TabIndex = 16;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // txtLoginPwd
            // 
            this.txtLoginPwd.Border.Class = "TextBoxBorder";
            this.txtLoginPwd.Location = new System.Drawing.Point(133, 187);
            this.txtLoginPwd.MaxLength = 12;
            this.txtLoginPwd.Name = "txtLoginPwd";
            this.txtLoginPwd.PasswordChar = '●';
            this.txtLoginPwd.Size = new System.Drawing.Size(185, 21);
            this.txtLoginPwd.TabIndex = 3;
            // 
            // cmbTaxpayerNo
            // 
            this.cmbTaxpayerNo.DisplayMember = "Text";
            this.cmbTaxpayerNo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbTaxpayerNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTaxpayerNo.FormattingEnabled = true;
            this.cmbTaxpayerNo.ItemHeight = 15;
            this.cmbTaxpayerNo.Location = new System.Drawing.Point(133, 124);
            this.cmbTaxpayerNo.Name = "cmbTaxpayerNo";
            this.cmbTaxpayerNo.Size = new System.Drawing.Size(185, 21);
            this.cmbTaxpayerNo.TabIndex = 0;
            this.cmbTaxpayerNo.SelectedIndexChanged += new System.EventHandler(this.cmbWebLoginId_SelectedIndexChanged);
            // 
            // cmbLoginId
            // 
            this.cmbLoginId.DisplayMember = "Text";
            this.cmbLoginId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbLoginId.FormattingEnabled = true;
            this.cmbLoginId.ItemHeight = 15;
            this.cmbLoginId.Location = new System.Drawing.Point(133, 156);
            this.cmbLoginId.MaxLength = 12;
            this.cmbLoginId.Name = "cmbLoginId";
            this.cmbLoginId.Size = new System.Drawing.Size(185, 21);
            this.cmbLoginId.TabIndex = 2;
            this.cmbLoginId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbLoginId_KeyDown);
            this.cmbLoginId.TextChanged += new System.EventHandler(this.cmbLoginId_TextChanged);
            // 
            // chkRemeberPwd
            // 
            this.chkRemeberPwd.AutoSize = true;
            this.chkRemeberPwd.BackColor = System.Drawing.Color.Transparent;
            this.chkRemeberPwd.Checked = true;
            this.chkRemeberPwd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRemeberPwd.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.chkRemeberPwd.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.chkRemeberPwd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkRemeberPwd.ForeColor = System.Drawing.Color.FromArgb(0, 36, 99);
            this.chkRemeberPwd.Location = new System.Drawing.Point(134, 212);
            this.chkRemeberPwd.Name = "chkRemeberPwd";
            this.chkRemeberPwd.Size = new System.Drawing.Size(69, 16);
            this.chkRemeberPwd.TabIndex = 4;
            this.chkRemeberPwd.Text = "记住密码";
            this.chkRemeberPwd.UseVisualStyleBackColor = false;
            // 
            // lkbAddTaxpayer
            // 
            this.lkbAddTaxpayer.AutoSize = true;
            this.lkbAddTaxpayer.BackColor = System.Drawing.Color.Transparent;
            this.lkbAddTaxpayer.Font = new System.Drawing.Font("宋体", 9.25F);
            this.lkbAddTaxpayer.LinkColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.lkbAddTaxpayer.Location = new System.Drawing.Point(455, 152);
            this.lkbAddTaxpayer.Name = "lkbAddTaxpayer";
            this.lkbAddTaxpayer.Size = new System.Drawing.Size(72, 13);
            this.lkbAddTaxpayer.TabIndex = 6;
            this.lkbAddTaxpayer.TabStop = true;
            this.lkbAddTaxpayer.Text = "新增纳税人";
            this.lkbAddTaxpayer.VisitedLinkColor = System.Drawing.Color.White;
            this.lkbAddTaxpayer.Click += new System.EventHandler(this.btnNewTaxpayer_Click);
            // 
            // lkbHelp
            // 
            this.lkbHelp.AutoSize = true;
            this.lkbHelp.BackColor = System.Drawing.Color.Transparent;
            this.lkbHelp.Font = new System.Drawing.Font("宋体", 9.25F);
            this.lkbHelp.LinkColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.lkbHelp.Location = new System.Drawing.Point(468, 200);
            this.lkbHelp.Name = "lkbHelp";
            this.lkbHelp.Size = new System.Drawing.Size(59, 13);
            this.lkbHelp.TabIndex = 7;
            this.lkbHelp.TabStop = true;
            this.lkbHelp.Text = "帮助文档";
            this.lkbHelp.VisitedLinkColor = System.Drawing.Color.White;
            this.lkbHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkbHelp_LinkClicked);
            // 
            // btnNewTaxpayer
            // 
            this.btnNewTaxpayer.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnNewTaxpayer.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnNewTaxpayer.FocusCuesEnabled = false;
            this.btnNewTaxpayer.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.btnNewTaxpayer.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.taxpayer_new;
            this.btnNewTaxpayer.Location = new System.Drawing.Point(320, 125);
            this.btnNewTaxpayer.Name = "btnNewTaxpayer";
            this.btnNewTaxpayer.Size = new System.Drawing.Size(19, 20);
            this.btnNewTaxpayer.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.btnNewTaxpayer.TabIndex = 1;
            this.btnNewTaxpayer.Tooltip = "新建纳税人信息";
            this.btnNewTaxpayer.Click += new System.EventHandler(this.btnNewTaxpayer_Click);
            // 
            // LoginForm
            // 
            this.AcceptButton = this.btnLogin;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackgroundImage = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.login_bg;
            this.ClientSize = new System.Drawing.Size(546, 323);
            this.Controls.Add(this.btnNewTaxpayer);
            this.Controls.Add(this.lkbHelp);
            this.Controls.Add(this.lkbAddTaxpayer);
            this.Controls.Add(this.chkRemeberPwd);
            this.Controls.Add(this.cmbLoginId);
            this.Controls.Add(this.cmbTaxpayerNo);
            this.Controls.Add(this.txtLoginPwd);
            this.Controls.Add(this.picCancel);
            this.Controls.Add(this.picLogin);
            this.Controls.Add(this.btnLogin);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登录窗口";
            this.Load += new System.EventHandler(this.LoginForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.PictureBox picLogin;
        private System.Windows.Forms.PictureBox picCancel;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLoginPwd;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbTaxpayerNo;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbLoginId;
        private System.Windows.Forms.CheckBox chkRemeberPwd;
        private System.Windows.Forms.LinkLabel lkbAddTaxpayer;
        private System.Windows.Forms.LinkLabel lkbHelp;
        private DevComponents.DotNetBar.ButtonX btnNewTaxpayer;
    }
}

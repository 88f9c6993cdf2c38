/*
 * Lets a user pick a taxpayer and a login id, enter a password, and then opens the main window.
 * Choosing a taxpayer binds the login-id combo to the saved login states for that taxpayer's
 * RegistryNo. Typing in that combo auto-completes from those states and puts the saved password
 * into txtLoginPwd.Tag. On login, the Tag value, or the typed password if there is one, is
 * compared with the user record, the login state is saved, and MainForm is shown. IsRemoveText is
 * set by KeyDown and read by the TextChanged that follows it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Logic;
using DALRETIX.InvoiceMgr.Util;
using System.IO;
using DALRETIX.InvoiceMgr.Main.BaseInfo;

namespace DALRETIX.InvoiceMgr.Main
{
    public partial class LoginForm : Form
    {
        /// <summary>
        /// When true, the cancel picture returns DialogResult.Cancel to the caller instead of
        /// ending the UI thread.
        /// </summary>
        private bool isReLogin = false;
        LoginUserManager loginUserManager;

        public LoginForm()
        {
            InitializeComponent();
            loginUserManager = new LoginUserManager();
        }

        public LoginForm(bool isReLogin)
        {
            InitializeComponent();
            this.isReLogin = isReLogin;
            loginUserManager = new LoginUserManager();
        }

        private void LoginForm_Load(object sender, EventArgs e)
        {
            // Areas painted in the form's back color become see-through, so the background image
            // gives the form its visible shape.
            this.TransparencyKey = this.BackColor;
            cmbTaxpayerNo.Items.Clear();
            cmbTaxpayerNo.DisplayMember = "TaxpayerName";
            // Selecting index 0 below raises SelectedIndexChanged, which loads the login ids for
            // the first taxpayer.
            IList<Taxpayer> list = loginUserManager.GetUserList(new TaxpayerManager().SelectAllTaxpayer());
            
            foreach (Taxpayer tp in list)
            {
                cmbTaxpayerNo.Items.Add(tp);
            }

            if (cmbTaxpayerNo.Items.Count > 0)
            {
                cmbTaxpayerNo.SelectedIndex = 0;
            }
            btnLogin.Focus();
            
        }

        /// <summary>
        /// Setting DataSource can raise cmbLoginId's TextChanged, which fills the password Tag for
        /// the first saved login state.
        /// </summary>
        private void cmbWebLoginId_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbLoginId.DisplayMember = "LoginId";

            string registryNo = (cmbTaxpayerNo.SelectedItem as Taxpayer).RegistryNo;
            cmbLoginId.DataSource = loginUserManager.GetLoginUserList(registryNo);
            
            LoginState ls = (cmbLoginId.SelectedItem as LoginState);
            // Focus moves to the password box only when the first saved state holds no password.
            if (ls != null && string.IsNullOrEmpty(ls.LoginPwd))
            {
                txtLoginPwd.Focus();
            }           
        }

        //取消关闭
        private void picCancel_Click(object sender, EventArgs e)
        {
            // Only the picCancel box combined with isReLogin returns Cancel; every other path
            // exits the thread's message loop.
            if (isReLogin && (sender as PictureBox).Name.Equals("picCancel"))
            {
                this.DialogResult = DialogResult.Cancel;
            }
            else
            {
                Application.ExitThread();
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            if (!ValidateInput())
            {
                return;
            }

            try
            {
                // A typed password replaces the auto-completed one. An empty box keeps the saved
                // password in Tag, and Tag is the value compared below.
                if (!txtLoginPwd.Text.Trim().Equals(""))
                {
                    txtLoginPwd.Tag = txtLoginPwd.Text.Trim();

                }

                Taxpayer tp = (cmbTaxpayerNo.SelectedItem as Taxpayer);
                // The lookup uses the trimmed login id within the selected taxpayer; null means no
                // match.
                User user = new UserManager().SelectUserByLoginId(cmbLoginId.Text.Trim(), tp);
                if (user == null)
                {
                    MessageBox.Show(this, "非法的用户名或密码！", "登录提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (user.LoginPwd.Equals(txtLoginPwd.Tag.ToString().Trim()))
                {
                    //保存登录状态
                    LoginState ls = new LoginState(cmbLoginId.Text.Trim(), txtLoginPwd.Tag == null ? "" : txtLoginPwd.Tag.ToString().Trim(),
                        chkRemeberPwd.Checked, DateTime.Now,tp.RegistryNo);
                    // The saved state (id, password, remember flag, time, registry number) is what
                    // GetLoginUserList later offers for auto-completion.
                    loginUserManager.SaveLoginInfo(ls);
                    this.Hide();
                    DialogResult = DialogResult.OK;
                    this.Dispose(false);

                    // MainForm receives the authenticated user record.
                    MainForm mainForm = new MainForm(user);
                    mainForm.Show();
                    this.Close();                    
                }
                else
                {
                    MessageBox.Show(this, "用户密码不正确！", "登录提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtLoginPwd.Focus();
                    txtLoginPwd.SelectAll();                 
                    return;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Checks the taxpayer, then the login id, then the password, and stops at the first
        /// failure after a warning. A remembered password in Tag counts as entered even when the
        /// box is empty.
        /// </summary>
        private bool ValidateInput()
        {
            if (cmbTaxpayerNo.SelectedIndex == -1)
            {
                MessageBox.Show(this, "请选择纳税人信息！", "结存导入提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                return false;
            }
            if ((cmbLoginId.Text.Trim().Equals("")))
            {
                MessageBox.Show(this, "用户名不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cmbLoginId.Focus();
                return false;
            }
            if (txtLoginPwd.Text.Trim().Equals("") && (txtLoginPwd.Tag == null || txtLoginPwd.Tag.ToString().Trim().Equals("")))
            {
                MessageBox.Show(this, "登录密码不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtLoginPwd.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// True when the last key pressed in cmbLoginId was Backspace or Delete, so the text change
        /// that follows clears the password state instead of completing.
        /// </summary>
        bool IsRemoveText;
        private void cmbLoginId_TextChanged(object sender, EventArgs e)
        {
            // Detaching stops this handler's own writes to cmbLoginId.Text from re-entering it. It
            // is reattached at the end.
            cmbLoginId.TextChanged -= new EventHandler(cmbLoginId_TextChanged);
            string text = cmbLoginId.Text.Trim();
            // FindString matches by prefix. With "ad" typed and an item "admin", Text becomes
            // "admin" and the selection starts after the 2 typed characters, so further typing
            // overwrites the completed tail.
            int index = cmbLoginId.FindString(text);
            if (index == -1 || string.IsNullOrEmpty(text) || IsRemoveText)
            {
                txtLoginPwd.Text = "";
                txtLoginPwd.Tag = null;
                chkRemeberPwd.Checked = false;
            }
            else
            {
                LoginState ls = cmbLoginId.Items[index] as LoginState;
                cmbLoginId.Text = ls.LoginId;
                cmbLoginId.Select(text.Length, cmbLoginId.Text.Trim().Length);
                // The box is left empty either way. The saved password lives only in Tag, where
                // ValidateInput and btnLogin_Click read it.
                txtLoginPwd.Text = (ls.IsRemeberPwd ? "" : "");
                txtLoginPwd.Tag = ls.LoginPwd;
                chkRemeberPwd.Checked = ls.IsRemeberPwd;
            }
            cmbLoginId.TextChanged += new EventHandler(cmbLoginId_TextChanged);
        }

        private void cmbLoginId_KeyDown(object sender, KeyEventArgs e)
        {
            // Any other key resets the flag to false.
            IsRemoveText = e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete;
        }

        private void btnNewTaxpayer_Click(object sender, EventArgs e)
        {
            using (TaxpayerInfoForm taxInfoForm = new TaxpayerInfoForm())
            {
                // Only a confirmed dialog adds the new taxpayer. Selecting it then raises
                // SelectedIndexChanged and loads its login ids.
                if (taxInfoForm.ShowDialog() == DialogResult.OK)
                {
                    cmbTaxpayerNo.Items.Add(taxInfoForm.TaxpayerInfo); ;
                    cmbTaxpayerNo.SelectedIndex = cmbTaxpayerNo.Items.Count - 1;
                }
            }
        }

        private void lkbHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The help file is looked up in Common.AppFullPath, and a warning is shown when it is
            // absent.
            if (File.Exists(string.Format("{0}\\Help.chm",Common.AppFullPath)))
            {
                Help.ShowHelp(this, string.Format("{0}\\help.chm", Common.AppFullPath));
            }
            else
            {
                MessageBox.Show(this, "找不到可用的系统操作帮助手册！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

      
    }
}

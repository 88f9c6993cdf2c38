using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Logic;
using DALRETIX.InvoiceMgr.Main.SystemMgr;
using DALRETIX.InvoiceMgr.Main.UcControls.WelcomePageControl;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Util;
using Xunit;

namespace Main.Tests
{
    /// <summary>
    /// 系统设置's user management and 数据管理's backup and restore of the database.
    /// </summary>
    public class MgrTests : IClassFixture<FreshDatabase>
    {
        private readonly User user = Ui.NewUser();

        private string TaxpayerId { get { return user.TaxpayerInfo.TaxpayerId; } }

        /// <summary>
        /// Answers a message box with OK after checking its text (Mono keeps it in a field of the box's form).
        /// </summary>
        private static Action<Form> Ok(string text)
        {
            return f =>
            {
                Assert.Contains(text, (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                Ui.Ok(f);
            };
        }

        [Fact]
        public void UserMgrForm_AddsThenDeletesAUser()
        {
            new TaxpayerManager().Insert(user.TaxpayerInfo);
            new UserManager().Insert(user);
            UserMgrForm form = new UserMgrForm(user);
            form.Show();
            DataGridView grid = Ui.Find<DataGridView>(form, "dgvUserList");
            Ui.Answer(() => Ui.Click(form, "btnInsert"), f =>
            {
                Ui.Set(f, "txtLoginId", "lisi");
                Ui.Set(f, "txtUserName", "李四");
                Ui.Find<ComboBox>(f, "cmbUserRole").SelectedIndex = 0;
                Ui.Click(f, "btnOk");
            }, Ui.Ok);
            Assert.Equal(new[] { "admin", "lisi" }, new UserManager().SelectUserList(TaxpayerId, true).Select(u => u.LoginId).OrderBy(s => s));
            Assert.Equal(2, grid.RowCount);

            // The new user is the last row: the grid is rebound with one row fewer.
            grid.CurrentCell = grid.Rows[1].Cells[0];
            grid.Rows[1].Selected = true;
            Ui.Answer(() => Ui.Click(form, "btnDelete"), Ui.Ok, Ok("删除用户信息成功"));
            Assert.Equal(new[] { "admin" }, new UserManager().SelectUserList(TaxpayerId, true).Select(u => u.LoginId));
            form.Close();
        }

        [Fact]
        public void DataMgrPage_BackupThenRestore_BringsBackTheDataOfTheBackup()
        {
            foreach (string file in Directory.GetFiles(Common.BackupFullPath))
                File.Delete(file);
            new TaxpayerManager().Insert(user.TaxpayerInfo);
            UcDataMgrPage page = new UcDataMgrPage(user);
            Form host = new Form();
            host.Controls.Add(page);
            host.Show();
            Ui.Answer(() => Ui.Find<Button>(page, "btnBackup").PerformClick(), f => { Ui.Click(f, "btnOk"); f.Close(); }, Ui.Ok);
            string backup = Directory.GetFiles(Common.BackupFullPath).Single();
            new TaxpayerManager().Insert(new Taxpayer { TaxpayerId = Common.GuidString, RegistryNo = "340100987654321", TaxpayerName = "备份后", Address = "", TaxpayerTel = "" });

            // Mono's open-file dialog: the file name goes into its editable combo box, then 打开.
            Ui.Answer(() => Ui.Find<Button>(page, "btnRestore").PerformClick(), f =>
            {
                ComboBox fileName = f.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>().Concat(new[] { c }))
                    .OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                fileName.Text = backup;
                ((Button)f.AcceptButton).PerformClick();
            }, Ui.Ok, Ok("还原系统数据成功"));
            // The restore ends with Application.ExitThread(): its quit message is taken here, not by a later test's dialog.
            Application.DoEvents();
            Assert.True(host.IsDisposed);
            Assert.Equal(new[] { "某某商店" }, new TaxpayerManager().SelectAllTaxpayer().Values.Select(t => t.TaxpayerName));
        }
    }
}

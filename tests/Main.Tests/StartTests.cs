/*
 * Drives the program's first start on an empty data folder through the real login window. It
 * registers a taxpayer in the dialog opened from the login window and checks that the chosen
 * location is stored. It then checks that an empty or wrong password opens no main window and that
 * the right password, once remembered, logs in. Finally a second login window logs in with its
 * password box left empty.
 */
using System.Linq;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Logic;
using DALRETIX.InvoiceMgr.Main;
using Xunit;

namespace Main.Tests
{
    /// <summary>
    /// The program's start on an empty data folder, a taxpayer registered from the login window, and logging in.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void FirstStart_RegisterTaxpayer_ThenOnlyTheRightOrRememberedPasswordOpensTheMainWindow()
        {
            new FreshDatabase();
            Assert.Empty(new TaxpayerManager().SelectAllTaxpayer());

            LoginForm login = new LoginForm();
            login.Show();
            Ui.Answer(() => Ui.Find<Button>(login, "btnNewTaxpayer").PerformClick(), f =>
            {
                Ui.Set(f, "txtTaxpayerName", "某某商店");
                Ui.Set(f, "txtRegisterNo", "340100123456789");
                // Each OK opens a message box: this one because no location is chosen yet, the
                // next after the second OK; the two Ui.Ok steps answer them in that order.
                Ui.Click(f, "btnOk");                          //未选所属地
                Ui.Find<ComboBox>(f, "cmbLocation").SelectedIndex = 8;
                Ui.Click(f, "btnOk");
            }, Ui.Ok, Ui.Ok);
            // Combo box index 8 is expected back as the stored Location's numeric value.
            Assert.Equal(8, (int)new TaxpayerManager().SelectTaxpayerByRegistryNo("340100123456789").Location);

            Button btnLogin = Ui.Find<Button>(login, "btnLogin");
            Ui.Set(login, "cmbLoginId", "管理员");
            Ui.Answer(btnLogin.PerformClick, Ui.Ok);           //密码为空
            Ui.Set(login, "txtLoginPwd", "321");
            Ui.Answer(btnLogin.PerformClick, Ui.Ok);           //密码不正确
            Assert.False(Application.OpenForms.OfType<MainForm>().Any());

            Ui.Set(login, "txtLoginPwd", "123");
            Ui.Find<CheckBox>(login, "chkRemeberPwd").Checked = true;
            btnLogin.PerformClick();
            // Disposing the main window leaves none open, so the later Single finds only the one
            // opened by the second login.
            Application.OpenForms.OfType<MainForm>().Single().Dispose();

            login = new LoginForm();                           //再次启动：记住的密码，密码框为空
            login.Show();
            Ui.Answer(Ui.Find<Button>(login, "btnLogin").PerformClick);   //不弹出提示
            Application.OpenForms.OfType<MainForm>().Single().Dispose();
        }
    }
}

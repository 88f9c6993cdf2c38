using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Data.Sqlite;
using DALRETIX.InvoiceMgr.Logic;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Util;
using Xunit;

// 窗体共用一个界面线程和一个数据库连接，测试依次执行
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Main.Tests
{
    /// <summary>
    /// 新建的 GInvoice.db 和登录配置文件：由程序的 InitData 创建（测试类的执行顺序不定）
    /// </summary>
    public class FreshDatabase
    {
        public FreshDatabase()
        {
            DbHelper.CloseConnection();
            File.Delete(Common.DocumentFullPath + "GInvoice.db");
            File.Delete(Common.DocumentFullPath + "Loginconfig.dat");
            typeof(DALRETIX.InvoiceMgr.Main.LoginForm).Assembly.GetType("DALRETIX.InvoiceMgr.Main.Program").GetMethod("InitData").Invoke(null, null);
        }
    }

    /// <summary>
    /// Drives the real windows: finds controls by name, clicks, and answers the modal windows the program opens.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// A user of a new taxpayer (not stored: the pages only read it).
        /// </summary>
        public static User NewUser()
        {
            return new User { UserId = Common.GuidString, LoginId = "admin", UserName = "张三", RoleId = 1,
                TaxpayerInfo = new Taxpayer { TaxpayerId = Common.GuidString, RegistryNo = "340100123456789", TaxpayerName = "某某商店", Address = "合肥", TaxpayerTel = "" } };
        }

        /// <summary>
        /// A stored default book of a new type of the user's taxpayer; the category code ends with the kind's code.
        /// </summary>
        public static InvoiceBook NewBook(User user, string typeCode, string inSystemCode)
        {
            InvoiceType type = new InvoiceType { TypeId = Common.GuidString, TypeName = "通用机打发票", TypeCode = typeCode, InSystemCode = inSystemCode, MaxItem = 5, TaxpayerId = user.TaxpayerInfo.TaxpayerId };
            new InvoiceTypeManager().Insert(type);
            InvoiceBook book = new InvoiceBook { BookId = Common.GuidString, BookName = "第一卷", InvoiceTypeInfo = type, CatagoryCode = "134001000" + inSystemCode, StartNo = 1, EndNo = 100, NextNo = 1, IsDefault = true, CollarVotesTime = DateTime.Today };
            new InvoiceBookManager().Insert(book);
            return book;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void Set(Control parent, string name, string text)
        {
            Find<Control>(parent, name).Text = text;
        }

        public static void Click(Control parent, string name)
        {
            Find<DALRETIX.InvoiceMgr.Controls.Button>(parent, name).PerformClick();
        }

        /// <summary>
        /// Clicks the first button of a message box: OK.
        /// </summary>
        public static void Ok(Form messageBox)
        {
            messageBox.Controls.OfType<Button>().First().PerformClick();
        }

        /// <summary>
        /// Runs act and hands each window it opens, in order, to the next step (posted, so a step may open windows itself).
        /// Fails when a window comes with no step left or a step is left over.
        /// </summary>
        public static void Answer(Action act, params Action<Form>[] steps)
        {
            var queue = new Queue<Action<Form>>(steps);
            var before = Application.OpenForms.Cast<Form>().ToList();
            var seen = new HashSet<Form>(before);
            Exception error = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // After a failed step the windows still open are closed, so that act returns.
                if (error != null)
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().Except(before).Reverse().ToList()) open.Close();
                    return;
                }
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !seen.Contains(f));
                if (form == null) return;
                seen.Add(form);
                Action<Form> step = queue.Count > 0 ? queue.Dequeue() : f => { throw new Exception("unexpected window: " + f.Text + " " + string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text))); };
                form.BeginInvoke((MethodInvoker)delegate
                {
                    try { step(form); }
                    catch (Exception ex) { error = error ?? ex; form.Close(); }
                });
            };
            timer.Start();
            try { act(); }
            finally { timer.Dispose(); }
            Assert.Null(error);
            Assert.Empty(queue);
        }
    }
}

// The updater's jobs on the real UpdateForm, against python3's static file server (as stubs/UpdateServer uses) on a free loopback port
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Update;
using DALRETIX.InvoiceMgr.Util;
using Xunit;

public class UpdateFormTests : IDisposable
{
    /// <summary>
    /// The constructor overwrites Update.cfg in the program folder and changes the current
    /// directory; Dispose restores both, the file from shippedCfg.
    /// </summary>
    readonly string cfg = Common.AppFullPath + "Update.cfg", cwd = Environment.CurrentDirectory;
    /// <summary>
    /// Each test gets its own random temp folder: www is served over HTTP and app plays the
    /// program's folder.
    /// </summary>
    readonly string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    readonly byte[] shippedCfg;
    readonly int port;
    Process server;

    public UpdateFormTests()
    {
        shippedCfg = File.ReadAllBytes(cfg);
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        // The port is released for python3; until Publish runs nothing listens on it, which
        // ServerDownShowsTheError relies on.
        port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        Directory.CreateDirectory(root + "/www");
        Directory.CreateDirectory(root + "/app");
        // the program's folder: an Invoice.exe of version 1.0.0.0 (Update.exe's copy)
        File.Copy(typeof(UpdateForm).Assembly.Location, root + "/app/Invoice.exe");
        // The final assertions read Invoice.exe and Report/001.grf relative to this directory, so
        // the applied files are expected under app.
        Environment.CurrentDirectory = root + "/app";
        // The config names updateservice.xml on the local port, with the URL encrypted.
        Compress.CompressStringToFile(cfg, string.Format("<Update><UpdateUrl>{0}</UpdateUrl></Update>",
            Encryptor.Encrypt(string.Format("http://127.0.0.1:{0}/updateservice.xml", port))), Encoding.UTF8);
    }

    public void Dispose()
    {
        if (server != null) server.Kill();
        File.WriteAllBytes(cfg, shippedCfg);
        Environment.CurrentDirectory = cwd;
        Directory.Delete(root, true);
    }

    void Publish(string version)
    {
        // The zip holds a new Invoice.exe and a template in a subfolder, each with marker text
        // that the first test reads back after applying.
        using (ZipArchive zip = ZipFile.Open(root + "/www/Update.zip", ZipArchiveMode.Create))
        {
            using (var w = new StreamWriter(zip.CreateEntry("Invoice.exe").Open())) w.Write("new Invoice.exe");
            using (var w = new StreamWriter(zip.CreateEntry("Report/001.grf").Open())) w.Write("new template");
        }
        File.WriteAllText(root + "/www/updateservice.xml", string.Format(
            "<Update><LatestVersion>{0}</LatestVersion><UpdateUrl>http://127.0.0.1:{1}/updateservice.xml</UpdateUrl>" +
            "<UpdateFileUrl>http://127.0.0.1:{1}/Update.zip</UpdateFileUrl><UpdateFileSize>{2}</UpdateFileSize>" +
            "<UpdateContent>修正发票打印</UpdateContent><LastPublishDate>2024-05-06</LastPublishDate></Update>",
            version, port, new FileInfo(root + "/www/Update.zip").Length));
        server = Process.Start(new ProcessStartInfo("python3", string.Format("-m http.server {0} --bind 127.0.0.1 --directory {1}/www", port, root))
            { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
        // Polls up to 100 times at 100 ms, about ten seconds, until a TCP connect succeeds; if it
        // never does, the test goes on and fails on the form's state.
        for (int i = 0; i < 100; i++)
        {
            try { new TcpClient("127.0.0.1", port).Close(); return; }
            catch (SocketException) { Thread.Sleep(100); }
        }
    }

    static Form ShowForm()
    {
        // The synchronization context lets work the form posts come back to this thread, where
        // Settle's DoEvents runs it.
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        var form = new UpdateForm();
        form.Show();
        return form;
    }

    // pumps the form's messages until it leaves its working states (texts 正在……)
    static string Settle(Form form)
    {
        Control state = form.Controls["lblState"], close = form.Controls["btnClose"];
        // Runs at most 1000 rounds of 20 ms, about 20 seconds; it stops once btnClose is enabled
        // and the state no longer starts with 正在.
        for (int i = 0; i < 1000 && (!close.Enabled || state.Text.StartsWith("正在")); i++)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        return state.Text;
    }

    [Fact]
    public void NewerVersionIsShownThenDownloadedAndApplied()
    {
        Publish("1.0.0.1");
        using (Form form = ShowForm())
        {
            Assert.Equal("发现新版本：1.0.0.1　发布日期：2024-05-06", Settle(form));
            Assert.Equal("修正发票打印", form.Controls["txtContent"].Text);
            ((Button)form.Controls["btnUpdate"]).PerformClick();
            Assert.Equal("更新完成，请重新启动程序！", Settle(form));
        }
        Assert.Equal("new Invoice.exe", File.ReadAllText("Invoice.exe"));
        Assert.Equal("new template", File.ReadAllText("Report/001.grf"));
    }

    [Fact]
    public void SameVersionIsTheNewest()
    {
        Publish("1.0.0.0");
        using (Form form = ShowForm())
        {
            Assert.Equal("当前已是最新版本，无需更新！", Settle(form));
            Assert.False(form.Controls["btnUpdate"].Enabled);
        }
    }

    [Fact]
    public void ServerDownShowsTheError()
    {
        // Publish is never called, so nothing listens on the port and the check fails.
        using (Form form = ShowForm())
        {
            Assert.StartsWith("更新失败：", Settle(form));
            Assert.False(form.Controls["btnUpdate"].Enabled);
        }
    }
}

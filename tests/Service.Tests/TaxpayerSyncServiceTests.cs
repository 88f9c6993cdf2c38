/*
 * Runs the sync steps that follow login against a centre process on a loopback port chosen at type
 * load. The static constructor writes a config that names that URL and creates one Program in an
 * AppDomain that reads it. That Program recreated the database once, and all tests share it. Each
 * test that needs the centre starts it, and Dispose kills it after that test. Sync uploads a
 * taxpayer not yet uploaded and stores the state on success. It then downloads the notice after
 * the last stored message id and stores it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using DALRETIX.InvoiceMgr.Data.Sqlite;
using DALRETIX.InvoiceMgr.Logic;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Util;
using Xunit;

namespace DALRETIX.InvoiceMgr.Service.Tests
{
    /// <summary>
    /// The sync MainForm's background worker runs after login, against the stand-in centre
    /// (stubs/SyncCentre) on a free loopback port and a fresh GInvoice.db.
    /// </summary>
    public class TaxpayerSyncServiceTests : IDisposable
    {
        static readonly string Bin = Common.AppFullPath;
        static readonly string Work = Bin + "SyncCentreWork";
        static readonly string Taxpayers = Path.Combine(Work, "taxpayers");
        static readonly string Notices = Path.Combine(Work, "notices");
        static readonly string Url;
        static readonly Program program;
        Process centre;

        static TaxpayerSyncServiceTests()
        {
            // Port 0 lets the system pick a free port; the probe stops at once so the centre can
            // bind it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Url = string.Format("http://127.0.0.1:{0}/", ((IPEndPoint)probe.LocalEndpoint).Port);
            probe.Stop();
            // The program's side runs in a domain of its own, whose config file, like Invoice.exe.config,
            // names the centre.
            if (Directory.Exists(Work))
            {
                // Deleting the work folder drops taxpayer files and notices left by a previous
                // run.
                Directory.Delete(Work, true);
            }
            Directory.CreateDirectory(Work);
            string config = Path.Combine(Work, "Invoice.exe.config");
            File.WriteAllText(config, "<configuration><appSettings><add key=\"TaxpayerSyncCentreUrl\" value=\"" + Url + "\"/></appSettings></configuration>");
            AppDomain domain = AppDomain.CreateDomain("Invoice", null, new AppDomainSetup { ApplicationBase = Bin, ConfigurationFile = config });
            // CreateInstanceAndUnwrap returns a proxy, so Program must derive from
            // MarshalByRefObject; its calls run in the new domain under that config.
            program = (Program)domain.CreateInstanceAndUnwrap(typeof(Program).Assembly.FullName, typeof(Program).FullName);
        }

        void StartCentre()
        {
            centre = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}SyncCentre.exe\" {1} \"{2}\" \"{3}\"", Bin, Url, Taxpayers, Notices))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // The read blocks until the centre prints its first line, so no test syncs before it
            // listens.
            centre.StandardOutput.ReadLine(); // "listening": the centre is up
        }

        public void Dispose()
        {
            if (centre != null)
            {
                centre.Kill();
                // Waiting for exit keeps the next test's centre from starting while this one still
                // runs.
                centre.WaitForExit();
            }
        }

        [Fact]
        public void Upload_OfRegisteredTaxpayer_ArrivesAndSetsUploadState()
        {
            StartCentre();
            Taxpayer taxpayer = program.Register();

            program.Sync(taxpayer);

            // The centre is expected to save an uploaded taxpayer as TaxpayerId.xml in its
            // taxpayers folder, in the form Compress.DeserializeObject reads.
            Taxpayer arrived = (Taxpayer)Compress.DeserializeObject(File.ReadAllText(Path.Combine(Taxpayers, taxpayer.TaxpayerId + ".xml")), typeof(Taxpayer));
            Assert.Equal(taxpayer.TaxpayerName, arrived.TaxpayerName);
            Assert.True(program.StoredUploadState(taxpayer));
        }

        [Fact]
        public void Notice_PlacedInCentre_IsDownloadedOnceThenNoMore()
        {
            StartCentre();
            File.WriteAllText(Path.Combine(Notices, "7.xml"), "<Message><MessageId>7</MessageId><Title>申报期提醒</Title><Content>请按时申报</Content></Message>");
            Taxpayer taxpayer = program.Register();

            Assert.Equal("申报期提醒", program.Sync(taxpayer).Title);
            // The second Sync asks after the id stored by the first, and nothing newer is
            // expected.
            Assert.Null(program.Sync(taxpayer));
        }

        [Fact]
        public void CentreDown_NothingIsRecorded()
        {
            // No centre is started, so the upload cannot succeed and the stored state stays false.
            Taxpayer taxpayer = program.Register();

            Assert.Null(program.Sync(taxpayer));
            Assert.False(program.StoredUploadState(taxpayer));
        }
    }

    /// <summary>
    /// The program's side, on a fresh GInvoice.db.
    /// </summary>
    public class Program : MarshalByRefObject
    {
        public Program()
        {
            DbHelper.CloseConnection();
            File.Delete(Common.DocumentFullPath + "GInvoice.db");
            DbHelper.ExecuteNonQuery(File.ReadAllText(Common.AppFullPath + "GInvoice.sql"));
        }

        public Taxpayer Register()
        {
            // TickCount makes the registry number differ between tests, because they all share one
            // database.
            Taxpayer taxpayer = new Taxpayer(Common.GuidString, "110101" + Environment.TickCount, "测试纳税人", "北京", "010-1234", "张三", 1, default(UserLocation));
            new TaxpayerManager().Insert(taxpayer);
            return taxpayer;
        }

        public bool StoredUploadState(Taxpayer taxpayer)
        {
            return new TaxpayerManager().SelectTaxpayer(taxpayer).UploadState;
        }

        /// <summary>
        /// MainForm.bgWorker_DoWork's steps, with the notice stored as UcMessageControl does.
        /// </summary>
        public Message Sync(Taxpayer taxpayer)
        {
            // An uploaded taxpayer is not sent again; a failed upload leaves UploadState false and
            // writes nothing, so the next Sync tries again.
            if (!taxpayer.UploadState)
            {
                taxpayer.UploadState = new TaxpayerSyncService(taxpayer).Upload();
                if (taxpayer.UploadState)
                {
                    new TaxpayerManager().ModifyUploadState(taxpayer);
                }
            }
            int messageId = new MessageManager().SelectLastMessageId(taxpayer.TaxpayerId);
            Message message = new TaxpayerSyncService().DownloadMessage(messageId);
            if (message != null)
            {
                // The downloaded message gets a new row id, its taxpayer and the download time
                // before it is inserted.
                message.Id = Common.GuidString;
                message.TaxpayerId = taxpayer.TaxpayerId;
                message.DownloadDate = DateTime.Now;
                new MessageManager().Insert(message);
            }
            return message;
        }
    }
}

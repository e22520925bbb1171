/*
 * Runs a T1 Financials stub server as a separate dotnet process for each test and drives the
 * generated F1 and ADF SOAP clients against it. The constructor writes the server's data file into
 * a fresh temp folder, picks a free loopback port, starts the server with both, and waits for its
 * first output line. xUnit builds a new instance per test, so each test gets its own folder and
 * process, and Dispose kills that process afterwards. Uploads land under the same folder, which is
 * how the upload test checks them on disk.
 */
namespace PriraTor.Tests.Framework.T1Financials
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using VelviNix.Financials.WebServices.ADFServices;
    using VelviNix.Financials.WebServices.F1Services;
    using Xunit;
    using F1Auth = VelviNix.Financials.WebServices.F1Services.Authentication;
    using AdfAuth = VelviNix.Financials.WebServices.ADFServices.Authentication;

    /// <summary>086's F1 and ADF proxy clients against the T1 Financials stand-in (stubs/T1FinancialsServer).</summary>
    public sealed class T1FinancialsServerTests : IDisposable
    {
        /// <summary>
        /// Fresh per instance; it holds data.json and, after uploads, the ServerFiles tree the
        /// server writes.
        /// </summary>
        private readonly string _folder = TestPaths.NewFolder();
        private readonly Process _server;
        private readonly string _url;

        public T1FinancialsServerTests()
        {
            string data = Path.Combine(_folder, "data.json");
            // One user (TEST config, scanner/scan) and one GL chart with one account; the validate
            // test's expected values are copied from this account.
            File.WriteAllText(data, "{ \"users\": [ { \"config\": \"TEST\", \"userId\": \"scanner\", \"password\": \"scan\" } ], \"charts\": [ { \"name\": \"GL\", "
                + "\"accounts\": [ { \"Accnbri\": \"6200\", \"EdAccnbr\": \"6-200\", \"Descr\": \"Expenses  Office stationery\", \"Status\": \"A\" } ] } ] }");
            // Binding to port 0 lets the OS choose a free port; the listener is stopped at once so
            // the server can bind that number.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string server = Path.Combine(TestPaths.Root, "stubs", "T1FinancialsServer", "bin", "Debug", "net10.0", "T1FinancialsServer.dll");
            _server = Process.Start(new ProcessStartInfo("dotnet", $"\"{server}\" {port} \"{data}\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the server writes its first line, so no request is sent before then.
            _server.StandardOutput.ReadLine();
            // Base address; each test appends its own .asmx path.
            _url = $"http://127.0.0.1:{port}/FINTEST/App";
        }

        [Fact]
        public void ChartAccountValidate_KnownAccountGivesItsDetails_UnknownOneAWebError()
        {
            var client = new F1_ServicesSoapClient(F1_ServicesSoapClient.EndpointConfiguration.F1_ServicesSoap, _url + "/F1_Services.asmx");
            var auth = new F1Auth { Config = "TEST", FunctionName = "$F1.MGT.CHACCVAL.WS", UserId = "scanner", Password = "scan" };

            var known = client.ChartAccount_DoValidate(new ChartAccount_DoValidate_Request { Auth = auth, ChartName = "GL", AccountNumber = "6-200" });
            // 9999 matches neither number of the one account, so the server answers with an error
            // item in the response.
            var unknown = client.ChartAccount_DoValidate(new ChartAccount_DoValidate_Request { Auth = auth, ChartName = "GL", AccountNumber = "9999" });

            Assert.False(known.Errors.IsError);
            Assert.Equal(new[] { "6200", "6-200", "Expenses  Office stationery", "A" },
                new[] { known.ChartAccount.Accnbri, known.ChartAccount.EdAccnbr, known.ChartAccount.Descr, known.ChartAccount.Status });
            Assert.True(unknown.Errors.IsError);
            Assert.Equal("Account '9999' does not exist in chart 'GL'", unknown.Errors.Items.Single().ShortDescription);
        }

        [Fact]
        public void ServerFilesUpload_StoresTheFileInItsFolder_AndRefusesAWrongPassword()
        {
            var client = new ADF_ServicesSoapClient(ADF_ServicesSoapClient.EndpointConfiguration.ADF_ServicesSoap, _url + "/ADF_Services.asmx");
            byte[] content = { 37, 80, 68, 70, 45 };
            ServerFiles_DoUpload_Request Upload(string password, string name) => new ServerFiles_DoUpload_Request
            {
                Auth = new AdfAuth { Config = "TEST", FunctionName = "$TB.SRV.UPLOAD.WS", UserId = "scanner", Password = password },
                File = new ServerFiles_File { Content = content },
                DirCode = "ATT_RTS",
                FileName = name,
            };

            var stored = client.ServerFiles_DoUpload(Upload("scan", "inv.pdf"));
            var refused = client.ServerFiles_DoUpload(Upload("wrong", "other.pdf"));

            Assert.False(stored.Errors.IsError);
            // The server stores under <data folder>/ServerFiles/<DirCode>/<FileName>, so ATT_RTS
            // and inv.pdf give this path.
            Assert.Equal(content, File.ReadAllBytes(Path.Combine(_folder, "ServerFiles", "ATT_RTS", "inv.pdf")));
            Assert.True(refused.Errors.IsError);
            // A refused upload must leave no file behind.
            Assert.False(File.Exists(Path.Combine(_folder, "ServerFiles", "ATT_RTS", "other.pdf")));
        }

        public void Dispose()
        {
            // Stops the one server process this instance started.
            _server.Kill();
            _server.Dispose();
        }
    }
}

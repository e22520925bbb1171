namespace PriraTor.Tests.Framework.T1Financials
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Security.Principal;
    using System.Threading;
    using System.Windows.Forms;
    using PriraTor.Interfaces;
    using PriraTor.PluginUtils.Common;
    using PriraTor.Tests.Framework.PluginUtils;
    using T1FinancialsPlugin;
    using Xunit;

    /// <summary>
    /// The T1 Financials plugin (042 + 128's Connection_Class) as the PluginHost drives it, against the stand-in
    /// (stubs/T1FinancialsServer) on a free loopback port. It shows a form, so it runs with the other form tests.
    /// </summary>
    [Collection(FormsCollection.Name)]
    public sealed class T1FinancialsPluginTests : IDisposable
    {
        private const string Data = "{ \"users\": [ { \"config\": \"FINTEST\", \"userId\": \"scanner\", \"password\": \"scan\" },"
            + " { \"config\": \"FINTEST\", \"userId\": \"winuser\", \"password\": \"\" } ],"
            + " \"charts\": [ { \"name\": \"GL\", \"accounts\": ["
            + " { \"Accnbri\": \"6200\", \"EdAccnbr\": \"6-200\", \"Descr\": \"Expenses  Office stationery\", \"Sdescr\": \"Office stationery\", \"Status\": \"A\" },"
            + " { \"Accnbri\": \"6300\", \"EdAccnbr\": \"6-300\", \"Descr\": \"Expenses  Rent\", \"Sdescr\": \"Rent\", \"Status\": \"C\" } ] },"
            + " { \"name\": \"CRED\", \"accounts\": [ { \"Accnbri\": \"C1001\", \"EdAccnbr\": \"C1001\", \"Descr\": \"Creditors  Acme Office Supplies\", \"Status\": \"A\" } ] } ],"
            + " \"ledgers\": [ { \"name\": \"GL\", \"chart\": \"GL\" }, { \"name\": \"CRED\", \"chart\": \"CRED\" } ],"
            + " \"processingGroups\": { \"GENCA\": { \"GL\": \"GL\", \"AP\": \"CRED\" } } }";

        private readonly string _folder = TestPaths.NewFolder();
        private readonly Process _server;
        private readonly string _url;
        private readonly TestPluginHost _host = new TestPluginHost();

        public T1FinancialsPluginTests()
        {
            // The account form saves its place on closing.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", PluginSettingsTests.AppData);
            string data = Path.Combine(_folder, "data.json");
            File.WriteAllText(data, Data);
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string server = Path.Combine(TestPaths.Root, "stubs", "T1FinancialsServer", "bin", "Debug", "net10.0", "T1FinancialsServer.dll");
            _server = Process.Start(new ProcessStartInfo("dotnet", $"\"{server}\" {port} \"{data}\"") { UseShellExecute = false, RedirectStandardOutput = true });
            _server.StandardOutput.ReadLine();
            _url = $"http://127.0.0.1:{port}/FINTEST/App/";
        }

        /// <summary>The Connect job: the plugin initialised by the host and connected with these credentials.</summary>
        private IConnection Connect(string user_id = "scanner", string password = "scan")
        {
            IConnection connection = new Connection_Class();
            Assert.True(_host.Start(connection, "ServerUrl", _url, "Config", "FINTEST", "UserID", user_id, "Password", password));
            return connection;
        }

        /// <summary>A KFI browse as the host makes it, called again when the plugin asks for that (2: once connected).</summary>
        private static int Browse(IConnection connection, ref string[] values, out string[] hidden, params string[] id_values)
        {
            var parameters = TestPluginHost.Values(connection.KFIHandler.FieldBrowseParameters, id_values);
            hidden = null;
            int result = connection.KFIHandler.BrowseField(ref parameters, ref values, ref hidden);
            return result == 2 ? connection.KFIHandler.BrowseField(ref parameters, ref values, ref hidden) : result;
        }

        private static int Validate(IConnection connection, ref string[] values, params string[] id_values) =>
            Browse(connection, ref values, out _, new[] { "BrowseMode", "Validate Account Number" }.Concat(id_values).ToArray());

        [Fact]
        public void Connect_SendsNothing_SoWrongCredentialsShowAtTheFirstCall()
        {
            var connection = Connect(password: "wrong");

            var values = new[] { "6200" };
            Assert.Equal(-1, Validate(connection, ref values));
            Assert.Equal("Login failed for user 'scanner' in config 'FINTEST' [ErrorType=Security, ErrorCode=LoginFailed]", _host.UserMessages.Single());
        }

        [Fact]
        public void Connect_WithoutUserId_SendsTheThreadPrincipalsNameAndNoPassword()
        {
            var principal = Thread.CurrentPrincipal;
            Thread.CurrentPrincipal = new GenericPrincipal(new GenericIdentity("winuser"), new string[0]);
            try
            {
                var connection = Connect(user_id: "", password: "ignored");

                var values = new[] { "6200" };
                Assert.Equal(1, Validate(connection, ref values));
                Assert.Null(_host.ValidationErrorMessage);
            }
            finally
            {
                Thread.CurrentPrincipal = principal;
            }
        }

        [Fact]
        public void Upload_StoresThePdfInItsFolder_AndRecordsTheInvoice()
        {
            var connection = Connect();
            string pdf = Path.Combine(_folder, "INV-0042.pdf");
            File.WriteAllBytes(pdf, new byte[] { 37, 80, 68, 70, 45, 49, 46, 52 });
            var fields = TestPluginHost.Fields("Import Name", "F1.APINV", "Creditor Number", "C1001", "Invoice Number", "INV-0042",
                "Invoice Date", "2026-03-05", "Invoice Amount", "110.5", "Ledger Code", "AP", "Image Folder Name", "ATT_RTS");

            Assert.True(_host.Upload(connection, pdf, null, fields));

            Assert.Equal(File.ReadAllBytes(pdf), File.ReadAllBytes(Path.Combine(_folder, "ServerFiles", "ATT_RTS", "INV-0042.pdf")));
            string invoice = File.ReadAllLines(Path.Combine(_folder, "invoices.jsonl")).Single();
            foreach (var value in new[] { "\"ImportName\":\"F1.APINV\"", "\"DocumentRef1\":\"INV-0042\"", "\"ImageFileName\":\"INV-0042.pdf\"",
                "\"ImageServerFolder\":\"ATT_RTS\"", "\"LedgerCode\":\"AP\"", "\"AccountNbr\":\"C1001\"", "\"BaseAmount\":\"-110.5\"", "\"BaseAmount\":\"110.5\"" })
            {
                Assert.Contains(value, invoice);
            }
        }

        [Fact]
        public void Upload_InvoiceTheServerRefuses_ReturnsFalseAndShowsTheServersMessage()
        {
            var connection = Connect();
            string pdf = Path.Combine(_folder, "INV-0043.pdf");
            File.WriteAllBytes(pdf, new byte[] { 37, 80, 68, 70 });

            Assert.False(_host.Upload(connection, pdf, null, TestPluginHost.Fields("Creditor Number", "C9999", "Ledger Code", "AP", "Image Folder Name", "ATT_RTS")));

            Assert.False(File.Exists(Path.Combine(_folder, "invoices.jsonl")));
            Assert.Equal(new[] { "Insert document file failed with error(s).", "-- Account 'C9999' does not exist in chart 'CRED'" }, _host.UserMessages);
        }

        [Fact]
        public void LookupChartAccountDetails_BuildsTheValuesFromTheChartAccount()
        {
            var connection = Connect();
            string[] values = null;

            Assert.Equal(1, Browse(connection, ref values, out var hidden, "BrowseMode", "Lookup Chart Account Details", "AccountNumber", "6200",
                "DisplayValueFormat", "{Account Number} {Short Description} ({status})", "HiddenValueFormat", "{Formatted Account Number}"));

            Assert.Equal(new[] { "6200 Office stationery (A)" }, values);
            Assert.Equal(new[] { "6-200" }, hidden);
        }

        [Fact]
        public void ValidateAccountNumber_KeepsAKnownAccount_ClearsAnUnknownOneWithTheServersMessage()
        {
            var connection = Connect();
            var known = new[] { "6-200" };
            var unknown = new[] { "9999" };

            Assert.Equal(1, Validate(connection, ref known));
            Assert.Null(_host.ValidationErrorMessage);
            Assert.Equal(1, Validate(connection, ref unknown));

            Assert.Equal(new[] { "6-200" }, known);
            Assert.Equal(new[] { "" }, unknown);
            Assert.Equal("Account '9999' does not exist in chart 'GL' [ErrorType=Validation, ErrorCode=NotFound]", _host.ValidationErrorMessage);
        }

        [Fact]
        public void ValidateAccountNumber_LedgerCodeNotInTheGroup_IsAnErrorNotAValidationFailure()
        {
            var connection = Connect();
            var values = new[] { "6200" };

            Assert.Equal(-1, Validate(connection, ref values, "LedgerCode", "XX"));

            Assert.Equal(new[] { "6200" }, values);
            Assert.Null(_host.ValidationErrorMessage);
            Assert.Equal("Ledger code 'XX' is not in processing group 'GENCA' [ErrorType=Validation, ErrorCode=NotFound]", _host.UserMessages.Single());
        }

        [Fact]
        public void AccountNumber_ShowsTheLedgersAccounts_AndReturnsThePickedOne()
        {
            var connection = Connect();
            string[] shown = null;
            new Thread(() =>
            {
                while (true)
                {
                    Thread.Sleep(100);
                    var form = Application.OpenForms.OfType<ChooseFromList_Form>().FirstOrDefault();
                    if (form != null && form.IsHandleCreated && form.Visible)
                    {
                        form.Invoke(new Action(() =>
                        {
                            var list = form.Controls.OfType<ListView>().Single();
                            shown = list.Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
                            list.Items[1].Selected = true;
                            ((Button)form.AcceptButton).PerformClick();
                        }));
                        return;
                    }
                }
            }) { IsBackground = true }.Start();
            string[] values = null;

            Assert.Equal(1, Browse(connection, ref values, out _, "BrowseMode", "Account Number"));

            Assert.Equal(new[] { "6200|Expenses  Office stationery|A", "6300|Expenses  Rent|C" }, shown);
            Assert.Equal(new[] { "6300" }, values);
        }

        public void Dispose()
        {
            _server.Kill();
            _server.Dispose();
        }
    }
}

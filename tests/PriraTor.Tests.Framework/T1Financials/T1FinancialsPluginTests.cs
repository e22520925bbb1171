/*
 * Tests the plugin's connection against its server, run as a child process with a JSON data file.
 * The constructor writes that data, picks a free port, starts the server, waits for its first
 * output line and builds the configuration URL. Connect starts the plugin through the test plugin
 * host with the server URL, config and credentials. Browse and Validate then call the plugin's
 * field handler, repeating the call when the first one returns 2. One test swaps the thread
 * principal to check the fallback user; the other drives the account chooser dialog from a
 * background thread.
 */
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
    /// The T1 Financials plugin (042 + 128's Connection_Class) against the stand-in (stubs/T1FinancialsServer) on a
    /// free loopback port, called directly for what the PluginHost can't carry: the account form (a dialog, under
    /// xvfb) and the thread principal's name (the host's own); the other jobs: tests/PriraTor.Tests/Plugins/T1Financials.
    /// </summary>
    [Collection(FormsCollection.Name)]
    public sealed class T1FinancialsPluginTests : IDisposable
    {
        /// <summary>
        /// Config FINTEST has two users, scanner/scan and winuser with an empty password, plus one
        /// chart GL with accounts 6200 (status A) and 6300 (status C), a ledger GL on that chart,
        /// and processing group GENCA mapping GL.
        /// </summary>
        private const string Data = "{ \"users\": [ { \"config\": \"FINTEST\", \"userId\": \"scanner\", \"password\": \"scan\" },"
            + " { \"config\": \"FINTEST\", \"userId\": \"winuser\", \"password\": \"\" } ],"
            + " \"charts\": [ { \"name\": \"GL\", \"accounts\": ["
            + " { \"Accnbri\": \"6200\", \"EdAccnbr\": \"6-200\", \"Descr\": \"Expenses  Office stationery\", \"Sdescr\": \"Office stationery\", \"Status\": \"A\" },"
            + " { \"Accnbri\": \"6300\", \"EdAccnbr\": \"6-300\", \"Descr\": \"Expenses  Rent\", \"Sdescr\": \"Rent\", \"Status\": \"C\" } ] } ],"
            + " \"ledgers\": [ { \"name\": \"GL\", \"chart\": \"GL\" } ], \"processingGroups\": { \"GENCA\": { \"GL\": \"GL\" } } }";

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
            // Blocks until the server prints its first line, used as the ready signal.
            _server.StandardOutput.ReadLine();
            // The URL carries the config name FINTEST before the App path.
            _url = $"http://127.0.0.1:{port}/FINTEST/App/";
        }

        /// <summary>The Connect job: the plugin initialised by the host and connected with these credentials.</summary>
        private IConnection Connect(string user_id = "scanner", string password = "scan")
        {
            IConnection connection = new Connection_Class();
            // Start takes alternating setting names and values, and returns true once the plugin
            // has started and connected.
            Assert.True(_host.Start(connection, "ServerUrl", _url, "Config", "FINTEST", "UserID", user_id, "Password", password));
            return connection;
        }

        /// <summary>A KFI browse as the host makes it, called again when the plugin asks for that (2: once connected).</summary>
        private static int Browse(IConnection connection, ref string[] values, out string[] hidden, params string[] id_values)
        {
            // Values fills the handler's browse parameters from the alternating id/value pairs.
            var parameters = TestPluginHost.Values(connection.KFIHandler.FieldBrowseParameters, id_values);
            hidden = null;
            int result = connection.KFIHandler.BrowseField(ref parameters, ref values, ref hidden);
            // A first result of 2 repeats the call with the same parameters and arrays; any other
            // result is returned as it is.
            return result == 2 ? connection.KFIHandler.BrowseField(ref parameters, ref values, ref hidden) : result;
        }

        private static int Validate(IConnection connection, ref string[] values, params string[] id_values) =>
            Browse(connection, ref values, out _, new[] { "BrowseMode", "Validate Account Number" }.Concat(id_values).ToArray());

        [Fact]
        public void Connect_WithoutUserId_SendsTheThreadPrincipalsNameAndNoPassword()
        {
            var principal = Thread.CurrentPrincipal;
            Thread.CurrentPrincipal = new GenericPrincipal(new GenericIdentity("winuser"), new string[0]);
            try
            {
                // The user id is empty, so the principal's name winuser is used; a login that
                // succeeds despite the password "ignored" shows the password was not sent, since
                // winuser's stored password is empty.
                var connection = Connect(user_id: "", password: "ignored");

                var values = new[] { "6200" };
                // A result of 1 with no validation message means account 6200 validated.
                Assert.Equal(1, Validate(connection, ref values));
                Assert.Null(_host.ValidationErrorMessage);
            }
            finally
            {
                // Restored in finally so later tests on this thread see the original principal.
                Thread.CurrentPrincipal = principal;
            }
        }

        [Fact]
        public void AccountNumber_ShowsTheLedgersAccounts_AndReturnsThePickedOne()
        {
            var connection = Connect();
            string[] shown = null;
            // A background thread polls every 100 ms for the chooser, because Browse blocks while
            // the dialog is open.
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
                            // Each row's subitems are joined with '|': account, description and
                            // status.
                            shown = list.Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
                            // Selects the second row, account 6300, before pressing the form's
                            // accept button.
                            list.Items[1].Selected = true;
                            ((Button)form.AcceptButton).PerformClick();
                        }));
                        return;
                    }
                }
            }) { IsBackground = true }.Start();
            string[] values = null;

            // Values start null; the picked account comes back through the ref array.
            Assert.Equal(1, Browse(connection, ref values, out _, "BrowseMode", "Account Number"));

            Assert.Equal(new[] { "6200|Expenses  Office stationery|A", "6300|Expenses  Rent|C" }, shown);
            Assert.Equal(new[] { "6300" }, values);
        }

        public void Dispose()
        {
            // Kills the server started in the constructor for this test.
            _server.Kill();
            _server.Dispose();
        }
    }
}

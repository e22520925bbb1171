/*
 * Drives the Alfresco plugin's connection against a CMIS server process and checks what it wrote.
 * The constructor builds a repository folder holding Archive and Invoices/seed.pdf, writes a scan
 * PDF and starts the server on a free loopback port. Each test connects first. It then starts a
 * background "user" with WhenShown before calling the handler, because the handler shows a modal
 * dialog and returns only after that dialog closes. The user runs its steps on the form's thread
 * through Invoke. Results are checked through return codes, the repository's files and properties
 * read back over the CMIS object service.
 */
namespace PriraTor.Tests.Framework.Alfresco
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Reflection;
    using System.ServiceModel;
    using System.Threading;
    using System.Windows.Forms;
    using AlfrescoPlugin.CMISWebServices10;
    using AlfrescoPlugin.Forms;
    using PriraTor.Interfaces;
    using PriraTor.Tests.Framework.PluginUtils;
    using Xunit;

    /// <summary>
    /// 007's Alfresco plugin as a host drives it (Initialise, Connect, then its handlers), against the CMIS
    /// stand-in (stubs/CmisServer) on a repository made here; its dialogs are driven as a user would. Only the jobs
    /// that show a dialog are here (the PluginHost runs without one): the others run through it in
    /// tests/PriraTor.Tests/Plugins/Alfresco.
    /// </summary>
    [Collection(FormsCollection.Name)]
    public sealed class AlfrescoPluginTests : IDisposable
    {
        /// <summary>
        /// The same login is given to the server on its command line, to Connect and to
        /// ServerProperties.
        /// </summary>
        private const string User = "scanner", Password = "scan";
        /// <summary>
        /// The id of the seed document; the tests expect ids in this form, ending in the version.
        /// </summary>
        private const string Seed = "doc:/Invoices/seed.pdf;1.0";
        /// <summary>
        /// The server's storage root; the tests read its files directly to check saved content.
        /// </summary>
        private readonly string _repository = TestPaths.NewFolder();
        private readonly string _pdf = Path.Combine(TestPaths.NewFolder(), "scan.pdf");
        private readonly Process _server;
        private readonly string _url;

        /// <summary>
        /// Runs once for the class, before the first test instance is made.
        /// </summary>
        static AlfrescoPluginTests() => TestPluginHost.InstallInPluginHost("AlfrescoPlugin");

        public AlfrescoPluginTests()
        {
            // On Unix, .NET resolves per-user application data from XDG_CONFIG_HOME, so the
            // plugin's settings land under PluginSettingsTests.AppData.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", PluginSettingsTests.AppData);
            Directory.CreateDirectory(Path.Combine(_repository, "Archive"));
            Directory.CreateDirectory(Path.Combine(_repository, "Invoices"));
            File.WriteAllText(Path.Combine(_repository, "Invoices", "seed.pdf"), "%PDF-1.4 seed\n%%EOF\n");
            File.WriteAllText(_pdf, "%PDF-1.4\n1 0 obj<<>>endobj\ntrailer<<>>\n%%EOF\n");
            // Port 0 makes the system pick a free port. The listener is stopped so that the server
            // can bind that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string server = Path.Combine(TestPaths.Root, "stubs", "CmisServer", "bin", "Debug", "net10.0", "CmisServer.dll");
            _server = Process.Start(new ProcessStartInfo("dotnet", $"\"{server}\" {port} \"{_repository}\" {User} {Password}") { UseShellExecute = false, RedirectStandardOutput = true });
            var listening = new ManualResetEventSlim();
            // Any first output line counts as the server listening.
            _server.OutputDataReceived += (sender, e) => listening.Set();
            _server.BeginOutputReadLine();
            // Carries on after 30 seconds even if no line arrived; the result of the wait is not
            // checked.
            listening.Wait(TimeSpan.FromSeconds(30));
            // ServerProperties appends "/ObjectService" to this address.
            _url = $"http://127.0.0.1:{port}/alfresco/cmisws";
        }

        [Fact]
        public void BrowseAspects_ListsTheContentModelsAspectsByTitle_AndReturnsTheCheckedOnes()
        {
            Connect(out var connection);
            string[] listed = null;
            WhenShown<BrowseAspects_Form>(form =>
            {
                var list = Find<ListView>(form, "Aspects_ListView");
                // Returning false makes WhenShown try again on its next poll, once the aspects
                // have loaded.
                if (list.Items.Count == 0) return false;
                // Records each row's second column, in list order.
                listed = list.Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text).ToArray();
                list.Items.Cast<ListViewItem>().Single(item => item.Text == "Countable").Checked = true;
                Find<Button>(form, "OK_Button").PerformClick();
                return true;
            });
            string value = "";
            UserConfigurableParameter[] parameters = null;
            UploadTargetField[] fields = null;

            // Shows the aspect dialog and blocks until the background user clicks OK.
            Assert.Equal((int)CWSReturnCode.CWS_RC_SUCCESS, connection.UploadHandler.BrowseStaticFieldValue("Aspects", ref value, ref parameters, ref fields));

            Assert.Equal("P:cm:countable", value);
            // P:sys:localized is no cm: aspect.
            Assert.Equal(new[] { "P:cm:author", "P:cm:countable", "P:cm:effectivity", "P:cm:geographic", "P:cm:titled", "P:cm:versionable" }, listed);
        }

        [Fact]
        public void Import_ChecksTheChosenDocumentOutIntoTheImportFolder()
        {
            Connect(out var connection);
            bool folderSelectable = true;
            // Selecting "Invoices" first records whether OK is enabled for a folder; the user then
            // chooses seed.pdf.
            WhenShown<BrowseFolders_Form>(form => Browse(form, "Invoices", ok => folderSelectable = ok, "Invoices/seed.pdf"));
            string folder = TestPaths.NewFolder(), path = null;
            UserConfigurableParameter[] parameters = null;

            Assert.Equal((int)IPluginStatus.Plugin_OK, connection.ImportHandler.ImportDocument(folder, ref parameters, ref path));

            Assert.False(folderSelectable);
            Assert.Equal(Path.Combine(folder, "seed.pdf"), path);
            Assert.Equal("%PDF-1.4 seed\n%%EOF\n", File.ReadAllText(path));
            // Confirms on the server that the import checked the document out.
            Assert.Equal("True", ServerProperties(Seed)["cmis:isVersionSeriesCheckedOut"]);
        }

        [Fact]
        public void KfiBrowseFolders_ReturnsTheChosenFolder()
        {
            Connect(out var connection);
            bool documentSelectable = true;
            WhenShown<BrowseFolders_Form>(form => Browse(form, "Invoices/seed.pdf", ok => documentSelectable = ok, "Archive"));
            // Sets every browse parameter to "Folders", whatever its ID.
            var parameters = connection.KFIHandler.FieldBrowseParameters.Select(p => { p.Value = "Folders"; return p; }).ToArray();
            string[] values = new string[1], hidden = new string[0];

            Assert.Equal((int)IPluginStatus.Plugin_OK, connection.KFIHandler.BrowseField(ref parameters, ref values, ref hidden));

            Assert.False(documentSelectable);
            Assert.Equal("folder:/Archive", values[0]);
        }

        [Fact]
        public void Output_SavesTheDocumentIntoTheChosenFolder()
        {
            Connect(out var connection);

            Assert.Equal((int)CWSReturnCode.CWS_RC_SUCCESS, Output(connection, "Archive"));

            // The name is the file's, without its extension.
            Assert.Equal("doc:/Archive/scan;1.0", RecentDocumentId(connection));
            Assert.Equal(File.ReadAllBytes(_pdf), File.ReadAllBytes(Path.Combine(_repository, "Archive", "scan")));
        }

        [Fact]
        public void Output_ToAChosenDocument_SavesANewVersion()
        {
            Connect(out var connection);

            Assert.Equal((int)CWSReturnCode.CWS_RC_SUCCESS, Output(connection, "Invoices/seed.pdf"));

            Assert.Equal("doc:/Invoices/seed.pdf;2.0", RecentDocumentId(connection));
            Assert.Equal(File.ReadAllBytes(_pdf), File.ReadAllBytes(Path.Combine(_repository, "Invoices", "seed.pdf")));
        }

        /// <summary>Creates the plugin's connection as the host does, initialises it and connects with the server's address and login.</summary>
        private bool Connect(out IConnection connection)
        {
            connection = (IConnection)Activator.CreateInstance(typeof(BrowseFolders_Form).Assembly.GetType("AlfrescoPlugin.Plugin.Connection"));
            ISystemSettings settings = null;
            ILogging log = new Log();
            connection.Initialise(ref settings, ref log);
            var parameters = connection.ConnectionParameters.Select(p =>
            {
                // Any parameter other than ServerURL and Username is given the password.
                p.Value = p.ID == "ServerURL" ? _url : p.ID == "Username" ? User : Password;
                return p;
            }).ToArray();
            return connection.Connect(ref parameters);
        }

        /// <summary>Outputs the test PDF: in the save dialog the user browses to the node at this path and saves.</summary>
        private int Output(IConnection connection, string node)
        {
            WhenShown<SaveDocument_Form>(form =>
            {
                // Arranges the browse dialog's user before clicking Browse, because the click
                // opens that dialog modally.
                WhenShown<BrowseFolders_Form>(browse => Browse(browse, node, ok => { }, node));
                Find<Button>(form, "Browse_Button").PerformClick();
                // A failed save shows its message in a box and keeps the dialog open: both are closed then.
                WhenShown<Form>(Close, "MessageBoxForm");
                Find<Button>(form, "Save_Button").PerformClick();
                // A successful save leaves the form hidden. Otherwise the form is closed here, and
                // the result is true either way so that the user ends.
                return !form.Visible || Close(form);
            });
            UserConfigurableParameter[] parameters = null;
            return connection.OutputHandler.OutputDocument(_pdf, ref parameters, "");
        }

        private static string RecentDocumentId(IConnection connection)
        {
            string id = null;
            connection.RecentDocumentProperty((int)RecentDocProperty.Id, ref id);
            return id;
        }

        /// <summary>
        /// In the browse dialog: selects the node at a path (opening its folders by double-click), tells whether OK
        /// may then be pressed, and chooses the node at another path with OK.
        /// </summary>
        private static bool Browse(BrowseFolders_Form form, string first, Action<bool> selectable, string chosen)
        {
            // The tree is reached by its designer name.
            var tree = Find<TreeView>(form, "treeView1");
            // An empty tree makes the user retry until the folders have loaded.
            if (tree.Nodes.Count == 0) return false;
            var ok = Find<Button>(form, "OK_Button");
            Select(tree, first);
            // Reports whether OK is enabled with the first path selected.
            selectable(ok.Enabled);
            Select(tree, chosen);
            ok.PerformClick();
            return true;
        }

        private static void Select(TreeView tree, string path)
        {
            var nodes = tree.Nodes;
            // Walks the path one segment at a time. Single throws when no node, or more than one,
            // has that text; WhenShown catches that and closes the form.
            foreach (string name in path.Split('/'))
            {
                tree.SelectedNode = nodes.Cast<TreeNode>().Single(n => n.Text == name);
                if (tree.SelectedNode.Nodes.Count == 0 && name != path.Split('/').Last())
                {
                    // Calls the protected double-click handler so that the form's handler can fill
                    // an empty intermediate node before the next segment is looked up.
                    typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(tree.SelectedNode, MouseButtons.Left, 2, 0, 0) });
                }
                nodes = tree.SelectedNode.Nodes;
            }
        }

        private static bool Close(Form form)
        {
            form.Close();
            return true;
        }

        /// <summary>
        /// Searches nested controls; exactly one control with that name must exist.
        /// </summary>
        private static T Find<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>Waits for the dialog (of this class name) to be shown and does to it what a user would, until that says it is done.</summary>
        private static void WhenShown<T>(Func<T, bool> user, string name = null) where T : Form
        {
            new Thread(() =>
            {
                // Polls every 100 ms, up to 300 times, for visible forms of type T with a created
                // handle, filtered by class name when one is given.
                for (int i = 0; i < 300; i++)
                {
                    Thread.Sleep(100);
                    foreach (var form in Application.OpenForms.OfType<T>().Where(f => (name == null || f.GetType().Name == name) && f.IsHandleCreated && f.Visible).ToList())
                    {
                        try
                        {
                            // Runs the user's steps on the form's own thread. True ends the
                            // watcher; false retries on the next poll.
                            if ((bool)form.Invoke(new Func<bool>(() => user(form)))) return;
                        }
                        catch (Exception)
                        {
                            // On any failure the close is queued without waiting, and the watcher
                            // ends.
                            form.BeginInvoke(new Action(form.Close));
                            return;
                        }
                    }
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>The server's properties of an object (first values), read over its CMIS object service.</summary>
        private Dictionary<string, string> ServerProperties(string id)
        {
            // Plain HTTP with MTOM, and a WS-Security username token, to reach the server's object
            // service.
            var binding = new BasicHttpBinding(BasicHttpSecurityMode.None) { MessageEncoding = WSMessageEncoding.Mtom };
            var client = new ObjectServicePortClient(binding, new EndpointAddress(_url + "/ObjectService"));
            client.Endpoint.Behaviors.Add(new WSSecurity.UsernameTokenBehavior(User, Password));
            // Reads each property's "value" field by reflection and keeps its first element as
            // text; a property with no values maps to null.
            return client.getObject("main", id, null, null, null, null, null, null, null).properties.Items
                .ToDictionary(p => p.propertyDefinitionId, p => (p.GetType().GetField("value").GetValue(p) as Array)?.GetValue(0)?.ToString());
        }

        private sealed class Log : ILogging
        {
            /// <summary>
            /// Discards every message, because the tests check results instead of logs.
            /// </summary>
            public void LogPluginMessage(string log_message, PluginDebugLevel log_level) { }

            public void LogUserErrorMessage(string error_message) { }
        }

        public void Dispose()
        {
            // Stops the server process; the repository and PDF folders are left in place.
            _server.Kill();
            _server.Dispose();
        }
    }
}

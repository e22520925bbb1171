namespace PriraTor.Tests.Framework.DorsaRix
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using PriraTor.Interfaces;
    using PriraTor.Plugins.DorsaRix;
    using PriraTor.Tests.Framework.PluginUtils;
    using Xunit;

    /// <summary>
    /// The DorsaRix plugin's jobs as the host runs them, with the connector stand-in beside the plugin and the server
    /// stand-in (stubs/DorsaRixServer) on a copy of its sample library; dialogs are answered as a user would. Only the
    /// jobs that show a dialog are here (the PluginHost runs without one): the others run through it in
    /// tests/PriraTor.Tests/Plugins/DorsaRix.
    /// </summary>
    [Collection(FormsCollection.Name)]
    public sealed class DorsaRixTests : IDisposable
    {
        /// <summary>
        /// A fresh library folder for each test instance. The server writes into it; one test reads
        /// library.xml afterwards to find a created folder.
        /// </summary>
        private readonly string _library = TestPaths.NewFolder();
        private readonly Process _server;
        private readonly string _url;
        private readonly TestPluginHost _host = new TestPluginHost();
        /// <summary>
        /// One connection per test. Its KFI, import and output handlers are the jobs under test,
        /// and Connect must run on it first.
        /// </summary>
        private readonly Connection_Class _connection = new Connection_Class();

        /// <summary>
        /// Runs once, before the first test of this class.
        /// </summary>
        static DorsaRixTests() => TestPluginHost.InstallInPluginHost("PriraTor.Plugins.DorsaRix");

        public DorsaRixTests()
        {
            // The variable is set for the whole process, so code that finds its configuration
            // folder by XDG_CONFIG_HOME uses the shared test folder instead of the user's own.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", PluginSettingsTests.AppData);
            var sample = Path.Combine(TestPaths.Root, "stubs", "DorsaRixServer", "sample");
            foreach (var file in Directory.GetFiles(sample, "*", SearchOption.AllDirectories))
            {
                // Keeps the path relative to the sample folder: sample\a\b.xml is copied to
                // <library>\a\b.xml.
                var copy = Path.Combine(_library, file.Substring(sample.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            // Port 0 lets the system choose a free loopback port, which is released at once for
            // the server to bind.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var server = Path.Combine(TestPaths.Root, "stubs", "DorsaRixServer", "bin", "Debug", "net10.0", "DorsaRixServer.dll");
            _server = Process.Start(new ProcessStartInfo("dotnet", $"\"{server}\" {port} \"{_library}\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // Waits for the server's first output line before any test connects.
            _server.StandardOutput.ReadLine();
            // The plugin is given this base URL, including the /dorsarix/ path, as its host.
            _url = $"http://127.0.0.1:{port}/dorsarix/";
        }

        public void Dispose()
        {
            _server.Kill();
            _server.Dispose();
        }

        /// <summary>The connect job: initialise, then connect with the host, user and password.</summary>
        private bool Connect() =>
            _host.Start(_connection, "host", _url, "AuthenticationType", "Credentials", "username", "scanner", "password", "scan");

        /// <summary>A KFI browse of the given type with the other parameters given as id, value...; values_out as it ends.</summary>
        private int Browse(string type, ref string[] values_out, params string[] id_values)
        {
            // Builds the browse parameters from alternating id/value texts, with "browse type"
            // always first. For example, Browse("Lookup", ref v, "lookup field", x) passes
            // ("browse type", "Lookup") and then ("lookup field", x).
            var parameters = TestPluginHost.Values(_connection.KFIHandler.FieldBrowseParameters, new[] { "browse type", type }.Concat(id_values).ToArray());
            // A one-element array passed by ref; the tests never read what it holds afterwards.
            var hidden = new string[1];
            return _connection.KFIHandler.BrowseField(ref parameters, ref values_out, ref hidden);
        }

        #region Dialogs

        /// <summary>
        /// Checks the direct children first, then searches each child's subtree in order, so a
        /// shallow match wins over a deeper one. Returns null when nothing matches.
        /// </summary>
        private static T Find<T>(Control parent) where T : Control =>
            parent.Controls.OfType<T>().FirstOrDefault() ?? parent.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(c => c != null);

        /// <summary>
        /// Searches every descendant for the first visible button whose text matches exactly.
        /// Throws when there is none, so a missing button fails the test inside the handler.
        /// </summary>
        private static void Click(Form form, string text) =>
            ((Button)Controls(form).First(c => c is Button && c.Text == text && c.Visible)).PerformClick();

        /// <summary>
        /// Flattens the control tree in pre-order: each control comes before its own descendants.
        /// </summary>
        private static IEnumerable<Control> Controls(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));

        /// <summary>In the folder dialog: opens each folder of the path by double-click, selects the last name and clicks OK.</summary>
        private static void ChooseInTree(params string[] names) => FormUser.WhenShown("ChooseFolder_Form", f => Find<TreeView>(f).Nodes.Count > 0, form =>
        {
            var tree = Find<TreeView>(form);
            var nodes = tree.Nodes;
            TreeNode node = null;
            foreach (var name in names)
            {
                // For each name after the first, the node matched before it gets a left
                // double-click. The TreeView's non-public OnNodeMouseDoubleClick raises
                // NodeMouseDoubleClick as a real double-click would, so the form's double-click
                // handling runs before that node's children are searched.
                if (node != null)
                {
                    typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0) });
                    nodes = node.Nodes;
                }
                // Exactly one node per level must carry the name, or Single throws. With ("Sales",
                // "Invoices", "March.pdf"), Sales and Invoices are double-clicked, and March.pdf
                // is matched and then selected without a double-click.
                node = nodes.Cast<TreeNode>().Single(n => n.Text == name);
            }
            tree.SelectedNode = node;
            Click(form, "OK");
        });

        /// <summary>In a list dialog: selects (or ticks) the rows with a column of the given texts and clicks OK.</summary>
        private static void ChooseInList(string form_class, params string[] rows) => FormUser.WhenShown(form_class, f => Find<ListView>(f).Items.Count > 0, form =>
        {
            foreach (ListViewItem item in Find<ListView>(form).Items)
            {
                // A row is both selected and ticked when any of its cells matches one of the
                // texts. Every other row is cleared of both, so no earlier selection carries over.
                item.Selected = item.Checked = item.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(c => rows.Contains(c.Text));
            }
            Click(form, "OK");
        });

        #endregion

        [Fact]
        public void Import_DownloadsTheChosenDocumentIntoTheImportFolder()
        {
            Connect();
            var folder = TestPaths.NewFolder();
            UserConfigurableParameter[] parameters = null;
            string path = null;
            // The handler is queued before the job runs, because the job opens the folder form
            // during the call.
            ChooseInTree("Sales", "Invoices", "March.pdf");

            Assert.Equal(1, _connection.ImportHandler.ImportDocument(folder, ref parameters, ref path));

            Assert.Equal(Path.Combine(folder, "March.pdf"), path);
            // The downloaded text must equal the library's stored file for id 100, the same id the
            // connection records as LastDocumentId.
            Assert.Equal(File.ReadAllText(Path.Combine(_library, "files", "100", "1.pdf")), File.ReadAllText(path));
            Assert.Equal(100, _connection.LastDocumentId);
        }

        [Fact]
        public void Kfi_FolderBrowseReturnsTheChosenFolder()
        {
            Connect();
            var values = new string[1];
            ChooseInTree("Sales", "Invoices");

            Assert.Equal(1, Browse("Folder", ref values));
            Assert.Equal(@"\Sales\Invoices", values[0]);
        }

        [Fact]
        public void Kfi_FolderBrowseCreatesAFolderInTheSelectedOne()
        {
            Connect();
            var values = new string[1];
            // The create-folder handler types the new name. It is needed because clicking Create
            // Folder in the handler below opens that form.
            FormUser.WhenShown("CreateFolder_Form", f => true, form =>
            {
                Find<TextBox>(form).Text = "2025";
                Click(form, "OK");
            });
            FormUser.WhenShown("ChooseFolder_Form", f => Find<TreeView>(f).Nodes.Count > 0, form =>
            {
                var tree = Find<TreeView>(form);
                tree.SelectedNode = tree.Nodes[0];
                Click(form, "Create Folder");
                // After the click, the new folder must already show as a child of the first top
                // node; Single throws otherwise.
                tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "2025");
                Click(form, "OK");
            });

            Assert.Equal(1, Browse("Folder", ref values));
            Assert.Equal(@"\Sales\2025", values[0]);
            // Checks the server's own library.xml: the element for the new folder must sit under
            // the element whose DomainName is Sales.
            Assert.Equal("Sales", XDocument.Load(Path.Combine(_library, "library.xml")).Descendants("folder")
                .Single(f => (string)f.Attribute("Name") == "2025").Parent.Attribute("DomainName").Value);
        }

        [Fact]
        public void Kfi_OnlyLookupFieldsAreOffered_AndTheOneChosenForAFieldBrowsesItsOptions()
        {
            Connect();
            var parameters = _connection.KFIHandler.FieldBrowseParameters;
            string lookup = null;
            string[] offered = null;
            FormUser.WhenShown("ChooseLookupField_Form", f => Find<ListView>(f).Items.Count > 0, form =>
            {
                // The second column holds the field names, so this records exactly what the form
                // offered.
                offered = Find<ListView>(form).Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
                Find<ListView>(form).Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "Supplier").Selected = true;
                Click(form, "OK");
            });
            // The chosen field comes back in lookup, which the browse below passes back as its
            // "lookup field" parameter.
            Assert.Equal(1, _connection.KFIHandler.EditCustomParameter("lookup field", ref parameters, ref lookup));
            // Amount, a text field of the same set, has no options to list.
            Assert.Equal(new[] { "Supplier" }, offered);

            // values goes in holding an earlier entry and must come out holding only the chosen
            // row.
            var values = new[] { "B" };
            ChooseInList("LookupList_Form", "B02");

            Assert.Equal(1, Browse("Lookup", ref values, "lookup field", lookup));
            Assert.Equal(new[] { "B02" }, values);
        }

        [Fact]
        public void Kfi_WorkflowBrowseReturnsTheFlowWithThePlayersItNeeds()
        {
            Connect();
            var values = new string[1];
            // The handlers are queued in the order the forms open: first the flow list, then the
            // member list, where two rows are ticked.
            ChooseInList("LookupList_Form", "Approve");
            ChooseInList("ChooseMember_Form", "Jane Doe (jdoe)", "Clerks (Sales)");

            Assert.Equal(1, Browse("Workflow", ref values, "default path", @"\Sales\Invoices"));
            // The result joins its parts with "::".
            Assert.Equal("42::7::3", values[0]);
        }

        [Fact]
        public void Kfi_DocumentTypeBrowseReturnsNameAndId()
        {
            Connect();
            var values = new string[1];
            ChooseInList("ChooseFromList_Form", "Letter");

            Assert.Equal(1, Browse("Document Type", ref values));
            // Name and id come back joined by "::".
            Assert.Equal("Letter::13", values[0]);
        }

        [Fact]
        public void Output_DefaultPathIsChosenInTheFolderDialog()
        {
            // OutputDocument shows a WPF window, which Mono lacks: the rest of the job is followed through the code.
            var parameters = _connection.OutputHandler.OutputParameters;
            // The parameters are read before Connect; only EditCustomParameter needs the
            // connection.
            string path = null;
            Connect();
            ChooseInTree("Sales", "Invoices");

            Assert.Equal(1, _connection.OutputHandler.EditCustomParameter("default path", ref parameters, ref path));
            Assert.Equal(@"\Sales\Invoices", path);
        }
    }
}

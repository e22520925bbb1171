namespace PriraTor.Tests.Framework.LivelinkECM
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using PriraTor.Interfaces;
    using PriraTor.Plugins.LivelinkECM;
    using PriraTor.Plugins.LivelinkECM.Forms;
    using PriraTor.Tests.Framework.PluginUtils;
    using Xunit;

    /// <summary>
    /// The LivelinkECM plugin (118) as the PluginHost drives it, with each connector DLL (111: V10.0, 112: V10.5),
    /// against the CWS stand-in (stubs/CwsServer) on a free loopback port. Its dialogs run with the other form tests.
    /// Only the jobs that show a dialog are here (the PluginHost runs without one): the others run through it in
    /// tests/PriraTor.Tests/Plugins/LivelinkECM.
    /// </summary>
    [Collection(FormsCollection.Name)]
    public sealed class LivelinkECMTests : IDisposable
    {
        /// <summary>
        /// The per-test folder holds the copied sample data and contract, the store/ folder the
        /// server writes, and the import folder.
        /// </summary>
        private readonly string _folder = TestPaths.NewFolder();
        private readonly Process _server;
        /// <summary>
        /// The server's base address, without a trailing slash, given to the plugin as its Host
        /// setting.
        /// </summary>
        private readonly string _host;
        private readonly TestPluginHost _pluginHost = new TestPluginHost();

        public LivelinkECMTests()
        {
            // The dialogs save their place on closing.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", PluginSettingsTests.AppData);
            string server = Path.Combine(TestPaths.Root, "stubs", "CwsServer", "bin", "Debug", "net10.0");
            foreach (var file in new[] { "sample-data.json", "contract.pdf" })
            {
                // The server's store/ folder appears beside the data file it is given, so working
                // on a copy keeps each test's writes in its own folder. contract.pdf is also the
                // reference for the import test.
                File.Copy(Path.Combine(server, file), Path.Combine(_folder, file));
            }
            // Binding port 0 lets the system choose a free port. The listener is then stopped so
            // that the server can bind that port itself.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _server = Process.Start(new ProcessStartInfo("dotnet", $"\"{Path.Combine(server, "CwsServer.dll")}\" {port} \"{Path.Combine(_folder, "sample-data.json")}\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            // Reading the server's first output line blocks until it has started.
            _server.StandardOutput.ReadLine();
            _host = $"http://127.0.0.1:{port}";
        }

        public void Dispose()
        {
            // Waiting for the exit makes sure the server is gone before the next test starts its
            // own.
            _server.Kill();
            _server.WaitForExit();
        }

        /// <summary>The Connect job: the plugin initialised by the host and connected to the stand-in with this server version.</summary>
        private Connection Connected(string version)
        {
            var connection = new Connection();
            // Settings are passed as name and value pairs: Host, Username, Password,
            // AuthenticationMode Credentials and ServerVersion. Start returns true once connected.
            Assert.True(_pluginHost.Start(connection, "Host", _host, "Username", "scanner", "Password", "scan", "AuthenticationMode", "Credentials", "ServerVersion", version));
            return connection;
        }

        /// <summary>The stand-in's record of a node (store/id.xml).</summary>
        private XElement Stored(int id) => XElement.Load(Path.Combine(_folder, "store", id + ".xml"));

        /// <summary>
        /// Single: exactly one stored record may carry the name, or this throws. Its id attribute
        /// is read as an int.
        /// </summary>
        private int StoredId(string name) => (int)Directory.GetFiles(Path.Combine(_folder, "store"), "*.xml")
            .Select(XElement.Load).Single(n => (string)n.Attribute("name") == name).Attribute("id");

        /// <summary>Waits (up to 30 s) for the dialog shown next and does to it, on its thread, what a user would.</summary>
        private static void WhenShown<TForm>(Action<TForm> user) where TForm : Form
        {
            // After 30 s the thread gives up, and an unanswered dialog stays open.
            var deadline = DateTime.Now.AddSeconds(30);
            // Forms of the type already open are recorded first, so a dialog left open earlier is
            // never acted on in place of the new one.
            var earlier = Application.OpenForms.OfType<TForm>().ToList();
            new Thread(() =>
            {
                while (DateTime.Now < deadline)
                {
                    Thread.Sleep(100);
                    TForm form;
                    try
                    {
                        // OpenForms is read here, off the UI thread, so it can change during the
                        // read and throw.
                        form = Application.OpenForms.OfType<TForm>().FirstOrDefault(f => !earlier.Contains(f));
                    }
                    catch (InvalidOperationException)
                    {
                        // The UI thread changed the list while it was read: read it again.
                        continue;
                    }
                    if (form != null && form.IsHandleCreated && form.Visible)
                    {
                        // A user action that fails closes the dialog, so that the test goes on to fail.
                        form.Invoke(new Action(() =>
                        {
                            try
                            {
                                user(form);
                            }
                            catch (Exception ex)
                            {
                                Console.Error.WriteLine(ex);
                                form.Close();
                            }
                        }));
                        // The thread acts once and ends, so each WhenShown answers one dialog.
                        return;
                    }
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Depth first: a direct child of the type wins; otherwise each child is searched in order.
        /// Returns null when none is found.
        /// </summary>
        private static T Find<T>(Control control) where T : Control =>
            control.Controls.OfType<T>().FirstOrDefault() ?? control.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(c => c != null);

        /// <summary>Opens the tree along the path of node names and picks the last, then OK.</summary>
        private static void Pick(Form form, params string[] path)
        {
            var tree = Find<TreeView>(form);
            var nodes = tree.Nodes;
            TreeNode node = null;
            foreach (var name in path)
            {
                // Single: each name must match exactly one node among the current children. Each
                // node is expanded before its own children are searched, as a user opening the
                // tree would.
                node = nodes.Cast<TreeNode>().Single(n => n.Text == name);
                node.Expand();
                nodes = node.Nodes;
            }
            // The last node on the path is selected, then the form's accept button is clicked.
            tree.SelectedNode = node;
            ((Button)form.AcceptButton).PerformClick();
        }

        private int Browse(Connection connection, out string value, out string hidden, params string[] id_values)
        {
            // id_values are setting id and value pairs, for example "Browse", "Category".
            var parameters = TestPluginHost.Values(connection.KFIHandler.FieldBrowseParameters, id_values);
            // BrowseField fills slot 0 of each one-element array by ref. For example, Invoices
            // gives value "Invoices" and hidden "2100||-2000".
            string[] values = { "" }, hidden_values = { "" };
            int result = connection.KFIHandler.BrowseField(ref parameters, ref values, ref hidden_values);
            value = values[0];
            hidden = hidden_values[0];
            return result;
        }

        [Theory]
        [InlineData("V10.0")]
        [InlineData("V10.5")]
        public void Import_FetchesThePickedDocumentIntoTheImportFolder(string version)
        {
            var connection = Connected(version);
            WhenShown<BrowseFolders_Form>(form => Pick(form, "Enterprise", "Invoices", "Contract"));
            var parameters = connection.ImportHandler.ImportParameters;
            // The import folder is created inside the test folder. ImportDocument sets path to the
            // file it wrote.
            string import_folder = Directory.CreateDirectory(Path.Combine(_folder, "import")).FullName, path = null;

            // 1 is returned for the imported document. The file keeps the picked node's name, here
            // Contract.pdf, and its bytes must equal the copied contract.pdf.
            Assert.Equal(1, connection.ImportHandler.ImportDocument(import_folder, ref parameters, ref path));

            Assert.Equal(Path.Combine(import_folder, "Contract.pdf"), path);
            Assert.Equal(File.ReadAllBytes(Path.Combine(_folder, "contract.pdf")), File.ReadAllBytes(path));
            // The imported node becomes the plugin's recent document, 2103, which the Output test
            // uses as its previous document.
            Assert.Equal("2103", Recent(connection));
        }

        [Theory]
        [InlineData("V10.0")]
        [InlineData("V10.5")]
        public void Kfi_FolderBrowse_ReturnsTheFolderAndItsId(string version)
        {
            var connection = Connected(version);
            WhenShown<BrowseFolders_Form>(form => Pick(form, "Enterprise", "Invoices"));

            // A return of 1 means a folder was picked. The hidden value pairs the folder id 2100
            // with a second number after ||.
            Assert.Equal(1, Browse(connection, out var value, out var hidden, "Browse", "Enterprise Workspace", "Select", "Folder Only"));

            Assert.Equal(("Invoices", "2100||-2000"), (value, hidden));
        }

        [Fact]
        public void Upload_BrowsesTheFolderField_AndOffersTheCategorysAttributesAsFields()
        {
            var connection = Connected("V10.5");
            WhenShown<BrowseFolders_Form>(form => Pick(form, "Enterprise", "Invoices"));
            var parameters = connection.UploadHandler.UploadParameters;
            // The Category field carries "5000||-2000", the hidden value the category browse
            // returns for Invoice.
            UploadTargetField[] fields = TestPluginHost.Fields("Category", "5000||-2000"), custom_fields = null;
            string value = "";

            // The folder field is browsed the same way as in KFI and gets the Invoices hidden
            // value.
            Assert.Equal(1, connection.UploadHandler.BrowseStaticFieldValue("Document/Folder", ref value, ref parameters, ref fields));
            Assert.Equal("2100||-2000", value);
            Assert.Equal(1, connection.UploadHandler.GetCustomUploadFields(ref fields, ref parameters, ref custom_fields));
            // Custom field names start with the category id and ::1::, then the attribute name;
            // the inner attributes of Lines follow under Lines::0::. Each field's type follows
            // after a space, with "(Popup)" for Status.
            Assert.Equal(new[] { "5000::1::Invoice Number String", "5000::1::Amount Integer", "5000::1::Status String (Popup)", "5000::1::Lines::0::Item String", "5000::1::Lines::0::Quantity Integer" },
                custom_fields.Select(f => f.FieldName + " " + f.SelectedType));
        }

        [Fact]
        public void Kfi_FolderBrowse_HidesHiddenItemsUnlessAsked()
        {
            var connection = Connected("V10.0");
            string[] shown = null, shown_all = null;
            WhenShown<BrowseFolders_Form>(form =>
            {
                var tree = Find<TreeView>(form);
                tree.Nodes[0].Expand();
                shown = tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
                // Closing the dialog without OK makes Browse return 0, which is checked right
                // after.
                form.Close();
            });
            Assert.Equal(0, Browse(connection, out _, out _, "Browse", "Enterprise Workspace", "Select", "Folder Only"));
            WhenShown<BrowseFolders_Form>(form =>
            {
                var tree = Find<TreeView>(form);
                tree.Nodes[0].Expand();
                shown_all = tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
                form.Close();
            });
            // "ShowHiddenItems" set to "Yes" adds the hidden Archive folder after Invoices.
            Assert.Equal(0, Browse(connection, out _, out _, "Browse", "Enterprise Workspace", "Select", "Folder Only", "ShowHiddenItems", "Yes"));

            Assert.Equal(new[] { "Invoices" }, shown);
            Assert.Equal(new[] { "Invoices", "Archive" }, shown_all);
        }

        [Theory]
        [InlineData("V10.0")]
        [InlineData("V10.5")]
        public void Kfi_MemberBrowse_ReturnsTheSearchedMemberAndItsId(string version)
        {
            var connection = Connected(version);
            WhenShown<BrowseMembers_Form>(form =>
            {
                // Typing "sc" and clicking the panel's only button searches the members, and only
                // "scanner" matches.
                Find<TextBox>(form).Text = "sc";
                Find<Panel>(form).Controls.OfType<Button>().Single().PerformClick();
                var list = Find<ListView>(form);
                Assert.Equal(new[] { "scanner" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                list.Items[0].Selected = true;
                ((Button)form.AcceptButton).PerformClick();
            });

            Assert.Equal(1, Browse(connection, out var value, out var hidden, "Browse", "Livelink Members"));

            // The hidden value is the member's id.
            Assert.Equal(("scanner", "1002"), (value, hidden));
        }

        [Theory]
        [InlineData("V10.0")]
        [InlineData("V10.5")]
        public void Kfi_CategoryBrowse_ReturnsTheCategoryAndItsId(string version)
        {
            var connection = Connected(version);
            WhenShown<BrowseFolders_Form>(form => Pick(form, "Categories", "Invoice"));

            Assert.Equal(1, Browse(connection, out var value, out var hidden, "Browse", "Category"));

            Assert.Equal(("Invoice", "5000||-2000"), (value, hidden));
        }

        [Theory]
        [InlineData("V10.0")]
        [InlineData("V10.5")]
        public void Kfi_ClassificationBrowse_ReturnsTheClassificationAndItsId(string version)
        {
            var connection = Connected(version);
            WhenShown<BrowseClassifications_Form>(form => Pick(form, "Classification Workspace", "Finance"));

            Assert.Equal(1, Browse(connection, out var value, out var hidden, "Browse", "Classification Workspace"));

            // For a classification the hidden value is a bare id, without the || part that folders
            // and categories carry.
            Assert.Equal(("Finance", "7001"), (value, hidden));
        }

        [Fact]
        public void Kfi_AttributePopup_ReturnsThePickedValidValue()
        {
            var connection = Connected("V10.0");
            WhenShown<ChooseFromList_Form>(form =>
            {
                var list = Find<ListView>(form);
                Assert.Equal(new[] { "Open", "Paid", "Disputed" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                list.Items[1].Selected = true;
                ((Button)form.AcceptButton).PerformClick();
            });

            // Attribute names the popup attribute in the same form as the upload field names. Its
            // valid values are listed in order, so index 1 gives "Paid".
            Assert.Equal(1, Browse(connection, out var value, out _, "Browse", "Category Attribute Popup", "Attribute", "5000::1::Status"));

            Assert.Equal("Paid", value);
        }

        [Theory]
        [InlineData("V10.0")]
        [InlineData("V10.5")]
        public void Output_SavesTheScanIntoThePickedFolder(string version)
        {
            var connection = Connected(version);
            string scan = Path.Combine(_folder, "page.pdf");
            File.WriteAllText(scan, "%PDF-1.4 page");
            WhenShown<Output_Form>(form => Pick(form, "Enterprise", "Invoices"));
            var parameters = connection.OutputHandler.OutputParameters;

            // An empty previous document id lets the folder picked in the dialog decide where the
            // scan is saved.
            Assert.Equal(1, connection.OutputHandler.OutputDocument(scan, ref parameters, ""));

            int id = StoredId("page.pdf");
            // The new node's parent is Invoices, 2100, and its content is stored under
            // store/<id>/1/ with the scan's file name.
            Assert.Equal(2100, (int)Stored(id).Attribute("parentId"));
            Assert.Equal(File.ReadAllBytes(scan), File.ReadAllBytes(Path.Combine(_folder, "store", id.ToString(), "1", "page.pdf")));
        }

        [Fact]
        public void Output_OnThePreviousDocument_SavesTheScanAsItsNewVersion()
        {
            var connection = Connected("V10.0");
            string scan = Path.Combine(_folder, "page.pdf");
            File.WriteAllText(scan, "%PDF-1.4 page");
            // The dialog is only accepted, because the target comes from the previous document id,
            // not from a pick.
            WhenShown<Output_Form>(form => ((Button)form.AcceptButton).PerformClick());
            var parameters = connection.OutputHandler.OutputParameters;

            // Passing 2103, the Contract imported from the sample data, saves the scan into that
            // node.
            Assert.Equal(1, connection.OutputHandler.OutputDocument(scan, ref parameters, "2103"));

            // The node's versions are listed in order: the original contract.pdf first, then
            // page.pdf.
            Assert.Equal(new[] { "contract.pdf", "page.pdf" }, Stored(2103).Elements("version").Select(v => (string)v.Attribute("file")));
        }

        private static string Recent(Connection connection)
        {
            string value = null;
            // Property 1 of the recent document is read through ref into value. The import test
            // expects 2103 here.
            connection.RecentDocumentProperty(1, ref value);
            return value;
        }
    }
}

/*
 * Each test copies the objpb sample repository into a new store folder and points OBJPB_STORE
 * there. It also sets XDG_CONFIG_HOME and empties the RALROTRO cache, so changes a test makes to
 * the objects stay in that test. Connect starts the plugin as alice through TestPluginHost. Browse
 * turns "name, value" pairs into KFI browse parameters and runs BrowseField for one field. The
 * dialog helpers must be registered with FormUser.WhenShown before Browse is called, because
 * Browse blocks while the dialog is open. They wait for the named form class to be ready, make the
 * pick and click OK.
 */
namespace PriraTor.Tests.Framework.Objective
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using ObjectivePlugin.Plugin;
    using PriraTor.Tests.Framework.PluginUtils;
    using Xunit;

    /// <summary>
    /// The Objective plugin's KFI browses that show a dialog, which the PluginHost (no window, dialogs suppressed) can't
    /// carry, called directly under xvfb on the objpb stand-in (stubs/objpb, loaded through the plugin's dllmap) over a
    /// copy of its sample repository; dialogs are answered as a user would. The other jobs: tests/PriraTor.Tests/Plugins/Objective.
    /// </summary>
    [Collection(FormsCollection.Name)]
    public sealed class ObjectivePluginTests : IDisposable
    {
        /// <summary>
        /// This path is static, so every test writes and deletes the same file. The forms
        /// collection keeps these tests from running at the same time.
        /// </summary>
        private static readonly string Customisations = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ralrotro_customisations.txt");
        private readonly string _store = TestPaths.NewFolder();
        private readonly TestPluginHost _host = new TestPluginHost();
        private readonly PluginConnection _connection = new PluginConnection();

        public ObjectivePluginTests()
        {
            // Environment variables are process-wide and are set before Connect, so the plugin
            // reads these values when it starts.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", PluginSettingsTests.AppData);
            var sample = Path.Combine(TestPaths.Root, "stubs", "objpb", "sample");
            foreach (var file in Directory.GetFiles(sample, "*", SearchOption.AllDirectories))
            {
                // Cutting off the sample path and its separator keeps the relative layout, so
                // sample/objects/fA0 is copied to the store as objects/fA0.
                var copy = Path.Combine(_store, file.Substring(sample.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            Environment.SetEnvironmentVariable("OBJPB_STORE", _store);
            // The RALROTRO browse modes are offered beside a ralrotro_customisations.txt; their caches start empty.
            File.WriteAllText(Customisations, "");
            // The RALROTRO cache lives under the machine-wide application data folder, so it is
            // deleted here to make each test start with an empty cache.
            var cache = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "FenbeVo", "PriraTor", "Cache", "RALROTRO");
            if (Directory.Exists(cache))
            {
                Directory.Delete(cache, true);
            }
        }

        public void Dispose()
        {
            _connection.Disconnect(true);
            File.Delete(Customisations);
        }

        /// <summary>Initialises, then connects to the server and port as Alice.</summary>
        private bool Connect() =>
            _host.Start(_connection, "Server", "objective.local", "Port", "8080", "Login", "alice", "Password", "secret");

        /// <summary>A KFI browse in the given mode with the other parameters given as id, value...; value as the field ends.</summary>
        private int Browse(string mode, ref string value, params string[] id_values)
        {
            // "Browse Mode" always comes first, then the caller's pairs. For example,
            // Browse("Users", ref v) passes only Browse Mode = Users.
            var parameters = TestPluginHost.Values(_connection.KFIHandler.FieldBrowseParameters, new[] { "Browse Mode", mode }.Concat(id_values).ToArray());
            // One field is browsed, so the value and hidden arrays each hold one entry. The hidden
            // value is not read.
            var values = new[] { value };
            var hidden = new string[1];
            var result = _connection.KFIHandler.BrowseField(ref parameters, ref values, ref hidden);
            value = values[0];
            // The tests expect 1 when the user picks something and clicks OK.
            return result;
        }

        #region Dialogs

        /// <summary>
        /// Walks the controls depth-first, including those nested in panels, but leaves out the
        /// parent itself.
        /// </summary>
        private static IEnumerable<Control> Controls(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));

        /// <summary>
        /// First throws if the form holds no control of type T.
        /// </summary>
        private static T Find<T>(Form form) where T : Control => Controls(form).OfType<T>().First();

        private static void ClickOK(Form form) => ((Button)Controls(form).First(c => c is Button && c.Text == "OK")).PerformClick();

        /// <summary>In a tree dialog: opens each node of the path, selects the last and clicks OK.</summary>
        private static void ChooseInTree(string form_class, params string[] path) => FormUser.WhenShown(form_class, f => Find<TreeView>(f).Nodes.Count > 0, form =>
        {
            // Each step looks up the name among the previous node's children, or the root nodes at
            // the start. The previous node is expanded first, so the last node is selected without
            // being expanded.
            var nodes = Find<TreeView>(form).Nodes;
            TreeNode node = null;
            foreach (var name in path)
            {
                node?.Expand();
                // Single throws if a name is missing or appears twice at that level.
                node = (node?.Nodes ?? nodes).Cast<TreeNode>().Single(n => n.Text == name);
            }
            node.TreeView.SelectedNode = node;
            ClickOK(form);
        });

        /// <summary>In a list dialog: selects the row of the given text and clicks OK, the rows offered kept in shown.</summary>
        private static void ChooseInList(string form_class, string row, List<string> shown = null) => FormUser.WhenShown(form_class, f => Find<ListView>(f).Items.Count > 0, form =>
        {
            // The rows are copied before one is selected, and kept in the order the list offers
            // them.
            var items = Find<ListView>(form).Items.Cast<ListViewItem>().ToList();
            shown?.AddRange(items.Select(i => i.Text));
            items.Single(i => i.Text == row).Selected = true;
            ClickOK(form);
        });

        #endregion

        [Fact]
        public void Kfi_FoldersAndFiles_ReturnsThePickedFolder()
        {
            Connect();
            // The pick follows the path Objective, Finance, Invoices 2024, starting from parent
            // fA0.
            ChooseInTree("FolderBrowse_Form", "Objective", "Finance", "Invoices 2024");
            var value = "";

            Assert.Equal(1, Browse("Folders And Files", ref value, "Start At Parent ID", "fA0"));
            // The result has the form "name -obj$ID id".
            Assert.Equal("Invoices 2024 -obj$ID fA3", value);
        }

        [Fact]
        public void Kfi_DocumentTypes_ReturnsThePickedSubtype()
        {
            Connect();
            ChooseInTree("DocTypeBrowse_Form", "Document", "Report");
            var value = "";

            Assert.Equal(1, Browse("Document Types", ref value, "Root Object Types", "Document"));
            Assert.Equal("Report -obj$ID dotdA100", value);
        }

        [Fact]
        public void Kfi_DocumentTypes_OffersEverySubtype_WhenTheirNamesRunPastTheFirstBuffer()
        {
            // A hundred more subtypes of Document: their names need more than the 2000 characters the first call offers.
            for (var i = 0; i < 100; i++)
            {
                // Each name, such as "Archived Correspondence Type 000", is 32 characters long. A
                // hundred of them come to 3200 characters, beyond the 2000 of the first call.
                File.WriteAllText(Path.Combine(_store, "objects", "dotdA" + (300 + i)), $"name=Archived Correspondence Type {i:000}\nid_supertype=dotdA9\n");
            }
            Connect();
            ChooseInTree("DocTypeBrowse_Form", "Document", "Report");
            var value = "";

            Assert.Equal(1, Browse("Document Types", ref value, "Root Object Types", "Document"));
            // The pick is the same as in the shorter test, so the longer list must be read in full
            // without changing it.
            Assert.Equal("Report -obj$ID dotdA100", value);
        }

        [Fact]
        public void Kfi_Keywords_ReturnsTheKeywordWithItsPath()
        {
            Connect();
            ChooseInTree("KeywordBrowse_Form", "Finance", "Invoices");
            var value = "";

            // The start parent is given in the same "name -obj$ID id" form that a browse returns.
            Assert.Equal(1, Browse("Keywords", ref value, "Start At Parent ID", "Subjects -obj$ID dkwlA1"));
            Assert.Equal("Finance/Invoices -obj$ID kA2", value);
        }

        [Fact]
        public void Kfi_Users_StartAtTheTopGroupAndReturnThePickedUser()
        {
            Connect();
            ChooseInTree("GroupUserBrowse_Form", "Organisation", "Finance Team", "Bob Jones");
            var value = "";

            // No start parameter is passed, so the tree starts from the top group.
            Assert.Equal(1, Browse("Users", ref value));
            Assert.Equal("Bob Jones -obj$ID uA2", value);
        }

        [Fact]
        public void Kfi_Workflows_ReturnTheWorkflowWithTheCurrentUserAsSlipOwner()
        {
            Connect();
            ChooseInList("WorkflowBrowse_Form", "Invoice Approval");
            var value = "";

            Assert.Equal(1, Browse("Workflows", ref value, "Workflow Object Types", "Report"));
            // The value is "||"-separated: the workflow id, the signed-in user's id, then two
            // empty fields.
            Assert.Equal("wA1 || uA1 ||  || ", value);
        }

        [Fact]
        public void Kfi_SearchObjects_FindsObjectsUnderTheStartParent()
        {
            Connect();
            // The readiness check is always true. The text goes into the last TextBox, Search is
            // clicked, and the first result is picked.
            FormUser.WhenShown("Search_Form", f => true, form =>
            {
                Controls(form).OfType<TextBox>().Last().Text = "Exist";
                ((Button)Controls(form).First(c => c.Text == "Search")).PerformClick();
                Find<ListView>(form).Items[0].Selected = true;
                ClickOK(form);
            });
            var value = "";

            Assert.Equal(1, Browse("Search Objects", ref value, "Search Object Types", "Report", "Start At Parent ID", "fA2"));
            Assert.Equal("Existing Report -obj$ID A5", value);
        }

        [Fact]
        public void Kfi_FieldLookup_OffersTheValidationPolicysValues()
        {
            Connect();
            var shown = new List<string>();
            ChooseInList("ChooseFromList_Form", "East", shown);
            var value = "";

            Assert.Equal(1, Browse("Field Lookup", ref value, "Lookup List Field", "Region -obj$ID tA3"));
            // The values are listed in the order the dialog offers them.
            Assert.Equal(new[] { "North", "South", "East", "West" }, shown);
            Assert.Equal("East", value);
        }

        [Fact]
        public void Kfi_RalroTroDoctypes_OffersTheBatchsEnabledDocumentTypes()
        {
            Connect();
            var shown = new List<string>();
            ChooseInList("RalroTroDocTypeBrowse_Form", "Credit Note", shown);
            var value = "";

            Assert.Equal(1, Browse("RALROTRO Doctypes", ref value, "RALROTRO Scanner Batch", "Mailroom Batch"));
            Assert.Equal(new[] { "Invoice", "Credit Note" }, shown);
            Assert.Equal("Credit Note", value);
        }

        [Fact]
        public void Kfi_RalroTroWorkgroups_OffersTheEnabledWorkgroupsOfTheBatchsAgency()
        {
            Connect();
            var shown = new List<string>();
            ChooseInList("RalroTroWorkgroupsBrowse_Form", "Accounts Payable", shown);
            var value = "";

            Assert.Equal(1, Browse("RALROTRO Workgroups", ref value, "RALROTRO Scanner Batch", "Mailroom Batch"));
            Assert.Equal(new[] { "Accounts Payable" }, shown);
            Assert.Equal("Accounts Payable", value);
        }

        [Fact]
        public void Kfi_RalroTroWorkgroups_AlsoOffersTheManagingGroupWhenItIsAWorkgroup()
        {
            var objects = Path.Combine(_store, "objects");
            // Adds Claims Unit under gA30 with no workgroup category, and Claims Intake under it
            // as an enabled workgroup. It then rewrites gA20 so that it is managed by gA33 instead
            // of gA30.
            File.WriteAllText(Path.Combine(objects, "gA33"), "name=Claims Unit\nid_parent=gA30\nid_type_definition=dotdA202\n");
            File.WriteAllText(Path.Combine(objects, "gA34"), "name=Claims Intake\nid_parent=gA33\nid_type_definition=dotdA202\ncat.cA12.Is Disabled=N\ncat.cA12.Work to be Allocated=fA3\n");
            File.WriteAllText(Path.Combine(objects, "gA20"), File.ReadAllText(Path.Combine(objects, "gA20")).Replace("Managed By=gA30", "Managed By=gA33"));
            Connect();
            var shown = new List<string>();
            ChooseInList("RalroTroWorkgroupsBrowse_Form", "Claims Intake", shown);
            var value = "";

            Assert.Equal(1, Browse("RALROTRO Workgroups", ref value, "RALROTRO Scanner Batch", "Mailroom Batch"));
            // The names are sorted because the order of these two rows is not checked.
            Assert.Equal(new[] { "Claims Intake", "Claims Unit" }, shown.OrderBy(name => name));
        }
    }
}

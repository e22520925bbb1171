/*
 * Each test gets its own data folder seeded from the sample store, a server process working over
 * that folder, and the connector installed from its netstandard2.0 build and loaded through a
 * newly refreshed catalogue. The constructor fills the connector's connection settings with the
 * server's address and a valid login. Tests then call upload, tag browse and connection test
 * through the operation context and read the server's store.json afterwards. A list form is added
 * to the process-wide SharedUIServices for the connector's lifetime, and Dispose takes everything
 * down in the reverse order of setup.
 */
namespace PriraTor.Tests.LorroTraPM
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text.Json.Nodes;
    using System.Threading;
    using Microsoft.Extensions.DependencyInjection;
    using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
    using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using PriraTor.Connectors.Sdk.Client.Actions.Upload;
    using PriraTor.Connectors.Sdk.UI;
    using PriraTor.Integrations;
    using PriraTor.Integrations.Connectors.Client;
    using PriraTor.Integrations.Connectors.Client.Extensions;
    using PriraTor.Tests.IntegrationServices;
    using PriraTor.Tests.Integrations;
    using Xunit;
    using ActionResult = PriraTor.Connectors.Sdk.Client.ActionResult;

    /// <summary>
    /// The LorroTra Practice Management connector as the runtime hosts it in process (LorroTraPM.dll is a .NET Standard
    /// assembly), against the stand-in (stubs/LorroTraPracticeManagementServer: database PM, user scanner/scan, tags A, B,
    /// C, Invoices, Legal). No licence is installed, so the tests begin behind the manager's licence check.
    /// </summary>
    public sealed class LorroTraPMTests : IDisposable
    {
        /// <summary>
        /// A unique temporary folder holding the store, uploaded files and the installed
        /// application; Dispose removes it.
        /// </summary>
        private readonly string _data = Path.Combine(Path.GetTempPath(), "lorrotra-" + Guid.NewGuid().ToString("N"));
        private readonly StandInServer _server;
        /// <summary>
        /// Records which indices the connector preselects and answers as if the user chose A and C.
        /// </summary>
        private readonly ChooseFromList _form_tools = new ChooseFromList();
        /// <summary>
        /// Kept so that Dispose removes exactly this descriptor from the static list; otherwise it
        /// would remain for later tests in the process.
        /// </summary>
        private readonly ServiceDescriptor _form_tools_service;
        private readonly IConnectorAdapter _connector;
        private readonly IOperationContext _operation;
        private readonly SettingCollection _connection = new SettingCollection();
        private readonly ActionContext _context;

        public LorroTraPMTests()
        {
            // Walks up from the test output folder to the solution root to find the server's
            // sample and the connector's build.
            var root = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(root.FullName, "PriraTor.sln")))
                root = root.Parent;
            string stub = Path.Combine(root.FullName, "stubs", "LorroTraPracticeManagementServer");
            Directory.CreateDirectory(_data);
            // The server works on a copy of the sample store, so uploads change only this test's
            // copy.
            File.Copy(Path.Combine(stub, "sample", "store.json"), Path.Combine(_data, "store.json"));
            _server = new StandInServer("LorroTraPracticeManagementServer", _data);

            var connectors = Path.Combine(_data, "app", "Connectors");
            // Installed as a user installs it: the connector's build output alone.
            var folder = Directory.CreateDirectory(Path.Combine(connectors, "LorroTraPM")).FullName;
            // Only top-level files are copied, because the build output is taken as a flat folder.
            foreach (var file in Directory.GetFiles(Path.Combine(root.FullName, "projects", "LorroTraPM", "bin", "Debug", "netstandard2.0")))
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            var catalogue = new CatalogueFile(Path.Combine(_data, "app", "Integrations.json"), false, new ListLogger());
            // Scanning the Connectors folder adds the one assembly found to the catalogue; Single
            // fails setup if none or several are found.
            catalogue.RefreshConnectorAssemblies(connectors);
            var assembly = catalogue.ConnectorAssemblies.Single();
            // The host's UI composition hands the shared UI services (here the list form) to every connector's Load.
            _form_tools_service = ServiceDescriptor.Singleton<IFormTools>(_form_tools);
            // Added before Create, because the connector's Load takes the shared UI services at
            // that point.
            SharedUIServiceCollectionExtensions.SharedUIServices.Add(_form_tools_service);
            var services = new TestServices(IntegrationFolders.NoModules());
            // The same TestServices object is passed as both the licence query and the
            // service-collection factory.
            _connector = new ConnectorFactory(services, services, null, null, new ListLogger()).Create(assembly, assembly.ClientConnectors.Single());
            _operation = _connector.GetOperationContext();
            _context = new ActionContext(new ListLogger(), _connector.ServiceProvider);
            // ConnectionSettings fills _connection with the connector's definitions; the keys set
            // below exist only after this call.
            _operation.ConnectionSettings(_context, _connection);
            // Points at the server's port on loopback with the login the server accepts.
            _connection["ServerUrl"].Value = $"http://127.0.0.1:{_server.Port}";
            _connection["Database"].Value = "PM";
            _connection["Username"].Value = "scanner";
            _connection["Password"].Value = "scan";
        }

        /// <summary>
        /// Looked up again by action id on every use.
        /// </summary>
        private IUploadDocument Upload => _operation.GetActionProviderById<IUploadDocument>("UploadDocument");

        /// <summary>
        /// Builds a root field set with the UPRN and the Tags string and maps it to the SDK's
        /// IFieldSet with no definition.
        /// </summary>
        private static IFieldSet Fields(string uprn, string tags) => FieldSetMapper.Map(new FieldSet
        {
            Name = "Root",
            Fields = new List<TargetField> { new TargetField { Name = "UPRN", Value = uprn, SelectedType = "String" }, new TargetField { Name = "Tags", Value = tags, SelectedType = "String" } }
        }, null);

        /// <summary>
        /// Reads the store from disk each time, so it shows the server's latest write.
        /// </summary>
        private JsonArray Documents => JsonNode.Parse(File.ReadAllText(Path.Combine(_data, "store.json")))["Documents"].AsArray();

        [Fact]
        public void Upload_StoresTheFileUnderItsUprn_WithTheTagsGiven()
        {
            var pdf = Path.Combine(_data, "rates.pdf");
            File.WriteAllText(pdf, "%PDF-1.4 rates notice");

            // Tags are separated by ||, so Invoices||Legal becomes two tags, while the empty
            // string in the next upload gives none.
            Assert.Equal(ActionResult.Success, Upload.UploadDocument(_context, _connection, new SettingCollection(), Fields("100023336956", "Invoices||Legal"), pdf, null, null, null));
            Assert.Equal(ActionResult.Success, Upload.UploadDocument(_context, _connection, new SettingCollection(), Fields("100023336957", ""), pdf, null, null, null));

            // Documents are stored in upload order, so index 0 is the first upload.
            var (tagged, untagged) = (Documents[0], Documents[1]);
            Assert.Equal("100023336956", (string)tagged["Uprn"]);
            Assert.Equal(new[] { "Invoices", "Legal" }, tagged["Tags"].AsArray().Select(t => (string)t));
            Assert.Equal("%PDF-1.4 rates notice", File.ReadAllText(Path.Combine(_data, "files", (string)tagged["Id"], "rates.pdf")));
            Assert.Empty(untagged["Tags"].AsArray());
        }

        [Fact]
        public void BrowseTags_PreselectsTheStoredTagsTheServerLists_AndKeepsTheChosenOnes()
        {
            // A is first in the server's tag list and Z is not in it, so only index 0 should be
            // preselected.
            string value = "A||Z";

            // value is passed by ref: it goes in as the current tags and comes back as the user's
            // choice.
            var result = Upload.BrowseStaticFieldValue(_context, _connection, new SettingCollection(), Fields("", value), "Tags", ref value);

            Assert.Equal(ActionResult.Success, result);
            Assert.Equal(new[] { 0 }, _form_tools.Preselected);
            // ChooseFromList picks A and C, which come back joined with || in list order, and Z is
            // dropped.
            Assert.Equal("A||C", value);
        }

        [Fact]
        public void TestConnection_AcceptsTheRightSettingsOnly()
        {
            (bool, string) Test() => _operation.TestConnection(_context, _connection, CancellationToken.None).Result;

            // Test reads _connection on each call, so the changes made below take effect.
            Assert.Equal((true, ""), Test());
            _connection["Password"].Value = "wrong";
            // A wrong password fails with the login error, while an empty server URL fails
            // settings validation.
            Assert.Equal((false, "Invalid username or password"), Test());
            _connection["ServerUrl"].Value = "";
            Assert.Equal((false, "Connection settings are not valid"), Test());
        }

        public void Dispose()
        {
            // The operation context is disposed before the connector is unloaded, and the folder
            // is deleted only after the server that writes to it has stopped.
            _operation.Dispose();
            _connector.Unload();
            SharedUIServiceCollectionExtensions.SharedUIServices.Remove(_form_tools_service);
            _server.Dispose();
            Directory.Delete(_data, true);
        }

        /// <summary>The host's list form, as a user answers it: chooses A and C.</summary>
        private sealed class ChooseFromList : IFormTools
        {
            /// <summary>
            /// Set on each multi-select call so a test can check which indices the connector
            /// preselected.
            /// </summary>
            public int[] Preselected { get; private set; }

            public ActionResult ShowChooseFromListForm(string form_caption, string frame_caption, IEnumerable<string> available_items, IEnumerable<int> preselected_indices, bool allow_multiselect, out IEnumerable<int> selected_indices, string list_tooltip = null, IntPtr? owner_handle = null)
            {
                Preselected = preselected_indices.ToArray();
                var items = available_items.ToList();
                // Indices are found by name in the list offered; a name not in the list would give
                // -1.
                selected_indices = new[] { items.IndexOf("A"), items.IndexOf("C") };
                return ActionResult.Success;
            }

            /// <summary>
            /// The other form variants throw NotSupportedException, so any call the tests do not
            /// expect fails the test.
            /// </summary>
            public ActionResult ShowChooseFromListForm(string form_caption, string frame_caption, IEnumerable<string> available_items, string preselected_item, out string selected_item, string list_tooltip = null, IntPtr? owner_handle = null) => throw new NotSupportedException();

            public ActionResult ShowChooseFromListForm(string form_caption, string frame_caption, IEnumerable<string> available_items, IEnumerable<string> preselected_items, bool allow_multiselect, out IEnumerable<string> selected_items, string list_tooltip = null, IntPtr? owner_handle = null) => throw new NotSupportedException();

            public int ShowCustomMessageBox(string dialog_caption, string prompt_text, IEnumerable<CustomMessageBoxButton> buttons, CustomMessageBoxIcons icon_image, int default_button = -1, int cancel_button = -1, IntPtr? owner_handle = null) => throw new NotSupportedException();

            public ActionResult ShowInputBoxDialog(string prompt_text, string default_value, out string input_value, string dialog_caption, IntPtr owner_handle) => throw new NotSupportedException();
        }
    }
}

namespace PriraTor.Tests.ContentManager
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using PriraTor.Connectors.Sdk.Service;
    using PriraTor.Connectors.Sdk.Service.Actions;
    using PriraTor.Connectors.Sdk.Service.Actions.Search;
    using PriraTor.Integrations;
    using PriraTor.Integrations.Connectors.Service;
    using PriraTor.Integrations.Connectors.Service.Extensions;
    using PriraTor.Tests.DocuWare;
    using PriraTor.Tests.Integrations;
    using Xunit;

    /// <summary>
    /// The Content Manager connector's service side as 031 runs it against the Service API stand-in: the runtime's
    /// catalogue reads QuabeVex.ContentManager.dll (a .NET Framework assembly) from a connectors folder and loads the
    /// service connector in process. No licence is installed, so the tests begin behind the licence check, with the
    /// Connector the manager would keep.
    /// </summary>
    public sealed class ContentManagerServiceTests : IDisposable
    {
        /// <summary>
        /// Used both as the connector's folder name and as the project folder its build output is
        /// read from.
        /// </summary>
        private const string CONNECTOR = "QuabeVex.ContentManager";

        private readonly ContentManagerStandIn _standIn = new ContentManagerStandIn();
        /// <summary>
        /// Holds the application's Connectors folder and Integrations.json for this test; Dispose
        /// removes it.
        /// </summary>
        private readonly string _root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "cm-service-" + Guid.NewGuid().ToString("N"))).FullName;
        private Connector _connector;
        private IOperationContext _operation;
        private Context _context;
        private Settings _connection;

        /// <summary>Loads the service connector, signs its connection in as scanner and creates the action with that id and its settings.</summary>
        private T Action<T>(string action_id, out Settings settings, string password = "scan") where T : class, IActionProvider
        {
            var folder = Directory.CreateDirectory(Path.Combine(_root, "Connectors", CONNECTOR)).FullName;
            var built = Path.Combine(ContentManagerStandIn.Checkout(), "projects", CONNECTOR, "bin", "Debug", "net48");
            // Copies every built DLL except those whose names begin with PriraTor.Connectors.Sdk.
            // or Microsoft.Extensions.; the catalogue then has to find exactly one connector
            // assembly.
            foreach (var file in Directory.GetFiles(built, "*.dll").Where(f => !Path.GetFileName(f).StartsWith("PriraTor.Connectors.Sdk.") && !Path.GetFileName(f).StartsWith("Microsoft.Extensions.")))
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            var logger = new ListLogger();
            var catalogue = new CatalogueFile(Path.Combine(_root, "Integrations.json"), false, logger);
            catalogue.RefreshConnectorAssemblies(Path.Combine(_root, "Connectors"));
            var assembly_info = catalogue.ConnectorAssemblies.Single();
            var services = new TestServices(IntegrationFolders.NoModules());
            _connector = new Connector(assembly_info, assembly_info.ServiceConnectors.Single(), services.License, services, logger);
            _operation = _connector.GetOperationContext();
            _context = new Context(_connector.GetLogger(), _connector.ServiceProvider);
            _connection = new Settings();
            // Defines the connection settings before the URL and credentials below are given
            // values.
            _operation.ConnectionSettings(_context, _connection);
            _connection["ServiceBaseUrl"].Value = _standIn.Url;
            _connection["Username"].Value = "scanner";
            _connection["Password"].Value = password;
            settings = new Settings();
            // A null id sets up only the connection and returns null; settings is still a new,
            // empty Settings.
            var action = action_id == null ? null : _operation.GetActionProviderById<T>(action_id);
            action?.SettingDefinitions(_context, settings);
            return action;
        }

        [Fact]
        public void CheckUserAuth_WithAWrongPassword_IsAccessDenied()
        {
            // Sets up only the connection, with the wrong password.
            Action<IActionProvider>(null, out _, "wrong");

            Assert.Equal(StatusCodes.AccessDenied, _operation.CheckUserAuth(_context, _connection, null).Status);
            // The same connection and operation context, now with the right password, must pass,
            // so the password is read again on this call.
            _connection["Password"].Value = "scan";
            Assert.Equal(StatusCodes.OK, _operation.CheckUserAuth(_context, _connection, null).Status);
        }

        [Fact]
        public async Task Browse_ListsTheRecordsInAContainer_AndTheParentRecordIsTheRoot()
        {
            var browse = Action<IBrowse>("RecordBrowseProvider", out var settings);
            // REC-1 becomes the browse root, which is why GetNodeAsync with an empty id below
            // answers REC-1.
            settings["ParentRecord"].Value = "REC-1";

            var children = await browse.GetChildrenAsync(_context, _connection, null, settings, "REC-1", CancellationToken.None);
            var root = await browse.GetNodeAsync(_context, _connection, null, settings, "", CancellationToken.None);

            Assert.Equal(StatusCodes.Success, children.Status);
            // The expected order puts REC-4 "Invoice 40" last, so the listing is not sorted by
            // title.
            Assert.Equal(new[] { ("REC-2", "Invoice 41", false), ("REC-3", "Invoice 42", false), ("REC-4", "Invoice 40", false) }, children.Children.Select(c => (c.Id, c.Name, c.IsContainer)));
            Assert.Equal(("REC-1", "Invoices", true), (root.Node.Id, root.Node.Name, root.Node.IsContainer));
        }

        [Fact]
        public async Task SearchRecords_JoinsTheTitleFilterAndTheRecordTypeFilter()
        {
            var search = Action<ISearch>("RecordSearchProvider", out var settings);
            // "4" is contained in the titles Invoice 41, 42 and 40, so REC-2, REC-3 and REC-4
            // match, while "Invoices" (REC-1) does not.
            var title = new SearchQuery("Record", LogicalOperators.And, new[] { new SearchFilter("typedTitle", FilterOperators.Containing, "4") });

            var documents = await search.SearchNodesAsync(_context, _connection, null, settings, title, null, CancellationToken.None);
            // With only Folder records allowed, the one folder, REC-1, fails the title filter, so
            // the same query succeeds with no results.
            settings["RecordTypeFilters"].Value = "Folder";
            var folders = await search.SearchNodesAsync(_context, _connection, null, settings, title, null, CancellationToken.None);

            Assert.Equal(new[] { "REC-2", "REC-3", "REC-4" }, documents.Nodes.Select(n => n.Id));
            Assert.Equal(StatusCodes.Success, folders.Status);
            Assert.Empty(folders.Nodes);
        }

        [Fact]
        public async Task SearchRecords_ByATitleWithASpace_FindsThatRecord()
        {
            var search = Action<ISearch>("RecordSearchProvider", out var settings);
            // The space must reach the service as part of one search term; only REC-3 has the
            // title "Invoice 42".
            var title = new SearchQuery("Record", LogicalOperators.And, new[] { new SearchFilter("typedTitle", FilterOperators.Containing, "Invoice 42") });

            var result = await search.SearchNodesAsync(_context, _connection, null, settings, title, null, CancellationToken.None);

            Assert.Equal(StatusCodes.Success, result.Status);
            Assert.Equal(new[] { "REC-3" }, result.Nodes.Select(n => n.Id));
        }

        [Fact]
        public async Task SearchLocations_FindsTheLocationByName()
        {
            var search = Action<ISearch>("SearchLocations", out var settings);
            // Location search uses FilterOperators.Contains, where record search uses Containing.
            var query = new SearchQuery("Location", LogicalOperators.And, new[] { new SearchFilter("name", FilterOperators.Contains, "Lee") });

            var result = await search.SearchNodesAsync(_context, _connection, null, settings, query, null, CancellationToken.None);

            Assert.Equal(StatusCodes.OK, result.Status);
            var location = result.Nodes.Single();
            Assert.Equal(("2", "Lee, Alex", "alex.lee@example.com"), (location.Id, location.Name, location.Properties["EmailAddress"]));
        }

        [Fact]
        public async Task Download_AnswersTheDocumentsContentFromATemporaryFile_AndItsFileName_OverALongerOneOfThatName()
        {
            var download = Action<IDownload>("DownloadDocument", out var settings);
            // Another record's longer file, downloaded before under the same server file name.
            File.WriteAllText(Path.Combine(Path.GetTempPath(), "invoice-42.pdf"), new string('x', 485));
            try
            {
                // Id "3" is the record whose content is Invoice 42; the returned file name is
                // built from that id, "3.pdf".
                var result = await download.GetContentStreamAsync(_context, _connection, null, settings, "3", CancellationToken.None);

                Assert.Equal(StatusCodes.OK, result.Status);
                Assert.Equal("3.pdf", result.FileName);
                using var reader = new StreamReader(result.ContentStream);
                // Were the 29-character content written over the 485-character file without
                // truncating it, trailing x's would follow and ReadToEnd would not match.
                Assert.Equal("%PDF-1.4\n% Invoice 42\n%%EOF\n", reader.ReadToEnd());
            }
            finally
            {
                // Removes the planted file even when an assertion fails, so later runs do not find
                // it.
                File.Delete(Path.Combine(Path.GetTempPath(), "invoice-42.pdf"));
            }
        }

        public void Dispose()
        {
            _operation?.Dispose();
            _connector?.Dispose();
            _standIn.Dispose();
            Directory.Delete(_root, true);
        }
    }
}

namespace PriraTor.Tests.ObjectiveWebTalkPlus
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
    using PriraTor.Tests.IntegrationServices;
    using Xunit;

    /// <summary>
    /// The Objective WebTalk Plus connector's service search as 031 runs it against the stand-in: the runtime's catalogue
    /// reads Objective.WebTalkPlus.dll (a .NET Framework assembly) from a connectors folder and loads the service connector
    /// in process. No licence is installed, so the tests begin behind the licence check, with the Connector the manager
    /// would keep.
    /// </summary>
    public sealed class ObjectiveWebTalkPlusServiceTests : IDisposable
    {
        /// <summary>
        /// Used both as the connector's folder name and as its project directory name.
        /// </summary>
        private const string CONNECTOR = "Objective.WebTalkPlus";

        private readonly ObjectiveWebTalkPlusStandIn _objective = new ObjectiveWebTalkPlusStandIn();
        /// <summary>
        /// A GUID-named application root, holding the connectors folder and the catalogue file.
        /// </summary>
        private readonly string _root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "objective-service-" + Guid.NewGuid().ToString("N"))).FullName;
        /// <summary>
        /// Null until Search runs, which is why Dispose checks the operation.
        /// </summary>
        private Connector _connector;
        private IOperationContext _operation;
        private Context _context;
        private Settings _connection;

        /// <summary>Loads the service connector, signs its connection in as scanner and creates the search with its settings.</summary>
        private ISearch Search(out Settings settings)
        {
            // Only the top-level DLLs of the build output are copied. Assemblies whose names start
            // with the Sdk or Microsoft.Extensions prefixes are left out, so the folder holds the
            // connector and its other dependencies.
            var folder = Directory.CreateDirectory(Path.Combine(_root, "Connectors", CONNECTOR)).FullName;
            var built = Path.Combine(IntegrationServer.RepositoryRoot, "projects", CONNECTOR, "bin", "Debug", "net48");
            foreach (var file in Directory.GetFiles(built, "*.dll").Where(f => !Path.GetFileName(f).StartsWith("PriraTor.Connectors.Sdk.") && !Path.GetFileName(f).StartsWith("Microsoft.Extensions.")))
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            var logger = new ListLogger();
            var catalogue = new CatalogueFile(Path.Combine(_root, "Integrations.json"), false, logger);
            catalogue.RefreshConnectorAssemblies(Path.Combine(_root, "Connectors"));
            // Single fails the test unless the catalogue found exactly one connector assembly.
            var assembly_info = catalogue.ConnectorAssemblies.Single();
            var services = new TestServices(IntegrationFolders.NoModules());
            // The licence comes from the test services. With none installed, the search runs
            // behind that licence check.
            _connector = new Connector(assembly_info, assembly_info.ServiceConnectors.Single(), services.License, services, logger);
            _operation = _connector.GetOperationContext();
            _context = new Context(_connector.GetLogger(), _connector.ServiceProvider);
            _connection = new Settings();
            // The connection settings must be defined before the values are set by name.
            _operation.ConnectionSettings(_context, _connection);
            _connection["ServerUrl"].Value = _objective.Url;
            _connection["AuthenticationType"].Value = "Basic";
            _connection["Username"].Value = "scanner";
            _connection["Password"].Value = "scan";
            settings = new Settings();
            var search = _operation.GetActionProviderById<ISearch>("ObjectSearch");
            // The returned settings are defined, but no values are set on them.
            search.SettingDefinitions(_context, settings);
            return search;
        }

        [Fact]
        public async Task SearchTypes_AreTheHeldTypeDefinitions_WithTheirSearchableFields()
        {
            var search = Search(out var settings);

            // A null client authorisation is passed, as the other search calls here do.
            var result = await search.GetSearchTypesAsync(_context, _connection, null, settings, CancellationToken.None);

            Assert.Equal(StatusCodes.Success, result.Status);
            // The types are expected in this order, each with its id and name.
            Assert.Equal(new[] { ("dotdA9", "document"), ("dotdA11", "folder"), ("dotdA12", "file") }, result.SearchTypes.Select(t => (t.Id, t.Name)));
            // The first type, document, must offer fldA1 as a search field.
            Assert.Contains("fldA1", result.SearchTypes.First().Fields.Select(f => f.Id));
        }

        [Fact]
        public async Task SearchNodes_UnderAParent_GiveTheMatchesWithTitleAndObjectId()
        {
            var search = Search(out var settings);
            // The query is an exact match on fldA1 within the dotdA9 type, and the sample holds
            // one such document.
            var query = new SearchQuery("dotdA9", LogicalOperators.And, new[] { new SearchFilter("fldA1", FilterOperators.IsExactly, "Invoice 406") });

            // The search is limited to folder fA1.
            var result = await search.SearchNodesAsync(_context, _connection, null, settings, query, "fA1", CancellationToken.None);

            Assert.Equal(StatusCodes.Success, result.Status);
            var node = Assert.Single(result.Nodes);
            // The node's properties are keyed "Title" and "ObjectId", with the document's name and
            // id as values.
            Assert.Equal(("March invoice", "A406"), (node.Properties["Title"], node.Properties["ObjectId"]));
        }

        public void Dispose()
        {
            // Null when the test never called Search.
            _operation?.Dispose();
            _objective.Dispose();
            // Deleted recursively, which takes the copied connector and the catalogue file with
            // it.
            Directory.Delete(_root, true);
        }
    }
}

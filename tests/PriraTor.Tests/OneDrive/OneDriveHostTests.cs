namespace PriraTor.Tests.OneDrive
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Text.Json.Nodes;
    using GalmeVik.StartupAndExit;
    using Microsoft.Extensions.Logging.Abstractions;
    using Newtonsoft.Json;
    using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
    using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using PriraTor.Integrations;
    using PriraTor.Integrations.Authentication.OAuth2;
    using PriraTor.Integrations.Connectors.Client;
    using PriraTor.Integrations.Connectors.Client.Extensions;
    using PriraTor.Tests.Hosts;
    using PriraTor.Tests.IntegrationServices;
    using PriraTor.Tests.Integrations;
    using Xunit;
    using ActionResult = PriraTor.Connectors.Sdk.Client.ActionResult;

    /// <summary>
    /// The OneDrive connector ("Microsoft.OneDrive.dll", .NET Framework) as the desktop runs it: in the ConnectorHost,
    /// through the runtime's connector, against the Graph stand-in (stubs/OneDriveGraphServer, made the connector's Graph by
    /// ONEDRIVE_GRAPH_URL). It signs in with the runtime's OAuth 2 handler, whose token the application keeps (its local
    /// settings). No licence is installed, so the tests begin behind the manager's licence check. The routing output and
    /// the bulk imports have no client in the runtime: OneDriveJobsTests (Framework) runs them.
    /// </summary>
    public sealed class OneDriveHostTests : IDisposable
    {
        private const string ASSEMBLY = "Microsoft.OneDrive";
        private const string TOKEN = "token-1";
        private static readonly byte[] Pdf = Encoding.Latin1.GetBytes("%PDF-1.4\n1 0 obj << /Type /Catalog >> endobj\n%%EOF\n");

        private readonly HostFolders _folders = new HostFolders("Connectors", $"projects/{ASSEMBLY}/bin/Debug/net48/{ASSEMBLY}.dll", ASSEMBLY);
        private readonly string _data;
        private readonly StandInServer _graph;
        private readonly ILocalSettingsStore _application;
        private readonly ActionContext _context = new ActionContext(NullLogger.Instance);
        private readonly IConnectorAdapter _connector;
        private readonly IOperationContext _operation;
        private readonly SettingCollection _connection = new SettingCollection();

        /// <summary>The Graph stand-in on a free port, and the connector in the ConnectorHost (its own libraries beside it) with the connection of app "app".</summary>
        public OneDriveHostTests()
        {
            var checkout = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(checkout.FullName, "PriraTor.sln")))
                checkout = checkout.Parent;
            _data = _folders.NewFolder("graph");
            _graph = new StandInServer("OneDriveGraphServer", _data, TOKEN);
            Environment.SetEnvironmentVariable("ONEDRIVE_GRAPH_URL", $"http://127.0.0.1:{_graph.Port}/");

            foreach (var file in Directory.GetFiles(Path.Combine(checkout.FullName, "projects", ASSEMBLY, "bin", "Debug", "net48"), "*.dll"))
                File.Copy(file, Path.Combine(_folders.IntegrationsFolder, ASSEMBLY, Path.GetFileName(file)), true);
            var logger = new ListLogger();
            var catalogue = new CatalogueFile(_folders.CataloguePath, false, logger);
            catalogue.RefreshConnectorAssemblies(_folders.IntegrationsFolder);
            var assembly = catalogue.ConnectorAssemblies.Single();
            var services = new TestServices(IntegrationFolders.NoModules());
            var settings = new LocalSettingsStoreFactory(_folders.NewFolder("application"));
            _application = settings.Create(assembly.ClientConnectors.Single().Id);
            _connector = new ConnectorFactory(services, services, null, settings, logger).Create(assembly, assembly.ClientConnectors.Single());
            _operation = _connector.GetOperationContext();
            _operation.ConnectionSettings(_context, _connection);
            _connection["ClientId"].Value = "app";
        }

        /// <summary>The application holds a token for the connector's token endpoint, client, grant and scope.</summary>
        private void SignIn(string access_token)
        {
            _application.Set("OAuth2Token:https://login.microsoftonline.com/common/oauth2/v2.0/token|app|AuthorizationCode|Files.ReadWrite.All offline_access",
                JsonConvert.SerializeObject(new OAuthToken { AccessToken = access_token, ExpiresAt = DateTimeOffset.MaxValue }));
        }

        /// <summary>The items the stand-in keeps in the folder: their names and content.</summary>
        private IEnumerable<(string, byte[])> Stored(string folder_id)
        {
            return JsonNode.Parse(File.ReadAllText(Path.Combine(_data, "store.json")))["items"].AsArray().Where(x => (string)x["parent"] == folder_id)
                .Select(x => ((string)x["name"], File.ReadAllBytes(Path.Combine(_data, "content", (string)x["id"]))));
        }

        /// <summary>Outputs scan.pdf through the job output into the drive's root folder (the folder setting as its browse window gives it).</summary>
        private ActionResult Output()
        {
            var pdf = Path.Combine(_folders.NewFolder("job"), "scan.pdf");
            File.WriteAllBytes(pdf, Pdf);
            var output = _operation.GetActionProviderById<IJobOutputDocument>("OutputDocument");
            var settings = new SettingCollection();
            output.SettingDefinitions(_context, settings);
            settings["OutputFolder"].Value = "root-1|drive-1";
            return output.OutputDocument(_context, _connection, settings, pdf, DocumentReferenceMapper.Map(Array.Empty<DocumentReference>()), null);
        }

        [Fact]
        public void JobOutput_PutsThePdfInTheConfiguredFolder()
        {
            SignIn(TOKEN);

            Assert.Equal(ActionResult.Success, Output());

            Assert.Equal(new[] { ("scan.pdf", Pdf) }, Stored("root-1"));
        }

        [Fact]
        public void JobOutput_WithATokenGraphRefuses_FailsAndPutsNothing()
        {
            SignIn("expired");

            Assert.Equal(ActionResult.Error, Output());

            Assert.Empty(Stored("root-1"));
        }

        public void Dispose()
        {
            _operation.Dispose();
            _connector.Unload();
            Environment.SetEnvironmentVariable("ONEDRIVE_GRAPH_URL", null);
            _graph.Dispose();
            _folders.Dispose();
        }
    }
}

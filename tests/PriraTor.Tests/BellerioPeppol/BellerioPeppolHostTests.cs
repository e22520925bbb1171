namespace PriraTor.Tests.BellerioPeppol
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net.Http;
    using System.Text.Json.Nodes;
    using System.Threading;
    using GalmeVik.StartupAndExit;
    using Microsoft.Extensions.Logging.Abstractions;
    using Newtonsoft.Json;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using PriraTor.Integrations;
    using PriraTor.Integrations.Authentication.OAuth2;
    using PriraTor.Integrations.Connectors.Client;
    using PriraTor.Tests.Hosts;
    using PriraTor.Tests.Integrations;
    using PriraTor.Tests.RouteServer;
    using Xunit;

    /// <summary>
    /// The Bellerio PEPPOL connector ("Bellerio.PEPPOL.dll", .NET Framework) as the desktop runs it: in the ConnectorHost,
    /// through the runtime's connector, against the stand-in. It signs in with the runtime's OAuth 2 handler, whose token
    /// the application keeps (its local settings). No licence is installed, so the tests begin behind the manager's
    /// licence check. The bulk imports have no client in the runtime: BellerioPeppolImportTests (Framework) runs them.
    /// </summary>
    public sealed class BellerioPeppolHostTests : IDisposable
    {
        private const string ASSEMBLY = "Bellerio.PEPPOL";
        private const string REDIRECT_URI = "http://localhost:5000/auth/callback";

        private readonly HostFolders _folders = new HostFolders("Connectors", $"projects/{ASSEMBLY}/bin/Debug/net48/{ASSEMBLY}.dll", ASSEMBLY);
        private readonly PeppolStandIn _peppol = new PeppolStandIn();
        private readonly ILocalSettingsStore _application;
        private readonly ActionContext _context = new ActionContext(NullLogger.Instance);
        private readonly IConnectorAdapter _connector;
        private readonly IOperationContext _operation;
        private readonly SettingCollection _connection = new SettingCollection();

        /// <summary>The connector in the ConnectorHost (its own libraries beside it), with the connection settings of app "app".</summary>
        public BellerioPeppolHostTests()
        {
            // Every DLL of the build output is copied beside the connector, overwriting existing
            // files, so its own libraries sit next to it.
            var built = Path.Combine(PeppolStandIn.Checkout(), "projects", ASSEMBLY, "bin", "Debug", "net48");
            foreach (var file in Directory.GetFiles(built, "*.dll"))
                File.Copy(file, Path.Combine(_folders.IntegrationsFolder, ASSEMBLY, Path.GetFileName(file)), true);
            // The one supplier is what TestConnection reads through GET /api/suppliers.
            _peppol.Store = new JsonObject { ["suppliers"] = new JsonArray(new JsonObject { ["id"] = "S1", ["name"] = "Acme Pty Ltd", ["abn"] = "51824753556" }) };
            var logger = new ListLogger();
            var catalogue = new CatalogueFile(_folders.CataloguePath, false, logger);
            catalogue.RefreshConnectorAssemblies(_folders.IntegrationsFolder);
            // Single fails the setup unless the catalogue finds exactly one connector assembly,
            // and the next lines need it to hold exactly one client connector.
            var assembly = catalogue.ConnectorAssemblies.Single();
            var services = new TestServices(IntegrationFolders.NoModules());
            var settings = new LocalSettingsStoreFactory(_folders.NewFolder("application"));
            _application = settings.Create(assembly.ClientConnectors.Single().Id);
            _connector = new ConnectorFactory(services, services, null, settings, logger).Create(assembly, assembly.ClientConnectors.Single());
            _operation = _connector.GetOperationContext();
            _operation.ConnectionSettings(_context, _connection);
            _connection["ServiceUrl"].Value = _peppol.Url;
            _connection["ClientId"].Value = "app";
        }

        private string TokenKey => $"OAuth2Token:{_peppol.Url}oauth2/token|app|AuthorizationCode|global";

        /// <summary>The application holds a token the stand-in issued, for the connector's token endpoint, client, grant and scope; its access token.</summary>
        private string SignIn()
        {
            var token = _peppol.SignIn("app", REDIRECT_URI);
            // Stored as JSON so that the assertions can read it back with
            // DeserializeObject<OAuthToken>.
            _application.Set(TokenKey, JsonConvert.SerializeObject(token));
            return token.AccessToken;
        }

        [Fact]
        public void Catalogue_ListsBothImports_ForJobAndRoutingImport()
        {
            // Each bulk import is listed twice, once as a job import and once as a routing import,
            // in this order.
            Assert.Equal(new[]
            {
                ("BulkImportInvoices", typeof(IJobImportDocuments)), ("BulkImportInvoices", typeof(IRoutingImportDocuments)),
                ("BulkImportPurchaseCreditNotes", typeof(IJobImportDocuments)), ("BulkImportPurchaseCreditNotes", typeof(IRoutingImportDocuments))
            }, _operation.ActionDescriptors.Select(action => (action.Id, action.InterfaceType)));
        }

        [Fact]
        public void AuthenticationOptions_AreTheConnectorsOwn_ThroughTheHost()
        {
            // RedirectUri is set only in this test, and the options must carry it back as
            // DesktopRedirectUri.
            _connection["RedirectUri"].Value = REDIRECT_URI;

            var options = _operation.GetAuthenticationOptions(_context, _connection);

            Assert.Equal((OAuth2GrantTypes.AuthorizationCode, _peppol.Url + "oauth2/login", _peppol.Url + "oauth2/token", "app", REDIRECT_URI, "global"),
                (options.GrantType, options.AuthorizationEndpointUri.AbsoluteUri, options.TokenEndpointUri.AbsoluteUri, options.ClientId, options.DesktopRedirectUri, options.Scope));
        }

        [Fact]
        public void RouteServerProfile_SignsInAtTheStandIn_WithTheOptionsTheHostGives()
        {
            using var run = new RouteServerRun(hosted: _connector, hosted_profile: profile =>
            {
                profile.TargetId = ASSEMBLY;
                profile.ConnectorSettings[ASSEMBLY + ".Connection.ServiceUrl"] = _peppol.Url;
                profile.ConnectorSettings[ASSEMBLY + ".Connection.ClientId"] = "route-server";
            });
            using var browser = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });

            var authorize = run.Send(HttpMethod.Get, "api/connection-profiles/profile-1/sign-in?return_url=/done").Headers.Location;
            var returned = browser.GetAsync(browser.GetAsync(authorize).Result.Headers.Location).Result;

            Assert.StartsWith(_peppol.Url + "oauth2/login?response_type=code&client_id=route-server", authorize.AbsoluteUri);
            Assert.Equal("/done", returned.Headers.Location.OriginalString);
            // After the callback the profile reports a stored token.
            Assert.True((bool)run.Json(HttpMethod.Get, "api/connection-profiles/profile-1/authentication-info")["hasToken"]);
        }

        [Fact]
        public void TestConnection_ReadsTheSuppliers_WithTheApplicationsToken()
        {
            SignIn();

            Assert.Equal((true, (string)null), _operation.TestConnection(_context, _connection, CancellationToken.None).Result);
            Assert.Equal("GET /api/suppliers 200", (string)_peppol.Store["log"].AsArray().Last());
        }

        [Fact]
        public void TestConnection_AfterA401_InvalidatesTheTokenAndRetriesOnceWithARenewedOne()
        {
            var access_token = SignIn();
            var store = _peppol.Store;
            // Emptying accessTokens is expected to make the next supplier read get 401, and
            // clearing log leaves only this test's calls; the store is assigned back through the
            // Store setter.
            store["accessTokens"] = new JsonArray();
            store["log"] = new JsonArray();
            _peppol.Store = store;

            Assert.Equal((true, (string)null), _operation.TestConnection(_context, _connection, CancellationToken.None).Result);

            // Expected sequence: one 401, one token renewal, then one retry that succeeds.
            Assert.Equal(new[] { "GET /api/suppliers 401", "POST /oauth2/token 200", "GET /api/suppliers 200" }, _peppol.Store["log"].AsArray().Select(entry => (string)entry));
            var kept = JsonConvert.DeserializeObject<OAuthToken>(_application.Get(TokenKey));
            Assert.Equal((string)_peppol.Store["accessTokens"][0], kept.AccessToken);
            Assert.NotEqual(access_token, kept.AccessToken);
        }

        [Fact]
        public void TestConnection_WithABadServiceUrl_FailsWithTheSettingsMessage()
        {
            // A value with no scheme is expected to fail with the settings message, which names
            // the value.
            _connection["ServiceUrl"].Value = "secure.bellerio.cloud";

            var (success, message) = _operation.TestConnection(_context, _connection, CancellationToken.None).Result;

            Assert.False(success);
            Assert.Contains("Service URL is not formatted correctly: Value=secure.bellerio.cloud", message);
        }

        public void Dispose()
        {
            _operation.Dispose();
            _connector.Unload();
            _peppol.Dispose();
            _folders.Dispose();
        }
    }
}

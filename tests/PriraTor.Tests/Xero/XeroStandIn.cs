namespace PriraTor.Tests.Xero
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Text;
    using System.Text.Json.Nodes;
    using PriraTor.Connectors.Sdk.OAuth;
    using PriraTor.Integrations;
    using PriraTor.Integrations.Models;
    using PriraTor.Tests.IntegrationServices;
    using PriraTor.Tests.Integrations;
    using Xunit;

    /// <summary>
    /// The Xero stand-in (stubs/XeroApi) on a free port with the sample store (client app/secret; tenants Demo Company (AU)
    /// and (NZ) with contacts, accounts 090 bank, 200, 400, 429, 880, tax types INPUT/OUTPUT/NONE, items PAPER and TONER),
    /// made the connector's Xero by XERO_SERVER_URL. It signs in as a host does, and the connector is installed for it once:
    /// Xero.OAuth2.dll and its own dependencies in an application's Connectors/Xero.OAuth2, read into a catalogue.
    /// </summary>
    public sealed class XeroStandIn : IDisposable
    {
        public const string AuTenant = "a1b2c3d4-0001-4000-8000-000000000001";

        private readonly StandInServer _server;
        private IntegrationAssemblyInfo _assembly;

        public XeroStandIn()
        {
            var root = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(root.FullName, "PriraTor.sln")))
                root = root.Parent;
            Checkout = root.FullName;
            Data = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "xero-" + Guid.NewGuid().ToString("N"))).FullName;
            File.Copy(Path.Combine(Checkout, "stubs", "XeroApi", "sample", "store.json"), Path.Combine(Data, "store.json"));
            _server = new StandInServer("XeroApi", Data);
            Url = $"http://127.0.0.1:{_server.Port}/";
            Environment.SetEnvironmentVariable("XERO_SERVER_URL", Url);
        }

        public string Checkout { get; }

        public string Url { get; }

        public string Data { get; }

        public string Root => Data + "-app";

        /// <summary>The connector assembly as the catalogue lists it (its manifest comes from the ConnectorHost).</summary>
        public IntegrationAssemblyInfo Assembly
        {
            get
            {
                if (_assembly == null)
                {
                    var folder = Directory.CreateDirectory(Path.Combine(Root, "Connectors", "Xero.OAuth2")).FullName;
                    foreach (var file in Directory.GetFiles(Path.Combine(Checkout, "projects", "Xero.OAuth2", "bin", "Debug", "net48")))
                        File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
                    var catalogue = new CatalogueFile(Path.Combine(Root, "Integrations.json"), false, new ListLogger());
                    catalogue.RefreshConnectorAssemblies(Path.Combine(Root, "Connectors"));
                    _assembly = catalogue.ConnectorAssemblies.Single();
                }
                return _assembly;
            }
        }

        /// <summary>The sign-in a host's OAuth window makes: the authorize page's redirect, then the code for a token.</summary>
        public Token SignIn()
        {
            var client = new OAuthClient { ClientId = "app", ClientSecret = "secret", RedirectUri = new Uri("http://localhost:8765/callback") };
            var provider = AuthorizationProviderFactory.Create(GrantTypes.AuthorizationCode, new AuthorizationServer(new Uri(Url + "identity/connect/authorize"), new Uri(Url + "connect/token")));
            using var http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
            using var answer = http.GetAsync(provider.GetAuthorizationUri(client, "state")).Result;
            return provider.GetTokenAsync(client, answer.Headers.Location).Result;
        }

        /// <summary>A new invoice of the tenant, made through the API; its id.</summary>
        public string Invoice(JsonObject invoice)
        {
            using var http = new HttpClient();
            using var request = new HttpRequestMessage(HttpMethod.Put, Url + "api.xro/2.0/Invoices") { Content = new StringContent(new JsonObject { ["Invoices"] = new JsonArray(invoice) }.ToJsonString(), Encoding.UTF8, "application/json") };
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", SignIn().AccessToken);
            request.Headers.Add("xero-tenant-id", AuTenant);
            using var response = http.Send(request);
            var text = response.Content.ReadAsStringAsync().Result;
            Assert.True(response.IsSuccessStatusCode, text);
            return (string)JsonNode.Parse(text)["Invoices"][0]["InvoiceID"];
        }

        /// <summary>The AU tenant's records of the collection, as kept (store.json).</summary>
        public JsonArray Records(string collection)
        {
            var store = JsonNode.Parse(File.ReadAllText(Path.Combine(Data, "store.json")));
            return store["tenants"].AsArray().Single(t => (string)t["tenantId"] == AuTenant)[collection].AsArray();
        }

        /// <summary>The file kept as an attachment of the record.</summary>
        public byte[] Attachment(string record_id, string file_name) => File.ReadAllBytes(Path.Combine(Data, "attachments", record_id, file_name));

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XERO_SERVER_URL", null);
            _server.Dispose();
            Directory.Delete(Data, true);
            if (Directory.Exists(Root))
                Directory.Delete(Root, true);
        }
    }

    /// <summary>The Xero tests share one stand-in and XERO_SERVER_URL, so they run one at a time.</summary>
    [CollectionDefinition("Xero stand-in")]
    public sealed class XeroStandInCollection : ICollectionFixture<XeroStandIn>
    {
    }
}

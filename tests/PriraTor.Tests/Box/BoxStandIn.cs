namespace PriraTor.Tests.Box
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
    /// The Box stand-in (stubs/BoxServer) on a free port with an empty data folder, made the connector's Box by
    /// BOX_SERVER_URL, holding the enterprise template "invoice" (supplier string, amount float, status enum Paid/Unpaid,
    /// tags multiSelect a/b/c). It signs in as a host does and puts the input of a job in place. The connector is
    /// installed for it once: Box.dll and its own dependencies in an application's Connectors/Box, read into a catalogue.
    /// </summary>
    public sealed class BoxStandIn : IDisposable
    {
        private readonly StandInServer _server;
        private readonly HttpClient _http = new HttpClient();

        public BoxStandIn()
        {
            var root = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(root.FullName, "PriraTor.sln")))
                root = root.Parent;
            Checkout = root.FullName;
            Data = Path.Combine(Path.GetTempPath(), "box-" + Guid.NewGuid().ToString("N"));
            _server = new StandInServer("BoxServer", Data);
            Url = $"http://127.0.0.1:{_server.Port}/";
            Environment.SetEnvironmentVariable("BOX_SERVER_URL", Url);
            _http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", SignIn().AccessToken);
            Send(HttpMethod.Post, "2.0/metadata_templates/schema", JsonNode.Parse("""
                {"scope":"enterprise","templateKey":"invoice","displayName":"Invoice","fields":[
                 {"type":"string","key":"supplier","displayName":"Supplier"},{"type":"float","key":"amount","displayName":"Amount"},
                 {"type":"enum","key":"status","displayName":"Status","options":[{"key":"Paid"},{"key":"Unpaid"}]},
                 {"type":"multiSelect","key":"tags","displayName":"Tags","options":[{"key":"a"},{"key":"b"},{"key":"c"}]}]}
                """));
        }

        private IntegrationAssemblyInfo _assembly;

        public string Checkout { get; }

        public string Root => Data + "-app";

        /// <summary>The connector assembly as the catalogue lists it (its manifest comes from the ConnectorHost).</summary>
        public IntegrationAssemblyInfo Assembly
        {
            get
            {
                if (_assembly == null)
                {
                    var folder = Directory.CreateDirectory(Path.Combine(Root, "Connectors", "Box")).FullName;
                    foreach (var file in Directory.GetFiles(Path.Combine(Checkout, "projects", "Box", "bin", "Debug", "net48")))
                        File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
                    var catalogue = new CatalogueFile(Path.Combine(Root, "Integrations.json"), false, new ListLogger());
                    catalogue.RefreshConnectorAssemblies(Path.Combine(Root, "Connectors"));
                    _assembly = catalogue.ConnectorAssemblies.Single();
                }
                return _assembly;
            }
        }

        public string Url { get; }

        public string Data { get; }

        /// <summary>The authorization code grant at the given endpoints: the sign-in page's redirect, then the token request.</summary>
        public static Token SignIn(Uri authorization_endpoint, Uri token_endpoint, OAuthClient client)
        {
            var provider = AuthorizationProviderFactory.Create(GrantTypes.AuthorizationCode, new AuthorizationServer(authorization_endpoint, token_endpoint));
            using var http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
            using var answer = http.GetAsync(provider.GetAuthorizationUri(client, "state")).Result;
            return provider.GetTokenAsync(client, answer.Headers.Location).Result;
        }

        public Token SignIn()
        {
            return SignIn(new Uri(Url + "api/oauth2/authorize"), new Uri(Url + "oauth2/token"), new OAuthClient { ClientId = "app", RedirectUri = new Uri("http://localhost/") });
        }

        private JsonNode Send(HttpMethod method, string path, JsonNode body = null, HttpContent content = null)
        {
            using var request = new HttpRequestMessage(method, Url + path) { Content = content ?? (body == null ? null : new StringContent(body.ToJsonString(), Encoding.UTF8, "application/json")) };
            using var response = _http.Send(request);
            var text = response.Content.ReadAsStringAsync().Result;
            Assert.True(response.IsSuccessStatusCode, text);
            return JsonNode.Parse(text);
        }

        /// <summary>A new folder in the parent folder (the root by default); its id.</summary>
        public string Folder(string name, string parent_id = "0")
        {
            return (string)Send(HttpMethod.Post, "2.0/folders", new JsonObject { ["name"] = name, ["parent"] = new JsonObject { ["id"] = parent_id } })["id"];
        }

        /// <summary>A new file in the folder; its id.</summary>
        public string Put(string folder_id, string name, byte[] content)
        {
            var form = new MultipartFormDataContent
            {
                { new StringContent(new JsonObject { ["name"] = name, ["parent"] = new JsonObject { ["id"] = folder_id } }.ToJsonString()), "attributes" },
                { new ByteArrayContent(content), "file", name }
            };
            return (string)Send(HttpMethod.Post, "api/2.0/files/content", content: form)["entries"][0]["id"];
        }

        /// <summary>The account as the stand-in keeps it (store.json).</summary>
        public JsonObject Store => JsonNode.Parse(File.ReadAllText(Path.Combine(Data, "store.json"))).AsObject();

        /// <summary>The stored item of that name in the folder.</summary>
        public JsonObject Item(string folder_id, string name)
        {
            return Store["items"].AsArray().Select(x => x.AsObject()).Single(x => (string)x["parent"] == folder_id && (string)x["name"] == name);
        }

        public byte[] Content(string file_id) => File.ReadAllBytes(Path.Combine(Data, "content", file_id));

        /// <summary>The metadata instance of the template on the file, as stored.</summary>
        public JsonObject Metadata(string file_id) => Store["metadata"].AsArray().Select(x => x.AsObject()).Single(x => (string)x["$parent"] == "file_" + file_id);

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("BOX_SERVER_URL", null);
            _server.Dispose();
            _http.Dispose();
            Directory.Delete(Data, true);
            if (Directory.Exists(Root))
                Directory.Delete(Root, true);
        }
    }

    /// <summary>The Box tests share one stand-in and BOX_SERVER_URL, so they run one at a time.</summary>
    [CollectionDefinition("Box stand-in")]
    public sealed class BoxStandInCollection : ICollectionFixture<BoxStandIn>
    {
    }
}

namespace PriraTor.Tests.RaisersEdgeNxt
{
    using System;
    using System.IO;
    using System.Net.Http;
    using System.Runtime.CompilerServices;
    using System.Text.Json.Nodes;
    using System.Threading;
    using PriraTor.Integrations.Authentication.OAuth2;
    using PriraTor.Tests.IntegrationServices;
    using Xunit;

    /// <summary>
    /// The SKY API stand-in (stubs/RaisersEdgeNxtServer) on a free port, made the connectors' SKY API by
    /// SKYAPI_SERVER_URL, holding its sample: the titles Mr, Mrs, Ms and Dr, the gift subtypes, constituent 280 (Ann
    /// Lee) with its Home address 501 in Springfield, fund 7 (General) and gift 123 of constituent 280. Token signs in at
    /// its OAuth 2 endpoints as the runtime's authorisation flow does.
    /// </summary>
    public sealed class SkyApiStandIn : IDisposable
    {
        public static readonly string[] Titles = { "Mr", "Mrs", "Ms", "Dr" };

        private readonly StandInServer _server;

        public SkyApiStandIn()
        {
            Data = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "skyapi-" + Guid.NewGuid().ToString("N"))).FullName;
            File.Copy(Path.Combine(Checkout(), "stubs", "RaisersEdgeNxtServer", "sample", "store.json"), Path.Combine(Data, "store.json"));
            _server = new StandInServer("RaisersEdgeNxtServer", Data);
            Url = $"http://127.0.0.1:{_server.Port}/";
            Environment.SetEnvironmentVariable("SKYAPI_SERVER_URL", Url);
        }

        public string Url { get; }

        public string Data { get; }

        /// <summary>A new token: the sign-in page's redirect with a code, then the token request, by the runtime's flow.</summary>
        public OAuthToken Token()
        {
            const string redirect_uri = "http://localhost:5000/";
            var options = new OAuth2AuthenticationOptions
            {
                GrantType = OAuth2GrantTypes.AuthorizationCode, AuthorizationEndpointUri = new Uri(Url + "oauth2/authorization"), TokenEndpointUri = new Uri(Url + "oauth2/token"),
                ClientAuthenticationMethod = ClientAuthenticationMethods.URLEncodedBody, ClientId = "app", ClientSecret = "secret"
            };
            using var flow = new OAuth2AuthorisationFlowFactory(new TokenEndpointClientFactory()).Create(options);
            using var http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
            using var answer = http.GetAsync(flow.GetAuthorizationUri(redirect_uri, "state")).Result;
            return flow.AcquireTokenAsync(new AcquireTokenContext(redirect_uri, answer.Headers.Location, "state"), CancellationToken.None).Result;
        }

        /// <summary>The environment as the stand-in keeps it (store.json).</summary>
        public JsonObject Store => JsonNode.Parse(File.ReadAllText(Path.Combine(Data, "store.json"))).AsObject();

        public byte[] Content(string file_id) => File.ReadAllBytes(Path.Combine(Data, "content", file_id));

        public static string Checkout([CallerFilePath] string source = null)
        {
            var folder = new DirectoryInfo(Path.GetDirectoryName(source));
            while (!File.Exists(Path.Combine(folder.FullName, "PriraTor.sln")))
                folder = folder.Parent;
            return folder.FullName;
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("SKYAPI_SERVER_URL", null);
            _server.Dispose();
            Directory.Delete(Data, true);
        }
    }

    /// <summary>The SKY API tests share one stand-in and SKYAPI_SERVER_URL, so they run one at a time.</summary>
    [CollectionDefinition("SKY API stand-in")]
    public sealed class SkyApiStandInCollection : ICollectionFixture<SkyApiStandIn>
    {
    }
}

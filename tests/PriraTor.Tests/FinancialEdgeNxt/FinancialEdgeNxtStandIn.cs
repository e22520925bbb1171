namespace PriraTor.Tests.FinancialEdgeNxt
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
    /// The SKY API stand-in (stubs/FinancialEdgeNxtServer) on a free port, made the connector's SKY API by
    /// FINANCIALEDGENXT_SERVER_URL, holding its sample: vendor 31 (Acme Supplies), account 01-1000-00, project P-100,
    /// the transaction codes Department (Finance, Operations) and Region (North), media type Invoice. Token signs in at
    /// its OAuth 2 endpoints as the runtime's authorisation flow does.
    /// </summary>
    public sealed class FinancialEdgeNxtStandIn : IDisposable
    {
        private readonly StandInServer _server;

        public FinancialEdgeNxtStandIn()
        {
            Data = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "fenxt-" + Guid.NewGuid().ToString("N"))).FullName;
            File.Copy(Path.Combine(Checkout(), "stubs", "FinancialEdgeNxtServer", "sample", "store.json"), Path.Combine(Data, "store.json"));
            _server = new StandInServer("FinancialEdgeNxtServer", Data);
            Url = $"http://127.0.0.1:{_server.Port}/";
            Environment.SetEnvironmentVariable("FINANCIALEDGENXT_SERVER_URL", Url);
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

        public byte[] Content(int attachment_id) => File.ReadAllBytes(Path.Combine(Data, "content", attachment_id.ToString()));

        public static string Checkout([CallerFilePath] string source = null)
        {
            var folder = new DirectoryInfo(Path.GetDirectoryName(source));
            while (!File.Exists(Path.Combine(folder.FullName, "PriraTor.sln")))
                folder = folder.Parent;
            return folder.FullName;
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("FINANCIALEDGENXT_SERVER_URL", null);
            _server.Dispose();
            Directory.Delete(Data, true);
        }
    }

    /// <summary>The Financial Edge NXT tests share one stand-in and FINANCIALEDGENXT_SERVER_URL, so they run one at a time.</summary>
    [CollectionDefinition("Financial Edge NXT stand-in")]
    public sealed class FinancialEdgeNxtStandInCollection : ICollectionFixture<FinancialEdgeNxtStandIn>
    {
    }
}

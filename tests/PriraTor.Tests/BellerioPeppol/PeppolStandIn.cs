namespace PriraTor.Tests.BellerioPeppol
{
    using System;
    using System.IO;
    using System.Net.Http;
    using System.Runtime.CompilerServices;
    using System.Text.Json.Nodes;
    using PriraTor.Integrations.Authentication.OAuth2;
    using PriraTor.Tests.IntegrationServices;

    /// <summary>
    /// The Bellerio PEPPOL stand-in (stubs/PeppolServer) on a free port with a data folder of its own; it signs a user
    /// in as the desktop does where a user can, and shows what it keeps (store.json).
    /// </summary>
    public sealed class PeppolStandIn : IDisposable
    {
        private readonly StandInServer _server;

        public PeppolStandIn()
        {
            Data = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "peppol-" + Guid.NewGuid().ToString("N"))).FullName;
            _server = new StandInServer("PeppolServer", Data);
            Url = $"http://127.0.0.1:{_server.Port}/";
        }

        /// <summary>The checkout this file is in.</summary>
        public static string Checkout([CallerFilePath] string source = null)
        {
            var folder = new DirectoryInfo(Path.GetDirectoryName(source));
            while (!File.Exists(Path.Combine(folder.FullName, "PriraTor.sln")))
                folder = folder.Parent;
            return folder.FullName;
        }

        public string Url { get; }

        public string Data { get; }

        public JsonObject Store
        {
            get => JsonNode.Parse(File.ReadAllText(Path.Combine(Data, "store.json"))).AsObject();
            set => File.WriteAllText(Path.Combine(Data, "store.json"), value.ToJsonString());
        }

        /// <summary>The authorization code grant at the stand-in by the runtime's flow: the login page's redirect, then the token request.</summary>
        public OAuthToken SignIn(string client_id, string redirect_uri)
        {
            var options = new OAuth2AuthenticationOptions
            {
                GrantType = OAuth2GrantTypes.AuthorizationCode, AuthorizationEndpointUri = new Uri(Url + "oauth2/login"), TokenEndpointUri = new Uri(Url + "oauth2/token"),
                ClientId = client_id, Scope = "global"
            };
            using var flow = new OAuth2AuthorisationFlowFactory(new TokenEndpointClientFactory()).Create(options);
            using var http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
            using var answer = http.GetAsync(flow.GetAuthorizationUri(redirect_uri, "state")).Result;
            return flow.AcquireTokenAsync(new AcquireTokenContext(redirect_uri, answer.Headers.Location, "state"), default).Result;
        }

        public void Dispose()
        {
            _server.Dispose();
            Directory.Delete(Data, true);
        }
    }
}

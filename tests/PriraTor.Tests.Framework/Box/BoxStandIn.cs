/*
 * Starts a stub HTTP server as a child dotnet process on a loopback port and waits for its first
 * output line before sending it anything. It then publishes the server's URL through the
 * BOX_SERVER_URL environment variable, signs in, and posts one enterprise metadata template, all
 * before any test can use it. The constructor calls SignIn, so Url has to be set before that call.
 * Dispose clears the variable and kills the process. Environment variables are process-wide, so
 * two live instances would overwrite each other's URL.
 */
namespace PriraTor.Tests.Framework.Box
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Net.Sockets;
    using System.Text;
    using PriraTor.Connectors.Sdk.OAuth;

    /// <summary>
    /// The Box stand-in (stubs/BoxServer) on a free port with an empty data folder, made the connector's Box by
    /// BOX_SERVER_URL, holding the enterprise template "invoice" (supplier string, status enum Paid/Unpaid, tags
    /// multiSelect a/b/c); it signs in as a host does.
    /// </summary>
    public sealed class BoxStandIn : IDisposable
    {
        /// <summary>
        /// The stub server's process, started by the constructor and killed in Dispose. Its
        /// standard output is redirected so the constructor can block on the first line the server
        /// writes.
        /// </summary>
        private readonly Process _server;

        public BoxStandIn()
        {
            // Binding a listener to port 0 makes the OS pick a free loopback port. The port is
            // read back and the listener released so the stub server can bind that port itself.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Data = TestPaths.NewFolder();
            string server = Path.Combine(TestPaths.Root, "stubs", "BoxServer", "bin", "Debug", "net10.0", "BoxServer.dll");
            // The arguments are the built stub's path, the port and the empty data folder, each
            // path quoted so spaces survive. The stub is run from its Debug build output, so it
            // has to be built before the tests run.
            _server = Process.Start(new ProcessStartInfo("dotnet", $"\"{server}\" {port} \"{Data}\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the stub writes its first line, so no request is sent before that. The
            // line's text is discarded.
            _server.StandardOutput.ReadLine();
            Url = $"http://127.0.0.1:{port}/";
            Environment.SetEnvironmentVariable("BOX_SERVER_URL", Url);
            using (var http = new HttpClient())
            {
                // A fresh access token from SignIn authorizes the schema request, which is why Url
                // is assigned first.
                http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", SignIn().AccessToken);
                var template = "{\"scope\":\"enterprise\",\"templateKey\":\"invoice\",\"displayName\":\"Invoice\",\"fields\":[" +
                    "{\"type\":\"string\",\"key\":\"supplier\",\"displayName\":\"Supplier\"}," +
                    "{\"type\":\"enum\",\"key\":\"status\",\"displayName\":\"Status\",\"options\":[{\"key\":\"Paid\"},{\"key\":\"Unpaid\"}]}," +
                    "{\"type\":\"multiSelect\",\"key\":\"tags\",\"displayName\":\"Tags\",\"options\":[{\"key\":\"a\"},{\"key\":\"b\"},{\"key\":\"c\"}]}]}";
                // .Result blocks synchronously, and EnsureSuccessStatusCode throws on any
                // non-success reply. So a constructor that returns has the template in place.
                http.PostAsync(Url + "2.0/metadata_templates/schema", new StringContent(template, Encoding.UTF8, "application/json")).Result.EnsureSuccessStatusCode();
            }
        }

        public string Url { get; }

        public string Data { get; }

        /// <summary>The authorization code grant at the stand-in: the sign-in page's redirect, then the token request.</summary>
        public Token SignIn()
        {
            var client = new OAuthClient { ClientId = "app", RedirectUri = new Uri("http://localhost/") };
            // The two endpoints sit at different paths: the authorize URL is under api/oauth2,
            // while the token URL is oauth2/token at the root.
            var provider = AuthorizationProviderFactory.Create(GrantTypes.AuthorizationCode, new AuthorizationServer(new Uri(Url + "api/oauth2/authorize"), new Uri(Url + "oauth2/token")));
            // Automatic redirects are off so the sign-in page's redirect answer is kept rather
            // than followed. Its Location header, which carries the authorization code back to the
            // redirect URI, is what the token request receives.
            using (var http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }))
            using (var answer = http.GetAsync(provider.GetAuthorizationUri(client, "state")).Result)
            {
                return provider.GetTokenAsync(client, answer.Headers.Location).Result;
            }
        }

        public void Dispose()
        {
            // The variable is cleared before the kill, so nothing later in the process is pointed
            // at a port whose server is gone.
            Environment.SetEnvironmentVariable("BOX_SERVER_URL", null);
            _server.Kill();
            _server.Dispose();
        }
    }
}

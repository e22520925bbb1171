/*
 * Starts the stub server process on a free port and publishes its URL through an environment
 * variable, so code in this process reaches the stub in place of Dropbox. The helpers sign in with
 * the authorization code grant, then use the access token in a Dropbox.Api client to upload,
 * download and list files. Every helper call signs in again, so each one gets a fresh token.
 * Dispose clears the variable and then kills the server.
 */
namespace PriraTor.Tests.Framework.Dropbox
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Net.Sockets;
    using global::Dropbox.Api.Files;
    using PriraTor.Connectors.Sdk.OAuth;
    using DropboxApiClient = global::Dropbox.Api.DropboxClient;

    /// <summary>
    /// The Dropbox stand-in server (stubs/DropboxServer) on a free port with an empty data folder, made the connector's
    /// Dropbox by DROPBOX_SERVER_URL; it signs in as a host does and puts the input of a job in place.
    /// </summary>
    internal sealed class DropboxStandIn : IDisposable
    {
        private readonly Process _server;

        public DropboxStandIn()
        {
            // Port 0 makes the system choose a free port; the probe is released so the server can
            // bind it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Data = TestPaths.NewFolder();
            string server = Path.Combine(TestPaths.Root, "stubs", "DropboxServer", "bin", "Debug", "net10.0", "DropboxServer.dll");
            _server = Process.Start(new ProcessStartInfo("dotnet", $"\"{server}\" {port} \"{Data}\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the server writes its first output line, which is taken as the sign
            // that it is listening.
            _server.StandardOutput.ReadLine();
            Url = $"http://127.0.0.1:{port}/";
            // The variable is process-wide, so every reader in this process sees this server until
            // Dispose clears it.
            Environment.SetEnvironmentVariable("DROPBOX_SERVER_URL", Url);
        }

        public string Url { get; }

        public string Data { get; }

        /// <summary>The authorization code grant at the given endpoints: the sign-in page's redirect, then the token request.</summary>
        public static Token SignIn(Uri authorization_endpoint, Uri token_endpoint, OAuthClient client)
        {
            var provider = AuthorizationProviderFactory.Create(GrantTypes.AuthorizationCode, new AuthorizationServer(authorization_endpoint, token_endpoint));
            // With redirects off, the sign-in page's redirect is not followed to the redirect URI;
            // its Location, which carries the code, stays readable.
            using (var http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }))
            using (var answer = http.GetAsync(provider.GetAuthorizationUri(client, "state")).Result)
            {
                // The redirect Location is passed to GetTokenAsync, which exchanges it for the
                // token; .Result blocks until the exchange is done.
                return provider.GetTokenAsync(client, answer.Headers.Location).Result;
            }
        }

        public Token SignIn()
        {
            // Both endpoints are relative to Url; the redirect URI only has to appear in the
            // Location header and is never requested.
            return SignIn(new Uri(Url + "oauth2/authorize"), new Uri(Url + "oauth2/token"), new OAuthClient { ClientId = "app", RedirectUri = new Uri("http://localhost/") });
        }

        /// <summary>Dropbox as the user sees it, through the Dropbox.Api stand-in.</summary>
        public FilesUserRoutes Files()
        {
            return new DropboxApiClient(SignIn().AccessToken).Files;
        }

        public FileMetadata Put(string path, string text)
        {
            using (var body = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(text)))
            {
                // The text is uploaded as UTF-8 bytes.
                return Files().UploadAsync(path, body: body).Result;
            }
        }

        public string Text(string path)
        {
            using (var response = Files().DownloadAsync(path).Result)
            {
                return new StreamReader(response.GetContentAsStreamAsync().Result).ReadToEnd();
            }
        }

        public string[] Names(string folder)
        {
            // The names are sorted, so the result does not depend on the order of the server's
            // listing.
            return Files().ListFolderAsync(folder).Result.Entries.Select(e => e.Name).OrderBy(n => n).ToArray();
        }

        public void Dispose()
        {
            // Cleared before the kill, so nothing later in this process finds the dead server's
            // URL.
            Environment.SetEnvironmentVariable("DROPBOX_SERVER_URL", null);
            _server.Kill();
            _server.Dispose();
        }
    }
}

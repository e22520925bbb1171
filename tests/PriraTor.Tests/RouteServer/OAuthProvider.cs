/*
 * Starts the OAuth 2 server process on a free port with the client route-server and the secret
 * s3cret, exposes its base address, and stops it on Dispose.
 */
namespace PriraTor.Tests.RouteServer
{
    using System;
    using System.IO;
    using PriraTor.Tests.IntegrationServices;

    /// <summary>The OAuth 2 provider stand-in (stubs/OAuthServer) on a free port, its client "route-server" with secret "s3cret".</summary>
    internal sealed class OAuthProvider : IDisposable
    {
        private readonly StandInServer _server;

        public OAuthProvider()
        {
            var root = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(root.FullName, "PriraTor.sln")))
                root = root.Parent;
            var server = Path.Combine(root.FullName, "stubs", "OAuthServer", "bin", "Debug", "net10.0", "OAuthServer.dll");
            _server = new StandInServer("OAuthServer", "route-server", "s3cret");
            // Url ends with a slash, so relative paths such as authorize and token resolve beneath
            // it.
            Url = $"http://127.0.0.1:{_server.Port}/";
        }

        public string Url { get; }

        public void Dispose()
        {
            _server.Dispose();
        }
    }
}

namespace PriraTor.Tests.RouteServer
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;

    /// <summary>The OAuth 2 provider stand-in (stubs/OAuthServer) on a free port, its client "route-server" with secret "s3cret".</summary>
    internal sealed class OAuthProvider : IDisposable
    {
        private readonly Process _server;

        public OAuthProvider()
        {
            var root = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(root.FullName, "PriraTor.sln")))
                root = root.Parent;
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var server = Path.Combine(root.FullName, "stubs", "OAuthServer", "bin", "Debug", "net10.0", "OAuthServer.dll");
            _server = Process.Start(new ProcessStartInfo("dotnet", $"\"{server}\" {port} route-server s3cret") { RedirectStandardOutput = true });
            _server.StandardOutput.ReadLine();
            Url = $"http://127.0.0.1:{port}/";
        }

        public string Url { get; }

        public void Dispose()
        {
            _server.Kill();
            _server.Dispose();
        }
    }
}

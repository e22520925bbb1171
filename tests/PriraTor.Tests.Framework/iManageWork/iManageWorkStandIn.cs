namespace PriraTor.Tests.Framework.iManageWork
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;

    /// <summary>
    /// The iManage Work stand-in (stubs/iManageWorkServer) on a free port with a copy of its sample data (library ACTIVE,
    /// user scanner/scan, custom attribute lists 1-3).
    /// </summary>
    public sealed class iManageWorkStandIn : IDisposable
    {
        private readonly Process _server;

        public iManageWorkStandIn()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Data = TestPaths.NewFolder();
            var sample = Path.Combine(TestPaths.Root, "stubs", "iManageWorkServer", "sample");
            File.Copy(Path.Combine(sample, "store.json"), Path.Combine(Data, "store.json"));
            string server = Path.Combine(TestPaths.Root, "stubs", "iManageWorkServer", "bin", "Debug", "net10.0", "iManageWorkServer.dll");
            _server = Process.Start(new ProcessStartInfo("dotnet", $"\"{server}\" {port} \"{Data}\"") { UseShellExecute = false, RedirectStandardOutput = true });
            _server.StandardOutput.ReadLine();
            Url = $"http://127.0.0.1:{port}/";
        }

        public string Url { get; }

        public string Data { get; }

        /// <summary>The connection settings of the connector for the stand-in, signing in as scanner.</summary>
        public (string Id, string Value)[] Connection => new[]
        {
            ("ServiceUrl", Url), ("CustomerId", "1"), ("Database", "ACTIVE"), ("AuthenticationType", "Login"), ("Username", "scanner"), ("Password", "scan")
        };

        public void Dispose()
        {
            _server.Kill();
            _server.Dispose();
            Directory.Delete(Data, true);
        }
    }
}

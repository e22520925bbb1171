namespace PriraTor.Tests.Framework.BellerioPeppol
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using Newtonsoft.Json.Linq;

    /// <summary>
    /// The Bellerio PEPPOL stand-in (stubs/PeppolServer) on a free port with a data folder of its own: a test puts the
    /// documents it serves in its store.json and files/ and reads back what it kept.
    /// </summary>
    public sealed class PeppolStandIn : IDisposable
    {
        private readonly Process _server;

        public PeppolStandIn()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Data = TestPaths.NewFolder();
            Directory.CreateDirectory(Path.Combine(Data, "files"));
            string server = Path.Combine(TestPaths.Root, "stubs", "PeppolServer", "bin", "Debug", "net10.0", "PeppolServer.dll");
            _server = Process.Start(new ProcessStartInfo("dotnet", $"\"{server}\" {port} \"{Data}\"") { UseShellExecute = false, RedirectStandardOutput = true });
            _server.StandardOutput.ReadLine();
            Url = $"http://127.0.0.1:{port}/";
        }

        public string Url { get; }

        public string Data { get; }

        /// <summary>What the stand-in keeps (store.json); setting it replaces everything, tokens and log included.</summary>
        public JObject Store
        {
            get => JObject.Parse(File.ReadAllText(Path.Combine(Data, "store.json")));
            set => File.WriteAllText(Path.Combine(Data, "store.json"), value.ToString());
        }

        /// <summary>A PDF the stand-in serves at files/name.</summary>
        public void PutFile(string name, byte[] content) => File.WriteAllBytes(Path.Combine(Data, "files", name), content);

        public void Dispose()
        {
            _server.Kill();
            _server.Dispose();
            Directory.Delete(Data, true);
        }
    }
}

namespace PriraTor.Tests.Framework.Aconex
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Xml.Linq;
    using PriraTor.Tests.Framework.PluginUtils;

    /// <summary>
    /// The Aconex stand-in (stubs/AconexServer) on a copy of its sample register and a free loopback port. The connector
    /// accepts https only: the first server of the run makes its certificate, which is trusted for Mono (cert-sync into the
    /// tests' application data folder) and reused by the later servers (the Aconex tests run in one collection, one server at a time).
    /// </summary>
    internal sealed class AconexStandIn : IDisposable
    {
        private static string _certificateFolder;
        private readonly Process _server;

        public AconexStandIn()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", PluginSettingsTests.AppData);
            var stub = Path.Combine(TestPaths.Root, "stubs", "AconexServer");
            File.Copy(Path.Combine(stub, "sample", "store.xml"), Path.Combine(Folder, "store.xml"));
            if (_certificateFolder != null)
            {
                foreach (var file in new[] { "server.pfx", "server.crt" })
                    File.Copy(Path.Combine(_certificateFolder, file), Path.Combine(Folder, file));
            }
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _server = Process.Start(new ProcessStartInfo("dotnet", $"\"{Path.Combine(stub, "bin", "Debug", "net10.0", "AconexServer.dll")}\" {port} \"{Folder}\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            _server.StandardOutput.ReadLine();
            if (_certificateFolder == null)
            {
                Process.Start(new ProcessStartInfo("cert-sync", $"--quiet --user \"{Path.Combine(Folder, "server.crt")}\"") { UseShellExecute = false }).WaitForExit();
                _certificateFolder = Folder;
            }
            // Mono checks the certificate's DNS name, so the register is reached as localhost.
            Url = $"https://localhost:{port}";
        }

        public string Folder { get; } = TestPaths.NewFolder();

        public string Url { get; }

        /// <summary>The register as the server keeps it.</summary>
        public XElement Store => XElement.Load(Path.Combine(Folder, "store.xml"));

        public void Dispose()
        {
            _server.Kill();
            _server.WaitForExit();
        }
    }
}

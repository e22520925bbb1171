namespace PriraTor.Tests.Framework.Aconex
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Security;
    using System.Net.Sockets;
    using System.Security.Cryptography.X509Certificates;
    using System.Xml.Linq;

    /// <summary>
    /// The Aconex stand-in (stubs/AconexServer) on a copy of its sample register and a free loopback port. The connector
    /// accepts https only: the first server of the run makes its certificate, which the test process accepts as it would a
    /// trusted one, and the later servers reuse it.
    /// </summary>
    internal sealed class AconexStandIn : IDisposable
    {
        private static string _certificateFolder;
        private readonly Process _server;
        private readonly RemoteCertificateValidationCallback _validation = ServicePointManager.ServerCertificateValidationCallback;

        public AconexStandIn()
        {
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
            _certificateFolder = _certificateFolder ?? Folder;
            var certificate = new X509Certificate2(Path.Combine(Folder, "server.crt")).RawData;
            ServicePointManager.ServerCertificateValidationCallback = (sender, cert, chain, errors) =>
                errors == SslPolicyErrors.None || cert.GetRawCertData().SequenceEqual(certificate) || _validation?.Invoke(sender, cert, chain, errors) == true;
            // Mono checks the certificate's DNS name, so the register is reached as localhost.
            Url = $"https://localhost:{port}";
        }

        public string Folder { get; } = TestPaths.NewFolder();

        public string Url { get; }

        /// <summary>The register as the server keeps it.</summary>
        public XElement Store => XElement.Load(Path.Combine(Folder, "store.xml"));

        public void Dispose()
        {
            ServicePointManager.ServerCertificateValidationCallback = _validation;
            _server.Kill();
            _server.WaitForExit();
        }
    }
}

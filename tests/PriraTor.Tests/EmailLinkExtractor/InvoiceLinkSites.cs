/*
 * Runs a separate server process on a free loopback port. It serves files from a new temporary
 * folder laid out as sites/host/path, over TLS with a self-signed certificate that names the given
 * hosts. The constructor points the process-wide default web proxy at that port and replaces the
 * global certificate check. Dispose restores both, stops the server and deletes the folder.
 */
namespace PriraTor.Tests.EmailLinkExtractor
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Security;
    using System.Net.Sockets;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;

    /// <summary>
    /// The invoice link stand-in (stubs/InvoiceLinkServer) on a free port, serving the sites this folder is given. The
    /// process's web requests go to it as their proxy, so the invoice services' host names reach 127.0.0.1, and the
    /// certificate made here for those names is trusted. Both are put back on Dispose.
    /// </summary>
    internal sealed class InvoiceLinkSites : IDisposable
    {
        private readonly Process _server;
        /// <summary>
        /// Field initialisers run before the constructor body, so these hold the values that were
        /// in force before this instance replaced them.
        /// </summary>
        private readonly IWebProxy _proxy = WebRequest.DefaultWebProxy;
        private readonly RemoteCertificateValidationCallback _validation = ServicePointManager.ServerCertificateValidationCallback;

        public InvoiceLinkSites(params string[] hosts)
        {
            Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "invoice-sites-" + Guid.NewGuid().ToString("N"))).FullName;
            var names = new SubjectAlternativeNameBuilder();
            foreach (var host in hosts)
            {
                names.AddDnsName(host);
                Directory.CreateDirectory(Path.Combine(Folder, "sites", host));
            }
            using var key = RSA.Create(2048);
            var request = new CertificateRequest("CN=Invoice link stand-in", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            request.CertificateExtensions.Add(names.Build());
            // Valid from a day earlier to a day later, so it is accepted at once even with small
            // clock differences.
            using var certificate = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(1));
            File.WriteAllText(Path.Combine(Folder, "certificate.pem"), certificate.ExportCertificatePem());
            File.WriteAllText(Path.Combine(Folder, "key.pem"), key.ExportPkcs8PrivateKeyPem());
            // Kept as a string because the certificate is disposed when the constructor ends,
            // while the callback runs later.
            string thumbprint = certificate.Thumbprint;

            // Walks up to the folder that holds PriraTor.sln; if no folder has it, Parent becomes
            // null and the loop throws.
            var root = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(root.FullName, "PriraTor.sln")))
                root = root.Parent;
            // Binding to port 0 lets the OS choose a free port, which is read and then released
            // for the server to use.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string server = Path.Combine(root.FullName, "stubs", "InvoiceLinkServer", "bin", "Debug", "net10.0", "InvoiceLinkServer.dll");
            _server = Process.Start(new ProcessStartInfo("dotnet", $"\"{server}\" {port} sites certificate.pem key.pem") { WorkingDirectory = Folder, RedirectStandardOutput = true });
            // Blocks until the server writes its first output line, and only then routes requests
            // to it.
            _server.StandardOutput.ReadLine();

            WebRequest.DefaultWebProxy = new WebProxy($"http://127.0.0.1:{port}");
            // Accepts a fully valid certificate, or one whose only fault is an untrusted chain and
            // whose hash matches the one made here; a host missing from the list fails with a name
            // mismatch.
            ServicePointManager.ServerCertificateValidationCallback = (sender, presented, chain, errors) =>
                errors == SslPolicyErrors.None || (errors == SslPolicyErrors.RemoteCertificateChainErrors && presented.GetCertHashString() == thumbprint);
        }

        public string Folder { get; }

        /// <summary>Keeps the content at the address, as the stand-in serves it.</summary>
        public void Put(string address, byte[] content)
        {
            var uri = new Uri(address);
            // For example, path /v/a on host h maps to sites/h/v/a. The leading slash is removed
            // because Path.Combine drops the earlier parts when a later part is rooted.
            string path = Path.Combine(Folder, "sites", uri.Host, uri.PathAndQuery.TrimStart('/'));
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, content);
        }

        public void Dispose()
        {
            WebRequest.DefaultWebProxy = _proxy;
            ServicePointManager.ServerCertificateValidationCallback = _validation;
            _server.Kill();
            _server.Dispose();
            Directory.Delete(Folder, true);
        }
    }
}

namespace PriraTor.Tests.Framework.ObjectiveWebTalk
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Security;
    using System.Net.Sockets;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography.X509Certificates;
    using System.Xml.Linq;

    /// <summary>
    /// The WebTalk stand-in (stubs/ObjectiveWebTalkServer) on a copy of its sample store and a free loopback port, over https
    /// with its own certificate, which the test process trusts: the connector's session type sets the process's certificate
    /// check when first used, so that runs first and the check then also accepts this one certificate.
    /// </summary>
    internal sealed class ObjectiveWebTalkStandIn : IDisposable
    {
        private readonly Process _server;

        public ObjectiveWebTalkStandIn()
        {
            var stub = Path.Combine(TestPaths.Root, "stubs", "ObjectiveWebTalkServer");
            Directory.CreateDirectory(Path.Combine(Folder, "content"));
            File.Copy(Path.Combine(stub, "sample", "store.xml"), Path.Combine(Folder, "store.xml"));
            foreach (var file in Directory.GetFiles(Path.Combine(stub, "sample", "content")))
                File.Copy(file, Path.Combine(Folder, "content", Path.GetFileName(file)));
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _server = Process.Start(new ProcessStartInfo("dotnet", $"\"{Path.Combine(stub, "bin", "Debug", "net10.0", "ObjectiveWebTalkServer.dll")}\" {port} \"{Folder}\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            _server.StandardOutput.ReadLine();
            var session_type = typeof(PriraTor.Connectors.ObjectiveWebTalk.Library.ObjectiveSession);
            RuntimeHelpers.RunClassConstructor(session_type.TypeHandle);
            var certificate = new X509Certificate2(Path.Combine(Folder, "server.crt")).RawData;
            var validation = ServicePointManager.ServerCertificateValidationCallback;
            ServicePointManager.ServerCertificateValidationCallback = (sender, cert, chain, errors) =>
                cert.GetRawCertData().SequenceEqual(certificate) || validation(sender, cert, chain, errors);
            // Mono checks the certificate's DNS name, so the services are reached as localhost.
            Url = $"https://localhost:{port}/";
        }

        public string Folder { get; } = TestPaths.NewFolder();

        public string Url { get; }

        /// <summary>The store as the server keeps it.</summary>
        public XElement Store => XElement.Load(Path.Combine(Folder, "store.xml"));

        /// <summary>A catalogue field's value on an object of the store.</summary>
        public string Field(string object_id, string field_id) =>
            Store.Elements("object").Single(o => (string)o.Attribute("id") == object_id).Descendants("field").Single(f => (string)f.Attribute("id") == field_id).Value;

        public void Dispose()
        {
            _server.Kill();
            _server.WaitForExit();
        }
    }
}

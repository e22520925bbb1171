/*
 * Provides a collection fixture that runs a search server as a child dotnet process on a free
 * loopback port. The server is seeded with a JSON register holding one company and one sole trader
 * under one accepted GUID. While the fixture lives, the process-wide default web proxy sends
 * requests for the register's host to that server, and certificate validation also accepts the
 * server's own certificate. Dispose restores both settings and kills the process.
 */
namespace PriraTor.Tests.Framework.AustralianBusinessRegister
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Security;
    using System.Net.Sockets;
    using Xunit;

    /// <summary>
    /// Binds the collection name to the fixture, so every test class marked with that name shares
    /// one AbrStandIn.
    /// </summary>
    [CollectionDefinition(AbrStandIn.Name)]
    public sealed class AbrCollection : ICollectionFixture<AbrStandIn>
    {
    }

    /// <summary>
    /// The register's search service as the connector meets it: stubs/AbrXmlSearchServer on a free loopback port with a
    /// register made here. The connector's address is fixed (https://abr.business.gov.au/...): this process maps that one
    /// host name to the stand-in through its web proxy (the stand-in opens CONNECT tunnels onto itself) and trusts the
    /// certificate the stand-in made.
    /// </summary>
    public sealed class AbrStandIn : IDisposable
    {
        public const string Name = "AustralianBusinessRegister";
        public const string Guid = "3f2c6a1e-8b4d-4c2a-9e7f-5d1b0a6c4e21";
        public const string Company = "60 120 605 389";
        public const string SoleTrader = "51 824 753 556";
        public const string Unknown = "12 345 678 901";

        /// <summary>
        /// ABNs are stored in the spaced form the tests pass in. Unknown is left out, so the
        /// register has no record for it.
        /// </summary>
        private const string Register = "{ \"authenticationGuids\": [ \"" + Guid + "\" ], \"entities\": ["
            + " { \"abn\": \"" + Company + "\", \"asicNumber\": \"120605389\", \"entityTypeCode\": \"PRV\", \"mainName\": \"SAMPLE HOLDINGS PTY LTD\","
            + " \"mainTradingName\": \"Sample Traders\", \"businessNames\": [ \"SAMPLE TRADERS\", \"Sample Online Store\" ] },"
            + " { \"abn\": \"" + SoleTrader + "\", \"entityTypeCode\": \"IND\", \"legalName\": { \"givenName\": \"Jane\", \"otherGivenName\": \"\", \"familyName\": \"Citizen\" },"
            + " \"mainTradingName\": \"Jane's Bakery\", \"businessNames\": [ \"JANE'S BAKERY\" ] } ] }";

        private readonly Process _server;
        /// <summary>
        /// The proxy and validation callback in force when the fixture is built are kept so Dispose
        /// can put them back.
        /// </summary>
        private readonly IWebProxy _proxy = WebRequest.DefaultWebProxy;
        private readonly RemoteCertificateValidationCallback _validation = ServicePointManager.ServerCertificateValidationCallback;

        public AbrStandIn()
        {
            var folder = TestPaths.NewFolder();
            File.WriteAllText(Path.Combine(folder, "register.json"), Register);
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var server = Path.Combine(TestPaths.Root, "stubs", "AbrXmlSearchServer", "bin", "Debug", "net10.0", "AbrXmlSearchServer.dll");
            _server = Process.Start(new ProcessStartInfo("dotnet", $"\"{server}\" {port} \"{Path.Combine(folder, "register.json")}\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // Reading one line blocks until the server writes its first output. Only after that
            // are the certificate file in the register's folder and the port relied on.
            _server.StandardOutput.ReadLine();
            var pem = File.ReadAllLines(Path.Combine(folder, "abr-stand-in.pem"));
            // Dropping the lines that start with dashes leaves the PEM's base64 body, which is
            // decoded to the certificate's raw bytes for comparison.
            var certificate = Convert.FromBase64String(string.Concat(pem.Where(line => !line.StartsWith("-----"))));

            WebRequest.DefaultWebProxy = new HostProxy(new Uri($"http://127.0.0.1:{port}/"));
            // A certificate passes if it has no policy errors, matches the server's bytes exactly,
            // or passes the callback that was there before.
            ServicePointManager.ServerCertificateValidationCallback = (sender, cert, chain, errors) =>
                errors == SslPolicyErrors.None || cert.GetRawCertData().SequenceEqual(certificate) || _validation?.Invoke(sender, cert, chain, errors) == true;
        }

        public void Dispose()
        {
            WebRequest.DefaultWebProxy = _proxy;
            ServicePointManager.ServerCertificateValidationCallback = _validation;
            _server.Kill();
            _server.Dispose();
        }

        /// <summary>Sends the register's host to the stand-in and every other address as it was.</summary>
        private sealed class HostProxy : IWebProxy
        {
            private readonly Uri _stand_in;

            public HostProxy(Uri stand_in) => _stand_in = stand_in;

            public ICredentials Credentials { get; set; }

            /// <summary>
            /// Returning the destination itself for a bypassed address means the request goes
            /// direct.
            /// </summary>
            public Uri GetProxy(Uri destination) => IsBypassed(destination) ? destination : _stand_in;

            /// <summary>
            /// Only an exact host match goes to the server; every other host, subdomains included,
            /// bypasses it.
            /// </summary>
            public bool IsBypassed(Uri host) => host.Host != "abr.business.gov.au";
        }
    }
}

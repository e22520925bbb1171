// Stand-in for the Australian Business Register's ABRXMLSearch web service
// (https://abr.business.gov.au/abrxmlsearch/abrxmlsearch.asmx): answers the SOAP 1.1 operation SearchByABNv201408
// from a register file, over https with a certificate it makes for abr.business.gov.au, 127.0.0.1 and localhost.
// The fixed host name reaches it either by a hosts entry (port 443) or with the stand-in as the client's web proxy:
// the port also takes CONNECT requests and opens the tunnel onto itself, whatever host the client names.
// Usage: AbrXmlSearchServer <port> <register.json> [<certificate.pem to write>]
using System;
using System.Buffers;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Connections;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace AbrXmlSearchServer
{
    /// <summary>
    /// Main makes a fresh self-signed certificate at every start and overwrites the PEM file, so a
    /// client has to trust the new file after each restart, unlike the real service's publicly
    /// trusted certificate. Kestrel runs OpenConnectTunnel on each raw connection ahead of the TLS
    /// layer, so a CONNECT preamble is consumed and answered in plain text and the handshake that
    /// follows reaches UseHttps. Each mapped POST reloads the register and hands it to Answer,
    /// which checks the SOAPAction header and the body element, then tries in turn the GUID, the
    /// ABN's shape (eleven digits once whitespace is removed) and its presence, and has Reply wrap
    /// either an exception record or the entity in a SOAP envelope.
    /// </summary>
    static class Program
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Abr = "http://abr.business.gov.au/ABRXMLSearch/";
        const string SearchAction = "http://abr.business.gov.au/ABRXMLSearch/SearchByABNv201408";

        static async Task<int> Main(string[] args)
        {
            if (args.Length < 2 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: AbrXmlSearchServer <port> <register.json> [<certificate.pem>]");
                return 2;
            }
            var register_path = Path.GetFullPath(args[1]);
            var certificate = MakeCertificate();
            var certificate_path = args.Length > 2 ? args[2] : Path.Combine(Path.GetDirectoryName(register_path), "abr-stand-in.pem");
            File.WriteAllText(certificate_path, certificate.ExportCertificatePem() + "\n");

            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.ConfigureKestrel(kestrel => kestrel.Listen(IPAddress.Loopback, port, listen =>
            {
                listen.Use(next => connection => OpenConnectTunnel(connection, next));
                listen.UseHttps(certificate);
            }));
            var app = builder.Build();
            // The register file is read at each call, so a test can change it while the stand-in runs.
            app.MapPost("/abrxmlsearch/abrxmlsearch.asmx", context => Answer(context, Register.Load(register_path)));
            await app.StartAsync();
            Console.WriteLine($"AbrXmlSearchServer listening on https://127.0.0.1:{port}/abrxmlsearch/abrxmlsearch.asmx (and as a CONNECT proxy), certificate {certificate_path}");
            await app.WaitForShutdownAsync();
            return 0;
        }

        static X509Certificate2 MakeCertificate()
        {
            using var key = RSA.Create(2048);
            var request = new CertificateRequest("CN=abr.business.gov.au", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            var names = new SubjectAlternativeNameBuilder();
            names.AddDnsName("abr.business.gov.au");
            names.AddDnsName("localhost");
            names.AddIpAddress(IPAddress.Loopback);
            request.CertificateExtensions.Add(names.Build());
            // Its own issuer (a CA), so a trust store can take it as the anchor of its one-certificate chain.
            request.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
            request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
            using var made = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1));
            return X509CertificateLoader.LoadPkcs12(made.Export(X509ContentType.Pfx), null);
        }

        /// <summary>
        /// Before TLS: a connection that starts with "CONNECT host:port" is a client using the stand-in as its
        /// proxy; it is answered 200 and then carries the TLS session itself. Any other connection passes unread.
        /// </summary>
        static async Task OpenConnectTunnel(ConnectionContext connection, ConnectionDelegate next)
        {
            var input = connection.Transport.Input;
            while (true)
            {
                var read = await input.ReadAsync();
                var buffer = read.Buffer;
                var text = Encoding.ASCII.GetString(buffer.Slice(0, Math.Min(buffer.Length, 8)).ToArray());
                if (!"CONNECT ".StartsWith(text, StringComparison.Ordinal) || text.Length == 0 && read.IsCompleted)
                {
                    input.AdvanceTo(buffer.Start);
                    break;
                }
                var header = Encoding.ASCII.GetString(buffer.ToArray());
                var end = header.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                if (end < 0)
                {
                    input.AdvanceTo(buffer.Start, buffer.End);
                    if (read.IsCompleted)
                        return;
                    continue;
                }
                input.AdvanceTo(buffer.GetPosition(end + 4));
                await connection.Transport.Output.WriteAsync(Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection established\r\n\r\n"));
                break;
            }
            await next(connection);
        }

        /// <summary>SearchByABNv201408: the entity with that ABN, or the register's exception record.</summary>
        static async Task Answer(HttpContext context, Register register)
        {
            var action = context.Request.Headers["SOAPAction"].ToString().Trim('"');
            var envelope = await XDocument.LoadAsync(context.Request.Body, LoadOptions.None, context.RequestAborted);
            var call = envelope.Root.Element(Soap + "Body")?.Element(Abr + "SearchByABNv201408");
            if (action != SearchAction || call == null)
            {
                await Reply(context, 500, new XElement(Soap + "Fault",
                    new XElement("faultcode", "soap:Client"),
                    new XElement("faultstring", $"Server did not recognize the value of HTTP Header SOAPAction: {action}.")));
                return;
            }
            var search = (string)call.Element(Abr + "searchString");
            var guid = (string)call.Element(Abr + "authenticationGuid");
            var history = (string)call.Element(Abr + "includeHistoricalDetails");
            var digits = Register.Digits(search);
            var entity = register.Find(digits);
            Console.WriteLine($"SearchByABNv201408 '{search}' -> {(entity == null ? "no entity" : entity.Abn)}");

            XElement body;
            if (string.IsNullOrEmpty(guid) || !register.AuthenticationGuids.Any(g => string.Equals(g, guid, StringComparison.OrdinalIgnoreCase)))
                body = Exception("WEBSERVICES", "The authentication GUID is not recognised as a registered party");
            else if (digits.Length != 11 || !digits.All(char.IsDigit))
                body = Exception("WEBSERVICES", $"Search text '{search}' is not a valid ABN");
            else if (entity == null)
                body = Exception("WEBSERVICES", $"No record found for ABN {digits}");
            else
                body = BusinessEntity(entity);

            await Reply(context, 200, new XElement(Abr + "SearchByABNv201408Response",
                new XElement(Abr + "ABRPayloadSearchResults",
                    new XElement(Abr + "request",
                        new XElement(Abr + "identifierSearchRequest",
                            new XElement(Abr + "authenticationGUID", guid),
                            new XElement(Abr + "identifierType", "ABN"),
                            new XElement(Abr + "identifierValue", search),
                            new XElement(Abr + "history", history))),
                    new XElement(Abr + "response", body))));
        }

        static XElement Exception(string code, string description) =>
            new XElement(Abr + "exception",
                new XElement(Abr + "exceptionDescription", description),
                new XElement(Abr + "exceptionCode", code));

        static XElement BusinessEntity(Entity entity) =>
            new XElement(Abr + "businessEntity201408",
                new XElement(Abr + "ABN", new XElement(Abr + "identifierValue", Register.Digits(entity.Abn))),
                entity.AsicNumber == null ? null : new XElement(Abr + "ASICNumber", entity.AsicNumber),
                new XElement(Abr + "entityType", new XElement(Abr + "entityTypeCode", entity.EntityTypeCode)),
                entity.LegalName == null ? null : new XElement(Abr + "legalName",
                    new XElement(Abr + "givenName", entity.LegalName.GivenName),
                    new XElement(Abr + "otherGivenName", entity.LegalName.OtherGivenName),
                    new XElement(Abr + "familyName", entity.LegalName.FamilyName)),
                entity.MainName == null ? null : Name("mainName", entity.MainName),
                entity.MainTradingName == null ? null : Name("mainTradingName", entity.MainTradingName),
                entity.BusinessNames.Select(name => Name("businessName", name)));

        static XElement Name(string element, string name) =>
            new XElement(Abr + element, new XElement(Abr + "organisationName", name));

        static async Task Reply(HttpContext context, int status, XElement body)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            var envelope = new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", body)));
            await context.Response.WriteAsync(envelope.ToString(SaveOptions.DisableFormatting));
        }
    }
}

// Stand-in for the Aconex REST API (https://<host>/api/...) as the Aconex connector calls it: Basic authentication,
// XML answers, failures as the API's <Error> document. The register it serves is kept in a data folder (store.xml and
// the uploaded files under files/). It listens on 127.0.0.1 over https with the certificate <data-folder>/server.pfx,
// which it makes on first start (self-signed for 127.0.0.1 and localhost) with its public part in server.crt.
// Usage: AconexServer <port> <data-folder>
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace AconexServer
{
    /// <summary>
    /// Main builds the register over the data folder and gets the certificate, which Certificate
    /// reuses from server.pfx once made, so clients keep trusting the same server.crt across
    /// restarts. Every request goes to Answer, which authenticates before it looks at the path,
    /// then picks the operation by method, segment count and segment names. search_result_size
    /// falls back to 25 when absent or not a number. An ApiException becomes the Error document
    /// with its status, and other exceptions are not caught there. Parts drops BOMs, turns CRLF
    /// into LF and takes a part with an X-Filename header as the base64 file and any other part as
    /// the fields XML, the last of each kind winning.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 2 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: AconexServer <port> <data-folder>");
                return 2;
            }
            var register = new Register(args[1]);
            var certificate = Certificate(args[1]);
            var builder = WebApplication.CreateBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.ConfigureKestrel(kestrel => kestrel.Listen(IPAddress.Loopback, port, listen => listen.UseHttps(certificate)));
            var app = builder.Build();
            app.Run(context => Answer(register, context));
            app.Start();
            Console.WriteLine($"AconexServer listening on https://127.0.0.1:{port}/");
            app.WaitForShutdown();
            return 0;
        }

        static X509Certificate2 Certificate(string folder)
        {
            var pfx = Path.Combine(folder, "server.pfx");
            if (!File.Exists(pfx))
            {
                using var key = RSA.Create(2048);
                var request = new CertificateRequest("CN=127.0.0.1", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                var names = new SubjectAlternativeNameBuilder();
                names.AddIpAddress(IPAddress.Loopback);
                names.AddDnsName("localhost");
                request.CertificateExtensions.Add(names.Build());
                request.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
                using var made = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(5));
                File.WriteAllBytes(pfx, made.Export(X509ContentType.Pfx));
                File.WriteAllText(Path.Combine(folder, "server.crt"), made.ExportCertificatePem() + "\n");
            }
            return X509CertificateLoader.LoadPkcs12FromFile(pfx, null);
        }

        static async Task Answer(Register register, HttpContext context)
        {
            var request = context.Request;
            var path = request.Path.Value.Trim('/').Split('/');
            XElement answer;
            try
            {
                var user_id = register.Authenticate(request.Headers.Authorization.ToString());
                if (path.Length < 2 || path[0] != "api")
                    throw new ApiException(404, "OPERATION_NOT_SUPPORTED", "No such operation");
                answer = (request.Method, path.Length, path[1]) switch
                {
                    ("GET", 2, "user") => new XElement("User", new XElement("UserId", user_id)),
                    ("GET", 2, "projects") => register.Projects(),
                    ("GET", 5, "projects") when path[3] == "register" && path[4] == "schema" => register.Schema(path[2]),
                    ("GET", 4, "projects") when path[3] == "register" => register.Search(path[2], request.Query["search_query"],
                        request.Query["return_fields"], int.TryParse(request.Query["search_result_size"], out int size) ? size : 25),
                    ("POST", 4, "projects") when path[3] == "register" => register.Add(path[2], null, await Parts(request)),
                    ("POST", 6, "projects") when path[3] == "register" && path[5] == "supersede" => register.Add(path[2], path[4], await Parts(request)),
                    _ => throw new ApiException(404, "OPERATION_NOT_SUPPORTED", "No such operation"),
                };
                Console.WriteLine($"{request.Method} {request.Path}: ok");
            }
            catch (ApiException ex)
            {
                Console.WriteLine($"{request.Method} {request.Path}: {ex.Status} {ex.Code}");
                context.Response.StatusCode = ex.Status;
                answer = new XElement("Error", new XElement("ErrorCode", ex.Code), new XElement("ErrorDescription", ex.Message),
                    new XElement("RequestID", Guid.NewGuid().ToString("N")), new XElement("SystemTime", DateTime.UtcNow.ToString("o")));
            }
            context.Response.ContentType = "application/xml";
            await context.Response.WriteAsync(new XDeclaration("1.0", "utf-8", "yes") + answer.ToString());
        }

        /// <summary>The parts of a multipart/mixed body: its fields XML, then (X-Filename, bytes) of the file sent in base64.</summary>
        static async Task<(XElement Fields, string FileName, byte[] File)> Parts(HttpRequest request)
        {
            var boundary = request.ContentType?.Split("boundary=").ElementAtOrDefault(1)?.Trim('"');
            if (string.IsNullOrEmpty(boundary))
                throw new ApiException(400, "INVALID_PARAMETER_VALUE", "A multipart/mixed body is expected");
            var body = (await new StreamReader(request.Body, Encoding.UTF8).ReadToEndAsync()).Replace("\uFEFF", "").Replace("\r\n", "\n");
            XElement fields = null;
            string file_name = null;
            byte[] file = null;
            foreach (var part in body.Split("--" + boundary).Skip(1).TakeWhile(p => !p.StartsWith("--")))
            {
                var split = part.IndexOf("\n\n", StringComparison.Ordinal);
                var headers = part.Substring(0, split).Split('\n').Select(h => h.Split(':', 2)).Where(h => h.Length == 2)
                    .ToDictionary(h => h[0].Trim(), h => h[1].Trim(), StringComparer.OrdinalIgnoreCase);
                var content = part.Substring(split + 2).Trim();
                if (headers.TryGetValue("X-Filename", out var name))
                    (file_name, file) = (name, Convert.FromBase64String(content));
                else
                    fields = XElement.Parse(content);
            }
            if (fields == null)
                throw new ApiException(400, "INVALID_PARAMETER_VALUE", "The document fields are missing");
            return (fields, file_name, file);
        }
    }

    /// <summary>A failure the API reports as its Error document with this HTTP status.</summary>
    class ApiException(int status, string code, string message) : Exception(message)
    {
        public int Status { get; } = status;
        public string Code { get; } = code;
    }
}

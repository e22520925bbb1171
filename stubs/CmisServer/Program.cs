// Stand-in for an Alfresco server's CMIS 1.0 web services: answers the SOAP calls of 007's AlfrescoPlugin at
// <base>/RepositoryService, /NavigationService, /ObjectService and /VersioningService on 127.0.0.1, with the
// repository kept in a folder on disk. Requests and answers travel as MTOM (multipart/related).
// Usage: CmisServer <port> <repository-folder> <username> <password>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace CmisServer
{
    static class Program
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Wsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        static readonly string[] ServiceNames = { "RepositoryService", "NavigationService", "ObjectService", "VersioningService" };

        static int Main(string[] args)
        {
            if (args.Length != 4 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: CmisServer <port> <repository-folder> <username> <password>");
                return 2;
            }
            var services = new Services(new Repository(Path.GetFullPath(args[1])));
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Console.WriteLine($"CmisServer listening on http://127.0.0.1:{port}/ (repository {Path.GetFullPath(args[1])})");
            // Requests are served one at a time, in the order the listener hands them over, where
            // an Alfresco server answers several at once, so a slow request holds up every other.
            while (true)
            {
                var context = listener.GetContext();
                try
                {
                    Answer(services, context, args[2], args[3]);
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"error: {ex.Message}");
                }
                finally
                {
                    context.Response.Close();
                }
            }
        }

        /// <summary>Checks the UsernameToken, runs the operation named by the body's element and writes the answer or a fault.</summary>
        static void Answer(Services services, HttpListenerContext context, string username, string password)
        {
            string service = context.Request.Url.Segments.Last();
            // A GET, such as one for the WSDL at ?wsdl, gets an empty 404 here, where Alfresco's
            // CMIS web services answer ?wsdl with their WSDL.
            if (context.Request.HttpMethod != "POST" || !ServiceNames.Contains(service))
            {
                context.Response.StatusCode = 404;
                return;
            }
            var body = new MemoryStream();
            context.Request.InputStream.CopyTo(body);
            var parts = ReadParts(body.ToArray(), context.Request.ContentType);
            var request = XDocument.Load(new MemoryStream(parts[0].Data)).Root;
            var attachments = new List<Part>();
            XElement answer;
            try
            {
                var token = request.Element(Soap + "Header")?.Element(Wsse + "Security")?.Element(Wsse + "UsernameToken");
                if (token?.Element(Wsse + "Username")?.Value != username || token.Element(Wsse + "Password")?.Value != password)
                {
                    throw new CmisFault("permissionDenied", "The security token could not be authenticated");
                }
                var operation = request.Element(Soap + "Body").Elements().First();
                Console.WriteLine($"{service}.{operation.Name.LocalName}");
                answer = services.Invoke(service, operation, username, include => parts.First(p => "cid:" + p.Id == include.Attribute("href")?.Value).Data, attachments);
                context.Response.StatusCode = 200;
            }
            catch (Exception ex)
            {
                // The CMIS type reaches only the console, so the client sees just soap:Server and
                // the message, where a CMIS 1.0 server also names the type in the fault it sends.
                string type = (ex as CmisFault)?.Type ?? "runtime";
                attachments.Clear();
                Console.WriteLine($"fault: {type}: {ex.Message}");
                // No cmisFault detail: Mono's WCF client reads any fault detail as an ExceptionDetail and fails on it.
                answer = new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", ex.Message));
                context.Response.StatusCode = 500;
            }
            var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XAttribute(XNamespace.Xmlns + "cmis", Services.C),
                new XAttribute(XNamespace.Xmlns + "cmism", Services.M), new XAttribute(XNamespace.Xmlns + "xsi", "http://www.w3.org/2001/XMLSchema-instance"),
                new XElement(Soap + "Body", answer));
            WriteParts(context.Response, envelope, attachments);
        }

        internal class Part
        {
            public string Id;
            public byte[] Data;
        }

        /// <summary>
        /// The SOAP envelope first, then the binary parts by Content-ID. Mono's WCF client sends the multipart
        /// headers (boundary included) at the start of the body instead of in the HTTP Content-Type.
        /// </summary>
        static List<Part> ReadParts(byte[] body, string contentType)
        {
            string boundary = Parameter(contentType, "boundary");
            int start = 0;
            if (boundary == null && contentType?.StartsWith("multipart/", StringComparison.OrdinalIgnoreCase) == true)
            {
                start = IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), 0) + 4;
                boundary = Parameter(Headers(Encoding.ASCII.GetString(body, 0, start))["content-type"], "boundary");
            }
            if (boundary == null)
            {
                return new List<Part> { new Part { Data = body } };
            }
            var parts = new List<Part>();
            var delimiter = Encoding.ASCII.GetBytes("--" + boundary);
            int at = IndexOf(body, delimiter, start);
            while (at >= 0 && !(body.Length > at + delimiter.Length + 1 && body[at + delimiter.Length] == '-' && body[at + delimiter.Length + 1] == '-'))
            {
                int headersStart = IndexOf(body, new byte[] { 13, 10 }, at) + 2;
                int contentStart = IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), headersStart) + 4;
                int next = IndexOf(body, Encoding.ASCII.GetBytes("\r\n--" + boundary), contentStart);
                var headers = Headers(Encoding.ASCII.GetString(body, headersStart, contentStart - headersStart));
                headers.TryGetValue("content-id", out string id);
                parts.Add(new Part { Id = id?.Trim('<', '>'), Data = body[contentStart..next] });
                at = next + 2;
            }
            return parts;
        }

        static void WriteParts(HttpListenerResponse response, XElement envelope, List<Part> attachments)
        {
            string boundary = "uuid:" + Guid.NewGuid();
            response.ContentType = $"multipart/related; type=\"application/xop+xml\"; boundary=\"{boundary}\"; start=\"<root.message>\"; start-info=\"text/xml\"";
            var output = new MemoryStream();
            void Write(string text) => output.Write(Encoding.UTF8.GetBytes(text));
            Write($"--{boundary}\r\nContent-ID: <root.message>\r\nContent-Type: application/xop+xml; charset=UTF-8; type=\"text/xml\"\r\nContent-Transfer-Encoding: binary\r\n\r\n");
            Write(envelope.ToString(SaveOptions.DisableFormatting));
            foreach (var part in attachments)
            {
                Write($"\r\n--{boundary}\r\nContent-ID: <{part.Id}>\r\nContent-Type: application/octet-stream\r\nContent-Transfer-Encoding: binary\r\n\r\n");
                output.Write(part.Data);
            }
            Write($"\r\n--{boundary}--\r\n");
            response.ContentLength64 = output.Length;
            response.OutputStream.Write(output.ToArray());
        }

        static Dictionary<string, string> Headers(string text) =>
            text.Split("\r\n", StringSplitOptions.RemoveEmptyEntries).Where(line => line.Contains(':'))
                .ToDictionary(line => line[..line.IndexOf(':')].Trim().ToLowerInvariant(), line => line[(line.IndexOf(':') + 1)..].Trim());

        static string Parameter(string header, string name) =>
            header?.Split(';').Select(p => p.Trim()).Where(p => p.StartsWith(name + "=", StringComparison.OrdinalIgnoreCase))
                .Select(p => p[(name.Length + 1)..].Trim('"')).FirstOrDefault();

        static int IndexOf(byte[] data, byte[] pattern, int start) => data.AsSpan(start).IndexOf(pattern) is int i && i >= 0 ? start + i : -1;
    }

    /// <summary>A CMIS error: its type (objectNotFound, constraint...) and message go back in a SOAP fault.</summary>
    class CmisFault : Exception
    {
        public string Type { get; }

        public CmisFault(string type, string message) : base(message)
        {
            Type = type;
        }
    }
}

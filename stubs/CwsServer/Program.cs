// Stand-in for Content Server Web Services (CWS): answers the SOAP calls of the LivelinkECM connectors at
// <host>/les-services/<service>.svc (10.0) and <host>/cws/<service>.svc (10.5) on 127.0.0.1: authentication,
// contentservice (MTOM), documentmanagement, memberservice, workflowservice, recordsmanagement, rmsecmanagement.
// Usage: CwsServer <port> <data-file.json>; documents and their versions are kept in a "store" folder beside
// the data file.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace CwsServer
{
    static class Program
    {
        public static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        public static readonly XNamespace Api = "urn:api.ecm.alravia.com";
        static readonly XNamespace Xop = "http://www.w3.org/2004/08/xop/include";

        static int Main(string[] args)
        {
            if (args.Length != 2 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: CwsServer <port> <data-file.json>");
                return 2;
            }
            var services = new Services(Store.Load(args[1]));
            var listener = new HttpListener();
            // Only the loopback address is bound, so unlike a deployed web service the stub
            // answers callers on the same machine alone.
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Console.WriteLine($"CwsServer listening on http://127.0.0.1:{port}/");
            while (true)
            {
                // Calls are accepted and answered one at a time on this single thread, so a slow
                // call holds up every other client, where a real web server serves callers
                // concurrently.
                var context = listener.GetContext();
                try
                {
                    Answer(services, context);
                }
                catch (Exception ex)
                {
                    // An error other than a SoapFault is only logged, and the client gets an empty
                    // reply with whatever status was already set (200 by default), not the SOAP
                    // fault a real service returns for a server-side failure.
                    Console.WriteLine($"error: {ex.Message}");
                }
                finally
                {
                    context.Response.Close();
                }
            }
        }

        /// <summary>Reads the envelope (and its MTOM attachments), runs the operation the body names and writes the reply.</summary>
        static void Answer(Services services, HttpListenerContext context)
        {
            string[] path = context.Request.Url.AbsolutePath.Trim('/').Split('/');
            string service = path.Length == 2 && (path[0] == "les-services" || path[0] == "cws") && path[1].EndsWith(".svc", StringComparison.OrdinalIgnoreCase)
                ? path[1].Substring(0, path[1].Length - 4).ToLowerInvariant() : null;
            if (service == null || !Services.Namespaces.ContainsKey(service) || context.Request.HttpMethod != "POST")
            {
                context.Response.StatusCode = 404;
                return;
            }
            var request = new Request { Service = service, Version = path[0] };
            bool mtom = ReadMessage(context.Request, request);
            string operation = request.Body.Name.LocalName;
            XElement reply;
            try
            {
                reply = services.Run(request);
                Console.WriteLine($"{path[0]}/{service} {operation}: ok");
            }
            catch (SoapFault fault)
            {
                Console.WriteLine($"{path[0]}/{service} {operation}: fault: {fault.Message}");
                Write(context, 500, null, new XElement(Soap + "Fault", new XElement("faultcode", "s:Client"), new XElement("faultstring", fault.Message)), mtom, null);
                return;
            }
            var header = request.Token == null ? null : new XElement(Api + "OTAuthentication", new XElement(Api + "AuthenticationToken", request.Token));
            Write(context, 200, header, reply, mtom, request.ReplyContent);
        }

        /// <summary>
        /// Reads a text or MTOM message. Mono's client leaves the multipart boundary out of the HTTP header and writes
        /// its own MIME header (with the boundary) at the top of the body, so that is read from there when missing.
        /// </summary>
        static bool ReadMessage(HttpListenerRequest http, Request request)
        {
            var body = new MemoryStream();
            http.InputStream.CopyTo(body);
            byte[] bytes = body.ToArray();
            string content_type = http.ContentType ?? "";
            XElement envelope;
            bool mtom = content_type.StartsWith("multipart/related", StringComparison.OrdinalIgnoreCase);
            if (!mtom)
            {
                envelope = XDocument.Load(new MemoryStream(bytes)).Root;
            }
            else
            {
                int start = 0;
                string boundary = Parameter(content_type, "boundary");
                if (boundary == null)
                {
                    int end = IndexOf(bytes, Encoding.ASCII.GetBytes("\r\n\r\n"), 0);
                    string mime = Encoding.ASCII.GetString(bytes, 0, end);
                    boundary = Parameter(mime.Split('\n').First(l => l.StartsWith("Content-Type", StringComparison.OrdinalIgnoreCase)), "boundary");
                    start = end + 4;
                }
                var parts = new System.Collections.Generic.Dictionary<string, byte[]>();
                envelope = null;
                byte[] delimiter = Encoding.ASCII.GetBytes("--" + boundary);
                int position = IndexOf(bytes, delimiter, start);
                while (position >= 0)
                {
                    int headers_start = position + delimiter.Length;
                    if (bytes[headers_start] == '-')
                    {
                        break;
                    }
                    int headers_end = IndexOf(bytes, Encoding.ASCII.GetBytes("\r\n\r\n"), headers_start);
                    string headers = Encoding.ASCII.GetString(bytes, headers_start, headers_end - headers_start);
                    int next = IndexOf(bytes, delimiter, headers_end + 4);
                    byte[] content = bytes.Skip(headers_end + 4).Take(next - 2 - headers_end - 4).ToArray();
                    string id = headers.Split('\n').Select(l => l.Trim()).FirstOrDefault(l => l.StartsWith("Content-ID:", StringComparison.OrdinalIgnoreCase));
                    if (envelope == null)
                    {
                        envelope = XDocument.Load(new MemoryStream(content)).Root;
                    }
                    else if (id != null)
                    {
                        parts[id.Substring(11).Trim().Trim('<', '>')] = content;
                    }
                    position = next;
                }
                foreach (var include in envelope.Descendants(Xop + "Include").ToList())
                {
                    string cid = Uri.UnescapeDataString(((string)include.Attribute("href")).Substring(4));
                    request.Attachments[include.Parent.Name.LocalName] = parts[cid];
                }
            }
            request.Headers = envelope.Element(Soap + "Header") ?? new XElement("Header");
            request.Token = (string)request.Headers.Elements().FirstOrDefault(e => e.Name.LocalName == "OTAuthentication")?.Elements().FirstOrDefault();
            request.Body = envelope.Element(Soap + "Body").Elements().First();
            return mtom;
        }

        static void Write(HttpListenerContext context, int status, XElement header, XElement body, bool mtom, byte[] attachment)
        {
            var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap), new XAttribute(XNamespace.Xmlns + "xsi", Services.Xsi),
                header == null ? null : new XElement(Soap + "Header", header), new XElement(Soap + "Body", body));
            if (attachment != null)
            {
                var contents = envelope.Descendants().First(e => e.Name.LocalName == "Contents");
                contents.Add(new XElement(Xop + "Include", new XAttribute("href", "cid:content@cws")));
            }
            byte[] xml = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
            context.Response.StatusCode = status;
            if (!mtom)
            {
                context.Response.ContentType = "text/xml; charset=utf-8";
                Send(context, xml);
                return;
            }
            string boundary = "uuid:" + Guid.NewGuid();
            context.Response.ContentType = $"multipart/related; type=\"application/xop+xml\"; boundary=\"{boundary}\"; start=\"<root@cws>\"; start-info=\"text/xml\"";
            var output = new MemoryStream();
            void Text(string text) => output.Write(Encoding.ASCII.GetBytes(text));
            Text($"--{boundary}\r\nContent-ID: <root@cws>\r\nContent-Transfer-Encoding: 8bit\r\nContent-Type: application/xop+xml;charset=utf-8;type=\"text/xml\"\r\n\r\n");
            output.Write(xml);
            if (attachment != null)
            {
                Text($"\r\n--{boundary}\r\nContent-ID: <content@cws>\r\nContent-Transfer-Encoding: binary\r\nContent-Type: application/octet-stream\r\n\r\n");
                output.Write(attachment);
            }
            Text($"\r\n--{boundary}--\r\n");
            Send(context, output.ToArray());
        }

        /// <summary>Sends the reply with its length (not chunked: Mono's client can stall on a chunked reply).</summary>
        static void Send(HttpListenerContext context, byte[] reply)
        {
            context.Response.ContentLength64 = reply.Length;
            context.Response.OutputStream.Write(reply, 0, reply.Length);
        }

        static string Parameter(string header, string name)
        {
            var part = header.Split(';').Select(p => p.Trim()).FirstOrDefault(p => p.StartsWith(name + "=", StringComparison.OrdinalIgnoreCase));
            return part?.Substring(name.Length + 1).Trim().Trim('"');
        }

        static int IndexOf(byte[] bytes, byte[] pattern, int start)
        {
            for (int i = start; i <= bytes.Length - pattern.Length; i++)
            {
                int j = 0;
                while (j < pattern.Length && bytes[i + j] == pattern[j]) j++;
                if (j == pattern.Length) return i;
            }
            return -1;
        }
    }

    /// <summary>One call: its service, envelope header and body element, token, attachments, and the file the reply carries.</summary>
    sealed class Request
    {
        public string Service;
        public string Version;
        public XElement Headers;
        public XElement Body;
        public string Token;
        public readonly System.Collections.Generic.Dictionary<string, byte[]> Attachments = new System.Collections.Generic.Dictionary<string, byte[]>();
        public byte[] ReplyContent;

        /// <summary>The text of the body's (or the header's) element of this local name; null when absent.</summary>
        public string Value(string name) =>
            (string)Body.Elements().Concat(Headers.Elements()).FirstOrDefault(e => e.Name.LocalName == name);

        public XElement Element(string name) =>
            Body.Elements().Concat(Headers.Elements()).FirstOrDefault(e => e.Name.LocalName == name);

        public int Int(string name) => int.Parse(Value(name));
    }

    /// <summary>A refusal the client gets as a SOAP fault.</summary>
    sealed class SoapFault : Exception
    {
        public SoapFault(string message) : base(message) { }
    }
}

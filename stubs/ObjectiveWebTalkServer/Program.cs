// Stand-in for the Objective WebTalk SOAP services (https://<host>/services/<name>) as the Objective WebTalk connector
// calls them: SOAP 1.1 over https, Basic authentication, the session id in the `WebTalk-Session-Id` SOAP header (all but
// createsession), failures as SOAP faults. It keeps its folders, documents and catalogue fields in <data-folder>/store.xml
// and the document files in <data-folder>/content/<id>. It listens on 127.0.0.1 with the certificate
// <data-folder>/server.pfx, which it makes on first start (self-signed for 127.0.0.1 and localhost), public part in server.crt.
// Usage: ObjectiveWebTalkServer <port> <data-folder>
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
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

namespace ObjectiveWebTalkServer
{
    /// <summary>
    /// Handles each request in a fixed order: it first matches the Basic credentials to a stored
    /// user and answers a bare 401 if none matches. For every service but createsession, it then
    /// requires a session created by that same user. Next it runs the named service while holding a
    /// lock on the store, and turns any exception into a fault with status 500. Search results and
    /// open streams live only in memory. A search result is dropped when fetchsearch passes
    /// closeResultSet "true", and a stream is dropped once its last chunk has been read.
    /// </summary>
    static class Program
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Ns = "urn:objective:webtalk";
        static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";
        static readonly XNamespace Xsd = "http://www.w3.org/2001/XMLSchema";

        static string _folder;
        static XElement _store;
        static readonly ConcurrentDictionary<string, string> Sessions = new ConcurrentDictionary<string, string>();
        static readonly ConcurrentDictionary<string, List<XElement>> Results = new ConcurrentDictionary<string, List<XElement>>();
        static readonly ConcurrentDictionary<string, MemoryStream> Streams = new ConcurrentDictionary<string, MemoryStream>();

        static int Main(string[] args)
        {
            if (args.Length != 2 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: ObjectiveWebTalkServer <port> <data-folder>");
                return 2;
            }
            _folder = args[1];
            _store = XElement.Load(Path.Combine(_folder, "store.xml"));
            var certificate = Certificate(_folder);
            var builder = WebApplication.CreateBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.ConfigureKestrel(kestrel => kestrel.Listen(IPAddress.Loopback, port, listen => listen.UseHttps(certificate)));
            var app = builder.Build();
            app.Run(Answer);
            app.Start();
            Console.WriteLine($"ObjectiveWebTalkServer listening on https://127.0.0.1:{port}/");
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

        static async Task Answer(HttpContext context)
        {
            var user = User(context.Request.Headers.Authorization.ToString());
            if (user == null)
            {
                context.Response.StatusCode = 401;
                context.Response.Headers.WWWAuthenticate = "Basic realm=\"WebTalk\"";
                return;
            }
            string service = context.Request.Path.Value.Trim('/').Split('/').Last();
            XElement answer;
            int status = 200;
            try
            {
                var envelope = await XElement.LoadAsync(context.Request.Body, LoadOptions.None, default);
                var body = envelope.Element(Soap + "Body").Elements().First();
                if (service != "createsession")
                {
                    var session = envelope.Element(Soap + "Header")?.Elements().FirstOrDefault(e => e.Name.LocalName == "WebTalk-Session-Id")?.Value;
                    if (session == null || !Sessions.TryGetValue(session, out var owner) || owner != user.Attribute("id").Value)
                        throw new InvalidOperationException("Invalid or missing session");
                    if (service == "destroysession")
                        Sessions.TryRemove(session, out _);
                }
                lock (_store)
                {
                    answer = service switch
                    {
                        "createsession" => CreateSession(user),
                        "destroysession" => new XElement(Ns + "destroysessionResult"),
                        "inspect" => Inspect(body),
                        "search" => Search(body),
                        "fetchsearch" => FetchSearch(body),
                        "openstream" => OpenStream(body),
                        "readstream" => ReadStream(body),
                        "updatemetadata" => UpdateMetadata(body),
                        _ => throw new InvalidOperationException($"Unknown service '{service}'"),
                    };
                }
            }
            catch (Exception ex)
            {
                status = 500;
                answer = new XElement(Soap + "Fault", new XElement("faultcode", "s:Server"), new XElement("faultstring", ex.Message));
            }
            var reply = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap), new XAttribute(XNamespace.Xmlns + "xsi", Xsi),
                new XAttribute(XNamespace.Xmlns + "xsd", Xsd), new XElement(Soap + "Body", Unqualified(answer)));
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            await context.Response.WriteAsync(reply.ToString(SaveOptions.DisableFormatting));
        }

        /// <summary>The body's root element is unqualified; what it holds is in the services' namespace.</summary>
        static XElement Unqualified(XElement answer)
        {
            if (answer.Name.Namespace == Ns)
                answer.Name = answer.Name.LocalName;
            return answer;
        }

        /// <summary>The store's user whose name and password the Basic header carries, else null.</summary>
        static XElement User(string authorization)
        {
            if (!authorization.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
                return null;
            var pair = Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(6).Trim())).Split(':', 2);
            return _store.Elements("user").FirstOrDefault(u => u.Attribute("name").Value == pair[0] && u.Attribute("password").Value == pair[1]);
        }

        static string Value(XElement request, string name) => request.Descendants().FirstOrDefault(e => e.Name.LocalName == name)?.Value;

        static XElement Find(string id) =>
            _store.Elements("object").FirstOrDefault(o => o.Attribute("id").Value == id) ?? throw new InvalidOperationException($"Object '{id}' not found");

        static XElement CreateSession(XElement user)
        {
            var id = Guid.NewGuid().ToString("N");
            Sessions[id] = user.Attribute("id").Value;
            return new XElement(Ns + "createsessionResult", new XElement(Ns + "idSession", id), new XElement(Ns + "idUser", user.Attribute("id").Value));
        }

        static XElement Inspect(XElement request)
        {
            var target = Find(Value(request, "idObject"));
            var sections = Value(request, "sections") ?? "";
            var result = new XElement(Ns + "inspectResult", Describe(target, "object", sections));
            if (int.TryParse(Value(request, "depth"), out int depth) && depth > 0)
                result.Add(new XElement(Ns + "relatives", Children(target).Select(child => Describe(child, "object", ""))));
            return result;
        }

        static IEnumerable<XElement> Children(XElement parent) => _store.Elements("object").Where(o => (string)o.Attribute("parent") == parent.Attribute("id").Value);

        static bool Under(XElement item, string ancestor_id)
        {
            for (var parent = (string)item.Attribute("parent"); parent != null; parent = (string)Find(parent).Attribute("parent"))
                if (parent == ancestor_id)
                    return true;
            return false;
        }

        static XElement Search(XElement request)
        {
            var types = request.Descendants().Where(e => e.Name.LocalName == "objectType").Select(e => e.Value).ToList();
            var text = Value(request, "textQuery");
            var graph = request.Descendants().FirstOrDefault(e => e.Name.LocalName == "graphQuery");
            var under = graph == null ? null : Value(graph, "idObject");
            var query = request.Descendants().FirstOrDefault(e => e.Name.LocalName == "metadataQuery");
            int.TryParse(Value(request, "numResults"), out int max);
            var found = _store.Elements("object")
                .Where(o => types.Count == 0 || types.Any(t => t.Split(',').Contains(o.Attribute("class").Value)))
                .Where(o => string.IsNullOrEmpty(text) || o.Attribute("name").Value.Contains(text, StringComparison.OrdinalIgnoreCase))
                .Where(o => under == null || Under(o, under))
                .Where(o => query == null || Matches(o, query))
                .Take(max > 0 ? max : int.MaxValue).ToList();
            var id = Guid.NewGuid().ToString("N");
            Results[id] = found;
            return new XElement(Ns + "searchResult", new XElement(Ns + "resultId", id), new XElement(Ns + "numberOfResults", found.Count));
        }

        /// <summary>An expression's conditions and sub-expressions, each joined to those before it by its logical operator.</summary>
        static bool Matches(XElement item, XElement expression)
        {
            bool? result = null;
            foreach (var part in expression.Elements())
            {
                bool match = part.Name.LocalName == "expression" ? Matches(item, part) : Condition(item, part);
                bool or = string.Equals((string)part.Attribute("logicalOperator") ?? "and", "or", StringComparison.OrdinalIgnoreCase);
                result = result == null ? match : or ? result.Value || match : result.Value && match;
            }
            return result ?? true;
        }

        static bool Condition(XElement item, XElement condition)
        {
            var field = Value(condition, "field");
            var expected = Value(condition, "value") ?? "";
            var actual = item.Elements("catalogue").Elements("field").FirstOrDefault(f => f.Attribute("id").Value == field || f.Attribute("name").Value == field)?.Value
                ?? (field == "name" ? item.Attribute("name").Value : null);
            if (actual == null)
                return false;
            return Value(condition, "operator") switch
            {
                "contains" => actual.Contains(expected, StringComparison.OrdinalIgnoreCase),
                "begins" => actual.StartsWith(expected, StringComparison.OrdinalIgnoreCase),
                "ends" => actual.EndsWith(expected, StringComparison.OrdinalIgnoreCase),
                "is exactly" or "=" or "is" => string.Equals(actual, expected, StringComparison.OrdinalIgnoreCase),
                var other => throw new InvalidOperationException($"Unknown operator '{other}'"),
            };
        }

        static XElement FetchSearch(XElement request)
        {
            var id = Value(request, "searchResultId");
            if (!Results.TryGetValue(id, out var found))
                throw new InvalidOperationException($"Search result '{id}' not found");
            int start = int.Parse(Value(request, "rangeStart")), end = Math.Min(int.Parse(Value(request, "rangeEnd")), found.Count - 1);
            if (Value(request, "closeResultSet") == "true")
                Results.TryRemove(id, out _);
            var items = found.Skip(start).Take(Math.Max(0, end - start + 1))
                .Select(o => new XElement(Ns + "searchResult", Describe(o, "object", "catalogues")));
            return new XElement(Ns + "fetchsearchResult", new XElement(Ns + "numOfResults", found.Count), new XElement(Ns + "rangeStart", start),
                new XElement(Ns + "rangeEnd", end), new XElement(Ns + "fetchSearchItems", items));
        }

        static XElement OpenStream(XElement request)
        {
            var document = Find(Value(request, "idObject"));
            var id = Guid.NewGuid().ToString("N");
            Streams[id] = new MemoryStream(File.ReadAllBytes(Path.Combine(_folder, "content", document.Attribute("id").Value)));
            return new XElement(Ns + "openstreamResult", new XElement(Ns + "idStream", id), new XElement(Ns + "fileExtension", (string)document.Attribute("extension")));
        }

        static XElement ReadStream(XElement request)
        {
            var id = Value(request, "idStream");
            if (!Streams.TryGetValue(id, out var stream))
                throw new InvalidOperationException($"Stream '{id}' not found");
            var chunk = new byte[Math.Min(int.Parse(Value(request, "numBytes")), stream.Length - stream.Position)];
            stream.ReadExactly(chunk);
            bool last = stream.Position == stream.Length;
            if (last)
                Streams.TryRemove(id, out _);
            return new XElement(Ns + "readstreamResult", new XElement(Ns + "dataChunk", Convert.ToBase64String(chunk)), new XElement(Ns + "lastChunk", last ? "true" : "false"));
        }

        static XElement UpdateMetadata(XElement request)
        {
            foreach (var input in request.Elements().Where(e => e.Name.LocalName == "updatemetadataInput"))
            {
                var target = Find(Value(input, "idObject"));
                foreach (var change in input.Descendants().Where(e => e.Name.LocalName == "catalogueField"))
                {
                    var catalogue = target.Elements("catalogue").FirstOrDefault(c => c.Attribute("id").Value == Value(change, "idCatalogue"))
                        ?? throw new InvalidOperationException($"Catalogue '{Value(change, "idCatalogue")}' not on '{Value(input, "idObject")}'");
                    var field = catalogue.Elements("field").FirstOrDefault(f => f.Attribute("id").Value == Value(change, "idField"));
                    if (field == null)
                        catalogue.Add(field = new XElement("field", new XAttribute("id", Value(change, "idField")), new XAttribute("name", Value(change, "idField"))));
                    field.Value = Value(change, "value") ?? "";
                }
            }
            _store.Save(Path.Combine(_folder, "store.xml"));
            return new XElement(Ns + "updatemetadataResult");
        }

        /// <summary>An object as the services describe it: attributes, behaviours (its one version, its folder) and, when asked, catalogues.</summary>
        static XElement Describe(XElement item, string name, string sections)
        {
            var id = item.Attribute("id").Value;
            bool document = item.Attribute("class").Value == "document";
            var content = Path.Combine(_folder, "content", id);
            var attributes = new List<(string, object)> { ("name", item.Attribute("name").Value), ("idObject", id) };
            if (document)
            {
                attributes.Add(("typeFileVersCurr", (string)item.Attribute("extension")));
                attributes.Add(("numBytesFile", File.Exists(content) ? (int)new FileInfo(content).Length : 0));
            }
            else
            {
                attributes.Add(("numChildCount", Children(item).Count()));
            }
            var parent = (string)item.Attribute("parent");
            var behaviours = new XElement(Ns + "behaviours", new XElement(Ns + "idObject", id), new XElement(Ns + "className", item.Attribute("class").Value),
                Typed("container", !document));
            if (document)
            {
                var version = "v" + id;
                behaviours.Add(new XElement(Ns + "versions",
                    new XElement(Ns + "version", new XElement(Ns + "idObject", version), new XElement(Ns + "idVersion", "1"), new XElement(Ns + "label", (string)item.Attribute("label"))),
                    new XElement(Ns + "latestDraftId", version)));
            }
            if (parent != null)
            {
                behaviours.Add(new XElement(Ns + "references", new XElement(Ns + "treeReference", new XElement(Ns + "name", "folders"),
                    new XElement(Ns + "parent", parent), new XElement(Ns + "parentName", Find(parent).Attribute("name").Value))));
            }
            var described = new XElement(Ns + name,
                new XElement(Ns + "attributes", attributes.Select(a => new XElement(Ns + "attribute", new XAttribute("name", a.Item1), Typed("value", a.Item2)))),
                behaviours);
            if (sections.Contains("catalogues"))
            {
                described.Add(new XElement(Ns + "catalogues", item.Elements("catalogue").Select(c => new XElement(Ns + "catalogue",
                    new XElement(Ns + "catalogId", c.Attribute("id").Value),
                    new XElement(Ns + "fields", c.Elements("field").Select(f => new XElement(Ns + "field",
                        new XElement(Ns + "fieldId", f.Attribute("id").Value), new XElement(Ns + "name", f.Attribute("name").Value), Typed("value", f.Value))))))));
            }
            return described;
        }

        /// <summary>An element of xsd:anyType, its type named as the XML serialiser reads it.</summary>
        static XElement Typed(string name, object value) => new XElement(Ns + name,
            new XAttribute(Xsi + "type", value switch { bool => "xsd:boolean", int => "xsd:int", _ => "xsd:string" }),
            value is bool b ? (b ? "true" : "false") : value?.ToString() ?? "");
    }
}

// Stand-in for the VelviNix ECM server's CMIS 1.1 AtomPub binding on 127.0.0.1, as the VelviNix ECM connector calls it
// through DotCMIS (stubs/DotCMIS): the service document, object entries (get, create in a folder, update), version
// history, relationships, queries, type definitions, and the content URL, which also takes the connector's chunked
// "append" PUTs and answers each with the object id, time and content length. Every request needs HTTP basic
// authentication with the user and password given.
// Usage: VelviNixCmisServer <port> <repository.json> <username> <password>   (AtomPub URL http://127.0.0.1:<port>/atom)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace VelviNixCmisServer
{
    static class Program
    {
        static readonly XNamespace Atom = "http://www.w3.org/2005/Atom";
        static readonly XNamespace App = "http://www.w3.org/2007/app";
        static readonly XNamespace Cmis = "http://docs.oasis-open.org/ns/cmis/core/200908/";
        static readonly XNamespace CmisRa = "http://docs.oasis-open.org/ns/cmis/restatom/200908/";
        const string RelationshipsRel = "http://docs.oasis-open.org/ns/cmis/link/200908/relationships";
        static readonly Dictionary<string, string> Elements = new()
        {
            ["boolean"] = "propertyBoolean", ["id"] = "propertyId", ["integer"] = "propertyInteger", ["datetime"] = "propertyDateTime",
            ["decimal"] = "propertyDecimal", ["html"] = "propertyHtml", ["string"] = "propertyString", ["uri"] = "propertyUri",
        };

        static Repository _repository;
        static string _base;

        static int Main(string[] args)
        {
            if (args.Length != 4 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: VelviNixCmisServer <port> <repository.json> <username> <password>");
                return 2;
            }
            _repository = new Repository(Path.GetFullPath(args[1]));
            _base = $"http://127.0.0.1:{port}/atom";
            string authorization = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(args[2] + ":" + args[3]));
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Console.WriteLine($"VelviNixCmisServer listening on {_base} (repository {_repository.Id}, {Path.GetFullPath(args[1])})");
            while (true)
            {
                var context = listener.GetContext();
                try
                {
                    if (context.Request.Headers["Authorization"] != authorization)
                    {
                        context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"CMIS\"");
                        throw new CmisError(401, "permissionDenied", "Authentication required");
                    }
                    Answer(context.Request, context.Response);
                }
                catch (CmisError ex)
                {
                    Send(context.Response, ex.Status, "text/plain", Encoding.UTF8.GetBytes(ex.Type + ": " + ex.Message));
                }
                catch (Exception ex)
                {
                    Send(context.Response, 500, "text/plain", Encoding.UTF8.GetBytes("runtime: " + ex.Message));
                }
            }
        }

        static void Answer(HttpListenerRequest request, HttpListenerResponse response)
        {
            string path = request.Url.AbsolutePath.TrimEnd('/');
            string id = request.QueryString["id"];
            switch (request.HttpMethod + " " + path)
            {
                case "GET /atom":
                    Send(response, 200, "application/atomsvc+xml", Service());
                    break;
                case "GET /atom/entry":
                    Send(response, 200, "application/atom+xml;type=entry", Entry(_repository.Get(id)));
                    break;
                case "PUT /atom/entry":
                    Send(response, 200, "application/atom+xml;type=entry", Entry(_repository.Update(id, Properties(Read(request)))));
                    break;
                case "POST /atom/children":
                    // The folder is only checked to exist and Create is not given its id, while a
                    // CMIS 1.1 server files the new object in the folder it is posted to.
                    _repository.Get(id);
                    Created(response, _repository.Create(Properties(Read(request))));
                    break;
                case "POST /atom/relationships":
                    var properties = Properties(Read(request));
                    if (properties.GetValueOrDefault("cmis:sourceId") != id)
                    {
                        throw new CmisError(400, "invalidArgument", "cmis:sourceId must be the object whose relationships are posted to");
                    }
                    Created(response, _repository.Create(properties));
                    break;
                case "GET /atom/versions":
                    // This feed holds only the object itself, while a CMIS 1.1 server's version
                    // history lists every version in the object's version series.
                    Send(response, 200, "application/atom+xml;type=feed", Feed(new[] { _repository.Get(id) }, true));
                    break;
                case "POST /atom/query":
                    string statement = (string)Read(request).Element(Cmis + "statement");
                    Send(response, 200, "application/atom+xml;type=feed", Feed(_repository.Query(statement), false));
                    break;
                case "GET /atom/type":
                    Send(response, 200, "application/atom+xml;type=entry", TypeEntry(_repository.Type(id)));
                    break;
                case "GET /atom/content":
                    var obj = _repository.Get(id);
                    response.AddHeader("Content-Disposition", "attachment; filename=" + Uri.EscapeDataString(obj.Properties.GetValueOrDefault("cmis:contentStreamFileName") ?? id));
                    Send(response, 200, obj.Properties.GetValueOrDefault("cmis:contentStreamMimeType"), _repository.Content(id));
                    break;
                case "PUT /atom/content":
                    // Without append the content is replaced, as reset does on the first appended chunk.
                    bool reset = request.QueryString["append"] != "true" || string.Equals(request.QueryString["reset"], "true", StringComparison.OrdinalIgnoreCase);
                    string disposition = request.Headers["Content-Disposition"] ?? "";
                    int at = disposition.IndexOf("filename=", StringComparison.OrdinalIgnoreCase);
                    string file_name = at < 0 ? null : Uri.UnescapeDataString(disposition.Substring(at + 9).Trim('"'));
                    long length = _repository.AppendContent(id, request.InputStream, reset, file_name);
                    var appended = _repository.Get(id);
                    Send(response, 200, "application/xml", Xml(new XElement(Atom + "entry",
                        new XElement(Atom + "id", id),
                        new XElement(Atom + "updated", appended.Properties["cmis:lastModificationDate"]),
                        new XElement(Atom + "content", length))));
                    break;
                default:
                    throw new CmisError(404, "objectNotFound", $"No such resource: {request.HttpMethod} {path}");
            }
        }

        /// <summary>
        /// The repository info carries only its id, name, root folder and version, while CMIS 1.1
        /// also requires elements such as the repository's capabilities.
        /// </summary>
        static byte[] Service() => Xml(new XElement(App + "service",
            new XAttribute(XNamespace.Xmlns + "app", App), new XAttribute(XNamespace.Xmlns + "atom", Atom),
            new XAttribute(XNamespace.Xmlns + "cmis", Cmis), new XAttribute(XNamespace.Xmlns + "cmisra", CmisRa),
            new XElement(App + "workspace",
                new XElement(Atom + "title", _repository.Id),
                new XElement(CmisRa + "repositoryInfo",
                    new XElement(Cmis + "repositoryId", _repository.Id),
                    new XElement(Cmis + "repositoryName", _repository.Id),
                    new XElement(Cmis + "rootFolderId", Repository.RootFolderId),
                    new XElement(Cmis + "cmisVersionSupported", "1.1")),
                Collection($"{_base}/children?id={Repository.RootFolderId}", "root"),
                Collection($"{_base}/query", "query"),
                Template($"{_base}/entry?id={{id}}", "objectbyid"),
                Template($"{_base}/type?id={{id}}", "typebyid"))));

        static XElement Collection(string href, string type) =>
            new XElement(App + "collection", new XAttribute("href", href), new XElement(CmisRa + "collectionType", type));

        static XElement Template(string template, string type) =>
            new XElement(CmisRa + "uritemplate", new XElement(CmisRa + "template", template), new XElement(CmisRa + "type", type));

        static byte[] Entry(Repository.Obj obj) => Xml(EntryElement(obj, true));

        static byte[] Feed(IEnumerable<Repository.Obj> objects, bool links) => Xml(new XElement(Atom + "feed",
            new XAttribute(XNamespace.Xmlns + "atom", Atom), new XAttribute(XNamespace.Xmlns + "cmis", Cmis), new XAttribute(XNamespace.Xmlns + "cmisra", CmisRa),
            new XElement(Atom + "id", "urn:uuid:" + Guid.NewGuid()),
            new XElement(Atom + "updated", DateTime.UtcNow.ToString("o")),
            objects.Select(o => EntryElement(o, links))));

        /// <summary>An object's Atom entry: its properties typed by its type, with its links (query results have none).</summary>
        static XElement EntryElement(Repository.Obj obj, bool links)
        {
            string base_id = _repository.BaseOf(obj);
            var types = obj.TypeId == "cmis:folder"
                ? new Dictionary<string, string> { ["cmis:objectId"] = "id", ["cmis:objectTypeId"] = "id", ["cmis:baseTypeId"] = "id", ["cmis:name"] = "string" }
                : _repository.Type(obj.TypeId).AllProperties();
            var values = new Dictionary<string, string>(obj.Properties)
            {
                ["cmis:objectId"] = obj.Id,
                ["cmis:objectTypeId"] = obj.TypeId,
                ["cmis:baseTypeId"] = base_id,
            };
            string self = $"{_base}/entry?id={Uri.EscapeDataString(obj.Id)}";
            var entry = new XElement(Atom + "entry",
                new XElement(Atom + "id", "urn:velvinix:" + obj.Id),
                new XElement(Atom + "title", values.GetValueOrDefault("cmis:name") ?? obj.Id),
                new XElement(Atom + "updated", values.GetValueOrDefault("cmis:lastModificationDate") ?? DateTime.UtcNow.ToString("o")));
            if (links)
            {
                entry.Add(Link("self", self), Link("edit", self), Link(RelationshipsRel, $"{_base}/relationships?id={Uri.EscapeDataString(obj.Id)}"));
                if (base_id == "cmis:folder")
                {
                    entry.Add(Link("down", $"{_base}/children?id={Uri.EscapeDataString(obj.Id)}"));
                }
                if (base_id == "cmis:document")
                {
                    entry.Add(Link("version-history", $"{_base}/versions?id={Uri.EscapeDataString(obj.Id)}"));
                    if (values.ContainsKey("cmis:contentStreamLength"))
                    {
                        entry.Add(new XElement(Atom + "content", new XAttribute("src", $"{_base}/content?id={Uri.EscapeDataString(obj.Id)}")));
                    }
                }
            }
            // An object lists every property of its type, those without a value empty; a query result only its columns.
            entry.Add(new XElement(CmisRa + "object", new XElement(Cmis + "properties",
                (links ? types.Keys : values.Keys.Where(types.ContainsKey)).Select(p => new XElement(Cmis + Elements[types[p]],
                    new XAttribute("propertyDefinitionId", p), new XAttribute("queryName", p),
                    values.TryGetValue(p, out string value) ? new XElement(Cmis + "value", value) : null)))));
            return entry;
        }

        static XElement Link(string rel, string href) => new XElement(Atom + "link", new XAttribute("rel", rel), new XAttribute("href", href));

        static byte[] TypeEntry(Repository.TypeDef type) => Xml(new XElement(Atom + "entry",
            new XAttribute(XNamespace.Xmlns + "atom", Atom), new XAttribute(XNamespace.Xmlns + "cmis", Cmis), new XAttribute(XNamespace.Xmlns + "cmisra", CmisRa),
            new XElement(Atom + "id", "urn:velvinix:type:" + type.Id),
            new XElement(Atom + "title", type.Id),
            new XElement(Atom + "updated", DateTime.UtcNow.ToString("o")),
            new XElement(CmisRa + "type",
                new XElement(Cmis + "id", type.Id),
                new XElement(Cmis + "baseId", type.BaseId),
                type.AllProperties().Select(p => new XElement(Cmis + (Elements[p.Value] + "Definition"),
                    new XElement(Cmis + "id", p.Key),
                    new XElement(Cmis + "propertyType", p.Value))))));

        /// <summary>The properties of a posted entry, as their CMIS text forms.</summary>
        static Dictionary<string, string> Properties(XElement entry) =>
            (entry.Element(CmisRa + "object")?.Element(Cmis + "properties")?.Elements() ?? Enumerable.Empty<XElement>())
                .ToDictionary(e => (string)e.Attribute("propertyDefinitionId"), e => (string)e.Element(Cmis + "value"));

        static XElement Read(HttpListenerRequest request)
        {
            try
            {
                return XDocument.Load(request.InputStream).Root;
            }
            catch (System.Xml.XmlException ex)
            {
                throw new CmisError(400, "invalidArgument", "The request is no XML document: " + ex.Message);
            }
        }

        static void Created(HttpListenerResponse response, Repository.Obj obj)
        {
            response.AddHeader("Location", $"{_base}/entry?id={Uri.EscapeDataString(obj.Id)}");
            Send(response, 201, "application/atom+xml;type=entry", Entry(obj));
        }

        static byte[] Xml(XElement root)
        {
            using var stream = new MemoryStream();
            new XDocument(root).Save(stream);
            return stream.ToArray();
        }

        static void Send(HttpListenerResponse response, int status, string type, byte[] body)
        {
            response.StatusCode = status;
            response.ContentType = type;
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body);
            response.Close();
        }
    }
}

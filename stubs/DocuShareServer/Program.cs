// Stand-in for the DocuShare server's HTTP/XML interface (under /dscgi/ds.py/) that the DocuShare connector calls:
// LOGIN (session cookie AmberUser), PROPFIND (an object, with Depth 1 its children; the properties asked for, the class
// schemas on Server), SEARCH (and/or groups of eq/contains conditions, * wildcards), MKCOL, APPLYUPLOAD (multipart: a new
// document in a collection, or a new version of a document), GET (a document's content) and PROPPATCH; 207 multi-status XML.
// Keeps users, class schemas and objects in <data-folder>/docushare.xml and the uploaded files in <data-folder>/content.
// Usage: DocuShareServer <port> <data-folder>   (sample/: user scanner/scan in domain DocuShare)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.StaticFiles;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace DocuShareServer
{
    static class Program
    {
        const string ROOT = "/dscgi/ds.py";
        const string COOKIE = "AmberUser";
        static readonly Dictionary<string, string> Sessions = new Dictionary<string, string>();
        static string _folder;
        static XElement _store;

        static string StorePath => Path.Combine(_folder, "docushare.xml");

        static int Main(string[] args)
        {
            if (args.Length != 2 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: DocuShareServer <port> <data-folder>");
                return 2;
            }

            _folder = args[1];
            _store = XElement.Load(StorePath);
            var builder = WebApplication.CreateBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
            var app = builder.Build();
            // Repeated slashes count as one, as a web server maps them (a Server URL without a path gives "//dscgi").
            app.Use((http, next) =>
            {
                http.Request.Path = new PathString(Regex.Replace(http.Request.Path.Value, "/{2,}", "/"));
                return next();
            });
            app.UseRouting();

            app.MapPost(ROOT + "/LOGIN", (HttpContext http) => Answer(http, () => Login(http), signed_in: false));
            app.MapGet(ROOT + "/GET/{handle}", (HttpContext http, string handle) => Answer(http, () => Content(Find(handle))));
            app.MapPost(ROOT + "/{command}/{**path}", (HttpContext http, string command, string path) => Answer(http, () =>
            {
                // PROPFIND/<handle>, MKCOL/<parent>[/<type>], APPLYUPLOAD/<handle>[/<type>]...; no handle is the Server.
                var parts = (path ?? "").Split('/', StringSplitOptions.RemoveEmptyEntries);
                var target = parts.FirstOrDefault() ?? "Server";
                var type = parts.Skip(1).FirstOrDefault();
                switch (command)
                {
                    case "PROPFIND":
                        var names = Names(Body(http).Element("prop"));
                        var item = Find(target);
                        return MultiStatus(http.Request.Headers["Depth"] == "0" ? new[] { item } : new[] { item }.Concat(Children(item)), names);
                    case "SEARCH":
                        return Search(Body(http));
                    case "MKCOL":
                        return MakeCollection(http, Find(target), type);
                    case "APPLYUPLOAD":
                        return Upload(http, Find(target), type);
                    case "PROPPATCH":
                        return PropPatch(Body(http), Find(target));
                }
                throw new StandInException(400, $"Unknown command '{command}'.");
            }));

            app.Start();
            Console.WriteLine($"DocuShare stand-in listening on http://127.0.0.1:{port}{ROOT}/");
            app.WaitForShutdown();
            return 0;
        }

        /// <summary>Runs a call (one at a time; all but LOGIN for a signed-in session) and answers it, or the message of a refusal.</summary>
        static IResult Answer(HttpContext http, Func<IResult> call, bool signed_in = true)
        {
            lock (_store)
            {
                try
                {
                    if (signed_in && !Sessions.ContainsKey(http.Request.Cookies[COOKIE] ?? ""))
                        throw new StandInException(401, "Not signed in.");
                    var answer = call();
                    Console.WriteLine($"{http.Request.Method} {http.Request.Path}");
                    return answer;
                }
                catch (StandInException ex)
                {
                    Console.WriteLine($"{http.Request.Method} {http.Request.Path}: {ex.Status} {ex.Message}");
                    return Results.Text(ex.Message, "text/plain", statusCode: ex.Status);
                }
            }
        }

        static XElement Body(HttpContext http)
        {
            using (var reader = new StreamReader(http.Request.Body))
                return XElement.Parse(reader.ReadToEndAsync().GetAwaiter().GetResult());
        }

        static List<string> Names(XElement list) => list?.Elements("name").Select(x => x.Value).ToList() ?? new List<string>();

        static IResult Xml(int status, XElement answer) => Results.Content(answer.ToString(), "text/xml", null, status);

        static IResult Login(HttpContext http)
        {
            var login = Body(http);
            var user = _store.Elements("user").FirstOrDefault(x => (string)x.Attribute("name") == (string)login.Element("username")
                && (string)x.Attribute("password") == (string)login.Element("password")
                && string.Equals((string)x.Attribute("domain"), (string)login.Element("domain"), StringComparison.OrdinalIgnoreCase))
                ?? throw new StandInException(401, "The user name, password or domain is incorrect.");
            var token = Guid.NewGuid().ToString("N");
            Sessions[token] = (string)user.Attribute("name");
            http.Response.Cookies.Append(COOKIE, token, new CookieOptions { Path = "/" });
            http.Response.Headers["DocuShare-user"] = (string)user.Attribute("name");
            http.Response.Headers["DocuShare-handle"] = (string)user.Attribute("handle");
            return Results.Ok();
        }

        static XElement Find(string handle) =>
            _store.Elements("object").FirstOrDefault(x => (string)x.Attribute("handle") == handle) ?? throw new StandInException(404, $"No object has the handle '{handle}'.");

        static IEnumerable<XElement> Children(XElement item) => _store.Elements("object").Where(x => (string)x.Attribute("parent") == (string)item.Attribute("handle"));

        /// <summary>The Server, a collection, or an object of a custom class based on Collection.</summary>
        static bool IsCollection(XElement item)
        {
            var type = (string)item.Attribute("entitytype");
            return type == "Server" || type == "Collection"
                || _store.Element("schemata").Elements("class").Any(x => (string)x.Attribute("name") == type && (string)x.Attribute("base") == "Collection");
        }

        /// <summary>A property's value as text; null when the object has none.</summary>
        static string Value(XElement item, string name)
        {
            switch (name.ToLowerInvariant())
            {
                case "handle":
                case "entitytype":
                    return (string)item.Attribute(name.ToLowerInvariant());
                case "getcontenttype":
                    return (string)item.Attribute("contenttype");
                case "document":
                    return (string)item.Attribute("filename");
                case "content":
                    return item.Attribute("content") == null ? null : File.ReadAllText(Path.Combine(_folder, "content", (string)item.Attribute("content")));
            }
            return (string)item.Elements("prop").FirstOrDefault(x => string.Equals((string)x.Attribute("name"), name, StringComparison.OrdinalIgnoreCase));
        }

        static XElement Reference(string handle) => new XElement("dsref", new XAttribute("handle", handle));

        /// <summary>The properties asked for that the object has.</summary>
        static XElement Properties(XElement item, List<string> names) => new XElement("prop", names.Select(name =>
        {
            switch (name.ToLowerInvariant())
            {
                case "handle":
                    return new XElement("handle", Reference((string)item.Attribute("handle")));
                case "parents":
                    return item.Attribute("parent") == null ? null : new XElement("parents", Reference((string)item.Attribute("parent")));
                case "iscollection":
                    return new XElement("iscollection", IsCollection(item) ? "true" : "false");
                case "islocked":
                    return new XElement("islocked", "false");
                case "schemata":
                    return (string)item.Attribute("handle") == "Server" ? new XElement(_store.Element("schemata")) : null;
            }
            var value = Value(item, name);
            return value == null ? null : new XElement(XmlConvert.EncodeLocalName(name), value);
        }));

        static IResult MultiStatus(IEnumerable<XElement> items, List<string> names) => Xml(207, new XElement("multistatus", items.Select(item =>
            new XElement("response",
                new XElement("href", ROOT + "/GET/" + (string)item.Attribute("handle")),
                new XElement("propstat", Properties(item, names), new XElement("status", "HTTP/1.1 200 OK"))))));

        /// <summary>The objects under the scope (everywhere when empty) that meet every condition group, up to the most asked for.</summary>
        static IResult Search(XElement request)
        {
            var scope = (string)request.Element("scope");
            var max = (int?)request.Element("maxresults") ?? 0;
            var groups = request.Element("where")?.Elements("operator").ToList() ?? new List<XElement>();
            var found = _store.Elements("object").Where(x => (string.IsNullOrEmpty(scope) || Under(x, scope)) && groups.All(group => Matches(x, group)));
            return MultiStatus(max > 0 ? found.Take(max) : found, Names(request.Element("select")));
        }

        static bool Under(XElement item, string scope)
        {
            for (var parent = (string)item.Attribute("parent"); parent != null; parent = (string)_store.Elements("object").FirstOrDefault(x => (string)x.Attribute("handle") == parent)?.Attribute("parent"))
            {
                if (parent == scope)
                    return true;
            }
            return false;
        }

        /// <summary>A condition, or an "and"/"or" group of them; an empty group sets no condition.</summary>
        static bool Matches(XElement item, XElement node)
        {
            if (node.Name == "condition")
            {
                var value = Value(item, (string)node.Attribute("prop") ?? "");
                var pattern = Regex.Escape(node.Value).Replace("\\*", ".*");
                switch ((string)node.Attribute("type"))
                {
                    case "contains":
                        return value != null && Regex.IsMatch(value, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    case "eq":
                        return value != null && Regex.IsMatch(value, "^" + pattern + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                }
                throw new StandInException(400, $"Unknown condition '{(string)node.Attribute("type")}'.");
            }

            var children = node.Elements().ToList();
            if (children.Count == 0)
                return true;
            return (string)node.Attribute("type") == "or" ? children.Any(x => Matches(item, x)) : children.All(x => Matches(item, x));
        }

        static string NewHandle(string type)
        {
            var number = (int)_store.Attribute("next");
            _store.SetAttributeValue("next", number + 1);
            return $"{type}-{number}";
        }

        static void SetProperty(XElement item, string name, string value)
        {
            var property = item.Elements("prop").FirstOrDefault(x => (string)x.Attribute("name") == name);
            if (property == null)
                item.Add(new XElement("prop", new XAttribute("name", name), value));
            else
                property.Value = value;
        }

        static IResult MakeCollection(HttpContext http, XElement parent, string type)
        {
            if (!IsCollection(parent))
                throw new StandInException(400, $"'{(string)parent.Attribute("handle")}' is not a collection.");
            var handle = NewHandle("Collection");
            var collection = new XElement("object", new XAttribute("handle", handle), new XAttribute("entitytype", type ?? "Collection"), new XAttribute("parent", parent.Attribute("handle").Value));
            SetProperty(collection, "displayname", (string)Body(http).Element("title"));
            _store.Add(collection);
            _store.Save(StorePath);
            http.Response.Headers["DocuShare-handle"] = handle;
            return Results.StatusCode(201);
        }

        /// <summary>
        /// Keeps the uploaded file: into a collection as a new document with the form's properties ("title" is its
        /// display name), or onto a document as its new current version.
        /// </summary>
        static IResult Upload(HttpContext http, XElement target, string type)
        {
            var form = http.Request.ReadFormAsync().GetAwaiter().GetResult();
            var file = form.Files["file1"] ?? throw new StandInException(400, "The request has no file1 part.");
            var collection = IsCollection(target);
            if (!collection && (string)target.Attribute("content") == null)
                throw new StandInException(400, $"'{(string)target.Attribute("handle")}' is neither a collection nor a document.");

            var handle = NewHandle(collection ? "File" : "Version");
            Directory.CreateDirectory(Path.Combine(_folder, "content"));
            using (var stored = File.Create(Path.Combine(_folder, "content", handle)))
                file.CopyTo(stored);
            var document = collection ? new XElement("object", new XAttribute("handle", handle), new XAttribute("entitytype", type ?? "Document"), new XAttribute("parent", target.Attribute("handle").Value)) : target;
            document.SetAttributeValue("filename", file.FileName);
            document.SetAttributeValue("contenttype", new FileExtensionContentTypeProvider().TryGetContentType(file.FileName, out var content_type) ? content_type : "application/octet-stream");
            document.SetAttributeValue("content", handle);
            if (!collection)
            {
                _store.Add(new XElement("object", new XAttribute("handle", handle), new XAttribute("entitytype", "Version"), new XAttribute("parent", target.Attribute("handle").Value)));
                _store.Save(StorePath);
                return Xml(200, new XElement("preferredversion", new XElement("handle", Reference(handle))));
            }

            SetProperty(document, "displayname", form.ContainsKey("title") ? form["title"].ToString() : file.FileName);
            foreach (var field in form.Where(x => x.Key != "parent" && x.Key != "title"))
                SetProperty(document, field.Key, field.Value.ToString());
            _store.Add(document);
            _store.Save(StorePath);
            return Xml(201, new XElement("document", new XElement("handle", Reference(handle))));
        }

        /// <summary>Sets the properties given ("title" is the display name, "custom" elements name their property).</summary>
        static IResult PropPatch(XElement update, XElement item)
        {
            foreach (var property in update.Elements())
            {
                var name = property.Name == "custom" ? (string)property.Attribute("name") : property.Name == "title" ? "displayname" : property.Name.LocalName;
                SetProperty(item, name, property.Value);
            }
            _store.Save(StorePath);
            return MultiStatus(new[] { item }, new List<string> { "handle" });
        }

        static IResult Content(XElement document)
        {
            var content = (string)document.Attribute("content") ?? throw new StandInException(404, $"'{(string)document.Attribute("handle")}' has no content.");
            return Results.File(File.ReadAllBytes(Path.Combine(_folder, "content", content)), (string)document.Attribute("contenttype"));
        }
    }

    /// <summary>A refused call: its HTTP status and message.</summary>
    sealed class StandInException : Exception
    {
        public StandInException(int status, string message) : base(message)
        {
            Status = status;
        }

        public int Status { get; }
    }
}

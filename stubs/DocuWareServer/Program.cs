// Stand-in for the DocuWare Platform REST server (XML under /DocuWare/Platform): logon and logoff with a session cookie,
// the file cabinets and their fields, storing a document with index values and adding a version to a stored document.
// Keeps users, cabinets and documents in <data-folder>/docuware.xml and the files in <data-folder>/documents.
// Usage: DocuWareServer <port> <data-folder>   (sample/: users scanner/scan and payroll/wages; scanner may not use Payroll)
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace DocuWareServer
{
    static class Program
    {
        const string ROOT = "/DocuWare/Platform";
        const string COOKIE = "DWPLATFORMAUTH";
        static readonly ConcurrentDictionary<string, string> Sessions = new ConcurrentDictionary<string, string>();
        static string _folder;
        static XElement _store;

        static string StorePath => Path.Combine(_folder, "docuware.xml");

        static int Main(string[] args)
        {
            if (args.Length != 2 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: DocuWareServer <port> <data-folder>");
                return 2;
            }

            _folder = args[1];
            _store = XElement.Load(StorePath);
            var builder = WebApplication.CreateBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
            var app = builder.Build();

            app.MapPost(ROOT + "/Account/Logon", (HttpContext http) => Answer(http, _ =>
            {
                var form = http.Request.ReadFormAsync().GetAwaiter().GetResult();
                var user = _store.Elements("User").FirstOrDefault(x => (string)x.Attribute("Name") == form["UserName"] && (string)x.Attribute("Password") == form["Password"]);
                if (user == null)
                    throw new StandInException(401, "Logon failed: the user name or password is incorrect.");
                string token = Guid.NewGuid().ToString("N");
                Sessions[token] = (string)user.Attribute("Name");
                http.Response.Cookies.Append(COOKIE, token, new CookieOptions { Path = "/", HttpOnly = true });
                return null;
            }, signed_in: false));
            app.MapGet(ROOT + "/Account/Logoff", (HttpContext http) => Answer(http, _ =>
            {
                Sessions.TryRemove(http.Request.Cookies[COOKIE] ?? "", out string _);
                return null;
            }));
            app.MapGet(ROOT + "/FileCabinets", (HttpContext http) => Answer(http, _ =>
                new XElement("FileCabinets", _store.Elements("FileCabinet").Select(x => new XElement("FileCabinet", x.Attribute("Id"), x.Attribute("Name"))))));
            app.MapGet(ROOT + "/FileCabinets/{id}", (HttpContext http, string id) => Answer(http, user =>
            {
                var cabinet = Cabinet(id, user);
                return new XElement("FileCabinet", cabinet.Attribute("Id"), cabinet.Attribute("Name"), cabinet.Element("Fields"));
            }));
            app.MapPost(ROOT + "/FileCabinets/{id}/Documents", (HttpContext http, string id) => Answer(http, user => Store(Cabinet(id, user), http, null)));
            app.MapPost(ROOT + "/FileCabinets/{id}/Documents/{parent}/Versions", (HttpContext http, string id, long parent) =>
                Answer(http, user => Store(Cabinet(id, user), http, parent)));

            app.Start();
            Console.WriteLine($"DocuWare stand-in listening on http://127.0.0.1:{port}{ROOT}");
            app.WaitForShutdown();
            return 0;
        }

        /// <summary>Runs a call for the signed-in user (one at a time) and answers its XML, or the message of a refusal.</summary>
        static IResult Answer(HttpContext http, Func<string, XElement> call, bool signed_in = true)
        {
            lock (_store)
            {
                try
                {
                    string user = null;
                    if (signed_in && !Sessions.TryGetValue(http.Request.Cookies[COOKIE] ?? "", out user))
                        throw new StandInException(401, "Not signed in.");
                    var answer = call(user);
                    Console.WriteLine($"{http.Request.Method} {http.Request.Path}: 200");
                    return answer == null ? Results.Ok() : Results.Content(answer.ToString(), "application/xml");
                }
                catch (StandInException ex)
                {
                    Console.WriteLine($"{http.Request.Method} {http.Request.Path}: {ex.Status} {ex.Message}");
                    // A refusal is answered as plain text holding only its message, whereas the
                    // DocuWare Platform answers a refused call with an Error element that carries
                    // the message.
                    return Results.Text(ex.Message, "text/plain", statusCode: ex.Status);
                }
            }
        }

        static XElement Cabinet(string id, string user)
        {
            var cabinet = _store.Elements("FileCabinet").FirstOrDefault(x => (string)x.Attribute("Id") == id)
                ?? throw new StandInException(404, $"File cabinet '{id}' does not exist.");
            if (!((string)cabinet.Attribute("Users")).Split(' ').Contains(user))
                throw new StandInException(403, $"User '{user}' may not use file cabinet '{(string)cabinet.Attribute("Name")}'.");
            return cabinet;
        }

        /// <summary>
        /// Keeps the uploaded file as a new document: with the index values of the "document" part, or, given a parent, as
        /// the next version of the parent's first version (a version takes no index values).
        /// </summary>
        static XElement Store(XElement cabinet, HttpContext http, long? parent)
        {
            var form = http.Request.ReadFormAsync().GetAwaiter().GetResult();
            var file = form.Files["file"] ?? throw new StandInException(400, "The request has no file.");
            var documents = cabinet.Element("Documents");
            long id = _store.Descendants("Document").Select(x => (long)x.Attribute("Id")).DefaultIfEmpty(0).Max() + 1;
            var document = new XElement("Document", new XAttribute("Id", id), new XAttribute("FileName", file.FileName));
            if (parent == null)
            {
                var fields = XElement.Parse(form["document"].ToString()).Element("Fields");
                var unknown = fields.Elements("Field").Select(x => (string)x.Attribute("FieldName"))
                    .FirstOrDefault(name => !cabinet.Element("Fields").Elements("Field").Any(x => (string)x.Attribute("DBFieldName") == name));
                if (unknown != null)
                    throw new StandInException(400, $"Field '{unknown}' does not exist in file cabinet '{(string)cabinet.Attribute("Name")}'.");
                document.Add(new XAttribute("Version", 1), fields);
            }
            else
            {
                var parent_document = documents.Elements("Document").FirstOrDefault(x => (long)x.Attribute("Id") == parent)
                    ?? throw new StandInException(404, $"Document {parent} does not exist in file cabinet '{(string)cabinet.Attribute("Name")}'.");
                string first = (string)parent_document.Attribute("Parent") ?? parent.ToString();
                document.Add(new XAttribute("Parent", first), new XAttribute("Version", documents.Elements("Document").Count(x => (string)x.Attribute("Parent") == first) + 2));
            }

            string name = Path.Combine("documents", id + Path.GetExtension(file.FileName));
            Directory.CreateDirectory(Path.Combine(_folder, "documents"));
            using (var target = File.Create(Path.Combine(_folder, name)))
                file.CopyTo(target);
            document.Add(new XAttribute("File", name));
            documents.Add(document);
            _store.Save(StorePath);
            // The answer holds only the new document's Id and Version, in XML with no namespace,
            // whereas the DocuWare Platform answers a stored document with its full description,
            // index fields included, in its own XML namespace.
            return new XElement("Document", document.Attribute("Id"), document.Attribute("Version"));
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

// Stand-in for the DorsaRix document server: answers the connector stand-in's HTTP calls on 127.0.0.1 with XML
// elements, from a library kept in a data folder: library.xml and the document files under files/.
// Usage: DorsaRixServer <port> <data-folder>
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using System.Xml.Linq;

namespace DorsaRixServer
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 2 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: DorsaRixServer <port> <data-folder>");
                return 2;
            }
            var library = new Library(args[1]);
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Console.WriteLine($"DorsaRixServer listening on http://127.0.0.1:{port}/");
            while (true)
            {
                var context = listener.GetContext();
                string operation = context.Request.Url.Segments.Last().ToLowerInvariant();
                try
                {
                    Answer(library, operation, context);
                    Console.WriteLine($"{operation}: ok");
                }
                catch (LibraryException ex)
                {
                    Console.WriteLine($"{operation}: {ex.Status} {ex.Message}");
                    Write(context, ex.Status, new XElement("error", ex.Message));
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"{operation}: {ex}");
                    Write(context, 500, new XElement("error", ex.Message));
                }
                finally
                {
                    context.Response.Close();
                }
            }
        }

        /// <summary>Runs the operation the URL's last segment names, with the query's values and the request body.</summary>
        static void Answer(Library library, string operation, HttpListenerContext context)
        {
            var body = new MemoryStream();
            context.Request.InputStream.CopyTo(body);
            var q = context.Request.QueryString;
            if (operation == "login")
            {
                var form = HttpUtility.ParseQueryString(Encoding.UTF8.GetString(body.ToArray()));
                Write(context, 200, new XElement("ticket", library.LogIn(form["user"], form["password"])));
                return;
            }
            string ticket = context.Request.Headers["Ticket"];
            var user = library.UserOf(ticket);
            XElement Xml() => XElement.Parse(Encoding.UTF8.GetString(body.ToArray()));
            switch (operation)
            {
                case "logout": library.LogOut(ticket); Write(context, 200, new XElement("ok")); break;
                case "library": Write(context, 200, library.Domains()); break;
                case "nodes": Write(context, 200, library.SubNodes(q["path"])); break;
                case "favourites": Write(context, 200, library.Favourites(user)); break;
                case "document": Write(context, 200, library.DocumentInfo(q["path"], q["id"])); break;
                case "download": Write(context, library.Download(q["path"])); break;
                case "createfolder": Write(context, 200, library.CreateFolder(q["path"])); break;
                case "upload": Write(context, 200, library.Upload(q["path"], q["comments"], q["versioning"] == "true", body.ToArray())); break;
                case "metadata": library.SetMetadata(q["path"], Xml()); Write(context, 200, new XElement("ok")); break;
                case "associate": library.Associate(q["path"], Xml()); Write(context, 200, new XElement("ok")); break;
                case "documenttypes": Write(context, 200, library.DocumentTypes()); break;
                case "flows": Write(context, 200, library.Flows(q["domain"], q["path"], q["inherited"] == "true")); break;
                case "propertysets": Write(context, 200, library.PropertySets(q["domain"], q["name"])); break;
                case "options": Write(context, 200, library.Options(q["set"], q["field"], q["filter"])); break;
                case "coworkers": Write(context, 200, library.CoWorkers()); break;
                case "groups": Write(context, 200, library.Groups(q["domain"])); break;
                case "publishing": Write(context, 200, library.PublishingRules(q["domain"])); break;
                case "search": Write(context, 200, library.Search(q["path"], q["name"], q["number"], q["type"], q["ascending"] != "false")); break;
                default: throw new LibraryException(404, "No such operation: " + operation);
            }
        }

        static void Write(HttpListenerContext context, int status, XElement answer)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            Write(context, Encoding.UTF8.GetBytes(answer.ToString(SaveOptions.DisableFormatting)));
        }

        static void Write(HttpListenerContext context, byte[] bytes)
        {
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }

    /// <summary>A refused call: the HTTP status and the message the connector reports.</summary>
    sealed class LibraryException : Exception
    {
        public LibraryException(int status, string message) : base(message)
        {
            Status = status;
        }

        public int Status { get; }
    }
}

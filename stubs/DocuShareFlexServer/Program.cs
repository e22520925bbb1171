// Stand-in for the DocuShare Flex REST server: answers the DocuShare Flex connector's calls (login, root, objects with
// their children, content and versions, classes, search) on 127.0.0.1 with XML, from the repository in a data folder.
// Usage: DocuShareFlexServer <port> <data-folder>   (the data folder holds objects.xml and classes.xml; see sample/)
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace DocuShareFlexServer
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 2 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: DocuShareFlexServer <port> <data-folder>");
                return 2;
            }

            var store = _store = new Store(args[1]);
            var builder = WebApplication.CreateBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
            var app = builder.Build();

            app.MapPost("/login", (HttpContext http) =>
                Answer(http, _ =>
                {
                    var form = http.Request.ReadFormAsync().GetAwaiter().GetResult();
                    return Data("token", store.Login(form["username"], form["password"]));
                }, signed_in: false));
            app.MapGet("/root", (HttpContext http) => Answer(http, _ => new XElement("root", new XElement("id", store.Root))));
            app.MapGet("/classes", (HttpContext http) => Answer(http, _ => store.Classes));
            app.MapGet("/classes/{name}", (HttpContext http, string name) => Answer(http, _ => new XElement("classes", store.ClassSchema(name))));
            app.MapGet("/object/{handle}", (HttpContext http, string handle) => Answer(http, _ => store.Get(handle)));
            app.MapPatch("/object/{handle}", (HttpContext http, string handle) => Answer(http, _ =>
            {
                store.Update(handle, Body(http));
                return new XElement("data");
            }));
            app.MapDelete("/object/{handle}", (HttpContext http, string handle) => Answer(http, _ =>
            {
                store.Delete(handle);
                return new XElement("data");
            }));
            app.MapGet("/object/{handle}/children", (HttpContext http, string handle) => Answer(http, _ => new XElement("results", store.Children(handle))));
            app.MapPost("/object/{handle}/children", (HttpContext http, string handle) => Answer(http, user =>
            {
                if (!http.Request.HasFormContentType)
                {
                    return Data("handle", store.Create(handle, Body(http), user));
                }

                var (request, file) = Upload(http);
                return Data("handle", store.Create(handle, request, user, file.FileName, file.ContentType, Bytes(file)));
            }, status: 201));
            app.MapGet("/object/{handle}/versions", (HttpContext http, string handle) => Answer(http, _ => new XElement("results", store.Versions(handle))));
            app.MapPost("/object/{handle}/versions", (HttpContext http, string handle) => Answer(http, _ =>
            {
                var (request, file) = Upload(http);
                return Data("handle", store.AddVersion(handle, request, Bytes(file), file.FileName, file.ContentType));
            }, status: 201));
            app.MapGet("/object/{handle}/content", (HttpContext http, string handle) =>
            {
                try
                {
                    store.User(Token(http));
                    var (content, file_name, mime_type) = store.Content(handle);
                    Console.WriteLine($"GET {http.Request.Path}: 200");
                    return Results.File(content, string.IsNullOrEmpty(mime_type) ? "application/octet-stream" : mime_type, file_name);
                }
                catch (StoreException ex)
                {
                    Console.WriteLine($"GET {http.Request.Path}: {ex.Status} {ex.Message}");
                    return Results.Content(new XElement("error", ex.Message).ToString(), "text/xml", null, ex.Status);
                }
            });
            app.MapPost("/search", (HttpContext http) => Answer(http, _ =>
                new XElement("results", store.Search(Body(http), http.Request.Query["root"], int.TryParse(http.Request.Query["max"], out int max) ? max : 200))));

            app.Start();
            Console.WriteLine($"DocuShareFlexServer listening on http://127.0.0.1:{port}/");
            app.WaitForShutdown();
            return 0;
        }

        static readonly object Lock = new object();

        /// <summary>
        /// Runs one request against the repository (one at a time) for the signed-in user and answers its XML;
        /// a refused request answers &lt;error&gt; with its status.
        /// </summary>
        static IResult Answer(HttpContext http, Func<string, XElement> operation, bool signed_in = true, int status = 200)
        {
            try
            {
                XElement result;
                lock (Lock)
                {
                    result = operation(signed_in ? _store.User(Token(http)) : null);
                }

                Console.WriteLine($"{http.Request.Method} {http.Request.Path}: {status}");
                return Results.Content(result.ToString(SaveOptions.DisableFormatting), "text/xml", null, status);
            }
            catch (StoreException ex)
            {
                Console.WriteLine($"{http.Request.Method} {http.Request.Path}: {ex.Status} {ex.Message}");
                return Results.Content(new XElement("error", ex.Message).ToString(), "text/xml", null, ex.Status);
            }
        }

        static Store _store;

        static string Token(HttpContext http)
        {
            var header = (string)http.Request.Headers.Authorization;
            return header != null && header.StartsWith("Bearer ") ? header.Substring(7) : null;
        }

        static XElement Data(string name, string value) => new XElement("data", new XElement(name, value));

        static XElement Body(HttpContext http)
        {
            using var reader = new StreamReader(http.Request.Body);
            return XElement.Parse(reader.ReadToEndAsync().GetAwaiter().GetResult());
        }

        /// <summary>The request XML and the file of a multipart upload.</summary>
        static (XElement request, IFormFile file) Upload(HttpContext http)
        {
            var form = http.Request.ReadFormAsync().GetAwaiter().GetResult();
            var file = form.Files["file"] ?? throw new StoreException(400, "The upload holds no file");
            return (XElement.Parse(form["request"]), file);
        }

        static byte[] Bytes(IFormFile file)
        {
            var content = new MemoryStream();
            file.CopyTo(content);
            return content.ToArray();
        }
    }
}

// Stand-in for the Content Manager Service API: answers the QuabeVex Content Manager connector's calls on 127.0.0.1
// (under /CMServiceAPI or at the root) with JSON, from the store in a data folder: /Version, /Record (fetch by Uri or
// number, q= search, create and update with or without a file), /Record/{Id}/File/{DownloadType}, /UploadFile,
// /RecordType/{Id}, /Location (q= search). Every request signs in with Basic authentication; a refusal answers its
// HTTP status and {"ResponseStatus":{"ErrorCode","Message"}}.
// Usage: ContentManagerServiceApi <port> <data-folder>   (the data folder holds store.json and files/; see sample/)
using System;
using System.IO;
using System.Linq;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.StaticFiles;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace ContentManagerServiceApi
{
    static class Program
    {
        static readonly object Lock = new object();
        static Store _store;

        static int Main(string[] args)
        {
            if (args.Length != 2 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: ContentManagerServiceApi <port> <data-folder>");
                return 2;
            }

            _store = new Store(args[1]);
            var builder = WebApplication.CreateBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
            var app = builder.Build();
            app.UsePathBase("/CMServiceAPI");

            // The version answered is a fixed value in this stub, not the version of a running
            // service.
            app.MapGet("/Version", (HttpContext http) => Answer(http, _ => new JsonObject { ["Version"] = 1, ["SoftwareVersion"] = "Service API stand-in 1.0" }));
            app.MapGet("/Record", (HttpContext http) => Answer(http, _ =>
                _store.SearchRecords(http.Request.Query["q"], http.Request.Query["sortBy"], Number(http, "start"), Number(http, "pageSize"))));
            app.MapGet("/Record/{id}", (HttpContext http, string id) => Answer(http, _ => _store.GetRecord(id)));
            app.MapPost("/Record", (HttpContext http) => Answer(http, user =>
            {
                if (!http.Request.HasFormContentType)
                    return _store.SaveRecord(JsonNode.Parse(new StreamReader(http.Request.Body).ReadToEndAsync().GetAwaiter().GetResult()).AsObject(), user, null, null);
                var form = http.Request.ReadFormAsync().GetAwaiter().GetResult();
                var request = new JsonObject();
                foreach (var field in form)
                    request[field.Key] = Jsv.Read(field.Value);
                var file = form.Files["upload"];
                return _store.SaveRecord(request, user, file?.FileName, file == null ? null : Bytes(file));
            }));
            // The download type in the path is never read in this stub, so every download type
            // answers the current revision's file.
            app.MapGet("/Record/{id}/File/{download_type}", (HttpContext http, string id) =>
            {
                byte[] content = null;
                string file_name = null;
                var refused = Answer(http, _ =>
                {
                    (content, file_name) = _store.Document(id);
                    return null;
                });
                if (content == null)
                    return refused;
                new FileExtensionContentTypeProvider().TryGetContentType(file_name, out var mime_type);
                http.Response.Headers.ContentDisposition = new ContentDispositionHeaderValue("attachment") { FileName = $"\"{file_name}\"" }.ToString();
                return Results.Bytes(content, mime_type ?? "application/octet-stream");
            });
            app.MapPost("/UploadFile", (HttpContext http) => Answer(http, _ =>
            {
                var file = http.Request.ReadFormAsync().GetAwaiter().GetResult().Files["file"] ?? throw new StoreException(400, "NoFile", "The upload holds no file");
                return _store.Upload(file.FileName, Bytes(file));
            }));
            app.MapGet("/RecordType/{id}", (HttpContext http, string id) => Answer(http, _ => _store.GetRecordType(id)));
            app.MapGet("/Location", (HttpContext http) => Answer(http, _ =>
                _store.SearchLocations(http.Request.Query["q"], Number(http, "start"), Number(http, "pageSize"))));

            app.Start();
            Console.WriteLine($"ContentManagerServiceApi listening on http://127.0.0.1:{port}/CMServiceAPI/");
            app.WaitForShutdown();
            return 0;
        }

        /// <summary>
        /// Signs the request in (Basic), runs it against the store (one at a time) and answers its JSON; a refusal
        /// answers its status and ResponseStatus (500 for a request the store could not read).
        /// </summary>
        static IResult Answer(HttpContext http, Func<Location, JsonObject> operation)
        {
            try
            {
                JsonObject result;
                lock (Lock)
                {
                    result = operation(SignIn(http));
                }

                Console.WriteLine($"{http.Request.Method} {http.Request.Path}{http.Request.QueryString}: 200");
                return result == null ? null : Results.Content(result.ToJsonString(), "application/json");
            }
            catch (Exception ex)
            {
                var (status, code) = ex is StoreException refusal ? (refusal.Status, refusal.Code) : (500, ex.GetType().Name);
                Console.WriteLine($"{http.Request.Method} {http.Request.Path}{http.Request.QueryString}: {status} {ex.Message}");
                if (status == 401)
                    http.Response.Headers.WWWAuthenticate = "Basic realm=\"CMServiceAPI\"";
                var answer = new JsonObject { ["ResponseStatus"] = new JsonObject { ["ErrorCode"] = code, ["Message"] = ex.Message } };
                return Results.Content(answer.ToJsonString(), "application/json", null, status);
            }
        }

        static Location SignIn(HttpContext http)
        {
            var header = (string)http.Request.Headers.Authorization;
            if (header == null || !header.StartsWith("Basic "))
                throw new StoreException(401, "Unauthorized", "Basic authentication is required");
            var pair = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6))).Split(':', 2);
            return _store.SignIn(pair[0], pair.Length > 1 ? pair[1] : "", http.Request.Headers["userToImpersonate"]);
        }

        static int Number(HttpContext http, string name) => int.TryParse(http.Request.Query[name], out int value) ? value : 0;

        static byte[] Bytes(IFormFile file)
        {
            var content = new MemoryStream();
            file.CopyTo(content);
            return content.ToArray();
        }
    }
}

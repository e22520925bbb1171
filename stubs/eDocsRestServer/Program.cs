// Stand-in for the eDOCS DM REST API on 127.0.0.1, as the eDOCS REST connector's EdocsClient calls it. Every request but
// connect carries the session header X-DM-Session, and ?library= names the session's library:
//   POST /connect                          {library, userId, password} -> {session} (401 when refused);
//   GET  /forms/{form}/columns             the form's columns {NAME: {type}};
//   POST /documents                        multipart: profile (JSON: profile values, newProfileData {formName,
//        reference {library, type: folders, id}, security [{userId, rights}]}), file -> {list: [the document]};
//   POST /documents/{id}/versions/{base}   multipart: profile (DOCNAME, AUTHOR_ID, TYPIST_ID, COMMENT), file -> a new
//        version; PUT /documents/{id}/versions/{label} multipart: file -> that version's contents replaced;
//   GET  /documents/{id}/versions?start=&max=&sortingOrder=   the versions; GET /documents/{id}/profile the document;
//   PUT  /documents/{id}/profile           {status: "%LOCK", versionId} checks the document out to the user;
//   POST /documents/{id}/associations      "LIB:DOCNUM|LIB:DOCNUM" (a JSON string) -> the documents associated;
//   GET  /folders/{id}?start=&max=         a folder's contents ("recentedits": documents last changed first,
//        "checkedout": checked-out documents);
//   POST /searches/evaluation?start=&max=&sortingOrder=   {criteria: {COLUMN: value ("*" wildcards), DOCNUM, ITEM_TYPE D|F}}.
// A document answers {id, type: documents, status, typistId, version, its profile values, VERSION_ID, VERSION_LABEL}.
// Errors answer {"message": ...} with their status.
// Usage: eDocsRestServer <port> <data folder>   (the data folder keeps store.json and files/; sample: stubs/eDocsRestServer/sample)
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace eDocsRestServer
{
    static class Program
    {
        static readonly SemaphoreSlim Lock = new(1, 1);
        static readonly ConcurrentDictionary<string, string> Sessions = new();
        static Store _store;

        static async Task<int> Main(string[] args)
        {
            if (args.Length != 2 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: eDocsRestServer <port> <data folder>");
                return 2;
            }
            var data = Directory.CreateDirectory(args[1]).FullName;
            _store = new Store(data);

            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.ConfigureKestrel(kestrel => kestrel.Listen(IPAddress.Loopback, port));
            var app = builder.Build();
            app.Use(Answer);
            app.MapPost("/connect", async (HttpRequest request) =>
            {
                var body = await Body(request);
                var user = _store.SignIn((string)body["library"], (string)body["userId"], (string)body["password"]);
                var session = Guid.NewGuid().ToString("N");
                Sessions[session] = user;
                return Json(new JsonObject { ["session"] = session });
            });
            app.MapGet("/forms/{form}/columns", (string form) => Json(_store.Columns(form)));
            app.MapPost("/documents", async (HttpRequest request) =>
            {
                var (profile, name, content) = await Parts(request);
                return Json(List(_store.AddDocument(profile, name, content)), 201);
            });
            app.MapPost("/documents/{id}/versions/{version}", async (string id, HttpRequest request) =>
            {
                var (profile, name, content) = await Parts(request);
                return Json(List(_store.AddVersion(id, profile, name, content)), 201);
            });
            app.MapPut("/documents/{id}/versions/{label}", async (string id, string label, HttpRequest request) =>
            {
                var (_, name, content) = await Parts(request);
                return Json(List(_store.ReplaceVersion(id, label, name, content)));
            });
            app.MapGet("/documents/{id}/versions", (string id, int? start, int? max, string sortingOrder) => Json(Page(_store.Versions(id), start, max, sortingOrder)));
            app.MapGet("/documents/{id}/profile", (string id) => Json(_store.Profile(id)));
            app.MapPut("/documents/{id}/profile", async (string id, HttpContext http) =>
                Json(_store.Operate(id, await Body(http.Request), Sessions[http.Request.Headers["X-DM-Session"]])));
            app.MapPost("/documents/{id}/associations", async (string id, HttpRequest request) =>
            {
                using var reader = new StreamReader(request.Body);
                return Json(_store.Associate(id, (string)Parse(await reader.ReadToEndAsync())), 201);
            });
            app.MapGet("/folders/{id}", (string id, int? start, int? max) => Json(Page(_store.Contents(id), start, max, null)));
            app.MapPost("/searches/evaluation", async (HttpRequest request, int? start, int? max, string sortingOrder) =>
                Json(Page(_store.Search((await Body(request))["criteria"]?.AsObject() ?? new JsonObject()), start, max, sortingOrder)));
            await app.StartAsync();
            Console.WriteLine($"eDocsRestServer listening on http://127.0.0.1:{port}/ (data {data})");
            await app.WaitForShutdownAsync();
            return 0;
        }

        /// <summary>One request at a time; all but connect need a session in the library given; a refusal becomes its error answer.</summary>
        static async Task Answer(HttpContext context, Func<Task> next)
        {
            await Lock.WaitAsync();
            try
            {
                if (context.Request.Path != "/connect")
                {
                    if (!Sessions.ContainsKey(context.Request.Headers["X-DM-Session"].ToString()))
                        throw new ApiError(401, "No session: connect first");
                    _store.Library(context.Request.Query["library"]);
                }
                await next();
            }
            catch (ApiError error)
            {
                context.Response.StatusCode = error.Status;
                context.Response.ContentType = "application/json";
                await context.Response.WriteAsync(new JsonObject { ["message"] = error.Message }.ToJsonString());
            }
            finally
            {
                Lock.Release();
            }
        }

        /// <summary>The profile part (JSON, when sent) and the file part of a multipart request.</summary>
        static async Task<(JsonObject, string, byte[])> Parts(HttpRequest request)
        {
            var form = await request.ReadFormAsync();
            var file = form.Files["file"] ?? throw new ApiError(400, "The file part is required");
            using var content = new MemoryStream();
            await file.CopyToAsync(content);
            var profile = form.ContainsKey("profile") ? Parse(form["profile"]) as JsonObject : new JsonObject();
            return (profile ?? throw new ApiError(400, "The profile must be a JSON object"), Path.GetFileName(file.FileName), content.ToArray());
        }

        /// <summary>The items in sortingOrder (a property name; numbers first, by value), from start, at most max.</summary>
        static JsonObject Page(JsonObject[] items, int? start, int? max, string sorting_order)
        {
            var sorted = sorting_order == null ? items : items.OrderBy(item => item[sorting_order]?.ToString() is string value && decimal.TryParse(value, out var number) ? (number, value) : (decimal.MaxValue, item[sorting_order]?.ToString())).ToArray();
            return List(sorted.Skip(start ?? 0).Take(max ?? int.MaxValue).ToArray());
        }

        static JsonObject List(params JsonObject[] items) => new() { ["list"] = new JsonArray(items) };

        static JsonNode Parse(string text)
        {
            try
            {
                return JsonNode.Parse(text) ?? throw new ApiError(400, "JSON is required");
            }
            catch (System.Text.Json.JsonException ex)
            {
                throw new ApiError(400, ex.Message);
            }
        }

        static async Task<JsonObject> Body(HttpRequest request)
        {
            using var reader = new StreamReader(request.Body);
            return Parse(await reader.ReadToEndAsync()) as JsonObject ?? throw new ApiError(400, "A JSON object is required");
        }

        static IResult Json(JsonNode json, int status = 200) => Results.Text(json.ToJsonString(), "application/json", statusCode: status);
    }
}

// Stand-in for the iManage Work REST API on 127.0.0.1, as the iManage Work connector calls it (its Service URL is
// http://127.0.0.1:<port>/):
//   POST /api/v1/session/login {user_id, password}    the "Login" sign-in: {"X-Auth-Token": token}
//   under /work/api/v2/customers/{customer}/libraries/{library}/, each request with an issued X-Auth-Token:
//   documents (search: name, custom1, custom2, document_number, container_id, limit), documents/{id} (GET, PATCH
//   name, DELETE), documents/{id}/download, /folders, /security, POST documents/{id}/versions and PUT
//   documents/{id}/file (multipart "profile" + "file"), folders/{id} (GET, PATCH, DELETE), folders (search: name,
//   custom1, custom2), folders/{id}/search, /children, /path, /security, POST folders/{id}/subfolders,
//   POST folders/{id}/documents and folders/{id}/documents/supervised-import (multipart), workspaces (search: name,
//   description, custom1, custom2), workspaces/{id}, /children, /security, POST workspaces/{id}/folders, classes,
//   classes/{id}, classes/{id}/subclasses, types, users, users/{id}, customs/custom{n}, customs/custom{n}/{id},
//   customs/custom{n}/parents/{parent} (query, limit).
// Answers are {"data": ...}; errors {"error": {"code", "code_message", "messages": [{"field", "code", "code_message"}]}}.
// Usage: iManageWorkServer <port> <data folder>   (the data folder keeps store.json and content/; sample: sample/)
using System;
using System.IO;
using System.Net;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace iManageWorkServer
{
    static class Program
    {
        const string LIBRARY = "/work/api/v2/customers/{customer}/libraries/{library}";

        static readonly SemaphoreSlim Lock = new(1, 1);
        static Store _store;

        static async Task<int> Main(string[] args)
        {
            if (args.Length != 2 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: iManageWorkServer <port> <data folder>");
                return 2;
            }
            var data = Directory.CreateDirectory(args[1]).FullName;
            _store = new Store(data);

            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.ConfigureKestrel(kestrel => kestrel.Listen(IPAddress.Loopback, port));
            var app = builder.Build();
            app.Use(Answer);
            app.MapPost("/api/v1/session/login", async (HttpRequest request) =>
            {
                var body = await Body(request);
                return Json(new JsonObject { ["X-Auth-Token"] = _store.Login((string)body["user_id"], (string)body["password"]) });
            });
            var library = app.MapGroup(LIBRARY);
            library.MapGet("/documents", (HttpContext c) => Json(Lib(c).Documents(Query(c), Limit(c))));
            library.MapGet("/documents/{id}", (HttpContext c, string id) => Json(Lib(c).GetDocument(id)));
            library.MapMethods("/documents/{id}", new[] { "PATCH" }, async (HttpContext c, string id) => { Lib(c).Rename(id, (string)(await Body(c.Request))["name"]); return Changed(); });
            library.MapDelete("/documents/{id}", (HttpContext c, string id) => { Lib(c).Delete(id); return Changed(); });
            library.MapGet("/documents/{id}/download", (HttpContext c, string id) => Results.Bytes(File.ReadAllBytes(Lib(c).ContentPath(id)), "application/octet-stream"));
            library.MapGet("/documents/{id}/folders", (HttpContext c, string id) => Json(Lib(c).DocumentFolders(id)));
            library.MapGet("/documents/{id}/security", (HttpContext c, string id) => Json(Lib(c).DocumentSecurity(id)));
            library.MapPost("/documents/{id}/versions", (HttpContext c, string id) => Upload(c, (lib, profile, content) => lib.Revise(id, profile, content)));
            library.MapPut("/documents/{id}/file", (HttpContext c, string id) => Upload(c, (lib, profile, content) => lib.Replace(id, profile, content)));
            library.MapGet("/folders", (HttpContext c) => Json(Lib(c).Folders(null, Query(c), Limit(c))));
            library.MapGet("/folders/{id}", (HttpContext c, string id) => Json(Lib(c).GetFolder(id)));
            library.MapMethods("/folders/{id}", new[] { "PATCH" }, async (HttpContext c, string id) => { Lib(c).Rename(id, (string)(await Body(c.Request))["name"]); return Changed(); });
            library.MapDelete("/folders/{id}", (HttpContext c, string id) => { Lib(c).Delete(id); return Changed(); });
            library.MapGet("/folders/{id}/search", (HttpContext c, string id) => Json(Lib(c).Folders(id, Query(c), Limit(c))));
            library.MapGet("/folders/{id}/children", (HttpContext c, string id) => Json(Lib(c).FolderChildren(id, Query(c)("include_folders") == "true", Query(c)("exclude_docs") == "true")));
            library.MapGet("/folders/{id}/path", (HttpContext c, string id) => Json(Lib(c).FolderPath(id)));
            library.MapGet("/folders/{id}/security", (HttpContext c, string id) => Json(Lib(c).Security(id)));
            library.MapPost("/folders/{id}/subfolders", async (HttpContext c, string id) => Json(Changed(Lib(c).CreateFolder(id, (string)(await Body(c.Request))["name"])), 201));
            library.MapPost("/folders/{id}/documents", (HttpContext c, string id) => Upload(c, (lib, profile, content) => lib.Create(id, profile, content, false), 201));
            library.MapPost("/folders/{id}/documents/supervised-import", (HttpContext c, string id) => Upload(c, (lib, profile, content) => lib.Create(id, profile, content, true), 201));
            library.MapGet("/workspaces", (HttpContext c) => Json(Lib(c).Workspaces(Query(c), Limit(c))));
            library.MapGet("/workspaces/{id}", (HttpContext c, string id) => Json(Lib(c).GetWorkspace(id)));
            library.MapGet("/workspaces/{id}/children", (HttpContext c, string id) => Json(Lib(c).WorkspaceChildren(id)));
            library.MapGet("/workspaces/{id}/security", (HttpContext c, string id) => Json(Lib(c).Security(id)));
            library.MapPost("/workspaces/{id}/folders", async (HttpContext c, string id) => Json(Changed(Lib(c).CreateFolder(id, (string)(await Body(c.Request))["name"])), 201));
            library.MapGet("/classes", (HttpContext c) => Json(Lib(c).Classes(null, Query(c)("query"), Limit(c))));
            library.MapGet("/classes/{id}", (HttpContext c, string id) => Json(Lib(c).GetClass(id)));
            library.MapGet("/classes/{id}/subclasses", (HttpContext c, string id) => Json(Lib(c).Classes(id, Query(c)("query"), Limit(c))));
            library.MapGet("/types", (HttpContext c) => Json(Lib(c).Types(Query(c)("query"), Limit(c))));
            library.MapGet("/users", (HttpContext c) => { Lib(c); return Json(_store.Users(Query(c)("query"), Query(c)("email"), Limit(c))); });
            library.MapGet("/users/{id}", (HttpContext c, string id) => { Lib(c); return Json(_store.User(id)); });
            library.MapGet("/customs/custom{number:int}", (HttpContext c, int number) => Json(Lib(c).SearchCustoms(number, null, Query(c)("query"), Limit(c))));
            library.MapGet("/customs/custom{number:int}/{id}", (HttpContext c, int number, string id) => Json(Lib(c).Custom(number, id)));
            library.MapGet("/customs/custom{number:int}/parents/{parent}", (HttpContext c, int number, string parent) => Json(Lib(c).SearchCustoms(number, parent, Query(c)("query"), Limit(c))));
            await app.StartAsync();
            Console.WriteLine($"iManageWorkServer listening on http://127.0.0.1:{port}/ (data {data})");
            await app.WaitForShutdownAsync();
            return 0;
        }

        /// <summary>One request at a time; the library API asks for a session token; an API error becomes the error answer.</summary>
        static async Task Answer(HttpContext context, Func<Task> next)
        {
            // Every request, the login included, waits on this one lock, so the stub answers one
            // request at a time, whereas the real service answers requests at the same time.
            await Lock.WaitAsync();
            try
            {
                if (context.Request.Path.StartsWithSegments("/work/api"))
                    context.Items["user"] = _store.CheckToken(context.Request.Headers["X-Auth-Token"]);
                await next();
            }
            catch (ApiError error)
            {
                context.Response.StatusCode = error.Status;
                context.Response.ContentType = "application/json";
                await context.Response.WriteAsync(error.ToJson());
            }
            finally
            {
                Lock.Release();
            }
        }

        static Store.Library_ Lib(HttpContext context)
        {
            var route = context.GetRouteData().Values;
            return _store.In((string)route["customer"], (string)route["library"], (string)context.Items["user"]);
        }

        static Func<string, string> Query(HttpContext context) => name => context.Request.Query[name].ToString() is { Length: > 0 } value ? value : null;

        static int? Limit(HttpContext context) => int.TryParse(Query(context)("limit"), out var limit) ? limit : null;

        /// <summary>A multipart upload: the "profile" part (doc_profile, trustees...) and the "file" part.</summary>
        static async Task<IResult> Upload(HttpContext context, Func<Store.Library_, JsonObject, byte[], JsonObject> action, int status = 200)
        {
            var form = await context.Request.ReadFormAsync();
            var profile = JsonNode.Parse(form["profile"].ToString() is { Length: > 0 } text ? text : throw ApiError.BadRequest("The profile part is required", "profile")).AsObject();
            var file = form.Files["file"] ?? throw ApiError.BadRequest("The file part is required", "file");
            using var content = new MemoryStream();
            await file.CopyToAsync(content);
            return Json(Changed(action(Lib(context), profile, content.ToArray())), status);
        }

        static T Changed<T>(T result)
        {
            _store.Changed();
            return result;
        }

        static IResult Changed() => Changed(Results.NoContent());

        static async Task<JsonObject> Body(HttpRequest request)
        {
            try
            {
                return (await JsonNode.ParseAsync(request.Body)) as JsonObject ?? throw ApiError.BadRequest("A JSON object is required");
            }
            catch (System.Text.Json.JsonException ex)
            {
                throw ApiError.BadRequest(ex.Message);
            }
        }

        static IResult Json(JsonNode json, int status = 200) => Results.Text(json.ToJsonString(), "application/json", statusCode: status);
    }
}

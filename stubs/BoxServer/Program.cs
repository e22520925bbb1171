// Stand-in for the Box Content API 2.0 and the Box OAuth 2 endpoints on 127.0.0.1, as the Box connector calls them
// through Box.V2 (stubs/Box.V2) and the connector SDK's sign-in; with BOX_SERVER_URL=http://127.0.0.1:<port>/ the
// connector's API, upload, authorize and token addresses are this server's:
//   GET  /api/oauth2/authorize       signs the one account in at once: redirects to redirect_uri with a code;
//   POST /oauth2/token               grant_type authorization_code (the code once) or refresh_token;
//   /2.0/folders/{id}(/items), POST /2.0/folders, /2.0/files/{id}(/content), POST /api/2.0/files/content (multipart
//   attributes + file), /2.0/metadata_templates/enterprise(/{key}/schema), POST /2.0/metadata_templates/schema and
//   POST /2.0/files/{id}/metadata/enterprise/{key}, each with an access token it issued (Authorization: Bearer).
// Errors answer as Box does: {"type":"error","status":..,"code":..,"message":..}.
// Usage: BoxServer <port> <data folder>   (the data folder keeps store.json and content/)
using System;
using System.IO;
using System.Net;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace BoxServer
{
    static class Program
    {
        static readonly SemaphoreSlim Lock = new(1, 1);
        static Store _store;

        static async Task<int> Main(string[] args)
        {
            if (args.Length != 2 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: BoxServer <port> <data folder>");
                return 2;
            }
            var data = Directory.CreateDirectory(args[1]).FullName;
            _store = new Store(data);

            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.ConfigureKestrel(kestrel => kestrel.Listen(IPAddress.Loopback, port));
            var app = builder.Build();
            app.Use(Answer);
            app.MapGet("/api/oauth2/authorize", Authorize);
            app.MapPost("/oauth2/token", async (HttpRequest request) =>
            {
                var form = await request.ReadFormAsync();
                return Json(_store.Token(name => form[name].ToString() is var value && value.Length > 0 ? value : null));
            });
            app.MapGet("/2.0/folders/{id}", (string id) => Json(_store.Folder(id)));
            app.MapGet("/2.0/folders/{id}/items", (string id, int? offset, int? limit) => Json(_store.FolderItems(id, offset ?? 0, Math.Min(limit ?? 100, 1000))));
            app.MapPost("/2.0/folders", async (HttpRequest request) =>
            {
                var body = await Body(request);
                return Json(_store.CreateFolder((string)body["name"], (string)body["parent"]?["id"]), 201);
            });
            app.MapGet("/2.0/files/{id}", (string id) => Json(_store.File(id)));
            app.MapGet("/2.0/files/{id}/content", (string id) => Results.Bytes(_store.Content(id), "application/octet-stream"));
            app.MapPost("/api/2.0/files/content", Upload);
            app.MapGet("/2.0/metadata_templates/{scope}", (string scope) => Json(_store.Templates(scope)));
            app.MapGet("/2.0/metadata_templates/{scope}/{key}/schema", (string scope, string key) => Json(_store.Template(scope, key)));
            app.MapPost("/2.0/metadata_templates/schema", async (HttpRequest request) => Json(_store.CreateTemplate(await Body(request)), 201));
            app.MapPost("/2.0/files/{id}/metadata/{scope}/{key}", async (string id, string scope, string key, HttpRequest request) =>
                Json(_store.ApplyMetadata(id, scope, key, await Body(request)), 201));
            await app.StartAsync();
            Console.WriteLine($"BoxServer listening on http://127.0.0.1:{port}/ (data {data})");
            await app.WaitForShutdownAsync();
            return 0;
        }

        /// <summary>One request at a time; the API asks for a token, and an API error becomes Box's error answer.</summary>
        static async Task Answer(HttpContext context, Func<Task> next)
        {
            await Lock.WaitAsync();
            try
            {
                var path = context.Request.Path.Value ?? "";
                if (path.StartsWith("/2.0/") || path.StartsWith("/api/2.0/"))
                    _store.CheckAccessToken(context.Request.Headers.Authorization);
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

        static IResult Authorize(string response_type, string client_id, string redirect_uri, string state)
        {
            if (response_type != "code" || string.IsNullOrEmpty(redirect_uri))
                throw ApiError.BadRequest("response_type=code and a redirect_uri are required");
            var query = "code=" + _store.IssueCode(client_id, redirect_uri) + (state == null ? "" : "&state=" + Uri.EscapeDataString(state));
            return Results.Redirect(redirect_uri + (redirect_uri.Contains('?') ? "&" : "?") + query);
        }

        /// <summary>The multipart upload: the attributes part names the file and its parent folder, the file part holds it.</summary>
        static async Task<IResult> Upload(HttpRequest request)
        {
            var form = await request.ReadFormAsync();
            var attributes = JsonNode.Parse(form["attributes"].ToString() is { Length: > 0 } text ? text : throw ApiError.BadRequest("The attributes part is required"));
            var file = form.Files["file"] ?? throw ApiError.BadRequest("The file part is required");
            using var content = new MemoryStream();
            await file.CopyToAsync(content);
            var uploaded = _store.Upload((string)attributes["name"], (string)attributes["parent"]?["id"], content.ToArray());
            return Json(new JsonObject { ["total_count"] = 1, ["entries"] = new JsonArray(uploaded) }, 201);
        }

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

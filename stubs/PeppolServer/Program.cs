// Stand-in for the Bellerio PEPPOL API and its OAuth 2 endpoints on 127.0.0.1, as the Bellerio PEPPOL connector calls them
// (its Service URL setting is this server's address):
//   GET  /oauth2/login     signs the one user in at once: redirects to redirect_uri with a code (and the state);
//   POST /oauth2/token     grant_type authorization_code (the code once, for its client_id and redirect_uri) or refresh_token;
//   GET  /api/suppliers                                   the suppliers held;
//   GET  /api/purchase-invoices/new, /api/purchase-credit-notes/new   those not downloaded yet (downloadCount 0), in order;
//   GET  /api/purchase-invoices/{id}, /api/purchase-credit-notes/{id} one in full; counts a download (downloadCount + 1);
//   GET  /files/{name}     a PDF of the data folder's files/ (a document's pdfData names it: "files/<name>").
// /api and /files need an access token the server issued and holds (Authorization: Bearer), else 401.
// Usage: PeppolServer <port> <data folder>. The data folder keeps store.json ("suppliers", "purchaseInvoices",
// "purchaseCreditNotes": JSON objects in the API's shape; "codes", "accessTokens", "refreshTokens"; "log": each request
// as "METHOD path status"), read again for every request, so it may be written beforehand and between requests.
using System;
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

namespace PeppolServer
{
    static class Program
    {
        static readonly SemaphoreSlim Lock = new(1, 1);
        static string _data;
        static JsonObject _store;

        static async Task<int> Main(string[] args)
        {
            if (args.Length != 2 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: PeppolServer <port> <data folder>");
                return 2;
            }
            _data = Directory.CreateDirectory(args[1]).FullName;

            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.ConfigureKestrel(kestrel => kestrel.Listen(IPAddress.Loopback, port));
            var app = builder.Build();
            app.Use(Answer);
            app.MapGet("/oauth2/login", (string response_type, string client_id, string redirect_uri, string state) =>
            {
                if (response_type != "code" || string.IsNullOrEmpty(client_id) || string.IsNullOrEmpty(redirect_uri))
                    return Results.BadRequest("response_type=code, a client_id and a redirect_uri are required");
                var code = Guid.NewGuid().ToString("N");
                List("codes").Add(new JsonObject { ["code"] = code, ["clientId"] = client_id, ["redirectUri"] = redirect_uri });
                return Results.Redirect(redirect_uri + (redirect_uri.Contains('?') ? "&" : "?") + "code=" + code + (state == null ? "" : "&state=" + Uri.EscapeDataString(state)));
            });
            app.MapPost("/oauth2/token", async (HttpRequest request) =>
            {
                var form = await request.ReadFormAsync();
                string client_id = form["client_id"], refresh_token;
                switch ((string)form["grant_type"])
                {
                    case "authorization_code":
                        var code = List("codes").FirstOrDefault(c => (string)c["code"] == form["code"] && (string)c["clientId"] == client_id && (string)c["redirectUri"] == form["redirect_uri"]);
                        if (code == null)
                            return TokenError("invalid_grant", "The code is not valid for this client and redirect URI");
                        List("codes").Remove(code);
                        refresh_token = Guid.NewGuid().ToString("N");
                        List("refreshTokens").Add(new JsonObject { ["token"] = refresh_token, ["clientId"] = client_id });
                        break;
                    case "refresh_token":
                        refresh_token = form["refresh_token"];
                        if (!List("refreshTokens").Any(t => (string)t["token"] == refresh_token && (string)t["clientId"] == client_id))
                            return TokenError("invalid_grant", "The refresh token is not valid for this client");
                        break;
                    default:
                        return TokenError("unsupported_grant_type", "Only authorization_code and refresh_token are supported");
                }
                var access_token = Guid.NewGuid().ToString("N");
                List("accessTokens").Add(access_token);
                return Json(new JsonObject { ["access_token"] = access_token, ["token_type"] = "Bearer", ["expires_in"] = 3600, ["refresh_token"] = refresh_token, ["scope"] = "global" });
            });

            app.MapGet("/api/suppliers", () => Json(List("suppliers").DeepClone()));
            foreach (var (path, kind) in new[] { ("purchase-invoices", "purchaseInvoices"), ("purchase-credit-notes", "purchaseCreditNotes") })
            {
                app.MapGet($"/api/{path}/new", () => Json(new JsonArray(List(kind).Where(d => ((int?)d["downloadCount"] ?? 0) == 0).Select(d => d.DeepClone()).ToArray())));
                app.MapGet($"/api/{path}/{{id}}", (string id) =>
                {
                    var document = List(kind).FirstOrDefault(d => (string)d["id"] == id);
                    if (document == null)
                        return Results.NotFound();
                    document["downloadCount"] = ((int?)document["downloadCount"] ?? 0) + 1;
                    return Json(document.DeepClone());
                });
            }
            app.MapGet("/files/{name}", (string name) =>
            {
                var file = Path.Combine(_data, "files", Path.GetFileName(name));
                return File.Exists(file) ? Results.Bytes(File.ReadAllBytes(file), "application/pdf") : Results.NotFound();
            });

            await app.StartAsync();
            Console.WriteLine($"PeppolServer listening on http://127.0.0.1:{port}/ (data {_data})");
            await app.WaitForShutdownAsync();
            return 0;
        }

        /// <summary>One request at a time, on the store as the file holds it now (saved after it); /api and /files need a held access token.</summary>
        static async Task Answer(HttpContext context, Func<Task> next)
        {
            await Lock.WaitAsync();
            var body = context.Response.Body;
            try
            {
                // The answer is held back until the store is saved, so a client that has it sees what the request did.
                using var answer = new MemoryStream();
                context.Response.Body = answer;
                var file = Path.Combine(_data, "store.json");
                _store = File.Exists(file) ? JsonNode.Parse(File.ReadAllText(file)).AsObject() : new JsonObject();
                var path = context.Request.Path.Value ?? "";
                var authorization = (string)context.Request.Headers.Authorization ?? "";
                if (path.StartsWith("/oauth2/") || (authorization.StartsWith("Bearer ") && List("accessTokens").Any(t => (string)t == authorization.Substring(7))))
                    await next();
                else
                {
                    context.Response.StatusCode = 401;
                    context.Response.Headers.WWWAuthenticate = "Bearer error=\"invalid_token\"";
                }
                List("log").Add($"{context.Request.Method} {path} {context.Response.StatusCode}");
                File.WriteAllText(file, _store.ToJsonString(new System.Text.Json.JsonSerializerOptions { WriteIndented = true }));
                answer.Position = 0;
                await answer.CopyToAsync(body);
            }
            finally
            {
                context.Response.Body = body;
                Lock.Release();
            }
        }

        /// <summary>The store's list of that name (made when missing).</summary>
        static JsonArray List(string name) => (_store[name] ??= new JsonArray()).AsArray();

        static IResult TokenError(string error, string description) => Json(new JsonObject { ["error"] = error, ["error_description"] = description }, 400);

        static IResult Json(JsonNode json, int status = 200) => Results.Text(json.ToJsonString(), "application/json", statusCode: status);
    }
}

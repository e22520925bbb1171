// Stand-in for the SKY API and its OAuth 2 endpoints on 127.0.0.1, as the Raiser's Edge NXT connector calls them; with
// SKYAPI_SERVER_URL=http://127.0.0.1:<port>/ the connector's API roots (https://api.sky.eltelix.com/<api>/v1/) are
// this server's /<api>/v1/:
//   GET  /oauth2/authorization        signs the one user in at once: redirects to redirect_uri with a code;
//   POST /oauth2/token                grant_type authorization_code (the code once) or refresh_token;
//   constituent/v1: constituents (GET one, list by constituent_id, search, POST), constituents/{id}/phones, phones (POST),
//                   constituents/{id}/addresses,
//                   constituents/attachments, documents;
//   fundraising/v1: appeals, campaigns, funds, packages (GET one, list);
//   gift/v1: gifts (GET one, list by constituent_id, POST), gifts/attachments (POST) and gifts/{id}/attachments,
//            gifts/customfields (POST),
//            giftbatches/{id}/gifts (POST), documents;
//   gift-batch/v1: giftbatches (list by batch_number or search_text, POST);
//   GET /<api>/v1/<list>              a list of values the store holds under "<api>/v1/<list>" (titles, giftsubtypes...);
//   PUT  /files/{file_id}             the content of a document (the upload address POST documents answers).
// Every API request needs an access token it issued (Authorization: Bearer). A gift (alone or in a batch) must name a
// held constituent and, in each split, a held fund; an attachment a held gift or constituent and an uploaded file.
// Usage: RaisersEdgeNxtServer <port> <data folder>   (the data folder keeps store.json, which may be written beforehand with
// the records and lists to hold, and content/)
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

namespace RaisersEdgeNxtServer
{
    static class Program
    {
        static readonly SemaphoreSlim Lock = new(1, 1);
        static Store _store;

        static async Task<int> Main(string[] args)
        {
            if (args.Length != 2 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: RaisersEdgeNxtServer <port> <data folder>");
                return 2;
            }
            var data = Directory.CreateDirectory(args[1]).FullName;
            _store = new Store(data);

            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.ConfigureKestrel(kestrel => kestrel.Listen(IPAddress.Loopback, port));
            var app = builder.Build();
            app.Use(Answer);
            app.MapGet("/oauth2/authorization", (string response_type, string redirect_uri, string state) =>
            {
                if (response_type != "code" || string.IsNullOrEmpty(redirect_uri))
                    throw ApiError.BadRequest("response_type=code and a redirect_uri are required");
                return Results.Redirect(redirect_uri + "?code=" + _store.IssueCode() + (state == null ? "" : "&state=" + Uri.EscapeDataString(state)));
            });
            app.MapPost("/oauth2/token", async (HttpRequest request) =>
            {
                var form = await request.ReadFormAsync();
                var token = _store.Token(form["grant_type"], form["code"], form["refresh_token"]);
                return Json(token, token["error"] == null ? 200 : 400);
            });

            app.MapGet("/constituent/v1/constituents/search", (string search_text, string search_field, bool? include_inactive, int? offset, int? limit) =>
                Json(Store.Page(_store.Search(search_text, search_field, include_inactive == true), offset, limit)));
            app.MapGet("/constituent/v1/constituents/{id}", (string id) => Json(_store.Constituent(id)));
            app.MapGet("/constituent/v1/constituents", (string constituent_id, int? offset, int? limit) =>
                Json(Store.Page(_store.All("constituents").Where(c => constituent_id == null || constituent_id.Split(',').Contains((string)c["id"])), offset, limit)));
            app.MapPost("/constituent/v1/constituents", async (HttpRequest request) => Json(_store.Add("constituents", await Body(request)), 201));
            app.MapGet("/constituent/v1/constituents/{id}/phones", (string id) => Json(Store.Page(_store.All("phones").Where(p => (string)p["constituent_id"] == id), null, null)));
            app.MapGet("/constituent/v1/constituents/{id}/addresses", (string id) => Json(Store.Page(_store.All("addresses").Where(a => (string)a["constituent_id"] == id), null, null)));
            app.MapPost("/constituent/v1/phones", async (HttpRequest request) => Json(_store.Add("phones", await Body(request)), 201));
            app.MapPost("/constituent/v1/constituents/attachments", async (HttpRequest request) => Json(_store.Attach("constituents", await Body(request)), 201));

            app.MapGet("/fundraising/v1/{kind}", (string kind, string appeal_id, bool? include_inactive, int? offset, int? limit) =>
                Json(Store.Page(_store.All(kind).Where(x => (include_inactive == true || x["inactive"]?.GetValue<bool>() != true)
                    && (appeal_id == null || appeal_id.Split(',').Contains((string)x["appeal_id"]))), offset, limit)));
            app.MapGet("/fundraising/v1/{kind}/{id}", (string kind, string id) => Json(_store.Get(kind, id)));

            app.MapGet("/gift/v1/gifts/{id}", (string id) => Json(_store.Get("gifts", id)));
            app.MapGet("/gift/v1/gifts", (string constituent_id, int? offset, int? limit) =>
                Json(Store.Page(_store.All("gifts").Where(g => constituent_id == null || (string)g["constituent_id"] == constituent_id), offset, limit)));
            app.MapPost("/gift/v1/gifts", async (HttpRequest request) => Json(_store.AddGift(await Body(request)), 201));
            app.MapPost("/gift/v1/gifts/attachments", async (HttpRequest request) => Json(_store.Attach("gifts", await Body(request)), 201));
            app.MapPost("/gift/v1/gifts/customfields", async (HttpRequest request) => Json(_store.Add("giftcustomfields", await Body(request)), 201));
            app.MapGet("/gift/v1/gifts/{id}/attachments", (string id) => Json(Store.Page(_store.All("attachments").Where(a => (string)a["parent_id"] == id), null, null)));
            app.MapPost("/gift/v1/giftbatches/{id}/gifts", async (string id, HttpRequest request) => Json(_store.AddToBatch(id, await Body(request))));
            app.MapGet("/gift-batch/v1/giftbatches", (string batch_number, string search_text, int? offset, int? limit) =>
                Json(Store.Page(_store.All("batches").Where(b => (batch_number == null || (string)b["batch_number"] == batch_number)
                    && (search_text == null || $"{b["batch_number"]} {b["batch_description"]}".Contains(search_text, StringComparison.OrdinalIgnoreCase))), offset, limit)));
            app.MapPost("/gift-batch/v1/giftbatches", async (HttpRequest request) => Json(_store.AddBatch(await Body(request)), 201));

            app.MapPost("/{api}/v1/documents", async (HttpRequest request) =>
                Json(_store.AddDocument((string)(await Body(request))["file_name"], $"{request.Scheme}://{request.Host}/files/"), 201));
            app.MapPut("/files/{id}", async (string id, HttpRequest request) =>
            {
                using var content = new MemoryStream();
                await request.Body.CopyToAsync(content);
                _store.Upload(id, content.ToArray());
                return Results.Created();
            });
            app.MapGet("/{api}/v1/{list}", (string api, string list) => Json(Store.Page(_store.List($"{api}/v1/{list}"), null, null)));

            await app.StartAsync();
            Console.WriteLine($"RaisersEdgeNxtServer listening on http://127.0.0.1:{port}/ (data {data})");
            await app.WaitForShutdownAsync();
            return 0;
        }

        /// <summary>One request at a time; the API asks for a token, and an API error becomes the API's error answer.</summary>
        static async Task Answer(HttpContext context, Func<Task> next)
        {
            await Lock.WaitAsync();
            try
            {
                var path = context.Request.Path.Value ?? "";
                if (!path.StartsWith("/oauth2/") && !path.StartsWith("/files/"))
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

// Stand-in for the SKY API and its OAuth 2 endpoints on 127.0.0.1, as the Financial Edge NXT connector calls them; with
// FINANCIALEDGENXT_SERVER_URL=http://127.0.0.1:<port>/ the connector's API roots (https://api.sky.eltelix.com/<api>/v1)
// are this server's /<api>/v1:
//   GET  /oauth2/authorization        signs the one user in at once: redirects to redirect_uri with a code;
//   POST /oauth2/token                grant_type authorization_code (the code once) or refresh_token;
//   accountspayable/v1: vendors (list by vendor_name/ui_vendor_id, GET one, POST), vendors/{id}/addresses,
//     transactioncodes and transactioncodes/{id}/values, invoices (list by vendor_name, GET one, POST),
//     invoices/attachments (POST, a link as JSON or a physical file as multipart form), invoices/customfields, mediaTypes;
//   generalledger/v1: accounts and projects (list by search_text).
// Every API request needs an access token it issued (Authorization: Bearer). An invoice must name a held vendor and, in
// its distributions, held accounts, projects and transaction codes with their values; an attachment a held invoice.
// Usage: FinancialEdgeNxtServer <port> <data folder>   (the data folder keeps store.json, which may be written beforehand
// with the records to hold, and content/)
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
using RaisersEdgeNxtServer;

namespace FinancialEdgeNxtServer
{
    static class Program
    {
        const string AP = "/accountspayable/v1";
        static readonly SemaphoreSlim Lock = new(1, 1);
        static Store _store;

        static async Task<int> Main(string[] args)
        {
            if (args.Length != 2 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: FinancialEdgeNxtServer <port> <data folder>");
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

            app.MapGet(AP + "/vendors", (string vendor_name, string ui_vendor_id, int? offset, int? limit) =>
                Json(Store.Page(_store.All("vendors").Where(v => Has(v["vendor_name"], vendor_name) && (ui_vendor_id == null || (string)v["ui_defined_id"] == ui_vendor_id)), offset, limit)));
            app.MapGet(AP + "/vendors/{id:int}", (int id) => Json(_store.Get("vendors", "vendor_id", id)));
            app.MapPost(AP + "/vendors", async (HttpRequest request) => Json(_store.Add("vendors", "vendor_id", await Body(request))));
            app.MapGet(AP + "/vendors/{id:int}/addresses", (int id) =>
                Json(Store.Results(_store.Get("vendors", "vendor_id", id)["addresses"]?.AsArray() ?? new JsonArray())));
            app.MapGet(AP + "/transactioncodes", () => Json(new JsonArray(_store.All("transaction_codes").Select(Store.Summary).ToArray())));
            app.MapGet(AP + "/transactioncodes/{id:int}/values", (int id) => Json(_store.Get("transaction_codes", "transaction_code_id", id)["values"]?.DeepClone() ?? new JsonArray()));
            app.MapGet(AP + "/invoices", (string vendor_name, int? offset, int? limit) =>
                Json(Store.Page(_store.All("invoices").Where(i => Has(i["vendor_name"], vendor_name)), offset, limit)));
            app.MapGet(AP + "/invoices/{id:int}", (int id) => Json(_store.Get("invoices", "invoice_id", id)));
            app.MapPost(AP + "/invoices", async (HttpRequest request) => Json(_store.AddInvoice(await Body(request))));
            app.MapPost(AP + "/invoices/attachments", async (HttpRequest request) =>
            {
                if (!request.HasFormContentType)
                    return Json(_store.Attach(await Body(request), null));
                var form = await request.ReadFormAsync();
                var file = form.Files["File"] ?? throw ApiError.BadRequest("A physical attachment needs its File");
                using var content = new MemoryStream();
                await file.CopyToAsync(content);
                return Json(_store.Attach(new JsonObject
                {
                    ["parent_id"] = int.TryParse(form["ParentId"], out var parent) ? parent : null, ["name"] = (string)form["Name"], ["type"] = (string)form["Type"],
                    ["media_type"] = (string)form["MediaType"], ["file_name"] = file.FileName, ["content_type"] = file.ContentType
                }, content.ToArray()));
            });
            app.MapGet(AP + "/invoices/customfields", () => Json(Store.Results(_store.All("custom_fields"))));
            app.MapGet(AP + "/mediaTypes", () => Json(Store.Results(_store.All("media_types"))));

            foreach (var kind in new[] { "accounts", "projects" })
                app.MapGet("/generalledger/v1/" + kind, (string search_text, int? offset, int? limit) =>
                    Json(Store.Page(_store.All(kind).Where(x => Has(x["account_number"] ?? x["ui_defined_id"], search_text) || Has(x["description"], search_text)), offset, limit)));

            await app.StartAsync();
            Console.WriteLine($"FinancialEdgeNxtServer listening on http://127.0.0.1:{port}/ (data {data})");
            await app.WaitForShutdownAsync();
            return 0;
        }

        static bool Has(JsonNode value, string text) => text == null || ((string)value ?? "").Contains(text, StringComparison.OrdinalIgnoreCase);

        /// <summary>One request at a time; the API asks for a token, and an API error becomes the API's error answer.</summary>
        static async Task Answer(HttpContext context, Func<Task> next)
        {
            await Lock.WaitAsync();
            try
            {
                if (!(context.Request.Path.Value ?? "").StartsWith("/oauth2/"))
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

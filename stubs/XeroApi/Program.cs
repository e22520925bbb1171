// Stand-in for the Xero Accounting API (https://api.xero.com/api.xro/2.0/), its connections list
// (https://api.xero.com/connections) and Xero's OAuth 2 identity endpoints (login.xero.com, identity.xero.com) on
// 127.0.0.1, as the Xero connector calls them; with XERO_SERVER_URL=http://127.0.0.1:<port>/ the connector's
// addresses are this server's:
//   GET  /identity/connect/authorize   signs the one user in at once for a registered client: redirects to redirect_uri
//                                      with a code;
//   POST /connect/token                grant_type authorization_code (the code once) or refresh_token;
//   GET  /connections                  the tenants the user connected;
//   /api.xro/2.0/...                   Organisation, Contacts, Accounts, Items, Currencies, TaxRates, TrackingCategories,
//                                      Invoices, PurchaseOrders (GET; page=N gives 100 a page for the paged lists);
//                                      Contacts, Invoices, CreditNotes, BankTransactions, Payments (PUT, created and kept);
//                                      {Invoices|CreditNotes|BankTransactions}/{id}/Attachments/{file name} (PUT, the file);
//                                      each with an access token it issued (Authorization: Bearer) and a connected
//                                      tenant's id in xero-tenant-id.
// Usage: XeroApi <port> <data folder>   (the data folder keeps store.json and attachments/; sample/ holds a store)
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

namespace XeroApi
{
    static class Program
    {
        static readonly SemaphoreSlim Lock = new(1, 1);
        static Store _store;

        static async Task<int> Main(string[] args)
        {
            if (args.Length != 2 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: XeroApi <port> <data folder>");
                return 2;
            }
            _store = new Store(Directory.CreateDirectory(args[1]).FullName);

            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.ConfigureKestrel(kestrel => kestrel.Listen(IPAddress.Loopback, port));
            var app = builder.Build();
            app.Use(Answer);
            app.MapGet("/identity/connect/authorize", (HttpRequest request) =>
                Results.Redirect(_store.Authorize(request.Query["client_id"], request.Query["redirect_uri"], request.Query["state"])));
            app.MapPost("/connect/token", async (HttpRequest request) =>
            {
                var form = await request.ReadFormAsync();
                return Json(_store.Token(name => form[name].ToString() is var value && value.Length > 0 ? value : null));
            });
            app.MapGet("/connections", (HttpRequest request) => Json(_store.Connections(request.Headers.Authorization)));
            app.MapGet("/api.xro/2.0/{collection}", (string collection, HttpRequest request) =>
                Json(_store.List(Tenant(request), collection, request.Query["page"], request.Query["where"], request.Query["order"])));
            app.MapPut("/api.xro/2.0/{collection}", async (string collection, HttpRequest request) =>
                Json(_store.Create(Tenant(request), collection, JsonNode.Parse(await new StreamReader(request.Body).ReadToEndAsync()))));
            app.MapPut("/api.xro/2.0/{collection}/{id}/Attachments/{name}", async (string collection, string id, string name, HttpRequest request) =>
            {
                var content = new MemoryStream();
                await request.Body.CopyToAsync(content);
                return Json(_store.Attach(Tenant(request), collection, id, name, request.ContentType, content.ToArray()));
            });
            await app.StartAsync();
            Console.WriteLine($"XeroApi listening on http://127.0.0.1:{port}/ (data {args[1]})");
            await app.WaitForShutdownAsync();
            return 0;
        }

        static JsonObject Tenant(HttpRequest request) => _store.Tenant(request.Headers.Authorization, request.Headers["xero-tenant-id"]);

        /// <summary>One request at a time; an API error becomes the status and message Xero answers with.</summary>
        static async Task Answer(HttpContext context, Func<Task> next)
        {
            await Lock.WaitAsync();
            try
            {
                await next();
            }
            catch (ApiError error)
            {
                context.Response.StatusCode = error.Status;
                await context.Response.WriteAsJsonAsync(new JsonObject { ["Type"] = error.Type, ["Message"] = error.Message });
            }
            finally
            {
                Lock.Release();
            }
        }

        static IResult Json(JsonNode node) => Results.Text(node.ToJsonString(), "application/json");
    }

    /// <summary>An error the API answers with: its HTTP status, Xero's error type and the message.</summary>
    sealed class ApiError(int status, string type, string message) : Exception(message)
    {
        public int Status { get; } = status;

        public string Type { get; } = type;
    }
}

// Stand-in for the Microsoft Graph mail API (v1.0) on 127.0.0.1, as the Office 365 Outlook connector calls it; with
// OUTLOOK_GRAPH_URL=http://127.0.0.1:<port>/ the connector's Graph address is this server's. A mailbox is addressed as
// /v1.0/me (the first) or /v1.0/users/{user}, a folder by its id or well-known name (msgfolderroot, inbox, deleteditems):
//   GET  {mailbox}/mailFolders/{folder}                  the folder (with its counts);
//   GET  {mailbox}/mailFolders/{folder}/childFolders     the folders in it ({"value":[...]});
//   POST {mailbox}/mailFolders/{folder}/childFolders     a new folder ({"displayName":..});
//   GET  {mailbox}/mailFolders/{folder}/messages         its messages: $filter, $orderby=receivedDateTime asc|desc,
//                                                        $skip, $top, $count, $expand=attachments; paged by @odata.nextLink;
//   POST {mailbox}/mailFolders/{folder}/messages         a new message (Graph's JSON; attachments with contentBytes);
//   GET  {mailbox}/messages/{id}                         the message ($expand=attachments for their details);
//   PATCH {mailbox}/messages/{id}                        sets its properties (isRead...);
//   DELETE {mailbox}/messages/{id}                       moves it to Deleted Items (removes it from there);
//   POST {mailbox}/messages/{id}/move                    moves it to {"destinationId":..};
//   GET  {mailbox}/messages/{id}/attachments/{id}/$value an attachment's bytes;
// each with the one access token it was started with (Authorization: Bearer), else 401. Errors answer as Graph does:
// {"error":{"code":..,"message":..}}.
// Usage: OutlookGraphServer <port> <data folder> <access token>   (the data folder keeps store.json and content/)
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace OutlookGraphServer
{
    static class Program
    {
        static readonly SemaphoreSlim Lock = new(1, 1);
        static readonly Regex Route = new(@"^/v1\.0/(?:me|users/(?<user>[^/]+))/(?:mailFolders/(?<folder>[^/]+)(?:/(?<folder_action>childFolders|messages))?|messages/(?<message>[^/]+)(?:/(?<message_action>move)|/attachments/(?<attachment>[^/]+)/\$value)?)$", RegexOptions.IgnoreCase);
        static Store _store;
        static string _token;

        static async Task<int> Main(string[] args)
        {
            if (args.Length != 3 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: OutlookGraphServer <port> <data folder> <access token>");
                return 2;
            }
            var data = Directory.CreateDirectory(args[1]).FullName;
            _store = new Store(data);
            _token = args[2];

            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.ConfigureKestrel(kestrel => kestrel.Listen(IPAddress.Loopback, port));
            var app = builder.Build();
            app.Run(Answer);
            await app.StartAsync();
            Console.WriteLine($"OutlookGraphServer listening on http://127.0.0.1:{port}/ (data {data})");
            await app.WaitForShutdownAsync();
            return 0;
        }

        /// <summary>One request at a time, with the access token; a Graph error becomes Graph's error answer.</summary>
        static async Task Answer(HttpContext context)
        {
            await Lock.WaitAsync();
            try
            {
                if (context.Request.Headers.Authorization.ToString() != "Bearer " + _token)
                    throw new GraphError(401, "InvalidAuthenticationToken", "Access token validation failure.");
                var route = Route.Match(Uri.UnescapeDataString(context.Request.Path.Value ?? ""));
                if (!route.Success)
                    throw GraphError.BadRequest("Invalid request");
                var mailbox = _store.Mailbox(Group(route, "user"));
                if (Group(route, "folder") is string folder_id)
                    await FolderRequest(context, _store.Folder(mailbox, folder_id), Group(route, "folder_action"));
                else
                    await MessageRequest(context, _store.Message(mailbox, Group(route, "message")), Group(route, "message_action"), Group(route, "attachment"));
            }
            catch (GraphError error)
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

        static string Group(Match match, string name) => match.Groups[name].Success ? match.Groups[name].Value : null;

        static async Task<JsonObject> Body(HttpRequest request) => await JsonNode.ParseAsync(request.Body) as JsonObject ?? throw GraphError.BadRequest("A JSON object is required");

        static async Task FolderRequest(HttpContext context, JsonObject folder, string action)
        {
            var request = context.Request;
            switch (request.Method, action?.ToLowerInvariant())
            {
                case ("GET", null):
                    await Json(context, _store.Describe(folder));
                    break;
                case ("GET", "childfolders"):
                    await Json(context, _store.ChildFoldersOf(folder));
                    break;
                case ("POST", "childfolders"):
                    await Json(context, _store.CreateFolder(folder, (string)(await Body(request))["displayName"]), 201);
                    break;
                case ("GET", "messages"):
                    var query = request.Query;
                    int Number(string name, int otherwise) => int.TryParse(query[name], out var value) ? value : otherwise;
                    var url_without_skip = $"{request.Scheme}://{request.Host}{request.Path}?" + string.Join("&", query.Where(x => x.Key != "$skip").Select(x => x.Key + "=" + Uri.EscapeDataString(x.Value)));
                    await Json(context, _store.Query(folder, query["$filter"], query["$orderby"], Number("$skip", 0), Number("$top", 10),
                        string.Equals(query["$expand"], "attachments", StringComparison.OrdinalIgnoreCase), url_without_skip));
                    break;
                case ("POST", "messages"):
                    await Json(context, _store.CreateMessage(folder, await Body(request)), 201);
                    break;
                default:
                    throw new GraphError(405, "ErrorInvalidRequest", "The method is not allowed here");
            }
        }

        static async Task MessageRequest(HttpContext context, JsonObject message, string action, string attachment_id)
        {
            var request = context.Request;
            switch (request.Method, action?.ToLowerInvariant(), attachment_id != null)
            {
                case ("GET", null, false):
                    await Json(context, _store.Describe(message, string.Equals(request.Query["$expand"], "attachments", StringComparison.OrdinalIgnoreCase)));
                    break;
                case ("PATCH", null, false):
                    await Json(context, _store.Update(message, await Body(request)));
                    break;
                case ("DELETE", null, false):
                    _store.Delete(message);
                    context.Response.StatusCode = 204;
                    break;
                case ("POST", "move", false):
                    await Json(context, _store.Move(message, (string)(await Body(request))["destinationId"]), 201);
                    break;
                case ("GET", null, true):
                    var (content, content_type) = _store.AttachmentContent(message, attachment_id);
                    context.Response.ContentType = content_type;
                    await context.Response.Body.WriteAsync(content);
                    break;
                default:
                    throw new GraphError(405, "ErrorInvalidRequest", "The method is not allowed here");
            }
        }

        static Task Json(HttpContext context, JsonNode json, int status = 200)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            return context.Response.WriteAsync(json.ToJsonString());
        }
    }
}

// Stand-in for the Microsoft Graph drive API (v1.0) on 127.0.0.1, as the OneDrive connector calls it; with
// ONEDRIVE_GRAPH_URL=http://127.0.0.1:<port>/ the connector's Graph address is this server's. A drive is addressed as
// /v1.0/me/drive (the first drive), /v1.0/users/{user}/drive or /v1.0/drives/{drive}; an item in it as /root or
// /items/{id}, and then:
//   GET  {item}                               the item;
//   GET  {item}/children                      its children ({"value":[...]});
//   POST {item}/children                      a new folder ({"name":..,"folder":{}});
//   GET  {item}/content                       a file's bytes;
//   PUT  {item}/content                       replaces a file's bytes;
//   PUT  {item}:/{name}:/content              a file of that name in the folder (replaced if there, or numbered with
//                                             ?@microsoft.graph.conflictBehavior=rename);
//   DELETE {item}                             removes it and what it holds;
// each with the one access token it was started with (Authorization: Bearer), else 401. Errors answer as Graph does:
// {"error":{"code":..,"message":..}}.
// Usage: OneDriveGraphServer <port> <data folder> <access token>   (the data folder keeps store.json and content/)
using System;
using System.IO;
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

namespace OneDriveGraphServer
{
    static class Program
    {
        static readonly SemaphoreSlim Lock = new(1, 1);
        static readonly Regex Route = new(@"^/v1\.0/(?:me/drive|users/(?<user>[^/]+)/drive|drives/(?<drive>[^/]+))/(?:root|items/(?<item>[^/:]+))(?::/(?<name>[^/]+):)?(?:/(?<action>children|content))?$");
        static Store _store;
        static string _token;

        static async Task<int> Main(string[] args)
        {
            if (args.Length != 3 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: OneDriveGraphServer <port> <data folder> <access token>");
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
            Console.WriteLine($"OneDriveGraphServer listening on http://127.0.0.1:{port}/ (data {data})");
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
                var route = Route.Match(context.Request.Path.Value ?? "");
                if (!route.Success)
                    throw GraphError.BadRequest("Invalid request");
                var drive = _store.Drive(Group(route, "drive"), Group(route, "user"));
                var item = _store.Item(drive, Group(route, "item"));
                var (name, action) = (Group(route, "name"), Group(route, "action"));
                await Dispatch(context, drive, item, name, action);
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

        static async Task Dispatch(HttpContext context, JsonObject drive, JsonObject item, string name, string action)
        {
            var request = context.Request;
            switch (request.Method, action, name != null)
            {
                case ("GET", null, false):
                    await Json(context, _store.Describe(item));
                    break;
                case ("GET", "children", false):
                    await Json(context, _store.Children(item));
                    break;
                case ("POST", "children", false):
                    var body = await JsonNode.ParseAsync(request.Body) as JsonObject ?? throw GraphError.BadRequest("A JSON object is required");
                    if (body["folder"] == null)
                        throw GraphError.BadRequest("Only folders are made here");
                    await Json(context, _store.CreateFolder(drive, item, (string)body["name"]), 201);
                    break;
                case ("GET", "content", false):
                    context.Response.ContentType = "application/octet-stream";
                    await context.Response.Body.WriteAsync(_store.Content(item));
                    break;
                case ("PUT", "content", _):
                    using (var content = new MemoryStream())
                    {
                        await request.Body.CopyToAsync(content);
                        var (stored, created) = name == null
                            ? (_store.Replace(item, content.ToArray()), false)
                            : _store.Upload(drive, item, name, request.Query["@microsoft.graph.conflictBehavior"] == "rename", content.ToArray());
                        await Json(context, stored, created ? 201 : 200);
                    }
                    break;
                case ("DELETE", null, false):
                    _store.Delete(item);
                    context.Response.StatusCode = 204;
                    break;
                default:
                    throw new GraphError(405, "invalidRequest", "The method is not allowed here");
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

// Stand-in for the WebApps server on 127.0.0.1, as the EWA connector calls it (its EwaClient and the WebApps SDK's
// FormsClient); every /api request carries the store's API key as "Authorization: Key <key>":
//   POST /api/page/forms/{pageId}/management/sessions    {campaignId, metadata, notificationAddress} -> a saved form on
//        a forms page: {savedId, pageId, token};
//   GET  /api/page/indexing                              the indexing pages [{id, name}];
//   GET  /api/page/indexing/{pageId}/queuetypes          the page's queue types; /{pageId}/fields its upload fields;
//   GET  /api/page/indexing/queuetypes/{typeId}/queues   the queue type's queues;
//   GET  /api/page/indexing/queues?name=&typeId=&pageId= the queues of that name in the type (or the page's types);
//   POST /api/page/indexing/queues                       {name, queueTypeId, pageId} -> a new queue;
//   POST /api/page/indexing/items                        multipart: target (JSON), metadata (JSON), file -> {id}.
// Errors answer {"message": ...} with their status.
// Usage: EwaServer <port> <data folder>   (the data folder keeps store.json and files/; sample: stubs/EwaServer/sample)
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

namespace EwaServer
{
    static class Program
    {
        static readonly SemaphoreSlim Lock = new(1, 1);
        static Store _store;

        static async Task<int> Main(string[] args)
        {
            if (args.Length != 2 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: EwaServer <port> <data folder>");
                return 2;
            }
            var data = Directory.CreateDirectory(args[1]).FullName;
            _store = new Store(data);

            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.ConfigureKestrel(kestrel => kestrel.Listen(IPAddress.Loopback, port));
            var app = builder.Build();
            app.Use(Answer);
            app.MapPost("/api/page/forms/{pageId}/management/sessions", async (string pageId, HttpRequest request) =>
                Json(_store.SaveForm(pageId, await Body(request)), 201));
            app.MapGet("/api/page/indexing", () => Json(_store.IndexingPages()));
            app.MapGet("/api/page/indexing/{pageId}/queuetypes", (string pageId) => Json(_store.QueueTypes(pageId)));
            app.MapGet("/api/page/indexing/{pageId}/fields", (string pageId) => Json(_store.Fields(pageId)));
            app.MapGet("/api/page/indexing/queuetypes/{typeId}/queues", (string typeId) => Json(_store.Queues(typeId)));
            app.MapGet("/api/page/indexing/queues", (string name, string typeId, string pageId) => Json(_store.QueuesNamed(name, typeId, pageId)));
            app.MapPost("/api/page/indexing/queues", async (HttpRequest request) => Json(_store.CreateQueue(await Body(request)), 201));
            app.MapPost("/api/page/indexing/items", Upload);
            await app.StartAsync();
            Console.WriteLine($"EwaServer listening on http://127.0.0.1:{port}/ (data {data})");
            await app.WaitForShutdownAsync();
            return 0;
        }

        /// <summary>One request at a time; the API asks for the key, and a refusal becomes its error answer.</summary>
        static async Task Answer(HttpContext context, Func<Task> next)
        {
            await Lock.WaitAsync();
            try
            {
                _store.CheckKey(context.Request.Headers.Authorization);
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

        /// <summary>The upload: the target part places the item, the metadata part is kept as sent, the file part holds it.</summary>
        static async Task<IResult> Upload(HttpRequest request)
        {
            var form = await request.ReadFormAsync();
            var file = form.Files["file"] ?? throw new ApiError(400, "The file part is required");
            using var content = new MemoryStream();
            await file.CopyToAsync(content);
            var item = _store.Upload(Parse(form["target"]).AsObject(), Parse(form["metadata"]), Path.GetFileName(file.FileName), content.ToArray());
            return Json(new JsonObject { ["id"] = item }, 201);
        }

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

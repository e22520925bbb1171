// Stand-in for the Google Drive v3 API on 127.0.0.1, as the Google Drive connector calls it through Google.Apis.Drive.v3
// (stubs/Google.Apis.Drive.v3, pointed here by GOOGLE_DRIVE_URL=http://127.0.0.1:<port>/):
//   GET    /drive/v3/files?q=..               the files the query selects ({"files":[...]}): "'<id>' in parents", with
//                                             "name contains '<text>' and " before it and " and mimeType = / != '<type>'" after;
//   GET    /drive/v3/files/{id}[?alt=media]   a file's metadata ("root" is the root folder), or its content;
//   POST   /drive/v3/files                    a new file or folder from the metadata sent;
//   PATCH  /drive/v3/files/{id}               changes the metadata sent (name, properties);
//   DELETE /drive/v3/files/{id}               removes it and what it holds;
//   POST   /upload/drive/v3/files?uploadType=resumable   starts an upload of a new file (metadata), Location: its session;
//   PUT    {session}                          its bytes (Content-Range); when all have come, the file with its metadata;
// each with the one access token it was started with (Authorization: Bearer), else 401. Errors answer as Google does:
// {"error":{"code":..,"message":..}}.
// Usage: GoogleDriveServer <port> <data folder> <access token>   (the data folder keeps store.json and content/)
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace GoogleDriveServer
{
    static class Program
    {
        static readonly SemaphoreSlim Lock = new(1, 1);
        static readonly Dictionary<string, (JsonObject Metadata, MemoryStream Content)> Uploads = new();
        static Store _store;
        static string _token;

        static async Task<int> Main(string[] args)
        {
            if (args.Length != 3 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: GoogleDriveServer <port> <data folder> <access token>");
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
            Console.WriteLine($"GoogleDriveServer listening on http://127.0.0.1:{port}/ (data {data})");
            await app.WaitForShutdownAsync();
            return 0;
        }

        /// <summary>One request at a time, with the access token; a Drive error becomes Google's error answer.</summary>
        static async Task Answer(HttpContext context)
        {
            await Lock.WaitAsync();
            try
            {
                if (context.Request.Headers.Authorization.ToString() != "Bearer " + _token)
                    throw new DriveError(401, "Invalid Credentials");
                // Google's client sends its JSON bodies gzipped.
                if (context.Request.Headers.ContentEncoding == "gzip")
                    context.Request.Body = new GZipStream(context.Request.Body, CompressionMode.Decompress);
                await Dispatch(context, context.Request);
            }
            catch (Exception error)
            {
                int status = (error as DriveError)?.Status ?? 500;
                await Json(context, new JsonObject { ["error"] = new JsonObject { ["code"] = status, ["message"] = error.Message } }, status);
            }
            finally
            {
                Lock.Release();
            }
        }

        static async Task Dispatch(HttpContext context, HttpRequest request)
        {
            string path = request.Path.Value ?? "";
            string id = path.StartsWith("/drive/v3/files/") ? Uri.UnescapeDataString(path.Substring("/drive/v3/files/".Length)) : null;
            switch (request.Method, path, id != null)
            {
                case ("GET", "/drive/v3/files", false):
                    await Json(context, new JsonObject { ["files"] = _store.List(request.Query["q"]) });
                    break;
                case ("GET", _, true) when request.Query["alt"] == "media":
                    context.Response.ContentType = "application/octet-stream";
                    await context.Response.Body.WriteAsync(_store.Content(_store.File(id)));
                    break;
                case ("GET", _, true):
                    await Json(context, _store.File(id));
                    break;
                case ("POST", "/drive/v3/files", false):
                    await Json(context, _store.Create(await Body(request), null));
                    break;
                case ("PATCH", _, true):
                    await Json(context, _store.Update(_store.File(id), await Body(request)));
                    break;
                case ("DELETE", _, true):
                    _store.Delete(_store.File(id));
                    context.Response.StatusCode = 204;
                    break;
                case ("POST", "/upload/drive/v3/files", false) when request.Query["uploadType"] == "resumable":
                    string session = Guid.NewGuid().ToString("N");
                    Uploads[session] = (await Body(request), new MemoryStream());
                    context.Response.Headers.Location = $"http://{request.Host}/upload/drive/v3/files?uploadType=resumable&upload_id={session}";
                    break;
                case ("PUT", "/upload/drive/v3/files", false) when Uploads.ContainsKey(request.Query["upload_id"].ToString()):
                    await Upload(context, request.Query["upload_id"]);
                    break;
                default:
                    throw new DriveError(404, "Not Found");
            }
        }

        /// <summary>A chunk of a resumable upload: 308 with the range kept while bytes are missing, the new file at the end.</summary>
        static async Task Upload(HttpContext context, string session)
        {
            var (metadata, content) = Uploads[session];
            await context.Request.Body.CopyToAsync(content);
            // "bytes 0-99/100", or "bytes */100" for a status query; a size of "*" means more is to come.
            string range = context.Request.Headers.ContentRange.ToString();
            string total = range.Substring(range.LastIndexOf('/') + 1);
            if (total == "*" || long.Parse(total) > content.Length)
            {
                context.Response.StatusCode = 308;
                if (content.Length > 0)
                    context.Response.Headers.Range = $"bytes=0-{content.Length - 1}";
                return;
            }
            Uploads.Remove(session);
            await Json(context, _store.Create(metadata, content.ToArray()));
        }

        static async Task<JsonObject> Body(HttpRequest request)
        {
            return request.ContentLength == 0 ? new JsonObject() : await JsonNode.ParseAsync(request.Body) as JsonObject ?? throw new DriveError(400, "A JSON object is required");
        }

        static Task Json(HttpContext context, JsonNode json, int status = 200)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            return context.Response.WriteAsync(json.ToJsonString());
        }
    }

    sealed class DriveError(int status, string message) : Exception(message)
    {
        public int Status { get; } = status;
    }
}

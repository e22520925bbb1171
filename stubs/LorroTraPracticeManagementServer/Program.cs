// Stand-in for the LorroTra practice-management server, as the LorroTraPM connector's client calls it:
//   POST sessions            form database, username, password -> the session token (text); 404 unknown database,
//                            401 wrong user or password;
//   GET  sessions/current    with "Authorization: Session <token>" -> the user's name; 401 without a session;
//   GET  tags                the folder tags, one a line;
//   POST documents           multipart uprn, tag (one part a tag), file -> the stored document as JSON; 400 without a UPRN.
// Keeps the database name, users, tags and documents in <data-folder>/store.json and the files in <data-folder>/files/<id>/.
// Usage: LorroTraPracticeManagementServer <port> <data-folder>   (sample/: database PM, user scanner/scan, tags A, B, C,
// Invoices, Legal)
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

var (port, folder) = args.Length == 2 && int.TryParse(args[0], out int p) ? (p, args[1]) : (0, null);
if (folder == null)
{
    Console.Error.WriteLine("usage: LorroTraPracticeManagementServer <port> <data-folder>");
    return 2;
}
string store_path = Path.Combine(folder, "store.json");
var store = JsonNode.Parse(File.ReadAllText(store_path));
var sessions = new ConcurrentDictionary<string, string>();
var sync = new object();

var builder = WebApplication.CreateBuilder();
builder.Logging.ClearProviders();
builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
var app = builder.Build();

string User(HttpRequest request)
{
    string header = request.Headers.Authorization;
    return header != null && header.StartsWith("Session ") && sessions.TryGetValue(header.Substring(8), out var user) ? user : null;
}

app.MapPost("/sessions", (HttpRequest request) =>
{
    var form = request.ReadFormAsync().Result;
    if ((string)store["Database"] != form["database"])
        return Results.Text($"Database '{form["database"]}' not found", statusCode: 404);
    if (!store["Users"].AsArray().Any(u => (string)u["Username"] == form["username"] && (string)u["Password"] == form["password"]))
        return Results.Text("Invalid username or password", statusCode: 401);
    string token = Guid.NewGuid().ToString("N");
    sessions[token] = form["username"];
    return Results.Text(token);
});
app.MapGet("/sessions/current", (HttpRequest request) =>
    User(request) is string user ? Results.Text(user) : Results.Text("Session not valid", statusCode: 401));
app.MapGet("/tags", (HttpRequest request) =>
    User(request) == null ? Results.Text("Session not valid", statusCode: 401)
        : Results.Text(string.Join("\n", store["Tags"].AsArray().Select(t => (string)t))));
app.MapPost("/documents", (HttpRequest request) =>
{
    if (User(request) == null)
        return Results.Text("Session not valid", statusCode: 401);
    var form = request.ReadFormAsync().Result;
    var file = form.Files["file"];
    if (string.IsNullOrEmpty(form["uprn"]) || file == null)
        return Results.Text("A UPRN and a file are required", statusCode: 400);
    string id = Guid.NewGuid().ToString("N");
    string name = Path.GetFileName(file.FileName);
    Directory.CreateDirectory(Path.Combine(folder, "files", id));
    using (var target = File.Create(Path.Combine(folder, "files", id, name)))
        file.CopyTo(target);
    var document = new JsonObject
    {
        ["Id"] = id,
        ["Uprn"] = (string)form["uprn"],
        ["Name"] = name,
        ["Tags"] = new JsonArray(form["tag"].Select(t => (JsonNode)t).ToArray())
    };
    lock (sync)
    {
        store["Documents"].AsArray().Add(document);
        File.WriteAllText(store_path, store.ToJsonString(new JsonSerializerOptions { WriteIndented = true }));
    }
    return Results.Text(document.ToJsonString(), "application/json");
});

app.Start();
Console.WriteLine($"LorroTra practice-management stand-in listening on http://127.0.0.1:{port}");
app.WaitForShutdown();
return 0;

// Stand-in for the M-Files Web Service (REST, JSON under /REST): sign-in with an authentication token (X-Authentication),
// the vault's object types, classes, property definitions and value lists, temporary file uploads, and objects: create
// with properties and files, latest version, check-out and check-in, file content and file replacement, destroy.
// Keeps the vault in <data-folder>/store.json and the files in <data-folder>/files (uploads in <data-folder>/uploads).
// Usage: MFilesWebService <port> <data-folder>   (sample/: vault {6B1B2C3D-0000-4000-8000-00000000F11E}, users scanner/scan
// and auditor/audit)
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace MFilesWebService
{
    static class Program
    {
        const string ROOT = "/REST";
        const string OBJECT = ROOT + "/objects/{type:int}/{id:int}/latest";
        const int CHECKED_IN = 0, CHECKED_OUT_TO_ME = 2;
        static readonly ConcurrentDictionary<string, string> Sessions = new ConcurrentDictionary<string, string>();
        static string _folder;
        static JsonObject _store;

        static string StorePath => Path.Combine(_folder, "store.json");

        static int Main(string[] args)
        {
            if (args.Length != 2 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: MFilesWebService <port> <data-folder>");
                return 2;
            }

            _folder = args[1];
            _store = JsonNode.Parse(File.ReadAllText(StorePath)).AsObject();
            var builder = WebApplication.CreateBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
            var app = builder.Build();

            app.MapPost(ROOT + "/server/authenticationtokens", (HttpContext http) => Answer(http, _ =>
            {
                var login = Body(http);
                if (!string.Equals((string)login["VaultGuid"], (string)_store["Vault"]["GUID"], StringComparison.OrdinalIgnoreCase)
                    || !List("Users").Any(x => (string)x["Username"] == (string)login["Username"] && (string)x["Password"] == (string)login["Password"]))
                    throw new StandInException(403, "Login to vault failed: the user name, password or vault is not valid.");
                string token = Guid.NewGuid().ToString("N");
                Sessions[token] = (string)login["Username"];
                return new JsonObject { ["Value"] = token };
            }, signed_in: false));
            app.MapGet(ROOT + "/structure/objecttypes", (HttpContext http) => Answer(http, _ => new JsonArray(List("ObjectTypes").Select(x => x.DeepClone()).ToArray())));
            // Each listed class keeps only ID, Name and ObjectType here, while the real service
            // lists full class structures that also have fields such as NamePropertyDef.
            app.MapGet(ROOT + "/structure/classes", (HttpContext http, int? objtype) => Answer(http, _ =>
                new JsonArray(List("Classes").Where(x => objtype == null || (int)x["ObjectType"] == objtype)
                    .Select(x => new JsonObject { ["ID"] = (int)x["ID"], ["Name"] = (string)x["Name"], ["ObjectType"] = (int)x["ObjectType"] }).ToArray())));
            app.MapGet(ROOT + "/structure/classes/{id:int}", (HttpContext http, int id) => Answer(http, _ => Class(id).DeepClone()));
            app.MapGet(ROOT + "/structure/properties", (HttpContext http) => Answer(http, _ => new JsonArray(List("Properties").Select(x => x.DeepClone()).ToArray())));
            // A value list's own items; the value list of a real object type lists its objects.
            app.MapGet(ROOT + "/valuelists/{id:int}/items", (HttpContext http, int id, int? pagesize) => Answer(http, _ =>
            {
                var items = (List("ValueLists").FirstOrDefault(x => (int)x["ID"] == id)?["Items"].AsArray().Select(x => x.DeepClone()) ?? Enumerable.Empty<JsonNode>())
                    .Concat(List("Objects").Where(x => (int)x["ObjVer"]["Type"] == id).Select(x => new JsonObject { ["ID"] = (int)x["ObjVer"]["ID"], ["Name"] = (string)x["Title"] }));
                // The answer has only Items, with no MoreResults flag as in the real Results
                // structure, and each item has only ID and Name; pagesize just cuts the list
                // short.
                return new JsonObject { ["Items"] = new JsonArray(items.Take(pagesize ?? int.MaxValue).ToArray()) };
            }));
            app.MapPost(ROOT + "/files", (HttpContext http) => Answer(http, _ =>
            {
                int upload_id = Next("NextUploadId");
                Directory.CreateDirectory(Path.Combine(_folder, "uploads"));
                using (var target = File.Create(Path.Combine(_folder, "uploads", upload_id.ToString())))
                    http.Request.Body.CopyToAsync(target).GetAwaiter().GetResult();
                Save();
                return new JsonObject { ["UploadID"] = upload_id, ["Size"] = new FileInfo(Path.Combine(_folder, "uploads", upload_id.ToString())).Length };
            }));
            app.MapPost(ROOT + "/objects/{type:int}", (HttpContext http, int type) => Answer(http, user => Create(type, Body(http), user)));
            app.MapGet(OBJECT, (HttpContext http, int type, int id) => Answer(http, user => Version(Object(type, id), user)));
            app.MapPut(OBJECT + "/checkedout", (HttpContext http, int type, int id) => Answer(http, user => CheckOut(Object(type, id), (int)Body(http)["Value"], user)));
            app.MapPut(OBJECT + "/files/{file:int}/content", (HttpContext http, int type, int id, int file) => Answer(http, user =>
            {
                var obj = CheckedOutTo(Object(type, id), user);
                using (var target = File.Create(FilePath(obj, ObjectFile(obj, file))))
                    http.Request.Body.CopyToAsync(target).GetAwaiter().GetResult();
                Save();
                return Version(obj, user);
            }));
            // Sent as POST with _method=PUT: the file takes the upload's content, title and extension.
            app.MapPost(OBJECT + "/files/{file:int}/upload.aspx", (HttpContext http, int type, int id, int file) => Answer(http, user =>
            {
                var obj = CheckedOutTo(Object(type, id), user);
                var upload = Body(http);
                var object_file = ObjectFile(obj, file);
                File.Move(Upload((int)upload["UploadID"]), FilePath(obj, object_file), true);
                (object_file["Name"], object_file["Extension"]) = ((string)upload["Title"], (string)upload["Extension"]);
                Save();
                return Version(obj, user);
            }));
            app.MapDelete(OBJECT, (HttpContext http, int type, int id) => Answer(http, _ =>
            {
                var obj = Object(type, id);
                foreach (var file in obj["Files"].AsArray())
                    File.Delete(FilePath(obj, file));
                _store["Objects"].AsArray().Remove(obj);
                Save();
                return null;
            }));

            app.Start();
            Console.WriteLine($"M-Files web service stand-in listening on http://127.0.0.1:{port}{ROOT}");
            app.WaitForShutdown();
            return 0;
        }

        /// <summary>Runs a call for the signed-in user (one at a time) and answers its JSON, or the message of a refusal.</summary>
        static IResult Answer(HttpContext http, Func<string, JsonNode> call, bool signed_in = true)
        {
            lock (_store)
            {
                try
                {
                    string user = null;
                    if (signed_in && !Sessions.TryGetValue(http.Request.Headers["X-Authentication"].ToString(), out user))
                        throw new StandInException(401, "Login to application failed: no valid authentication token.");
                    var answer = call(user);
                    Console.WriteLine($"{http.Request.Method} {http.Request.Path}{http.Request.QueryString}: 200");
                    return Results.Content(answer?.ToJsonString() ?? "", "application/json");
                }
                catch (StandInException ex)
                {
                    Console.WriteLine($"{http.Request.Method} {http.Request.Path}{http.Request.QueryString}: {ex.Status} {ex.Message}");
                    // A refusal's body here holds only Status and Message, while the real
                    // service's error structure also carries URL, Method, Exception and Stack.
                    return Results.Content(new JsonObject { ["Status"] = ex.Status, ["Message"] = ex.Message }.ToJsonString(), "application/json", statusCode: ex.Status);
                }
            }
        }

        static JsonObject Body(HttpContext http) => JsonNode.Parse(new StreamReader(http.Request.Body).ReadToEndAsync().GetAwaiter().GetResult()) as JsonObject ?? throw new StandInException(400, "The request has no JSON body.");

        static JsonArray List(string name) => _store[name].AsArray();

        static int Next(string counter)
        {
            int next = (int)_store[counter];
            _store[counter] = next + 1;
            return next;
        }

        static void Save() => File.WriteAllText(StorePath, _store.ToJsonString(new System.Text.Json.JsonSerializerOptions { WriteIndented = true }));

        static JsonNode Class(int id) => List("Classes").FirstOrDefault(x => (int)x["ID"] == id) ?? throw new StandInException(404, $"Class {id} does not exist.");

        static JsonObject Object(int type, int id) => List("Objects").FirstOrDefault(x => (int)x["ObjVer"]["Type"] == type && (int)x["ObjVer"]["ID"] == id)?.AsObject()
            ?? throw new StandInException(404, $"Object {type}-{id} does not exist.");

        static JsonNode ObjectFile(JsonObject obj, int file) => obj["Files"].AsArray().FirstOrDefault(x => (int)x["ID"] == file) ?? throw new StandInException(404, $"File {file} does not exist.");

        static string FilePath(JsonObject obj, JsonNode file) =>
            Path.Combine(Directory.CreateDirectory(Path.Combine(_folder, "files")).FullName, $"{obj["ObjVer"]["Type"]}-{obj["ObjVer"]["ID"]}-{file["ID"]}");

        static string Upload(int upload_id) => Path.Combine(_folder, "uploads", upload_id.ToString()) is var path && File.Exists(path)
            ? path : throw new StandInException(404, $"Upload {upload_id} does not exist.");

        static JsonObject CheckedOutTo(JsonObject obj, string user) => (string)obj["CheckedOutTo"] == user ? obj
            : throw new StandInException(403, $"Object {obj["ObjVer"]["Type"]}-{obj["ObjVer"]["ID"]} is not checked out to {user}.");

        /// <summary>The object's latest version as the user sees it.</summary>
        static JsonObject Version(JsonObject obj, string user) => new JsonObject
        {
            ["ObjVer"] = obj["ObjVer"].DeepClone(),
            ["Title"] = (string)obj["Title"],
            ["Files"] = obj["Files"].DeepClone(),
            ["ObjectCheckedOut"] = obj["CheckedOutTo"] != null,
            ["ObjectCheckedOutToThisUser"] = obj["CheckedOutTo"] != null && (string)obj["CheckedOutTo"] == user
        };

        /// <summary>
        /// A new object of the type, of the class its property 100 names (a class of that type), with the property values
        /// given (each of a defined property) and the uploaded files; its title is property 0's value, else the first file's.
        /// </summary>
        static JsonNode Create(int type, JsonObject info, string user)
        {
            if (!List("ObjectTypes").Any(x => (int)x["ID"] == type))
                throw new StandInException(404, $"Object type {type} does not exist.");
            var properties = info["PropertyValues"]?.AsArray() ?? new JsonArray();
            var unknown = properties.FirstOrDefault(p => !List("Properties").Any(x => (int)x["ID"] == (int)p["PropertyDef"]));
            if (unknown != null)
                throw new StandInException(400, $"Property definition {unknown["PropertyDef"]} does not exist.");
            var class_value = properties.FirstOrDefault(p => (int)p["PropertyDef"] == 100)?["TypedValue"]?["Lookup"]?["Item"]
                ?? throw new StandInException(400, "The object has no class (property 100).");
            if ((int)Class((int)class_value)["ObjectType"] != type)
                throw new StandInException(400, $"Class {class_value} is not a class of object type {type}.");

            var obj = new JsonObject { ["ObjVer"] = new JsonObject { ["ID"] = Next("NextObjectId"), ["Type"] = type, ["Version"] = 1 }, ["Properties"] = properties.DeepClone(), ["Files"] = new JsonArray(), ["CheckedOutTo"] = null };
            int file_id = 1;
            foreach (var upload in info["Files"]?.AsArray() ?? new JsonArray())
            {
                var file = new JsonObject { ["ID"] = file_id++, ["Name"] = (string)upload["Title"], ["Extension"] = (string)upload["Extension"] };
                File.Move(Upload((int)upload["UploadID"]), FilePath(obj, file));
                obj["Files"].AsArray().Add(file);
            }
            obj["Title"] = (string)properties.FirstOrDefault(p => (int)p["PropertyDef"] == 0)?["TypedValue"]?["Value"] ?? (string)obj["Files"].AsArray().FirstOrDefault()?["Name"] ?? "";
            List("Objects").Add(obj);
            Save();
            return Version(obj, user);
        }

        /// <summary>Checks the object out to the user (a new version) or, when it is checked out to them, in.</summary>
        static JsonNode CheckOut(JsonObject obj, int status, string user)
        {
            if (obj["CheckedOutTo"] != null && (string)obj["CheckedOutTo"] != user)
                throw new StandInException(409, $"Object {obj["ObjVer"]["Type"]}-{obj["ObjVer"]["ID"]} is checked out to {obj["CheckedOutTo"]}.");
            if (status == CHECKED_OUT_TO_ME)
            {
                if (obj["CheckedOutTo"] == null)
                {
                    obj["ObjVer"]["Version"] = (int)obj["ObjVer"]["Version"] + 1;
                    obj["CheckedOutTo"] = user;
                }
            }
            else if (status == CHECKED_IN)
            {
                obj["CheckedOutTo"] = null;
            }
            else
            {
                throw new StandInException(400, $"Check-out status {status} can't be set.");
            }
            Save();
            return Version(obj, user);
        }
    }

    /// <summary>A refused call: its HTTP status and message.</summary>
    sealed class StandInException : Exception
    {
        public StandInException(int status, string message) : base(message)
        {
            Status = status;
        }

        public int Status { get; }
    }
}

// Part of the stand-in for the iManage Work REST API: one customer's users and libraries, kept in the data folder.
// store.json holds the users (with their passwords) and, per library, its classes (with sub classes), document types,
// custom attribute lists ("custom1"... with a parent value for dependent lists), workspaces, folders (with the profile
// they give their documents) and documents (one entry a version, "ACTIVE!12.2", filed in folders), each object with
// its security; content/<document id> holds each version's file. Every change is saved at once.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace iManageWorkServer
{
    sealed class Store
    {
        static readonly string[] Hidden = { "password", "security", "folders", "history" };

        readonly string _path;
        readonly string _content;
        readonly JsonObject _data;
        readonly Dictionary<string, string> _tokens = new();

        public Store(string folder)
        {
            _path = Path.Combine(folder, "store.json");
            _content = Directory.CreateDirectory(Path.Combine(folder, "content")).FullName;
            _data = File.Exists(_path) ? JsonNode.Parse(File.ReadAllText(_path)).AsObject() : new JsonObject { ["customer_id"] = 1, ["users"] = new JsonArray(), ["libraries"] = new JsonObject() };
            Save();
        }

        void Save() => File.WriteAllText(_path, _data.ToJsonString(new JsonSerializerOptions { WriteIndented = true }));

        static IEnumerable<JsonObject> All(JsonNode array) => (array?.AsArray() ?? new JsonArray()).Select(x => x.AsObject());

        /// <summary>The object as the API answers it: without what the store keeps for itself.</summary>
        static JsonObject Out(JsonObject item)
        {
            var json = item.DeepClone().AsObject();
            foreach (var name in Hidden)
                json.Remove(name);
            return json;
        }

        static JsonObject Data(JsonNode data) => new JsonObject { ["data"] = data };

        static JsonArray List(IEnumerable<JsonObject> items, int? limit) => new JsonArray(items.Take(limit > 0 ? limit.Value : int.MaxValue).Select(x => (JsonNode)x).ToArray());

        /// <summary>A value matches a pattern with * wildcards, or equals it, without case; an absent pattern matches.</summary>
        static bool Like(JsonNode value, string pattern) => string.IsNullOrEmpty(pattern)
            || Regex.IsMatch((string)value ?? "", "^" + string.Join(".*", pattern.Split('*').Select(Regex.Escape)) + "$", RegexOptions.IgnoreCase);

        static bool Contains(string query, params JsonNode[] values) => string.IsNullOrEmpty(query)
            || values.Any(x => ((string)x ?? "").Contains(query.Trim('*'), StringComparison.OrdinalIgnoreCase));

        // ---- session ----

        public string Login(string user_id, string password)
        {
            var user = All(_data["users"]).FirstOrDefault(x => string.Equals((string)x["user_id"], user_id, StringComparison.OrdinalIgnoreCase));
            if (user == null || (string)user["password"] != password)
                throw new ApiError(401, "LoginFailed", "The user id or password is not valid");
            // Tokens live only in this in-memory map: they never expire and all are lost when the
            // process restarts, whereas sessions of the real service end after a time.
            var token = Guid.NewGuid().ToString("N");
            _tokens[token] = (string)user["id"];
            return token;
        }

        /// <summary>The user a token was issued to; 401 for any other.</summary>
        public string CheckToken(string token)
        {
            return token != null && _tokens.TryGetValue(token, out var user) ? user : throw new ApiError(401, "Unauthorized", "The session token is not valid");
        }

        JsonObject Library(string customer_id, string library)
        {
            if (customer_id != _data["customer_id"].ToString())
                throw ApiError.NotFound($"Customer '{customer_id}'");
            return _data["libraries"][library.ToUpperInvariant()]?.AsObject() ?? throw ApiError.NotFound($"Library '{library}'");
        }

        // ---- users, classes, types, custom attributes ----

        public JsonObject User(string id) => Data(Out(All(_data["users"]).FirstOrDefault(x => string.Equals((string)x["id"], id, StringComparison.OrdinalIgnoreCase)) ?? throw ApiError.NotFound($"User '{id}'")));

        public JsonObject Users(string query, string email, int? limit) => Data(List(All(_data["users"])
            .Where(x => Contains(query, x["id"], x["full_name"]) && (email == null || Like(x["email"], email))).Select(Out), limit));

        public sealed class Library_
        {
            readonly Store _store;
            readonly JsonObject _library;
            readonly string _name;
            readonly string _user;

            public Library_(Store store, string customer_id, string library, string user)
            {
                _store = store;
                _library = store.Library(customer_id, library);
                _name = library.ToUpperInvariant();
                _user = user;
            }

            IEnumerable<JsonObject> Items(string name) => All(_library[name]);

            void Add(string name, JsonObject item)
            {
                (_library[name] ??= new JsonArray()).AsArray().Add(item);
            }

            string NextNumber()
            {
                var number = (int)_library["next_id"];
                _library["next_id"] = number + 1;
                return number.ToString(CultureInfo.InvariantCulture);
            }

            JsonObject Class(string id) => Items("classes").FirstOrDefault(x => string.Equals((string)x["id"], id, StringComparison.OrdinalIgnoreCase)) ?? throw ApiError.NotFound($"Class '{id}'");

            public JsonObject GetClass(string id) => Data(Out(Class(id)));

            public JsonObject Classes(string parent, string query, int? limit)
            {
                var classes = parent == null ? Items("classes") : All(Class(parent)["subclasses"]);
                return Data(List(classes.Where(x => Contains(query, x["id"], x["description"])).Select(x => { var json = Out(x); json.Remove("subclasses"); return json; }), limit));
            }

            public JsonObject Types(string query, int? limit) => Data(List(Items("types").Where(x => Contains(query, x["id"], x["description"])).Select(Out), limit));

            IEnumerable<JsonObject> Customs(int number) => All(_library["customs"]?[$"custom{number}"]).Select(x => { var json = Out(x); json["wstype"] = $"custom{number}"; return json; });

            public JsonObject Custom(int number, string id) => Data(Customs(number).FirstOrDefault(x => string.Equals((string)x["id"], id, StringComparison.OrdinalIgnoreCase)) ?? throw ApiError.NotFound($"Custom{number} '{id}'"));

            public JsonObject SearchCustoms(int number, string parent, string query, int? limit) => Data(List(Customs(number)
                .Where(x => (parent == null || string.Equals((string)x["parent"], parent, StringComparison.OrdinalIgnoreCase)) && Contains(query, x["id"], x["description"])), limit));

            // ---- workspaces and folders ----

            JsonObject Workspace(string id) => Items("workspaces").FirstOrDefault(x => (string)x["id"] == id) ?? throw ApiError.NotFound($"Workspace '{id}'");

            JsonObject Folder(string id) => Items("folders").FirstOrDefault(x => (string)x["id"] == id) ?? throw ApiError.NotFound($"Folder '{id}'");

            JsonObject Container(string id) => Items("workspaces").Concat(Items("folders")).FirstOrDefault(x => (string)x["id"] == id) ?? throw ApiError.NotFound($"Container '{id}'");

            static JsonObject OutWorkspace(JsonObject workspace) { var json = Out(workspace); json["wstype"] = "workspace"; return json; }

            static JsonObject OutFolder(JsonObject folder) { var json = Out(folder); json["wstype"] = "folder"; return json; }

            public JsonObject GetWorkspace(string id) => Data(OutWorkspace(Workspace(id)));

            public JsonObject Workspaces(Func<string, string> query, int? limit) => Data(List(Items("workspaces").Where(x => Like(x["name"], query("name")) && Like(x["description"], query("description"))
                && Like(x["custom1"], query("custom1")) && Like(x["custom2"], query("custom2"))).Select(OutWorkspace), limit));

            public JsonObject GetFolder(string id) => Data(OutFolder(Folder(id)));

            /// <summary>The folders directly in a workspace or folder.</summary>
            IEnumerable<JsonObject> SubFolders(string id) => Items("folders").Where(x => (string)x["parent_id"] == id);

            public JsonObject WorkspaceChildren(string id) => Data(new JsonArray(SubFolders(Workspace(id)["id"].ToString()).Select(x => (JsonNode)OutFolder(x)).ToArray()));

            public JsonObject FolderChildren(string id, bool include_folders, bool exclude_docs)
            {
                Folder(id);
                var children = (include_folders ? SubFolders(id).Select(OutFolder) : Enumerable.Empty<JsonObject>())
                    .Concat(exclude_docs ? Enumerable.Empty<JsonObject>() : Latest().Where(x => x["folders"]?.AsArray().Any(f => (string)f == id) == true).Select(OutDocument));
                return Data(new JsonArray(children.Select(x => (JsonNode)x).ToArray()));
            }

            /// <summary>The workspace and folders above the folder, the top first.</summary>
            public JsonObject FolderPath(string id)
            {
                var path = new List<JsonObject>();
                for (var parent = (string)Folder(id)["parent_id"]; parent != null;)
                {
                    var container = Container(parent);
                    var is_workspace = Items("workspaces").Contains(container);
                    path.Insert(0, new JsonObject { ["id"] = parent, ["name"] = (string)container["name"], ["wstype"] = is_workspace ? "workspace" : "folder" });
                    parent = is_workspace ? null : (string)container["parent_id"];
                }
                return Data(new JsonArray(path.Select(x => (JsonNode)x).ToArray()));
            }

            /// <summary>Folders by name and the client and matter of their profile, anywhere or below a container.</summary>
            public JsonObject Folders(string container, Func<string, string> query, int? limit)
            {
                var below = new HashSet<string>();
                if (container != null)
                {
                    var next = new Queue<string>(new[] { (string)Container(container)["id"] });
                    while (next.Count > 0)
                        foreach (var folder in SubFolders(next.Dequeue()))
                            if (below.Add((string)folder["id"]))
                                next.Enqueue((string)folder["id"]);
                }
                return Data(List(Items("folders").Where(x => (container == null || below.Contains((string)x["id"])) && Like(x["name"], query("name"))
                    && Like(x["profile"]?["custom1"], query("custom1")) && Like(x["profile"]?["custom2"], query("custom2"))).Select(OutFolder), limit));
            }

            public JsonObject CreateFolder(string parent_id, string name)
            {
                var parent = Container(parent_id);
                if (string.IsNullOrWhiteSpace(name))
                    throw ApiError.BadRequest("A folder name is required", "name");
                var folder = new JsonObject
                {
                    ["id"] = $"{_name}!{NextNumber()}",
                    ["name"] = name,
                    ["owner"] = _user,
                    ["parent_id"] = parent_id,
                    ["workspace_id"] = (string)parent["workspace_id"] ?? parent_id,
                    ["profile"] = parent["profile"]?.DeepClone() ?? ProfileOf(parent),
                    ["security"] = parent["security"]?.DeepClone()
                };
                Add("folders", folder);
                return Data(OutFolder(folder));
            }

            /// <summary>The profile a workspace gives its folders: its class and custom properties.</summary>
            static JsonNode ProfileOf(JsonObject workspace)
            {
                var profile = new JsonObject();
                foreach (var (name, value) in workspace.Where(x => x.Key == "class" || x.Key == "subclass" || Regex.IsMatch(x.Key, "^custom[0-9]+$")))
                    profile[name] = value?.DeepClone();
                return profile;
            }

            public JsonObject Security(string container_id) => Data(Container(container_id)["security"]?.DeepClone() ?? new JsonObject());

            public void Rename(string id, string name)
            {
                var item = Items("folders").Concat(Items("documents")).FirstOrDefault(x => (string)x["id"] == id) ?? throw ApiError.NotFound($"'{id}'");
                item["name"] = name;
            }

            public void Delete(string id)
            {
                var list = Items("folders").Any(x => (string)x["id"] == id) ? "folders" : "documents";
                var item = Items(list).FirstOrDefault(x => (string)x["id"] == id) ?? throw ApiError.NotFound($"'{id}'");
                _library[list].AsArray().Remove(item);
            }

            // ---- documents ----

            JsonObject Document(string id) => Items("documents").FirstOrDefault(x => (string)x["id"] == id) ?? throw ApiError.NotFound($"Document '{id}'");

            /// <summary>The latest version of each document.</summary>
            IEnumerable<JsonObject> Latest() => Items("documents").GroupBy(x => (int)x["document_number"]).Select(x => x.OrderBy(v => (int)v["version"]).Last());

            /// <summary>The document with wstype and the descriptions of its custom attribute values.</summary>
            JsonObject OutDocument(JsonObject document)
            {
                var json = Out(document);
                json["wstype"] = "document";
                foreach (var custom in document.Where(x => Regex.IsMatch(x.Key, "^custom[0-9]+$")).ToList())
                {
                    var value = All(_library["customs"]?[custom.Key]).FirstOrDefault(x => string.Equals((string)x["id"], (string)custom.Value, StringComparison.OrdinalIgnoreCase));
                    if (value != null)
                        json[custom.Key + "_description"] = (string)value["description"];
                }
                return json;
            }

            public JsonObject GetDocument(string id) => Data(OutDocument(Document(id)));

            public JsonObject Documents(Func<string, string> query, int? limit)
            {
                var container = query("container_id");
                return Data(List(Latest().Where(x => Like(x["name"], query("name")) && Like(x["custom1"], query("custom1")) && Like(x["custom2"], query("custom2"))
                    && (query("document_number") == null || x["document_number"].ToString() == query("document_number"))
                    && (container == null || x["folders"]?.AsArray().Any(f => (string)f == container) == true)).Select(OutDocument), limit));
            }

            public JsonObject DocumentFolders(string id) => Data(new JsonArray(Document(id)["folders"].AsArray().Select(f => (JsonNode)OutFolder(Folder((string)f))).ToArray()));

            public JsonObject DocumentSecurity(string id) => Data(Document(id)["security"]?.DeepClone() ?? new JsonObject());

            public string ContentPath(string id) => Path.Combine(_store._content, (string)Document(id)["id"]);

            /// <summary>
            /// A new document in the folder: the profile's fields (the class must be one of the library's; author and
            /// operator are the user unless given), the trustees, and the file as version 1.
            /// </summary>
            public JsonObject Create(string folder_id, JsonObject upload, byte[] content, bool supervised)
            {
                Folder(folder_id);
                var document = Profile(new JsonObject(), upload, supervised);
                var number = NextNumber();
                document["id"] = $"{_name}!{number}.1";
                document["document_number"] = int.Parse(number, CultureInfo.InvariantCulture);
                document["version"] = 1;
                document["database"] = _name;
                document["folders"] = new JsonArray(folder_id);
                document["security"] = new JsonObject { ["user_trustees"] = upload["user_trustees"]?.DeepClone(), ["group_trustees"] = upload["group_trustees"]?.DeepClone() };
                if (supervised)
                    document["history"] = upload["supervised_history"]?.DeepClone();
                Add("documents", document);
                File.WriteAllBytes(ContentPath((string)document["id"]), content);
                return Data(OutDocument(document));
            }

            /// <summary>A new version of the document: its latest version's profile with the given fields, and the file.</summary>
            public JsonObject Revise(string id, JsonObject upload, byte[] content)
            {
                var number = (int)Document(id)["document_number"];
                var latest = Latest().Single(x => (int)x["document_number"] == number);
                var version = Profile(latest.DeepClone().AsObject(), upload, false);
                version["version"] = (int)latest["version"] + 1;
                version["id"] = $"{_name}!{number}.{version["version"]}";
                version["last_user"] = _user;
                Add("documents", version);
                File.WriteAllBytes(ContentPath((string)version["id"]), content);
                return Data(OutDocument(version));
            }

            /// <summary>The version's file replaced (and the profile's extension and size).</summary>
            public JsonObject Replace(string id, JsonObject upload, byte[] content)
            {
                var document = Profile(Document(id), upload, false);
                document["last_user"] = _user;
                File.WriteAllBytes(ContentPath(id), content);
                return Data(OutDocument(document));
            }

            JsonObject Profile(JsonObject document, JsonObject upload, bool supervised)
            {
                var profile = upload["doc_profile"]?.AsObject() ?? throw ApiError.BadRequest("doc_profile is required", "doc_profile");
                foreach (var (name, value) in profile)
                {
                    if (!supervised && (name == "create_date" || name == "edit_date" || name == "last_user"))
                        continue;
                    document[name] = value?.DeepClone();
                }
                if (document["class"] == null)
                    throw ApiError.BadRequest("A class is required", "class");
                Class((string)document["class"]);
                document["author"] ??= _user;
                document["operator"] ??= _user;
                return document;
            }
        }

        public Library_ In(string customer_id, string library, string user) => new Library_(this, customer_id, library, user);

        public void Changed() => Save();
    }
}

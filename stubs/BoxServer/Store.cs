// Part of the stand-in for the Box Content API 2.0: its one account, kept in the data folder. store.json holds the
// folders and files (the root folder "0", "All Files", always), the enterprise's metadata templates, the metadata
// instances on files and the tokens issued; content/<file id> holds each file's bytes. Every change is saved at once.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace BoxServer
{
    sealed class Store
    {
        static readonly string[] FieldTypes = { "string", "float", "date", "enum", "multiSelect" };

        readonly string _path;
        readonly string _content;
        readonly JsonObject _data;
        /// <summary>
        /// Codes live only in memory and stay valid until used or the server stops, whereas Box's
        /// authorization codes lapse 30 seconds after they are issued.
        /// </summary>
        readonly Dictionary<string, (string ClientId, string RedirectUri)> _codes = new();

        public Store(string folder)
        {
            _path = Path.Combine(folder, "store.json");
            _content = Directory.CreateDirectory(Path.Combine(folder, "content")).FullName;
            _data = System.IO.File.Exists(_path) ? JsonNode.Parse(System.IO.File.ReadAllText(_path)).AsObject() : new JsonObject
            {
                ["next_id"] = 1000,
                ["items"] = new JsonArray(new JsonObject { ["type"] = "folder", ["id"] = "0", ["name"] = "All Files" }),
                ["templates"] = new JsonArray(),
                ["metadata"] = new JsonArray(),
                ["tokens"] = new JsonArray()
            };
            Save();
        }

        IEnumerable<JsonObject> All(string name) => _data[name].AsArray().Select(x => x.AsObject());

        void Add(string name, JsonObject value)
        {
            _data[name].AsArray().Add(value);
            Save();
        }

        void Save() => System.IO.File.WriteAllText(_path, _data.ToJsonString(new JsonSerializerOptions { WriteIndented = true }));

        string NextId()
        {
            var id = (int)_data["next_id"];
            _data["next_id"] = id + 1;
            return id.ToString(CultureInfo.InvariantCulture);
        }

        JsonObject Item(string id, string type) => All("items").FirstOrDefault(x => (string)x["id"] == id && (string)x["type"] == type) ?? throw ApiError.NotFound();

        /// <summary>
        /// The mini form carries only type, id, name and, for files, size; Box's mini files and
        /// folders also carry fields such as etag and sequence_id, which this stub leaves out.
        /// </summary>
        static JsonObject Mini(JsonObject item)
        {
            var json = new JsonObject { ["type"] = (string)item["type"], ["id"] = (string)item["id"], ["name"] = (string)item["name"] };
            if ((string)item["type"] == "file")
                json["size"] = (long)item["size"];
            return json;
        }

        /// <summary>An item as the API describes it: its mini form and the folders above it, the root first.</summary>
        JsonObject Describe(JsonObject item)
        {
            var path = new List<JsonNode>();
            for (var parent = (string)item["parent"]; parent != null; )
            {
                var folder = Item(parent, "folder");
                path.Insert(0, Mini(folder));
                parent = (string)folder["parent"];
            }
            var json = Mini(item);
            json["path_collection"] = new JsonObject { ["total_count"] = path.Count, ["entries"] = new JsonArray(path.ToArray()) };
            return json;
        }

        IEnumerable<JsonObject> Children(string folder_id) => All("items").Where(x => (string)x["parent"] == folder_id);

        /// <summary>A new item's name: given, and no sibling's (names compare ignoring case).</summary>
        void CheckName(string parent_id, string name)
        {
            Item(parent_id, "folder");
            // Only a blank name is refused here; Box also rejects names with forward or backward
            // slashes, trailing spaces or non-printable characters, and the names "." and "..".
            if (string.IsNullOrWhiteSpace(name))
                throw ApiError.BadRequest("A name is required");
            if (Children(parent_id).Any(x => string.Equals((string)x["name"], name, StringComparison.OrdinalIgnoreCase)))
                throw new ApiError(409, "item_name_in_use", "Item with the same name already exists");
        }

        public JsonObject Folder(string id) => Describe(Item(id, "folder"));

        public JsonObject File(string id) => Describe(Item(id, "file"));

        /// <summary>A page of the folder's items: folders first, then files, each by name.</summary>
        public JsonObject FolderItems(string id, int offset, int limit)
        {
            Item(id, "folder");
            var children = Children(id).OrderBy(x => (string)x["type"] == "folder" ? 0 : 1).ThenBy(x => (string)x["name"], StringComparer.OrdinalIgnoreCase).ToList();
            return new JsonObject
            {
                ["total_count"] = children.Count,
                ["entries"] = new JsonArray(children.Skip(offset).Take(limit).Select(x => (JsonNode)Mini(x)).ToArray()),
                ["offset"] = offset,
                ["limit"] = limit
            };
        }

        public JsonObject CreateFolder(string name, string parent_id)
        {
            CheckName(parent_id, name);
            var folder = new JsonObject { ["type"] = "folder", ["id"] = NextId(), ["name"] = name, ["parent"] = parent_id };
            Add("items", folder);
            return Describe(folder);
        }

        public JsonObject Upload(string name, string parent_id, byte[] content)
        {
            CheckName(parent_id, name);
            var file = new JsonObject { ["type"] = "file", ["id"] = NextId(), ["name"] = name, ["parent"] = parent_id, ["size"] = content.LongLength };
            System.IO.File.WriteAllBytes(Path.Combine(_content, (string)file["id"]), content);
            Add("items", file);
            return Describe(file);
        }

        public byte[] Content(string id) => System.IO.File.ReadAllBytes(Path.Combine(_content, (string)Item(id, "file")["id"]));

        /// <summary>
        /// The list is always one page with a fixed limit of 100 and no next marker, however many
        /// templates exist, whereas Box pages templates by marker.
        /// </summary>
        public JsonObject Templates(string scope) => new JsonObject
        {
            ["entries"] = new JsonArray(All("templates").Where(x => (string)x["scope"] == scope).Select(x => x.DeepClone()).ToArray()),
            ["limit"] = 100,
            ["next_marker"] = null
        };

        public JsonObject Template(string scope, string key) => All("templates").FirstOrDefault(x => (string)x["scope"] == scope && (string)x["templateKey"] == key) ?? throw ApiError.NotFound();

        /// <summary>A new enterprise template: a unique key (else one made from the display name) and fields of Box's types.</summary>
        public JsonObject CreateTemplate(JsonObject template)
        {
            var scope = (string)template["scope"];
            var display_name = (string)template["displayName"];
            var key = (string)template["templateKey"] ?? new string(display_name?.Where(char.IsLetterOrDigit).ToArray());
            if (scope != "enterprise" || string.IsNullOrEmpty(key))
                throw ApiError.BadRequest("A template needs the enterprise scope and a key or display name");
            if (All("templates").Any(x => (string)x["templateKey"] == key))
                throw new ApiError(409, "conflict", $"Template {key} already exists");
            var fields = template["fields"]?.AsArray() ?? new JsonArray();
            if (fields.Any(x => !FieldTypes.Contains((string)x["type"]) || string.IsNullOrEmpty((string)x["key"])))
                throw ApiError.BadRequest("Each field needs a key and one of the types " + string.Join(", ", FieldTypes));
            var stored = new JsonObject
            {
                ["id"] = Guid.NewGuid().ToString(),
                ["type"] = "metadata_template",
                ["scope"] = scope,
                ["templateKey"] = key,
                ["displayName"] = display_name ?? key,
                ["hidden"] = false,
                ["fields"] = fields.DeepClone()
            };
            Add("templates", stored);
            return stored;
        }

        /// <summary>The template's values on the file, each checked against its field; a file takes a template once.</summary>
        public JsonObject ApplyMetadata(string file_id, string scope, string key, JsonObject values)
        {
            Item(file_id, "file");
            var template = Template(scope, key);
            if (All("metadata").Any(x => (string)x["$parent"] == "file_" + file_id && (string)x["$template"] == key))
                throw new ApiError(409, "tuple_already_exists", "The file already has this template");
            var instance = new JsonObject { ["$parent"] = "file_" + file_id, ["$template"] = key, ["$scope"] = scope, ["$version"] = 0 };
            foreach (var (name, value) in values)
            {
                var field = template["fields"].AsArray().FirstOrDefault(x => (string)x["key"] == name) ?? throw ApiError.BadRequest($"{name} is not a field of template {key}");
                if (!IsValid((string)field["type"], field["options"]?.AsArray().Select(x => (string)x["key"]).ToList(), value))
                    throw ApiError.BadRequest($"Value of {name} is not a valid {field["type"]}");
                instance[name] = value?.DeepClone();
            }
            Add("metadata", instance);
            return instance;
        }

        static bool IsValid(string type, List<string> options, JsonNode value)
        {
            var kind = value?.GetValueKind();
            switch (type)
            {
                case "float":
                    return kind == JsonValueKind.Number;
                case "date":
                    // Any text that DateTimeOffset.TryParse accepts passes as a date here, while
                    // Box asks for an RFC 3339 timestamp.
                    return kind == JsonValueKind.String && DateTimeOffset.TryParse((string)value, CultureInfo.InvariantCulture, DateTimeStyles.None, out _);
                case "enum":
                    return kind == JsonValueKind.String && options.Contains((string)value);
                case "multiSelect":
                    return kind == JsonValueKind.Array && value.AsArray().All(x => x?.GetValueKind() == JsonValueKind.String && options.Contains((string)x));
                default:
                    return kind == JsonValueKind.String;
            }
        }

        /// <summary>The account signs in at once: a one-time code for this client and redirect address.</summary>
        public string IssueCode(string client_id, string redirect_uri)
        {
            var code = Guid.NewGuid().ToString("N");
            _codes[code] = (client_id, redirect_uri);
            return code;
        }

        /// <summary>The token endpoint: an authorization code (once, with its client and redirect) or a refresh token for new tokens.</summary>
        public JsonObject Token(Func<string, string> form)
        {
            // No client_secret is checked for either grant, and a refresh request's client_id is
            // ignored; Box's token endpoint requires the client's id and secret.
            switch (form("grant_type"))
            {
                case "authorization_code":
                    var code = form("code") ?? "";
                    if (!_codes.Remove(code, out var issued) || issued.ClientId != form("client_id") || issued.RedirectUri != form("redirect_uri"))
                        throw new ApiError(400, "invalid_grant", "Auth code doesn't exist or is invalid for the client");
                    break;
                case "refresh_token":
                    // A refresh token is single-use here as at Box, but it never expires, whereas
                    // Box's refresh tokens lapse after 60 days.
                    var token = All("tokens").FirstOrDefault(x => (string)x["refresh_token"] == form("refresh_token")) ?? throw new ApiError(400, "invalid_grant", "Invalid refresh token");
                    _data["tokens"].AsArray().Remove(token);
                    break;
                default:
                    throw new ApiError(400, "unsupported_grant_type", "Grant type is not supported");
            }
            var access_token = Guid.NewGuid().ToString("N");
            var refresh_token = Guid.NewGuid().ToString("N");
            Add("tokens", new JsonObject { ["access_token"] = access_token, ["refresh_token"] = refresh_token, ["expires"] = DateTimeOffset.UtcNow.AddHours(1).ToUnixTimeSeconds() });
            return new JsonObject { ["access_token"] = access_token, ["expires_in"] = 3600, ["token_type"] = "bearer", ["refresh_token"] = refresh_token, ["restricted_to"] = new JsonArray() };
        }

        /// <summary>An Authorization header with a bearer token the stand-in issued and that has not expired.</summary>
        public void CheckAccessToken(string authorization)
        {
            var access_token = authorization?.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) == true ? authorization.Substring(7) : null;
            if (!All("tokens").Any(x => (string)x["access_token"] == access_token && (long)x["expires"] > DateTimeOffset.UtcNow.ToUnixTimeSeconds()))
                throw new ApiError(401, "unauthorized", "Unauthorized");
        }
    }
}

// Part of the stand-in for the eDOCS DM REST API: what it keeps, in the data folder. store.json holds the library name,
// the users and their passwords, the profile forms with their columns, the folders (and workspaces) and the documents:
// profile values, form, folder, trustees, associations, check-out, and versions; files/<docnum>/<version id>/<name>
// holds each version's file. Every change is saved at once.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace eDocsRestServer
{
    sealed class Store
    {
        readonly string _path;
        readonly string _files;
        readonly JsonObject _data;

        public Store(string folder)
        {
            _path = Path.Combine(folder, "store.json");
            _files = Directory.CreateDirectory(Path.Combine(folder, "files")).FullName;
            _data = JsonNode.Parse(File.ReadAllText(_path)).AsObject();
            _data["documents"] ??= new JsonArray();
            _data["next"] ??= 1000;
        }

        static IEnumerable<JsonObject> All(JsonNode array) => (array?.AsArray() ?? new JsonArray()).Select(x => x.AsObject());

        void Save() => File.WriteAllText(_path, _data.ToJsonString(new JsonSerializerOptions { WriteIndented = true }));

        string Next()
        {
            var next = (int)_data["next"];
            _data["next"] = next + 1;
            return next.ToString();
        }

        public void Library(string name)
        {
            if (name != (string)_data["library"])
                throw new ApiError(404, $"Library '{name}' not found");
        }

        /// <summary>
        /// Returns the user name as the session value, where the eDOCS DM REST API issues a
        /// separate session token on sign-in.
        /// </summary>
        public string SignIn(string library, string user, string password)
        {
            Library(library);
            if (user == null || (string)_data["users"]?[user] != password)
                throw new ApiError(401, "The user ID or password is incorrect");
            return user;
        }

        public JsonObject Columns(string form) => (_data["forms"]?[form] ?? throw new ApiError(404, $"Form '{form}' not found")).DeepClone().AsObject();

        JsonObject Folder(string id) => All(_data["folders"]).FirstOrDefault(x => (string)x["id"] == id) ?? throw new ApiError(404, $"Folder '{id}' not found");

        JsonObject Document(string id) => All(_data["documents"]).FirstOrDefault(x => (string)x["id"] == id) ?? throw new ApiError(404, $"Document '{id}' not found");

        /// <summary>A version of the document with this file and the version values of the profile given.</summary>
        JsonObject Version(JsonObject document, JsonObject profile, string name, byte[] content)
        {
            var versions = (document["versions"] ??= new JsonArray()).AsArray();
            var version = new JsonObject { ["VERSION_ID"] = Next(), ["VERSION_LABEL"] = (versions.Count + 1).ToString(), ["version"] = versions.Count + 1 };
            foreach (var column in new[] { "DOCNAME", "AUTHOR_ID", "TYPIST_ID", "COMMENT" }.Where(profile.ContainsKey))
                version[column] = profile[column].DeepClone();
            Write(document, version, name, content);
            versions.Add(version);
            document["modified"] = DateTime.UtcNow.ToString("o");
            return version;
        }

        void Write(JsonObject document, JsonObject version, string name, byte[] content)
        {
            var folder = Path.Combine(_files, (string)document["id"], (string)version["VERSION_ID"]);
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            File.WriteAllBytes(Path.Combine(Directory.CreateDirectory(folder).FullName, name), content);
            version["file"] = Path.GetRelativePath(_files, Path.Combine(folder, name)).Replace('\\', '/');
        }

        /// <summary>A new document filed in the folder of its reference on an existing form, with its first version.</summary>
        public JsonObject AddDocument(JsonObject profile, string name, byte[] content)
        {
            var data = profile["newProfileData"]?.AsObject() ?? throw new ApiError(400, "newProfileData is required");
            profile.Remove("newProfileData");
            Columns((string)data["formName"]);
            var reference = data["reference"] ?? throw new ApiError(400, "A folder reference is required");
            Library((string)reference["library"]);
            if ((string)reference["type"] != "folders")
                throw new ApiError(400, $"A document is filed in folders, not '{reference["type"]}'");
            var document = new JsonObject
            {
                ["id"] = Next(), ["folder"] = Folder((string)reference["id"])["id"].DeepClone(), ["form"] = data["formName"].DeepClone(), ["status"] = "0",
                ["profile"] = profile.DeepClone(), ["trustees"] = data["security"]?.DeepClone() ?? new JsonArray(), ["associations"] = new JsonArray()
            };
            Version(document, profile, name, content);
            _data["documents"].AsArray().Add(document);
            Save();
            return Item(document);
        }

        public JsonObject AddVersion(string id, JsonObject profile, string name, byte[] content)
        {
            var document = Document(id);
            Version(document, profile, name, content);
            Save();
            return Item(document);
        }

        public JsonObject ReplaceVersion(string id, string label, string name, byte[] content)
        {
            var document = Document(id);
            var version = All(document["versions"]).FirstOrDefault(x => (string)x["VERSION_LABEL"] == label) ?? throw new ApiError(404, $"Document '{id}' has no version '{label}'");
            Write(document, version, name, content);
            document["modified"] = DateTime.UtcNow.ToString("o");
            Save();
            return Item(document);
        }

        public JsonObject[] Versions(string id)
        {
            var document = Document(id);
            return All(document["versions"]).Select(version =>
            {
                var item = new JsonObject { ["id"] = version["VERSION_ID"].DeepClone(), ["type"] = "versions", ["status"] = document["status"].DeepClone() };
                foreach (var (key, value) in version.Where(x => x.Key != "file"))
                    item[key] = value?.DeepClone();
                return item;
            }).ToArray();
        }

        public JsonObject Profile(string id) => Item(Document(id));

        /// <summary>"%LOCK" checks the document out to the user, on one of its versions.</summary>
        public JsonObject Operate(string id, JsonObject operation, string user)
        {
            var document = Document(id);
            // Only check-out is supported in this stub; the eDOCS DM API also lets a document be
            // checked back in, which cannot be done here.
            if ((string)operation["status"] != "%LOCK")
                throw new ApiError(400, $"Unknown status operation '{operation["status"]}'");
            if (!All(document["versions"]).Any(x => (string)x["VERSION_ID"] == (string)operation["versionId"]))
                throw new ApiError(404, $"Document '{id}' has no version id '{operation["versionId"]}'");
            if ((string)document["status"] == "3" && (string)document["lockedBy"] != user)
                throw new ApiError(409, $"Document '{id}' is checked out to {document["lockedBy"]}");
            document["status"] = "3";
            document["lockedBy"] = user;
            Save();
            return Item(document);
        }

        /// <summary>Associates the document with each "LIBRARY:DOCNUM" of the list (joined by "|"), all of which must exist.</summary>
        public JsonObject Associate(string id, string references)
        {
            var document = Document(id);
            var others = (references ?? "").Split('|', StringSplitOptions.RemoveEmptyEntries).Select(reference =>
            {
                var parts = reference.Split(':');
                if (parts.Length != 2)
                    throw new ApiError(400, $"'{reference}' is not LIBRARY:DOCNUM");
                Library(parts[0]);
                return (string)Document(parts[1])["id"];
            }).ToList();
            var associations = document["associations"].AsArray();
            foreach (var other in others.Where(other => !associations.Any(x => (string)x == other)))
                associations.Add(other);
            Save();
            return Item(document);
        }

        /// <summary>A folder's sub-folders and documents; "recentedits" and "checkedout" list documents.</summary>
        public JsonObject[] Contents(string id)
        {
            var documents = All(_data["documents"]);
            switch (id)
            {
                case "recentedits":
                    return documents.OrderByDescending(x => (string)x["modified"]).Select(Item).ToArray();
                case "checkedout":
                    return documents.Where(x => (string)x["status"] == "3").Select(Item).ToArray();
            }
            Folder(id);
            return All(_data["folders"]).Where(x => (string)x["parent"] == id).Select(FolderItem)
                .Concat(documents.Where(x => (string)x["folder"] == id).Select(Item)).ToArray();
        }

        /// <summary>
        /// The folders and documents whose values match every criterion: DOCNUM the number, ITEM_TYPE D (documents) or F
        /// (folders), any other column its value, "*" matching any characters, case ignored.
        /// </summary>
        public JsonObject[] Search(JsonObject criteria)
        {
            var items = All(_data["folders"]).Select(FolderItem).Concat(All(_data["documents"]).Select(Item));
            foreach (var (name, value) in criteria.Select(x => (x.Key, (string)x.Value)))
            {
                items = name switch
                {
                    "ITEM_TYPE" => items.Where(item => ((string)item["type"] == "documents") == (value == "D")),
                    "DOCNUM" => items.Where(item => (string)item["id"] == value),
                    _ => items.Where(item => Regex.IsMatch(item[name]?.ToString() ?? "", "^" + Regex.Escape(value).Replace("\\*", ".*") + "$", RegexOptions.IgnoreCase))
                };
            }
            return items.ToArray();
        }

        static JsonObject FolderItem(JsonObject folder) => new() { ["id"] = folder["id"].DeepClone(), ["type"] = folder["type"]?.DeepClone() ?? "folders", ["DOCNAME"] = folder["name"].DeepClone() };

        /// <summary>A document as the API answers it: its profile values and its latest version.</summary>
        static JsonObject Item(JsonObject document)
        {
            var latest = All(document["versions"]).Last();
            var item = new JsonObject
            {
                ["id"] = document["id"].DeepClone(), ["type"] = "documents", ["status"] = document["status"].DeepClone(),
                ["typistId"] = (document["lockedBy"] ?? document["profile"]["TYPIST_ID"])?.DeepClone(), ["version"] = latest["version"].DeepClone()
            };
            foreach (var (key, value) in document["profile"].AsObject())
                item[key] = value?.DeepClone();
            item["VERSION_ID"] = latest["VERSION_ID"].DeepClone();
            item["VERSION_LABEL"] = latest["VERSION_LABEL"].DeepClone();
            return item;
        }
    }
}

// Part of the stand-in for the Google Drive v3 API: the drive's files, kept in the data folder. store.json holds each
// file's Drive metadata (the root folder, id "root-0", when new); content/<id> holds each file's bytes. Every change is
// saved at once.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace GoogleDriveServer
{
    sealed class Store
    {
        const string FOLDER = "application/vnd.google-apps.folder";
        const string VALUE = @"'((?:[^'\\]|\\.)*)'";
        /// <summary>
        /// Accepts only this one shape of query; other queries that Drive itself would accept get
        /// 400 Invalid Value here.
        /// </summary>
        static readonly Regex Query = new($@"^(?:name contains {VALUE} and )?{VALUE} in parents(?: and mimeType (=|!=) {VALUE})?$");

        readonly string _path;
        readonly string _content;
        readonly JsonObject _data;

        public Store(string folder)
        {
            _path = Path.Combine(folder, "store.json");
            _content = Directory.CreateDirectory(Path.Combine(folder, "content")).FullName;
            _data = System.IO.File.Exists(_path) ? JsonNode.Parse(System.IO.File.ReadAllText(_path)).AsObject() : new JsonObject
            {
                ["next_id"] = 1,
                ["files"] = new JsonArray(new JsonObject { ["id"] = "root-0", ["name"] = "My Drive", ["mimeType"] = FOLDER, ["parents"] = new JsonArray() })
            };
            Save();
        }

        IEnumerable<JsonObject> Files => _data["files"].AsArray().Select(x => x.AsObject());

        void Save() => System.IO.File.WriteAllText(_path, _data.ToJsonString(new JsonSerializerOptions { WriteIndented = true }));

        static string Unescape(string value) => Regex.Replace(value, @"\\(.)", "$1");

        static string Parent(JsonObject file) => file["parents"]?.AsArray().Select(x => (string)x).FirstOrDefault();

        /// <summary>The file of that id ("root" is the root folder's alias), else 404.</summary>
        public JsonObject File(string id)
        {
            id = id == "root" ? "root-0" : id;
            return Files.FirstOrDefault(x => (string)x["id"] == id) ?? throw new DriveError(404, "File not found: " + id + ".");
        }

        /// <summary>The files a query of the forms the connector writes selects.</summary>
        public JsonArray List(string q)
        {
            var match = Query.Match(q ?? "");
            if (!match.Success)
                throw new DriveError(400, "Invalid Value");
            string parent = File(Unescape(match.Groups[2].Value))["id"].ToString();
            var found = Files.Where(x => Parent(x) == parent);
            if (match.Groups[1].Success)
                found = found.Where(x => ((string)x["name"]).Contains(Unescape(match.Groups[1].Value), StringComparison.OrdinalIgnoreCase));
            if (match.Groups[3].Success)
                found = found.Where(x => ((string)x["mimeType"] == Unescape(match.Groups[4].Value)) == (match.Groups[3].Value == "="));
            // Every match comes back at once, with no nextPageToken, whereas Drive splits large
            // results into pages.
            return new JsonArray(found.Select(x => x.DeepClone()).ToArray());
        }

        public byte[] Content(JsonObject file) => System.IO.File.ReadAllBytes(Path.Combine(_content, (string)file["id"]));

        /// <summary>A new file (with content) or folder in the parent the metadata names (the root without one).</summary>
        public JsonObject Create(JsonObject metadata, byte[] content)
        {
            string parent = File(metadata["parents"]?.AsArray().Select(x => (string)x).FirstOrDefault() ?? "root")["id"].ToString();
            if ((string)File(parent)["mimeType"] != FOLDER)
                throw new DriveError(400, "The parent is not a folder.");
            int next = (int)_data["next_id"];
            _data["next_id"] = next + 1;
            // Ids count up from file-1 and every new file's owner is Scanner, unlike Drive's
            // opaque ids and the caller's own account as owner.
            var file = new JsonObject
            {
                ["id"] = "file-" + next,
                ["name"] = (string)metadata["name"] ?? "Untitled",
                ["mimeType"] = (string)metadata["mimeType"] ?? (content == null ? FOLDER : "application/octet-stream"),
                ["modifiedTime"] = (string)metadata["modifiedTime"] ?? DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fffZ"),
                ["parents"] = new JsonArray(parent),
                ["owners"] = new JsonArray(new JsonObject { ["displayName"] = "Scanner" }),
                ["properties"] = metadata["properties"]?.DeepClone() ?? new JsonObject()
            };
            if (content != null)
            {
                file["size"] = content.Length.ToString();
                System.IO.File.WriteAllBytes(Path.Combine(_content, (string)file["id"]), content);
            }
            _data["files"].AsArray().Add(file);
            Save();
            return file;
        }

        /// <summary>The name and properties the metadata sends.</summary>
        public JsonObject Update(JsonObject file, JsonObject metadata)
        {
            // Only name and properties change here; Drive also applies writable fields such as
            // description, mimeType and modifiedTime.
            if (metadata["name"] != null)
                file["name"] = (string)metadata["name"];
            // A property sent as null is stored as null here, whereas Drive removes that property.
            foreach (var property in metadata["properties"]?.AsObject() ?? new JsonObject())
                file["properties"][property.Key] = property.Value?.DeepClone();
            file["modifiedTime"] = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fffZ");
            Save();
            return file;
        }

        /// <summary>Removes the file, or the folder and everything in it.</summary>
        public void Delete(JsonObject file)
        {
            foreach (var child in Files.Where(x => Parent(x) == (string)file["id"]).ToList())
                Delete(child);
            _data["files"].AsArray().Remove(file);
            System.IO.File.Delete(Path.Combine(_content, (string)file["id"]));
            Save();
        }
    }
}

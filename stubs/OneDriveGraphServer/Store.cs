// Part of the stand-in for the Microsoft Graph drive API: its drives, kept in the data folder. store.json holds the drives
// (made with one, "drive-1" of user scanner@example.com, when new) and their items (folders, files, each drive's root
// folder); content/<item id> holds each file's bytes. Every change is saved at once.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace OneDriveGraphServer
{
    sealed class Store
    {
        readonly string _path;
        readonly string _content;
        readonly JsonObject _data;

        public Store(string folder)
        {
            _path = Path.Combine(folder, "store.json");
            _content = Directory.CreateDirectory(Path.Combine(folder, "content")).FullName;
            _data = File.Exists(_path) ? JsonNode.Parse(File.ReadAllText(_path)).AsObject() : new JsonObject
            {
                ["next_id"] = 1,
                ["drives"] = new JsonArray(new JsonObject { ["id"] = "drive-1", ["user"] = "scanner@example.com" }),
                ["items"] = new JsonArray(new JsonObject { ["id"] = "root-1", ["name"] = "root", ["drive"] = "drive-1", ["folder"] = true })
            };
            Save();
        }

        IEnumerable<JsonObject> All(string name) => _data[name].AsArray().Select(x => x.AsObject());

        void Save() => File.WriteAllText(_path, _data.ToJsonString(new JsonSerializerOptions { WriteIndented = true }));

        string ContentPath(JsonObject item) => Path.Combine(_content, (string)item["id"]);

        static bool IsFolder(JsonObject item) => (bool?)item["folder"] == true;

        /// <summary>The drive of that id, else of that user, else the first (the signed-in user's).</summary>
        public JsonObject Drive(string drive_id, string user) => drive_id != null ? All("drives").FirstOrDefault(x => (string)x["id"] == drive_id)
            : user != null ? All("drives").FirstOrDefault(x => string.Equals((string)x["user"], user, StringComparison.OrdinalIgnoreCase))
            : All("drives").FirstOrDefault() ?? throw GraphError.NotFound();

        /// <summary>The drive's item of that id; its root folder without one.</summary>
        public JsonObject Item(JsonObject drive, string item_id)
        {
            if (drive == null)
                throw GraphError.NotFound();
            return All("items").FirstOrDefault(x => (string)x["drive"] == (string)drive["id"] && (item_id == null ? x["parent"] == null : (string)x["id"] == item_id))
                ?? throw GraphError.NotFound();
        }

        IEnumerable<JsonObject> ChildItems(JsonObject folder) => All("items").Where(x => (string)x["parent"] == (string)folder["id"]);

        /// <summary>An item as Graph describes it: its facets (root, folder, file) and where it is.</summary>
        public JsonObject Describe(JsonObject item)
        {
            var json = new JsonObject
            {
                ["id"] = (string)item["id"],
                ["name"] = (string)item["name"],
                ["parentReference"] = new JsonObject { ["driveId"] = (string)item["drive"] }
            };
            if (item["parent"] != null)
                json["parentReference"]["id"] = (string)item["parent"];
            else
                json["root"] = new JsonObject();
            // Every file is given the mimeType application/octet-stream, unlike Graph, which
            // reports the file's own type. Nor does this stub give timestamps or eTags, which
            // Graph includes with each item.
            if (IsFolder(item))
                json["folder"] = new JsonObject { ["childCount"] = ChildItems(item).Count() };
            else
                json["file"] = new JsonObject { ["mimeType"] = "application/octet-stream" };
            // A folder's size here is always 0, unlike OneDrive, whose folders report the total
            // size of what they hold.
            json["size"] = IsFolder(item) ? 0 : new FileInfo(ContentPath(item)).Length;
            return json;
        }

        JsonObject Folder(JsonObject item) => IsFolder(item) ? item : throw GraphError.BadRequest("The item is not a folder");

        JsonObject FileItem(JsonObject item) => IsFolder(item) ? throw GraphError.BadRequest("The item is not a file") : item;

        public JsonObject Children(JsonObject folder) => new JsonObject
        {
            ["value"] = new JsonArray(ChildItems(Folder(folder)).OrderBy(x => (string)x["name"], StringComparer.OrdinalIgnoreCase).Select(x => (JsonNode)Describe(x)).ToArray())
        };

        JsonObject Child(JsonObject folder, string name) => ChildItems(folder).FirstOrDefault(x => string.Equals((string)x["name"], name, StringComparison.OrdinalIgnoreCase));

        JsonObject Add(JsonObject drive, JsonObject folder, string name, bool is_folder)
        {
            var id = (int)_data["next_id"];
            _data["next_id"] = id + 1;
            var item = new JsonObject { ["id"] = "item-" + id.ToString(CultureInfo.InvariantCulture), ["name"] = name, ["drive"] = (string)drive["id"], ["parent"] = (string)folder["id"], ["folder"] = is_folder };
            _data["items"].AsArray().Add(item);
            return item;
        }

        public JsonObject CreateFolder(JsonObject drive, JsonObject parent, string name)
        {
            if (string.IsNullOrWhiteSpace(name))
                throw GraphError.BadRequest("A name is required");
            if (Child(Folder(parent), name) != null)
                throw new GraphError(409, "nameAlreadyExists", "An item with the same name already exists");
            var folder = Add(drive, parent, name, true);
            Save();
            return Describe(folder);
        }

        public byte[] Content(JsonObject item) => File.ReadAllBytes(ContentPath(FileItem(item)));

        public JsonObject Replace(JsonObject item, byte[] content)
        {
            File.WriteAllBytes(ContentPath(FileItem(item)), content);
            return Describe(item);
        }

        /// <summary>The file of that name in the folder: a new one, or the one there replaced (renamed "name n.ext" when asked).</summary>
        public (JsonObject Item, bool Created) Upload(JsonObject drive, JsonObject folder, string name, bool rename, byte[] content)
        {
            var existing = Child(Folder(folder), name);
            var (stem, extension) = (Path.GetFileNameWithoutExtension(name), Path.GetExtension(name));
            for (var n = 1; rename && existing != null; n++)
                existing = Child(folder, name = $"{stem} {n}{extension}");
            if (existing != null)
                return (Replace(existing, content), false);
            var file = Add(drive, folder, name, false);
            File.WriteAllBytes(ContentPath(file), content);
            Save();
            return (Describe(file), true);
        }

        /// <summary>Removes the item (not a drive's root) and everything under it.</summary>
        public void Delete(JsonObject item)
        {
            if (item["parent"] == null)
                throw new GraphError(403, "accessDenied", "A drive's root can't be deleted");
            foreach (var child in ChildItems(item).ToList())
                Delete(child);
            // The item and everything under it are removed for good, unlike OneDrive, which moves
            // a deleted item to its recycle bin.
            _data["items"].AsArray().Remove(item);
            File.Delete(ContentPath(item));
            Save();
        }
    }
}

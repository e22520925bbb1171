// Part of the stand-in for the WebApps server: what it keeps, in the data folder. store.json holds the API key, the
// pages (forms pages, and indexing pages with their upload fields and queue types with queues), the saved forms and
// the uploaded items with the target and metadata they were sent with; files/<item id>/<name> holds each item's file.
// Every change is saved at once.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace EwaServer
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
            _data = File.Exists(_path) ? JsonNode.Parse(File.ReadAllText(_path)).AsObject() : new JsonObject { ["apiKey"] = "key-1", ["pages"] = new JsonArray() };
            _data["savedForms"] ??= new JsonArray();
            _data["items"] ??= new JsonArray();
            Save();
        }

        static IEnumerable<JsonObject> All(JsonNode array) => (array?.AsArray() ?? new JsonArray()).Select(x => x.AsObject());

        void Save() => File.WriteAllText(_path, _data.ToJsonString(new JsonSerializerOptions { WriteIndented = true }));

        static JsonObject Named(JsonObject item) => new() { ["id"] = item["id"].DeepClone(), ["name"] = item["name"].DeepClone() };

        static JsonArray List(IEnumerable<JsonObject> items) => new(items.Select(x => (JsonNode)Named(x)).ToArray());

        public void CheckKey(string authorization)
        {
            if (authorization != "Key " + (string)_data["apiKey"])
                throw new ApiError(401, "The API key is missing or unknown");
        }

        JsonObject Page(string id, string kind)
        {
            return All(_data["pages"]).FirstOrDefault(x => (string)x["id"] == id && (string)x["kind"] == kind)
                ?? throw new ApiError(404, $"No {kind} page {id}");
        }

        IEnumerable<(JsonObject Page, JsonObject Type)> QueueTypes() =>
            All(_data["pages"]).SelectMany(page => All(page["queueTypes"]).Select(type => (page, type)));

        JsonObject QueueType(string id)
        {
            return QueueTypes().FirstOrDefault(x => (string)x.Type["id"] == id).Type ?? throw new ApiError(404, $"No queue type {id}");
        }

        /// <summary>A saved form on a forms page, with a new id and token; it keeps the campaign, metadata and address sent.</summary>
        public JsonObject SaveForm(string page_id, JsonObject body)
        {
            Page(page_id, "forms");
            var form = new JsonObject
            {
                ["savedId"] = Guid.NewGuid().ToString(),
                ["pageId"] = page_id,
                ["token"] = Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant(),
                ["campaignId"] = body["campaignId"]?.DeepClone(),
                ["notificationAddress"] = body["notificationAddress"]?.DeepClone(),
                ["metadata"] = body["metadata"]?.DeepClone(),
            };
            _data["savedForms"].AsArray().Add(form);
            Save();
            return new JsonObject { ["savedId"] = form["savedId"].DeepClone(), ["pageId"] = page_id, ["token"] = form["token"].DeepClone() };
        }

        public JsonArray IndexingPages() => List(All(_data["pages"]).Where(x => (string)x["kind"] == "indexing"));

        public JsonArray QueueTypes(string page_id) => List(All(Page(page_id, "indexing")["queueTypes"]));

        public JsonNode Fields(string page_id) => Page(page_id, "indexing")["fields"]?.DeepClone() ?? new JsonArray();

        public JsonArray Queues(string type_id) => List(All(QueueType(type_id)["queues"]));

        /// <summary>The queue types a name is looked for in: the one given, else the page's.</summary>
        IEnumerable<JsonObject> Scope(string type_id, string page_id)
        {
            if (!string.IsNullOrEmpty(type_id))
                return new[] { QueueType(type_id) };
            if (!string.IsNullOrEmpty(page_id))
                return All(Page(page_id, "indexing")["queueTypes"]);
            throw new ApiError(400, "A queue type or a page is required");
        }

        public JsonArray QueuesNamed(string name, string type_id, string page_id)
        {
            return List(Scope(type_id, page_id).SelectMany(type => All(type["queues"])).Where(x => string.Equals((string)x["name"], name, StringComparison.OrdinalIgnoreCase)));
        }

        /// <summary>A new queue in the queue type given, else in the page's first.</summary>
        public JsonObject CreateQueue(JsonObject body)
        {
            var name = (string)body["name"];
            if (string.IsNullOrWhiteSpace(name))
                throw new ApiError(400, "A queue name is required");
            var type = Scope((string)body["queueTypeId"], (string)body["pageId"]).FirstOrDefault() ?? throw new ApiError(400, "The page has no queue type");
            var queue = new JsonObject { ["id"] = Guid.NewGuid().ToString(), ["name"] = name };
            (type["queues"] ??= new JsonArray()).AsArray().Add(queue);
            Save();
            return Named(queue);
        }

        /// <summary>
        /// An item placed by its target: a queue or queue type must exist, a page must be an indexing page; the stage is
        /// kept as sent. At least one of them is required.
        /// </summary>
        public string Upload(JsonObject target, JsonNode metadata, string file_name, byte[] content)
        {
            var (page_id, type_id, queue_id) = ((string)target["pageId"], (string)target["queueTypeId"], (string)target["queueId"]);
            if (string.IsNullOrEmpty(page_id) && type_id == null && queue_id == null && (string)target["stageId"] == null)
                throw new ApiError(400, "The item has no target");
            if (!string.IsNullOrEmpty(page_id))
                Page(page_id, "indexing");
            if (type_id != null)
                QueueType(type_id);
            if (queue_id != null && !QueueTypes().Any(x => All(x.Type["queues"]).Any(queue => (string)queue["id"] == queue_id)))
                throw new ApiError(404, $"No queue {queue_id}");

            var id = Guid.NewGuid().ToString();
            File.WriteAllBytes(Path.Combine(Directory.CreateDirectory(Path.Combine(_files, id)).FullName, file_name), content);
            _data["items"].AsArray().Add(new JsonObject { ["id"] = id, ["target"] = target.DeepClone(), ["fileName"] = file_name, ["metadata"] = metadata.DeepClone() });
            Save();
            return id;
        }
    }
}

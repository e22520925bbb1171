// Part of the stand-in for the Microsoft Graph mail API: its mailboxes, kept in the data folder. store.json holds the
// mailboxes (made with one, scanner@example.com, when new), their folders (each mailbox has the well-known
// msgfolderroot "Top of Information Store", inbox and deleteditems) and messages with their attachments' details;
// content/<attachment id> holds each attachment's bytes. Every change is saved at once.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace OutlookGraphServer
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
            if (File.Exists(_path))
            {
                _data = JsonNode.Parse(File.ReadAllText(_path)).AsObject();
                return;
            }
            _data = new JsonObject { ["next_id"] = 1, ["mailboxes"] = new JsonArray(), ["folders"] = new JsonArray(), ["messages"] = new JsonArray() };
            AddMailbox("scanner@example.com");
            Save();
        }

        IEnumerable<JsonObject> All(string name) => _data[name].AsArray().Select(x => x.AsObject());

        void Save() => File.WriteAllText(_path, _data.ToJsonString(new JsonSerializerOptions { WriteIndented = true }));

        string NewId(string kind)
        {
            var id = (int)_data["next_id"];
            _data["next_id"] = id + 1;
            return kind + "-" + id.ToString(CultureInfo.InvariantCulture);
        }

        static string Text(JsonNode node, string name) => (string)node[name];

        void AddMailbox(string user)
        {
            _data["mailboxes"].AsArray().Add(new JsonObject { ["user"] = user });
            var root = AddFolder(user, null, "Top of Information Store", "msgfolderroot");
            AddFolder(user, root, "Inbox", "inbox");
            AddFolder(user, root, "Deleted Items", "deleteditems");
        }

        string AddFolder(string mailbox, string parent_id, string name, string well_known_name)
        {
            var id = NewId("folder");
            _data["folders"].AsArray().Add(new JsonObject { ["id"] = id, ["mailbox"] = mailbox, ["parentFolderId"] = parent_id, ["displayName"] = name, ["wellKnownName"] = well_known_name });
            return id;
        }

        /// <summary>The mailbox of that user, else the first (the signed-in user's).</summary>
        public string Mailbox(string user) => user == null ? Text(All("mailboxes").First(), "user")
            : Text(All("mailboxes").FirstOrDefault(x => string.Equals(Text(x, "user"), user, StringComparison.OrdinalIgnoreCase))
                   ?? throw new GraphError(404, "ErrorInvalidUser", $"The requested user '{user}' is invalid."), "user");

        /// <summary>The mailbox's folder of that id or well-known name.</summary>
        public JsonObject Folder(string mailbox, string id) => All("folders").FirstOrDefault(x => Text(x, "mailbox") == mailbox
            && (Text(x, "id") == id || string.Equals(Text(x, "wellKnownName"), id, StringComparison.OrdinalIgnoreCase))) ?? throw GraphError.NotFound();

        public JsonObject Message(string mailbox, string id) => All("messages").FirstOrDefault(x => Text(x, "mailbox") == mailbox && Text(x, "id") == id) ?? throw GraphError.NotFound();

        IEnumerable<JsonObject> Messages(JsonObject folder) => All("messages").Where(x => Text(x, "parentFolderId") == Text(folder, "id"));

        IEnumerable<JsonObject> ChildFolders(JsonObject folder) => All("folders").Where(x => Text(x, "parentFolderId") == Text(folder, "id"));

        /// <summary>A folder as Graph describes it, with its counts.</summary>
        public JsonObject Describe(JsonObject folder) => new JsonObject
        {
            ["id"] = Text(folder, "id"),
            ["displayName"] = Text(folder, "displayName"),
            ["parentFolderId"] = Text(folder, "parentFolderId"),
            ["childFolderCount"] = ChildFolders(folder).Count(),
            ["totalItemCount"] = Messages(folder).Count(),
            ["unreadItemCount"] = Messages(folder).Count(x => (bool?)x["isRead"] != true)
        };

        /// <summary>A message as Graph describes it; its attachments' details only when expanded.</summary>
        public JsonObject Describe(JsonObject message, bool expand_attachments)
        {
            var json = message.DeepClone().AsObject();
            json.Remove("mailbox");
            json["hasAttachments"] = message["attachments"].AsArray().Any(x => (bool?)x["isInline"] != true);
            if (!expand_attachments)
                json.Remove("attachments");
            return json;
        }

        public JsonObject ChildFoldersOf(JsonObject folder) => new JsonObject
        {
            ["value"] = new JsonArray(ChildFolders(folder).OrderBy(x => Text(x, "displayName"), StringComparer.OrdinalIgnoreCase).Select(x => (JsonNode)Describe(x)).ToArray())
        };

        public JsonObject CreateFolder(JsonObject parent, string name)
        {
            if (string.IsNullOrWhiteSpace(name))
                throw GraphError.BadRequest("A displayName is required");
            if (ChildFolders(parent).Any(x => string.Equals(Text(x, "displayName"), name, StringComparison.OrdinalIgnoreCase)))
                throw new GraphError(409, "ErrorFolderExists", "A folder with the specified name already exists.");
            var folder = Folder(Text(parent, "mailbox"), AddFolder(Text(parent, "mailbox"), Text(parent, "id"), name, null));
            Save();
            return Describe(folder);
        }

        /// <summary>
        /// The folder's messages that pass the filter, in the order asked for ("receivedDateTime asc|desc"), as a page of
        /// "top" after the first "skip", with the count of all and the next page's link when there is one.
        /// </summary>
        public JsonObject Query(JsonObject folder, string filter, string order_by, int skip, int top, bool expand_attachments, string url_without_skip)
        {
            // Messages are always sorted by receivedDateTime, whatever property $orderby names,
            // unlike Graph, which sorts by the property given; only a trailing " desc" reverses
            // the order.
            var found = Messages(folder).Select(x => Describe(x, true)).Where(x => Filter.Matches(filter, x)).OrderBy(x => Text(x, "receivedDateTime"), StringComparer.Ordinal).ToList();
            if (order_by != null && order_by.EndsWith(" desc", StringComparison.OrdinalIgnoreCase))
                found.Reverse();
            var page = found.Skip(skip).Take(top).ToArray();
            if (!expand_attachments)
                Array.ForEach(page, x => x.Remove("attachments"));
            // @odata.count is given on every page, unlike Graph, which gives it only when
            // $count=true is asked for.
            var json = new JsonObject { ["@odata.count"] = found.Count, ["value"] = new JsonArray(page.Select(x => (JsonNode)x).ToArray()) };
            if (skip + top < found.Count)
                json["@odata.nextLink"] = url_without_skip + "&$skip=" + (skip + top).ToString(CultureInfo.InvariantCulture);
            return json;
        }

        /// <summary>A new message in the folder, from Graph's message JSON (file attachments with contentBytes).</summary>
        public JsonObject CreateMessage(JsonObject folder, JsonObject body)
        {
            var message = new JsonObject
            {
                ["id"] = NewId("message"),
                ["mailbox"] = Text(folder, "mailbox"),
                ["parentFolderId"] = Text(folder, "id"),
                ["receivedDateTime"] = DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture),
                ["isRead"] = false,
                ["attachments"] = new JsonArray()
            };
            foreach (var (name, value) in body.Where(x => x.Key != "attachments" && x.Key != "id"))
                message[name] = value?.DeepClone();
            foreach (var attachment in (body["attachments"]?.AsArray() ?? new JsonArray()).Select(x => x.AsObject()))
            {
                var bytes = Convert.FromBase64String(Text(attachment, "contentBytes") ?? "");
                var id = NewId("attachment");
                File.WriteAllBytes(Path.Combine(_content, id), bytes);
                // Expanded attachments here carry no contentBytes or @odata.type, unlike Graph,
                // whose expanded file attachments include their base64 content.
                message["attachments"].AsArray().Add(new JsonObject
                {
                    ["id"] = id,
                    ["name"] = Text(attachment, "name"),
                    ["contentType"] = Text(attachment, "contentType") ?? "application/octet-stream",
                    ["size"] = bytes.Length,
                    ["isInline"] = (bool?)attachment["isInline"] ?? false
                });
            }
            _data["messages"].AsArray().Add(message);
            Save();
            return Describe(message, true);
        }

        /// <summary>Sets the message's properties given (not its id, folder or attachments).</summary>
        public JsonObject Update(JsonObject message, JsonObject body)
        {
            foreach (var (name, value) in body.Where(x => x.Key is not ("id" or "parentFolderId" or "attachments" or "mailbox")))
                message[name] = value?.DeepClone();
            Save();
            return Describe(message, false);
        }

        public JsonObject Move(JsonObject message, string destination_id)
        {
            // The message keeps its id when moved, unlike Graph, where a moved message gets a new
            // id unless immutable ids are asked for.
            message["parentFolderId"] = Text(Folder(Text(message, "mailbox"), destination_id), "id");
            Save();
            return Describe(message, false);
        }

        /// <summary>Moves the message to Deleted Items; one already there is removed with its attachments.</summary>
        public void Delete(JsonObject message)
        {
            var deleted_items = Folder(Text(message, "mailbox"), "deleteditems");
            if (Text(message, "parentFolderId") != Text(deleted_items, "id"))
            {
                Move(message, "deleteditems");
                return;
            }
            foreach (var attachment in message["attachments"].AsArray())
                File.Delete(Path.Combine(_content, Text(attachment, "id")));
            _data["messages"].AsArray().Remove(message);
            Save();
        }

        public (byte[] Content, string ContentType) AttachmentContent(JsonObject message, string attachment_id)
        {
            var attachment = message["attachments"].AsArray().FirstOrDefault(x => Text(x, "id") == attachment_id) ?? throw GraphError.NotFound();
            return (File.ReadAllBytes(Path.Combine(_content, attachment_id)), Text(attachment, "contentType"));
        }
    }
}

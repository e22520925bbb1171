// Part of the stand-in for the SKY API: the one environment's records, kept in the data folder. store.json holds the
// constituents, their phones and addresses, appeals, campaigns, funds, packages, gifts, the gifts' custom fields, gift
// batches (with the gifts added to them), attachments, documents, the lists of values under "lists"
// ("constituent/v1/titles": [...]) and the tokens issued; content/<file id> holds each uploaded document. Every change
// is saved at once.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace RaisersEdgeNxtServer
{
    sealed class Store
    {
        static readonly string[] Collections = { "constituents", "phones", "addresses", "appeals", "campaigns", "funds", "packages", "gifts", "giftcustomfields", "batches", "attachments", "documents", "tokens" };

        readonly string _path;
        readonly string _content;
        readonly JsonObject _data;
        readonly HashSet<string> _codes = new();

        public Store(string folder)
        {
            _path = Path.Combine(folder, "store.json");
            _content = Directory.CreateDirectory(Path.Combine(folder, "content")).FullName;
            _data = File.Exists(_path) ? JsonNode.Parse(File.ReadAllText(_path)).AsObject() : new JsonObject();
            _data["next_id"] ??= 1000;
            _data["lists"] ??= new JsonObject();
            foreach (var name in Collections)
                _data[name] ??= new JsonArray();
            Save();
        }

        public IEnumerable<JsonObject> All(string name) => (_data[name] as JsonArray ?? throw ApiError.NotFound(name)).Select(x => x.AsObject());

        void Save() => File.WriteAllText(_path, _data.ToJsonString(new JsonSerializerOptions { WriteIndented = true }));

        string NextId()
        {
            var id = (int)_data["next_id"];
            _data["next_id"] = id + 1;
            return id.ToString(CultureInfo.InvariantCulture);
        }

        JsonObject Find(string name, string id) => All(name).FirstOrDefault(x => (string)x["id"] == id);

        public JsonObject Get(string name, string id) => Find(name, id) ?? throw ApiError.NotFound($"{name} {id}");

        /// <summary>One page of a list as the API answers it: the whole list's count and the items from offset.</summary>
        public static JsonObject Page(IEnumerable<JsonNode> items, int? offset, int? limit)
        {
            var all = items.ToList();
            var page = all.Skip(offset ?? 0).Take(limit ?? 500).Select(x => x?.DeepClone()).ToArray();
            return new JsonObject { ["count"] = all.Count, ["value"] = new JsonArray(page) };
        }

        public IEnumerable<JsonNode> List(string name) => _data["lists"][name] as JsonArray ?? throw ApiError.NotFound(name);

        /// <summary>Keeps a copy of the record with a new id; answers {"id"}.</summary>
        public JsonObject Add(string name, JsonObject record)
        {
            var id = NextId();
            record["id"] = id;
            _data[name].AsArray().Add(record.DeepClone());
            Save();
            return new JsonObject { ["id"] = id };
        }

        static string Name(JsonObject constituent) => (string)constituent["name"] ?? $"{constituent["first"]} {constituent["last"]}".Trim();

        public JsonObject Constituent(string id)
        {
            var constituent = (JsonObject)Get("constituents", id).DeepClone();
            constituent["name"] = Name(constituent);
            return constituent;
        }

        /// <summary>Constituents whose name (or the search_field, lookup_id) contains the text, as search results.</summary>
        public IEnumerable<JsonNode> Search(string text, string field, bool include_inactive)
        {
            return All("constituents")
                .Where(c => include_inactive || c["inactive"]?.GetValue<bool>() != true)
                .Where(c => (field == "lookup_id" ? (string)c["lookup_id"] ?? "" : Name(c)).Contains(text ?? "", StringComparison.OrdinalIgnoreCase))
                .Select(c => new JsonObject
                {
                    ["id"] = (string)c["id"], ["lookup_id"] = (string)c["lookup_id"], ["name"] = Name(c),
                    ["email"] = (string)c["email"]?["address"], ["address"] = (string)c["address"]?["address_lines"]
                });
        }

        /// <summary>Why the gift can't be held: it must name a held constituent, an amount and, in each split, a held fund.</summary>
        IEnumerable<(string Field, string Message)> Check(JsonObject gift)
        {
            var constituent = (string)gift["constituent_id"];
            if (constituent == null || Find("constituents", constituent) == null)
                yield return ("constituent_id", $"Constituent '{constituent}' was not found");
            if (gift["amount"]?["value"] == null)
                yield return ("amount", "An amount is required");
            foreach (var split in gift["gift_splits"]?.AsArray() ?? new JsonArray())
                if (Find("funds", (string)split["fund_id"]) == null)
                    yield return ("fund_id", $"Fund '{split["fund_id"]}' was not found");
        }

        public JsonObject AddGift(JsonObject gift)
        {
            var error = Check(gift).FirstOrDefault();
            if (error.Message != null)
                throw ApiError.BadRequest(error.Message);
            return Add("gifts", gift);
        }

        /// <summary>Adds the gifts to the batch; a gift that fails the checks is not added and answers as an error.</summary>
        public JsonObject AddToBatch(string batch_id, JsonObject request)
        {
            var batch = Get("batches", batch_id);
            var added = new JsonArray();
            var errors = new JsonArray();
            foreach (var gift in request["gifts"]?.AsArray().Select(g => g.AsObject()) ?? Enumerable.Empty<JsonObject>())
            {
                var problems = Check(gift).ToList();
                if (problems.Count > 0)
                {
                    foreach (var (field, message) in problems)
                        errors.Add(new JsonObject { ["batch_id"] = batch_id, ["affected_field"] = field, ["exception_error_message"] = message });
                    continue;
                }
                var kept = (JsonObject)gift.DeepClone();
                kept["id"] = NextId();
                kept["batch_id"] = batch_id;
                batch["gifts"].AsArray().Add(kept);
                added.Add(kept.DeepClone());
            }
            batch["number_of_gifts"] = batch["gifts"].AsArray().Count;
            Save();
            return new JsonObject { ["gifts"] = added, ["errors"] = errors };
        }

        public JsonObject AddBatch(JsonObject batch)
        {
            batch["gifts"] = new JsonArray();
            batch["approved"] = false;
            var id = (string)Add("batches", batch)["id"];
            return new JsonObject { ["batch_id"] = id };
        }

        /// <summary>A document entry: its file id and the address its content is to be put at.</summary>
        public JsonObject AddDocument(string file_name, string upload_root)
        {
            if (string.IsNullOrEmpty(file_name))
                throw ApiError.BadRequest("A file_name is required");
            var id = (string)Add("documents", new JsonObject { ["file_name"] = file_name })["id"];
            return new JsonObject { ["file_id"] = id, ["file_upload_request"] = new JsonObject { ["url"] = upload_root + id, ["method"] = "PUT" } };
        }

        public void Upload(string file_id, byte[] content)
        {
            Get("documents", file_id)["size"] = content.Length;
            File.WriteAllBytes(Path.Combine(_content, file_id), content);
            Save();
        }

        /// <summary>An attachment of a held record (gift or constituent): a link with its url, or a physical file uploaded before.</summary>
        public JsonObject Attach(string parents, JsonObject attachment)
        {
            Get(parents, (string)attachment["parent_id"]);
            switch ((string)attachment["type"])
            {
                case "Link" when !string.IsNullOrEmpty((string)attachment["url"]):
                    break;
                case "Physical" when File.Exists(Path.Combine(_content, (string)attachment["file_id"] ?? "")):
                    break;
                default:
                    throw ApiError.BadRequest("A Link attachment needs a url, a Physical one the file_id of an uploaded document");
            }
            return Add("attachments", attachment);
        }

        public string IssueCode()
        {
            var code = Guid.NewGuid().ToString("N");
            _codes.Add(code);
            return code;
        }

        /// <summary>A token for a code issued (once) or a refresh token issued; an error answer otherwise.</summary>
        public JsonObject Token(string grant_type, string code, string refresh_token)
        {
            var valid = grant_type switch
            {
                "authorization_code" => code != null && _codes.Remove(code),
                "refresh_token" => All("tokens").Any(t => (string)t["refresh_token"] == refresh_token),
                _ => false
            };
            if (!valid)
                return new JsonObject { ["error"] = "invalid_grant", ["error_description"] = $"The {grant_type} grant is not valid" };
            var token = new JsonObject { ["access_token"] = Guid.NewGuid().ToString("N"), ["refresh_token"] = Guid.NewGuid().ToString("N"), ["token_type"] = "bearer", ["expires_in"] = 3600 };
            _data["tokens"].AsArray().Add(token.DeepClone());
            Save();
            return token;
        }

        public void CheckAccessToken(string authorization)
        {
            if (authorization == null || !authorization.StartsWith("Bearer ") || !All("tokens").Any(t => (string)t["access_token"] == authorization.Substring(7)))
                throw new ApiError(401, "Access denied due to missing or invalid access token");
        }
    }
}

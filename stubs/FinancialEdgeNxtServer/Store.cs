// Part of the stand-in for the SKY API: the one environment's records, kept in the data folder. store.json holds the
// vendors, general ledger accounts and projects, transaction codes (with their values), invoices, attachments, invoice
// custom fields, media types and the tokens issued; content/<attachment id> holds each physical attachment's file.
// Every change is saved at once.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using RaisersEdgeNxtServer;

namespace FinancialEdgeNxtServer
{
    sealed class Store
    {
        static readonly string[] Collections = { "vendors", "accounts", "projects", "transaction_codes", "invoices", "attachments", "custom_fields", "media_types", "tokens" };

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
            foreach (var name in Collections)
                _data[name] ??= new JsonArray();
            Save();
        }

        public IEnumerable<JsonObject> All(string name) => _data[name].AsArray().Select(x => x.AsObject());

        void Save() => File.WriteAllText(_path, _data.ToJsonString(new JsonSerializerOptions { WriteIndented = true }));

        JsonObject Find(string name, string id_name, int? id) => All(name).FirstOrDefault(x => (int?)x[id_name] == id);

        public JsonObject Get(string name, string id_name, int id) => Find(name, id_name, id) ?? throw ApiError.NotFound($"{name} {id}");

        /// <summary>One page of a list as the API's collections answer it: the whole list's count and the items from offset.</summary>
        public static JsonObject Page(IEnumerable<JsonNode> items, int? offset, int? limit)
        {
            var all = items.ToList();
            return new JsonObject { ["count"] = all.Count, ["value"] = new JsonArray(all.Skip(offset ?? 0).Take(limit ?? 500).Select(x => x.DeepClone()).ToArray()) };
        }

        /// <summary>A list as the API's paged responses answer it: its count and results.</summary>
        public static JsonObject Results(IEnumerable<JsonNode> items) =>
            new JsonObject { ["count"] = items.Count(), ["results"] = new JsonArray(items.Select(x => x.DeepClone()).ToArray()) };

        /// <summary>A transaction code without its values.</summary>
        public static JsonNode Summary(JsonObject code)
        {
            var summary = (JsonObject)code.DeepClone();
            summary.Remove("values");
            return summary;
        }

        /// <summary>Keeps a copy of the record with a new id (under id_name); answers {"record_id"}.</summary>
        public JsonObject Add(string name, string id_name, JsonObject record)
        {
            var id = (int)_data["next_id"];
            _data["next_id"] = id + 1;
            record[id_name] = id;
            _data[name].AsArray().Add(record.DeepClone());
            Save();
            return new JsonObject { ["record_id"] = id };
        }

        /// <summary>Why the invoice can't be held: it must name a held vendor and, in its distributions, held accounts, projects and transaction code values.</summary>
        IEnumerable<string> Check(JsonObject invoice)
        {
            if (Find("vendors", "vendor_id", (int?)invoice["vendor_id"]) == null)
                yield return $"Vendor '{invoice["vendor_id"]}' was not found";
            foreach (var distribution in invoice["distributions"]?.AsArray() ?? new JsonArray())
            {
                if (!All("accounts").Any(a => (string)a["account_number"] == (string)distribution["account_number"]))
                    yield return $"Account '{distribution["account_number"]}' was not found";
                foreach (var split in distribution["distribution_splits"]?.AsArray() ?? new JsonArray())
                {
                    if (split["ui_project_id"] != null && !All("projects").Any(p => (string)p["ui_defined_id"] == (string)split["ui_project_id"]))
                        yield return $"Project '{split["ui_project_id"]}' was not found";
                    foreach (var value in split["transaction_code_values"]?.AsArray() ?? new JsonArray())
                        if (Find("transaction_codes", "transaction_code_id", (int?)value["id"])?["values"]?.AsArray().Any(v => (string)v["value"] == (string)value["value"]) != true)
                            yield return $"Transaction code value '{value["name"]}: {value["value"]}' was not found";
                }
            }
        }

        public JsonObject AddInvoice(JsonObject invoice)
        {
            var error = Check(invoice).FirstOrDefault();
            if (error != null)
                throw ApiError.BadRequest(error);
            invoice["vendor_name"] = (string)Find("vendors", "vendor_id", (int?)invoice["vendor_id"])["vendor_name"];
            return Add("invoices", "invoice_id", invoice);
        }

        /// <summary>An attachment of a held invoice: a link with its url, or a physical file with its content.</summary>
        public JsonObject Attach(JsonObject attachment, byte[] content)
        {
            Get("invoices", "invoice_id", (int?)attachment["parent_id"] ?? 0);
            if ((string)attachment["type"] == "Link" ? string.IsNullOrEmpty((string)attachment["url"]) : content == null)
                throw ApiError.BadRequest("A Link attachment needs a url, a Physical one its file");
            var created = Add("attachments", "attachment_id", attachment);
            if (content != null)
                File.WriteAllBytes(Path.Combine(_content, created["record_id"].ToString()), content);
            return created;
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

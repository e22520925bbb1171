// Part of the stand-in for the Content Manager Service API: the records, record types, field definitions and
// locations kept in <data>/store.json, documents and renditions in <data>/files, uploads in <data>/uploads; the
// record and location searches; and the JSON the connector's client reads (DataMember names, TrimProperty values
// as {"Value":...}, custom fields with the __type of their property class).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace ContentManagerServiceApi
{
    sealed class StoreException : Exception
    {
        public StoreException(int status, string code, string message) : base(message) => (Status, Code) = (status, code);

        public int Status { get; }

        public string Code { get; }
    }

    sealed class Location
    {
        public long Uri { get; set; }
        public string Name { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }
        public string Email { get; set; }
        public string IdNumber { get; set; }
    }

    sealed class RecordType
    {
        public long Uri { get; set; }
        public string Name { get; set; }
        public bool Container { get; set; }
    }

    /// <summary>A custom field; Format is String, Boolean, Date, DateTime, Decimal, Integer or Long.</summary>
    sealed class FieldDefinition
    {
        public string Name { get; set; }
        public string Format { get; set; }
    }

    sealed class Revision
    {
        public int Number { get; set; }
        public string File { get; set; }
        public string FileName { get; set; }
        public string Comments { get; set; }
    }

    sealed class Rendition
    {
        public string Type { get; set; }
        public string Description { get; set; }
        public string File { get; set; }
        public string FileName { get; set; }
        public Dictionary<string, string> Fields { get; set; } = new Dictionary<string, string>();
    }

    sealed class Record
    {
        public long Uri { get; set; }
        public string Number { get; set; }
        public string Title { get; set; }
        public long RecordType { get; set; }
        public long Container { get; set; }
        public Dictionary<string, string> Fields { get; set; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public List<Revision> Revisions { get; set; } = new List<Revision>();
        public List<Rendition> Renditions { get; set; } = new List<Rendition>();
        public long CheckedOutTo { get; set; }
        public string CheckoutComments { get; set; }
        public bool Final { get; set; }
        public DateTime Updated { get; set; }
    }

    sealed class Store
    {
        sealed class Content
        {
            public List<Location> Locations { get; set; } = new List<Location>();
            public List<RecordType> RecordTypes { get; set; } = new List<RecordType>();
            public List<FieldDefinition> FieldDefinitions { get; set; } = new List<FieldDefinition>();
            public List<Record> Records { get; set; } = new List<Record>();
        }

        const string MODEL = "IXVEVO.GARROLOR.ServiceModel";
        static readonly JsonSerializerOptions Options = new JsonSerializerOptions { WriteIndented = true };

        readonly string _folder;
        readonly Content _content;

        public Store(string folder)
        {
            _folder = folder;
            _content = JsonSerializer.Deserialize<Content>(File.ReadAllText(Path.Combine(folder, "store.json")));
            Directory.CreateDirectory(Path.Combine(folder, "files"));
            Directory.CreateDirectory(Path.Combine(folder, "uploads"));
        }

        /// <summary>The location signed in as, or acting for another login (the userToImpersonate header).</summary>
        public Location SignIn(string login, string password, string impersonate)
        {
            var user = _content.Locations.FirstOrDefault(l => Same(l.Login, login) && l.Password != null && l.Password == password)
                ?? throw new StoreException(401, "Unauthorized", "Invalid user name or password");
            return string.IsNullOrEmpty(impersonate) ? user
                : _content.Locations.FirstOrDefault(l => Same(l.Login, impersonate)) ?? throw new StoreException(401, "Unauthorized", $"No user '{impersonate}' to impersonate");
        }

        // ---- Reading ----

        /// <summary>The record with that Uri (digits) or number, in a list of at most one.</summary>
        public JsonObject GetRecord(string uri_or_number) => Results(Find(uri_or_number) is Record r ? new[] { RecordJson(r) } : new JsonObject[0], 0, false);

        public JsonObject GetRecordType(string uri_or_name)
        {
            var type = _content.RecordTypes.FirstOrDefault(t => t.Uri.ToString() == uri_or_name || Same(t.Name, uri_or_name));
            var results = type == null ? new JsonObject[0] : new[] { new JsonObject { ["TrimType"] = "RecordType", ["Uri"] = type.Uri, ["RecordTypeName"] = Value(type.Name) } };
            return Results(results, 0, false);
        }

        /// <summary>The current revision's file of the record, with the name it was stored under.</summary>
        public (byte[] Content, string FileName) Document(string uri_or_number)
        {
            var record = Find(uri_or_number) ?? throw new StoreException(404, "NotFound", $"No record '{uri_or_number}'");
            var revision = record.Revisions.LastOrDefault() ?? throw new StoreException(404, "NoDocument", $"Record {record.Number} has no electronic document");
            return (File.ReadAllBytes(Path.Combine(_folder, "files", revision.File)), revision.FileName);
        }

        public JsonObject SearchRecords(string query, string sort_by, int start, int page_size)
        {
            var clauses = Clauses(query).ToList();
            var found = _content.Records.Where(r => clauses.All(c => Matches(r, c)));
            found = sort_by?.ToLowerInvariant() switch
            {
                "title" or "recordtitle" => found.OrderBy(r => r.Title, StringComparer.OrdinalIgnoreCase),
                "number" or "recordnumber" => found.OrderBy(r => r.Number, StringComparer.OrdinalIgnoreCase),
                _ => found.OrderBy(r => r.Uri),
            };
            return Page(found.Select(RecordJson).ToList(), start, page_size);
        }

        public JsonObject SearchLocations(string query, int start, int page_size)
        {
            var clauses = Clauses(query).ToList();
            var found = _content.Locations.Where(l => clauses.All(c => Matches(l, c))).OrderBy(l => l.Uri);
            return Page(found.Select(LocationJson).ToList(), start, page_size);
        }

        // ---- Writing ----

        /// <summary>An uploaded file kept under a new name, which a rendition's FromFileName refers to.</summary>
        public JsonObject Upload(string file_name, byte[] content)
        {
            string name = Guid.NewGuid().ToString("N") + Path.GetExtension(file_name);
            File.WriteAllBytes(Path.Combine(_folder, "uploads", name), content);
            return new JsonObject { ["FilePath"] = name };
        }

        /// <summary>
        /// Creates the record (Uri 0: record type and title required) or updates the one with that Uri: title,
        /// container, custom fields, check-out, undo check-out, finalising, renditions from uploaded files, and the
        /// document as a new revision (makeNewRevision) or in place of the current one.
        /// </summary>
        public JsonObject SaveRecord(JsonObject request, Location user, string file_name, byte[] file)
        {
            long uri = Long(request["Uri"]);
            Record record;
            if (uri == 0)
            {
                long type = Long(request["RecordRecordType"]?["Uri"]);
                if (!_content.RecordTypes.Any(t => t.Uri == type))
                    throw new StoreException(400, "InvalidRecordType", $"No record type with Uri {type}");
                string title = Text(request["RecordTitle"]) ?? Text(request["RecordGeneratedTitle"]);
                if (string.IsNullOrEmpty(title))
                    throw new StoreException(400, "TitleRequired", "A new record needs a title");
                uri = _content.Records.Select(r => r.Uri).DefaultIfEmpty(0).Max() + 1;
                // In this stub the record number is always "REC-" followed by the Uri (Uri 7 gives
                // REC-7), whereas the service numbers a new record by its record type's numbering
                // pattern.
                record = new Record { Uri = uri, Number = "REC-" + uri, Title = title, RecordType = type };
            }
            else
            {
                record = Find(uri.ToString()) ?? throw new StoreException(404, "NotFound", $"No record with Uri {uri}");
                if (!string.IsNullOrEmpty(Text(request["RecordTitle"])))
                    record.Title = Text(request["RecordTitle"]);
            }

            if (request["RecordContainer"] is JsonNode container_ref)
            {
                var container = Find(Long(container_ref["Uri"]).ToString());
                if (container == null || !_content.RecordTypes.Single(t => t.Uri == container.RecordType).Container)
                    throw new StoreException(400, "InvalidContainer", $"Record {Long(container_ref["Uri"])} is not a container");
                record.Container = container.Uri;
            }

            if (request["Fields"] is JsonObject fields)
                foreach (var field in fields)
                    SetField(record, field.Key, field.Value);

            if (file != null)
            {
                bool new_revision = record.Revisions.Count == 0 || Bool(request["makeNewRevision"]);
                if (record.Final && new_revision && record.Revisions.Count > 0)
                    throw new StoreException(400, "RecordFinal", $"Record {record.Number} is final: no new revision can be added");
                int number = new_revision ? record.Revisions.Count + 1 : record.Revisions.Last().Number;
                var revision = new Revision { Number = number, File = $"{record.Uri}-{number}{Path.GetExtension(file_name)}", FileName = file_name, Comments = Text(request["comments"]) };
                File.WriteAllBytes(Path.Combine(_folder, "files", revision.File), file);
                if (!new_revision)
                    record.Revisions.RemoveAt(record.Revisions.Count - 1);
                record.Revisions.Add(revision);
            }

            foreach (var rendition in Items(request["ChildRenditions"]))
                AddRendition(record, rendition);

            if (request["UndoCheckout"] != null)
                (record.CheckedOutTo, record.CheckoutComments) = (0, null);
            if (request["Checkout"] is JsonNode checkout)
            {
                if (record.CheckedOutTo != 0 && record.CheckedOutTo != user.Uri)
                    throw new StoreException(409, "CheckedOut", $"Record {record.Number} is checked out to another user");
                (record.CheckedOutTo, record.CheckoutComments) = (user.Uri, Text(checkout["CheckoutComments"]));
            }
            if (request["SetAsFinal"] != null)
                record.Final = true;

            record.Updated = DateTime.UtcNow;
            if (!_content.Records.Contains(record))
                _content.Records.Add(record);
            Save();
            return Results(new[] { RecordJson(record) }, 0, false);
        }

        void SetField(Record record, string name, JsonNode value)
        {
            var definition = _content.FieldDefinitions.FirstOrDefault(f => Same(f.Name, name))
                ?? throw new StoreException(400, "UnknownField", $"No field named '{name}'");
            string text = value is JsonObject date ? (Bool(date["IsClear"]) ? null : Text(date["DateTime"])) : Text(value);
            if (string.IsNullOrEmpty(text))
            {
                record.Fields.Remove(definition.Name);
                return;
            }

            bool valid = definition.Format switch
            {
                "Boolean" => bool.TryParse(text, out _),
                "Integer" => int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out _),
                "Long" => long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out _),
                "Decimal" => decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out _),
                "Date" or "DateTime" => DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out _),
                _ => true,
            };
            if (!valid)
                throw new StoreException(400, "InvalidFieldValue", $"'{text}' is not a valid {definition.Format} for field '{definition.Name}'");
            record.Fields[definition.Name] = definition.Format == "Date" ? DateTime.Parse(text, CultureInfo.InvariantCulture).ToString("yyyy-MM-dd") : text;
        }

        void AddRendition(Record record, JsonNode request)
        {
            string upload = Text(request["FromFileName"]);
            string source = Path.Combine(_folder, "uploads", Path.GetFileName(upload ?? ""));
            if (string.IsNullOrEmpty(upload) || !File.Exists(source))
                throw new StoreException(400, "NoUploadedFile", $"No uploaded file '{upload}'");
            var rendition = new Rendition
            {
                Type = Text(request["RecordRenditionTypeOfRendition"]?["Value"]) ?? Text(request["RecordRenditionTypeOfRendition"]),
                Description = Text(request["RecordRenditionDescription"]),
                File = $"{record.Uri}-r{record.Renditions.Count + 1}{Path.GetExtension(upload)}",
                FileName = upload,
            };
            if (request["Fields"] is JsonObject fields)
                foreach (var field in fields)
                    rendition.Fields[field.Key] = field.Value is JsonObject date ? Text(date["DateTime"]) : Text(field.Value);
            File.Move(source, Path.Combine(_folder, "files", rendition.File));
            record.Renditions.Add(rendition);
        }

        void Save() => File.WriteAllText(Path.Combine(_folder, "store.json"), JsonSerializer.Serialize(_content, Options));

        // ---- Searching ----

        /// <summary>
        /// The clauses of a search: name:value, name:"quoted value", name:[group], name:from to until, or a bare name;
        /// separated by spaces, "and" or ";".
        /// </summary>
        static IEnumerable<(string Name, string Value, string To)> Clauses(string query)
        {
            query ??= "";
            int at = 0;
            while (true)
            {
                while (at < query.Length && (char.IsWhiteSpace(query[at]) || query[at] == ';'))
                    at++;
                if (at >= query.Length)
                    yield break;
                int start = at;
                while (at < query.Length && !char.IsWhiteSpace(query[at]) && query[at] != ':' && query[at] != ';')
                    at++;
                string name = query.Substring(start, at - start);
                if (at >= query.Length || query[at] != ':')
                {
                    // This stub refuses "or" and "not" between clauses, whereas the service's
                    // search language combines clauses with them as well as with "and".
                    if (Same(name, "or") || Same(name, "not"))
                        throw new StoreException(400, "InvalidSearch", $"'{name}' is not supported between clauses");
                    if (!Same(name, "and"))
                        yield return (name, null, null);
                    continue;
                }

                at++;
                string value = ClauseValue(query, ref at), to = null;
                var rest = query.Substring(at);
                var range = Regex.Match(rest, @"^\s+to\s+", RegexOptions.IgnoreCase);
                if (range.Success)
                {
                    at += range.Length;
                    to = ClauseValue(query, ref at);
                }
                yield return (name, value, to);
            }
        }

        static string ClauseValue(string query, ref int at)
        {
            int start = at;
            if (at < query.Length && query[at] == '"')
            {
                int end = query.IndexOf('"', at + 1);
                at = end < 0 ? query.Length : end + 1;
                return query.Substring(start + 1, Math.Max(0, at - start - 2));
            }
            if (at < query.Length && query[at] == '[')
            {
                int end = query.IndexOf(']', at);
                at = end < 0 ? query.Length : end + 1;
                return query.Substring(start, at - start);
            }
            while (at < query.Length && !char.IsWhiteSpace(query[at]) && query[at] != ';')
                at++;
            return query.Substring(start, at - start);
        }

        bool Matches(Record record, (string Name, string Value, string To) clause)
        {
            var (name, value, to) = clause;
            var revision = record.Revisions.LastOrDefault();
            switch (name.ToLowerInvariant())
            {
                case "all": return true;
                case "electronic": return revision != null;
                case "uri": return record.Uri.ToString() == value;
                case "number": return Like(record.Number, value);
                case "title":
                case "typedtitle": return Like(record.Title, value.Contains('*') ? value : "*" + value + "*");
                case "extension": return revision != null && Same(Path.GetExtension(revision.FileName).TrimStart('.'), value);
                case "container":
                    var container = record.Container == 0 ? null : Find(record.Container.ToString());
                    return string.IsNullOrEmpty(value) ? container == null : container != null && (container.Number == value || container.Uri.ToString() == value);
                case "type":
                    var type = _content.RecordTypes.Single(t => t.Uri == record.RecordType);
                    var names = value.StartsWith("[") ? Regex.Split(value.Trim('[', ']'), @"\s+or\s+", RegexOptions.IgnoreCase).Select(n => Regex.Replace(n.Trim(), "^name:", "", RegexOptions.IgnoreCase)) : new[] { value };
                    return names.Any(n => Same(n, type.Name) || n == type.Uri.ToString());
                case "updated":
                    var from = Date(value);
                    return record.Updated >= from && record.Updated <= (to == null ? from.AddDays(1) : Date(to));
            }

            // Only the clause names handled above are known to this stub, and any other name is
            // looked up as a custom field, whereas the service has many more search clauses of its
            // own.
            var field = _content.FieldDefinitions.FirstOrDefault(f => Same(f.Name, name))
                ?? throw new StoreException(400, "InvalidSearch", $"Unknown search clause '{name}'");
            return record.Fields.TryGetValue(field.Name, out var field_value) && Like(field_value, value);
        }

        static bool Matches(Location location, (string Name, string Value, string To) clause) => clause.Name.ToLowerInvariant() switch
        {
            "all" => true,
            "uri" => location.Uri.ToString() == clause.Value,
            "name" => Like(location.Name, clause.Value),
            "login" => Like(location.Login, clause.Value),
            "email" => Like(location.Email, clause.Value),
            "id" => Like(location.IdNumber, clause.Value),
            _ => throw new StoreException(400, "InvalidSearch", $"Unknown location search clause '{clause.Name}'"),
        };

        /// <summary>Equal ignoring case, with * standing for any text.</summary>
        static bool Like(string text, string pattern) =>
            text != null && Regex.IsMatch(text, "^" + Regex.Escape(pattern ?? "").Replace(@"\*", ".*") + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        static DateTime Date(string text) => DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);

        // ---- JSON ----

        /// <summary>One page of results: start counts from 1 (0 also means the first), TotalResults counts them all.</summary>
        static JsonObject Page(List<JsonObject> all, int start, int page_size)
        {
            int skip = Math.Max(start, 1) - 1, take = page_size > 0 ? page_size : all.Count;
            return Results(all.Skip(skip).Take(take).ToArray(), all.Count, skip + take < all.Count);
        }

        static JsonObject Results(JsonObject[] results, int total, bool more) => new JsonObject
        {
            ["Results"] = new JsonArray(results),
            ["TotalResults"] = Math.Max(total, results.Length),
            ["Count"] = results.Length,
            ["HasMoreItems"] = more,
        };

        JsonObject RecordJson(Record record)
        {
            var type = _content.RecordTypes.Single(t => t.Uri == record.RecordType);
            var revision = record.Revisions.LastOrDefault();
            // This stub writes the same set of properties for every record, whatever the request
            // asks for, whereas the service chooses them from the request's properties parameter.
            var json = new JsonObject
            {
                ["TrimType"] = "Record",
                ["Uri"] = record.Uri,
                ["RecordNumber"] = Value(record.Number),
                ["RecordLongNumber"] = Value(record.Number),
                ["RecordTitle"] = Value(record.Title),
                ["RecordRecordType"] = Ref("RecordType", type.Uri, type.Name),
                ["RecordIsContainer"] = Value(type.Container),
                ["RecordIsCheckedOut"] = Value(record.CheckedOutTo != 0),
            };
            if (record.Container != 0)
                json["RecordContainer"] = Ref("Record", record.Container, Find(record.Container.ToString())?.Number);
            if (record.CheckedOutTo != 0)
                json["RecordCheckedOutTo"] = Ref("Location", record.CheckedOutTo, _content.Locations.FirstOrDefault(l => l.Uri == record.CheckedOutTo)?.Name);
            if (revision != null)
            {
                json["RecordExtension"] = Value(Path.GetExtension(revision.FileName).TrimStart('.'));
                json["RecordRevisionNumber"] = Value(revision.Number);
                json["RecordDocumentSize"] = Value(new FileInfo(Path.Combine(_folder, "files", revision.File)).Length);
                json["RecordDocumentStatus"] = Value(record.CheckedOutTo != 0 ? "Checked Out" : "Checked In");
            }

            var fields = new JsonObject();
            foreach (var field in record.Fields)
                fields[field.Key] = FieldJson(_content.FieldDefinitions.First(f => Same(f.Name, field.Key)).Format, field.Value);
            json["Fields"] = fields;
            return json;
        }

        static JsonObject LocationJson(Location location) => new JsonObject
        {
            ["TrimType"] = "Location",
            ["Uri"] = location.Uri,
            ["NameString"] = location.Name,
            ["LocationFullFormattedName"] = Value(location.Name),
            ["LocationEmailAddress"] = Value(location.Email),
            ["LocationIdNumber"] = Value(location.IdNumber),
        };

        /// <summary>A custom field as its property class: a string, a TrimProperty of its number or flag type, a TrimDateTime.</summary>
        static JsonObject FieldJson(string format, string text)
        {
            var invariant = CultureInfo.InvariantCulture;
            return format switch
            {
                "Boolean" => Typed("Boolean", JsonValue.Create(bool.Parse(text)), text),
                "Integer" => Typed("Int32", JsonValue.Create(int.Parse(text, invariant)), text),
                "Long" => Typed("Int64", JsonValue.Create(long.Parse(text, invariant)), text),
                "Decimal" => Typed("Decimal", JsonValue.Create(decimal.Parse(text, invariant)), text),
                "Date" or "DateTime" => new JsonObject
                {
                    ["__type"] = $"{MODEL}.TrimDateTime, TRIMServiceAPIModel",
                    ["IsClear"] = false,
                    ["IsTimeClear"] = format == "Date",
                    ["DateTime"] = text,
                    ["StringValue"] = text,
                },
                _ => new JsonObject { ["__type"] = $"{MODEL}.TrimStringProperty, TRIMServiceAPIModel", ["Value"] = text, ["StringValue"] = text },
            };
        }

        static JsonObject Typed(string system_type, JsonNode value, string text) => new JsonObject
        {
            ["__type"] = $"{MODEL}.TrimProperty`1[[System.{system_type}, mscorlib]], TRIMServiceAPIModel",
            ["Value"] = value,
            ["StringValue"] = text,
        };

        static JsonObject Value<T>(T value) => new JsonObject { ["Value"] = JsonValue.Create(value) };

        static JsonObject Ref(string trim_type, long uri, string name) => new JsonObject { ["TrimType"] = trim_type, ["Uri"] = uri, ["NameString"] = name };

        // ---- Helpers ----

        Record Find(string uri_or_number) =>
            _content.Records.FirstOrDefault(r => r.Uri.ToString() == uri_or_number || Same(r.Number, uri_or_number));

        static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

        /// <summary>A JSON value (string, number, flag) or a JSV string as text; null when absent.</summary>
        static string Text(JsonNode node) => node is JsonValue value ? (value.TryGetValue(out string text) ? text : value.ToJsonString()) : null;

        static long Long(JsonNode node) => long.TryParse(Text(node), out long value) ? value : 0;

        static bool Bool(JsonNode node) => bool.TryParse(Text(node), out bool value) && value;

        /// <summary>A list's items; a JSV list of one may come as the item alone.</summary>
        static IEnumerable<JsonNode> Items(JsonNode node) => node is JsonArray list ? list : node is JsonObject item ? new[] { item } : new JsonNode[0];
    }
}

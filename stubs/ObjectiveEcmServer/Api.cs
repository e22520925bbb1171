// The stand-in's request handling: Basic sign-in, the routes EcmHttpClient calls, the advanced search's filter.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.Net.Http.Headers;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading.Tasks;

namespace ObjectiveEcmServer;

public sealed class Api
{
    private readonly Store _store;
    private JsonObject _user;

    public Api(Store store) { _store = store; }

    public async Task Handle(HttpListenerContext context)
    {
        var request = context.Request;
        var response = context.Response;
        try
        {
            byte[] body;
            using (var buffer = new MemoryStream())
            {
                await request.InputStream.CopyToAsync(buffer);
                body = buffer.ToArray();
            }
            object result;
            lock (_store.Lock)
            {
                _user = SignIn(request.Headers["Authorization"]);
                result = _user == null ? throw new ApiError(401, "Sign in with a user name and password") : Route(request, body);
                _store.Save();
            }
            response.StatusCode = 200;
            if (result is byte[] bytes)
            {
                response.ContentType = "application/octet-stream";
                await response.OutputStream.WriteAsync(bytes);
            }
            else if (result != null)
            {
                response.ContentType = "application/json";
                await response.OutputStream.WriteAsync(Encoding.UTF8.GetBytes(((JsonNode)result).ToJsonString()));
            }
        }
        catch (ApiError error)
        {
            response.StatusCode = error.Status;
            await response.OutputStream.WriteAsync(Encoding.UTF8.GetBytes(error.Message));
        }
        catch (Exception ex)
        {
            Console.Error.WriteLine(ex);
            response.StatusCode = 500;
            await response.OutputStream.WriteAsync(Encoding.UTF8.GetBytes(ex.Message));
        }
        response.Close();
    }

    private JsonObject SignIn(string authorization)
    {
        if (authorization == null || !authorization.StartsWith("Basic "))
            return null;
        var pair = Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(6))).Split(':', 2);
        return _store.List("users").FirstOrDefault(u => (string)u["name"] == pair[0] && (string)u["password"] == pair[1]);
    }

    private object Route(HttpListenerRequest request, byte[] body)
    {
        var path = request.Url.AbsolutePath.Trim('/').Split('/').Select(Uri.UnescapeDataString).ToArray();
        if (path.Length < 2 || path[0] != "api")
            throw new ApiError(404, "Not found");
        var query = request.QueryString;
        var method = request.HttpMethod;
        var id = path.Length > 2 ? path[2] : null;
        var sub = path.Length > 3 ? path[3] : null;
        var expand = (query["expand"] ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries);
        switch (path[1], method, sub)
        {
            case ("users", "GET", null) when id == "me":
                return View(_user, expand);
            case ("objects", "GET", null):
            case ("documents", "GET", null):
            case ("documentversions", "GET", null):
            case ("folders", "GET", null):
            case ("files", "GET", null):
            case ("electronicobjects", "GET", null):
                return View(Get(id), expand);
            case ("definitions", "GET", null) when id == null:
                return Page(_store.List("definitions"), query);
            case ("definitions", "GET", null):
            case ("catalogues", "GET", null) when id != null:
            case ("fields", "GET", null) when id != null:
                return _store.FindAny(id)?.DeepClone() ?? throw new ApiError(404, "No object " + id);
            case ("definitions", "GET", "allcatalogues"):
                return new JsonArray(_store.List("catalogues").Where(c => c["appliesTo"]?.AsArray().Any(x => (string)x == id) == true).Select(c => c.DeepClone()).ToArray());
            case ("catalogues", "GET", null):
                return new JsonArray(_store.List("catalogues").Where(c => query["name"] == null || string.Equals((string)c["name"], query["name"], StringComparison.OrdinalIgnoreCase)).Select(c => c.DeepClone()).ToArray());
            case ("fields", "GET", null):
                var fields = _store.List("fields").Where(f => query["name"] == null || string.Equals((string)f["name"], query["name"], StringComparison.OrdinalIgnoreCase));
                return query["page"] == null ? new JsonArray(fields.Select(f => f.DeepClone()).ToArray()) : Page(fields, query);
            case ("searchoperators", "GET", null):
                return Page(_store.List("operators").Where(o => query["typeId"] == null || (string)o["fieldType"]["id"] == query["typeId"]), query);
            case ("search", "POST", null):
                return Search(JsonNode.Parse(body).AsObject(), query);
            case ("folders", "GET", "children"):
            case ("files", "GET", "children"):
                var children = _store.List("objects").Where(o => (string)o["parent"]?["id"] == id && (string)o["type"] != "documentVersion");
                return query["page"] == null ? new JsonArray(children.Select(c => View(c, expand)).ToArray()) : Page(children, query);
            case ("folders", "POST", null):
                return Create("folder", "f", JsonNode.Parse(body).AsObject(), (string)JsonNode.Parse(body)["objectType"]);
            case ("files", "POST", null):
                return Create("file", "q", JsonNode.Parse(body).AsObject(), (string)JsonNode.Parse(body)["objectType"]);
            case ("documents", "POST", null):
                return CreateDocument(request, body);
            case ("documents", "GET", "content"):
                var document = Get(id);
                return File.ReadAllBytes(_store.ContentPath((string)document["latestOpenableVersion"]["id"]));
            case (_, "GET", "fields"):
                return Get(id)["fields"]?.DeepClone() ?? new JsonArray();
            case (_, "PUT", "fields"):
                SetFields(Get(id), JsonNode.Parse(body).AsArray());
                return null;
            case ("documents", "PUT", "name"):
                Get(id)["name"] = (string)JsonNode.Parse(body)["name"];
                return null;
            case ("documentversions", "POST", null):
                return NewVersion(JsonNode.Parse(body).AsObject());
            case ("documentversions", "POST", "release"):
                Release(Get(id), request, body);
                return null;
            case ("documents", "POST", "release"):
                var held = Get(id);
                Release(Get((string)held["versions"].AsArray().Last()["id"]), request, body);
                return null;
            case ("documents", "POST", "revert"):
                Revert(Get(id));
                return null;
        }
        throw new ApiError(404, $"No route {method} {request.Url.AbsolutePath}");
    }

    private JsonObject Get(string id) => _store.Find("objects", id) ?? _store.Find("users", id) ?? throw new ApiError(404, "No object " + id);

    /// <summary>The object as the API shows it; its catalogue values only when "fields" is expanded.</summary>
    private JsonObject View(JsonObject value, string[] expand)
    {
        var view = value.DeepClone().AsObject();
        view.Remove("password");
        if (!expand.Any(x => x.StartsWith("fields", StringComparison.OrdinalIgnoreCase)))
            view.Remove("fields");
        return view;
    }

    private static JsonObject Ref(JsonObject value) => new JsonObject { ["id"] = (string)value["id"], ["name"] = (string)value["name"], ["type"] = (string)value["type"] };

    private JsonObject Page(IEnumerable<JsonObject> values, System.Collections.Specialized.NameValueCollection query)
    {
        var all = values.ToList();
        var page = int.Parse(query["page"] ?? "1");
        var size = int.Parse(query["pageSize"] ?? "50");
        return new JsonObject
        {
            ["items"] = new JsonArray(all.Skip((page - 1) * size).Take(size).Select(x => View(x, new[] { "fields" })).ToArray()),
            ["total"] = all.Count
        };
    }

    private JsonObject Definition(string id) => _store.Find("definitions", id) ?? throw new ApiError(400, "No type definition " + id);

    private JsonObject Parent(string id)
    {
        var parent = _store.Find("objects", id ?? "") ?? throw new ApiError(400, "No parent " + id);
        if ((string)parent["type"] is not ("folder" or "file"))
            throw new ApiError(400, "The parent " + id + " is not a folder or file");
        return parent;
    }

    private JsonObject Create(string type, string prefix, JsonObject request, string definition_id)
    {
        var parent = Parent((string)request["parentId"]);
        var value = new JsonObject
        {
            ["id"] = _store.NewId(prefix), ["name"] = (string)request["name"], ["type"] = type,
            ["parent"] = Ref(parent), ["definition"] = Ref(Definition(definition_id)), ["fields"] = new JsonArray()
        };
        if (request["fileNumber"] != null)
            value["fileNumber"] = (string)request["fileNumber"];
        _store.Add(value);
        if (request["catalogues"] is JsonArray catalogues)
            SetFields(value, catalogues);
        return View(value, Array.Empty<string>());
    }

    private static (JsonObject Metadata, byte[] Content, string FileName) ReadMultipart(HttpListenerRequest request, byte[] body)
    {
        var boundary = HeaderUtilities.RemoveQuotes(Microsoft.Net.Http.Headers.MediaTypeHeaderValue.Parse(request.ContentType).Boundary).Value;
        var reader = new MultipartReader(boundary, new MemoryStream(body));
        JsonObject metadata = null;
        byte[] bytes = null;
        string file_name = null;
        for (var section = reader.ReadNextSectionAsync().GetAwaiter().GetResult(); section != null; section = reader.ReadNextSectionAsync().GetAwaiter().GetResult())
        {
            var disposition = ContentDispositionHeaderValue.Parse(section.ContentDisposition);
            using var buffer = new MemoryStream();
            section.Body.CopyTo(buffer);
            if (disposition.Name.Value == "metadata")
                metadata = JsonNode.Parse(buffer.ToArray()).AsObject();
            else if (disposition.Name.Value == "content")
            {
                bytes = buffer.ToArray();
                file_name = HeaderUtilities.RemoveQuotes(disposition.FileName).Value;
            }
        }
        return (metadata ?? throw new ApiError(400, "No metadata part"), bytes, file_name);
    }

    private JsonObject CreateDocument(HttpListenerRequest request, byte[] body)
    {
        var (metadata, content, file_name) = ReadMultipart(request, body);
        var parent = Parent((string)metadata["parentId"]);
        var definition = (string)metadata["definitionId"];
        var document = new JsonObject
        {
            ["id"] = _store.NewId(""), ["name"] = (string)metadata["name"], ["type"] = "document", ["parent"] = Ref(parent),
            ["definition"] = Ref(string.IsNullOrEmpty(definition) ? Definition("dotdA9") : Definition(definition)), ["fields"] = new JsonArray(),
            ["versions"] = new JsonArray(), ["currentVersionNumber"] = 0, ["lastPublishedVersionNumber"] = 0,
            ["comment"] = (string)metadata["comment"], ["extension"] = Path.GetExtension(file_name ?? (string)metadata["fileName"] ?? "").TrimStart('.')
        };
        _store.Add(document);
        var version = AddVersion(document, "Created");
        if (content != null)
            File.WriteAllBytes(_store.ContentPath((string)version["id"]), content);
        version["fileSize"] = content?.Length ?? 0;
        Publish(document, version, (bool?)metadata["publish"] ?? false);
        if (metadata["catalogues"] is JsonArray catalogues)
            SetFields(document, catalogues);
        return View(document, Array.Empty<string>());
    }

    private JsonObject AddVersion(JsonObject document, string reason)
    {
        var revision = document["versions"].AsArray().Count + 1;
        var version = new JsonObject
        {
            ["id"] = _store.NewId("v"), ["name"] = (string)document["name"], ["type"] = "documentVersion", ["parent"] = Ref(document),
            ["revision"] = revision, ["versionLabel"] = revision + ".0", ["extension"] = (string)document["extension"], ["state"] = "Draft",
            ["reason"] = reason, ["fields"] = document["fields"].DeepClone()
        };
        _store.Add(version);
        document["versions"].AsArray().Add(Ref(version));
        document["currentVersionNumber"] = revision;
        document["checkedOut"] = true;
        return version;
    }

    /// <summary>A new draft version of the document, its content to come with its release.</summary>
    private JsonObject NewVersion(JsonObject request)
    {
        var document = Get((string)request["documentId"]);
        if ((bool?)document["checkedOut"] == true)
            throw new ApiError(409, "Document " + document["id"] + " has a version in progress");
        var previous = Get((string)document["versions"].AsArray().Last()["id"]);
        var version = AddVersion(document, (string)request["reason"]);
        var path = _store.ContentPath((string)previous["id"]);
        if (File.Exists(path))
            File.Copy(path, _store.ContentPath((string)version["id"]));
        return View(version, Array.Empty<string>());
    }

    private void Release(JsonObject version, HttpListenerRequest request, byte[] body)
    {
        var (metadata, content, file_name) = ReadMultipart(request, body);
        var document = Get((string)version["parent"]["id"]);
        if (content != null)
        {
            File.WriteAllBytes(_store.ContentPath((string)version["id"]), content);
            version["fileSize"] = content.Length;
            if (file_name != null)
            {
                version["extension"] = Path.GetExtension(file_name).TrimStart('.');
                document["extension"] = Path.GetExtension(file_name).TrimStart('.');
            }
        }
        if (metadata["versionComment"] != null)
            version["comment"] = (string)metadata["versionComment"];
        Publish(document, version, (bool?)metadata["publish"] ?? false);
    }

    private static void Publish(JsonObject document, JsonObject version, bool publish)
    {
        version["state"] = publish ? "Published" : "Draft";
        if (publish)
            document["lastPublishedVersionNumber"] = (int)version["revision"];
        document["checkedOut"] = false;
        document["latestOpenableVersion"] = Ref(version);
    }

    private void Revert(JsonObject document)
    {
        var versions = document["versions"].AsArray();
        if ((bool?)document["checkedOut"] != true || versions.Count < 2)
            return;
        var last = versions[versions.Count - 1].AsObject();
        versions.Remove(last);
        _store.List("objects").ToList().Where(o => (string)o["id"] == (string)last["id"]).ToList().ForEach(o => ((JsonArray)o.Parent).Remove(o));
        document["currentVersionNumber"] = versions.Count;
        document["checkedOut"] = false;
    }

    /// <summary>Merges catalogue values ({id, fields: [{id, values: [{value}]}]}) into the object's.</summary>
    private void SetFields(JsonObject value, JsonArray catalogues)
    {
        var held = value["fields"].AsArray();
        foreach (var catalogue_request in catalogues.Select(c => c.AsObject()))
        {
            var catalogue = _store.Find("catalogues", (string)catalogue_request["id"]) ?? throw new ApiError(400, "No catalogue " + catalogue_request["id"]);
            var catalogue_value = held.Select(x => x.AsObject()).FirstOrDefault(x => (string)x["catalogue"]["id"] == (string)catalogue["id"]);
            if (catalogue_value == null)
                held.Add(catalogue_value = new JsonObject { ["id"] = (string)catalogue["id"], ["catalogue"] = Ref(catalogue), ["fieldValues"] = new JsonArray() });
            foreach (var field_request in catalogue_request["fields"]?.AsArray().Select(f => f.AsObject()) ?? Enumerable.Empty<JsonObject>())
            {
                var field = _store.Find("fields", (string)field_request["id"]) ?? throw new ApiError(400, "No field " + field_request["id"]);
                var field_values = catalogue_value["fieldValues"].AsArray();
                field_values.Select(x => x.AsObject()).Where(x => (string)x["field"]["id"] == (string)field["id"]).ToList().ForEach(x => field_values.Remove(x));
                field_values.Add(new JsonObject { ["field"] = Ref(field), ["values"] = field_request["values"]?.DeepClone() ?? new JsonArray() });
            }
        }
    }

    /// <summary>The objects of the definitions searched that match the filter, a page of hits at a time.</summary>
    private JsonObject Search(JsonObject request, System.Collections.Specialized.NameValueCollection query)
    {
        var definitions = request["definitions"]?.AsArray().Select(d => (string)d["id"]).ToList() ?? new List<string>();
        var hits = _store.List("objects")
            .Where(o => (string)o["type"] != "documentVersion")
            .Where(o => definitions.Count == 0 || definitions.Any(d => IsOfType((string)o["definition"]?["id"], d)))
            .Where(o => request["filter"] == null || Matches(o, request["filter"].AsObject()))
            .ToList();
        var page = int.Parse(query["page"] ?? "1");
        var size = int.Parse(query["pageSize"] ?? "50");
        var expand = request["expand"]?.AsArray().Select(x => (string)x).ToArray() ?? Array.Empty<string>();
        return new JsonObject
        {
            ["hitCount"] = hits.Count,
            ["hits"] = new JsonArray(hits.Skip((page - 1) * size).Take(size).Select(h => (JsonNode)new JsonObject { ["result"] = View(h, expand) }).ToArray())
        };
    }

    private bool IsOfType(string definition_id, string searched_id)
    {
        for (var id = definition_id; id != null; id = (string)_store.Find("definitions", id)?["superType"]?["id"])
            if (id == searched_id)
                return true;
        return false;
    }

    private bool Matches(JsonObject value, JsonObject filter)
    {
        switch ((string)filter["type"])
        {
            case "conjunction":
                var results = filter["expressions"].AsArray().Select(e => Matches(value, e.AsObject()));
                return string.Equals((string)filter["conjunction"], "or", StringComparison.OrdinalIgnoreCase) ? results.Any(x => x) : results.All(x => x);
            case "group":
                return Matches(value, filter["expression"].AsObject());
            default:
                var field = _store.Find("fields", (string)filter["field"]["id"]) ?? throw new ApiError(400, "No field " + filter["field"]["id"]);
                var label = (string)_store.Find("operators", (string)filter["operator"]["id"])?["label"] ?? throw new ApiError(400, "No operator " + filter["operator"]["id"]);
                var wanted = (string)filter["value"]?["value"] ?? "";
                return FieldValues(value, field).Any(v => Compare(label, v ?? "", wanted));
        }
    }

    /// <summary>A field's values on an object: the system fields (object id, name, parent id) or its catalogue values.</summary>
    private static IEnumerable<string> FieldValues(JsonObject value, JsonObject field)
    {
        switch ((string)field["system"])
        {
            case "id": return new[] { (string)value["id"] };
            case "name": return new[] { (string)value["name"] };
            case "parent": return new[] { (string)value["parent"]?["id"] };
        }
        return value["fields"].AsArray().SelectMany(c => c["fieldValues"].AsArray())
            .Where(f => (string)f["field"]["id"] == (string)field["id"]).SelectMany(f => f["values"].AsArray().Select(v => (string)v["value"]));
    }

    private static bool Compare(string label, string actual, string wanted) => label switch
    {
        "is" => string.Equals(actual, wanted, StringComparison.OrdinalIgnoreCase),
        "is exactly" => actual == wanted,
        "contains" => actual.Contains(wanted, StringComparison.OrdinalIgnoreCase),
        "begins" => actual.StartsWith(wanted, StringComparison.OrdinalIgnoreCase),
        "ends" => actual.EndsWith(wanted, StringComparison.OrdinalIgnoreCase),
        _ => throw new ApiError(400, "Unknown operator " + label)
    };
}

public sealed class ApiError : Exception
{
    public ApiError(int status, string message) : base(message) { Status = status; }
    public int Status { get; }
}

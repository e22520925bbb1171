// Stands in for the Objective ECM server's repository: the objects (users, type definitions, catalogues, fields,
// operators, folders, files, documents and their versions) as JSON, and the versions' content, kept in a data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace ObjectiveEcmServer;

public sealed class Store
{
    private readonly string _folder;
    private readonly JsonObject _data;

    public Store(string folder)
    {
        _folder = folder;
        Directory.CreateDirectory(Path.Combine(folder, "content"));
        var file = Path.Combine(folder, "store.json");
        _data = File.Exists(file) ? JsonNode.Parse(File.ReadAllText(file)).AsObject() : new JsonObject();
        foreach (var list in new[] { "users", "definitions", "catalogues", "fields", "operators", "objects" })
            if (_data[list] == null)
                _data[list] = new JsonArray();
        _data["next"] ??= 1;
    }

    public object Lock { get; } = new object();

    public IEnumerable<JsonObject> List(string name) => _data[name].AsArray().Select(x => x.AsObject());

    public JsonObject Find(string name, string id) => List(name).FirstOrDefault(x => (string)x["id"] == id);

    /// <summary>Any held object, definition, catalogue, field or user by its id.</summary>
    public JsonObject FindAny(string id) =>
        Find("objects", id) ?? Find("definitions", id) ?? Find("catalogues", id) ?? Find("fields", id) ?? Find("users", id);

    public string NewId(string prefix)
    {
        var next = (int)_data["next"];
        _data["next"] = next + 1;
        return prefix + "A" + (1000 + next);
    }

    public void Add(JsonObject value) => _data["objects"].AsArray().Add(value);

    public void Save() => File.WriteAllText(Path.Combine(_folder, "store.json"), _data.ToJsonString(new JsonSerializerOptions { WriteIndented = true }));

    public string ContentPath(string version_id) => Path.Combine(_folder, "content", version_id);
}

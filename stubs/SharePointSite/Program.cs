// Stands in for a SharePoint 2013 site collection on 127.0.0.1: answers the JSON calls of the client object model
// stand-in under /_stub/ (Basic sign-in as the seeded user, or the seeded bearer token), takes its content from
// POST /_site/seed and shows it at GET /_site/state. Start: dotnet SharePointSite.dll <port>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Xml;
using System.Xml.Linq;
using SharePointSite;

var port = int.Parse(args[0]);
var listener = new HttpListener();
listener.Prefixes.Add($"http://127.0.0.1:{port}/");
listener.Start();
var json_options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
var site = new Site();
var gate = new object();
Console.WriteLine($"SharePoint site stand-in listening on http://127.0.0.1:{port}/");

while (true)
{
    var http = listener.GetContext();
    try
    {
        lock (gate)
            Handle(http);
    }
    catch (SiteException ex)
    {
        Reply(http, ex.Status, Encoding.UTF8.GetBytes(new JsonObject { ["type"] = ex.Type, ["message"] = ex.Message }.ToJsonString()), "application/json");
    }
    catch (Exception ex)
    {
        Reply(http, 500, Encoding.UTF8.GetBytes(new JsonObject { ["type"] = ex.GetType().FullName, ["message"] = ex.Message }.ToJsonString()), "application/json");
    }
}

void Handle(HttpListenerContext http)
{
    var request = http.Request;
    var path = request.Url.AbsolutePath;
    var q = request.QueryString;
    byte[] body;
    using (var ms = new MemoryStream()) { request.InputStream.CopyTo(ms); body = ms.ToArray(); }

    if (path == "/_site/seed")
    {
        site = JsonSerializer.Deserialize<Site>(body, json_options);
        Json(http, new JsonObject());
        return;
    }
    if (path == "/_site/state")
    {
        Reply(http, 200, JsonSerializer.SerializeToUtf8Bytes(site), "application/json");
        return;
    }
    if (!SignedIn(request.Headers["Authorization"]))
    {
        Reply(http, 401, Array.Empty<byte>(), "text/plain");
        return;
    }

    var host = $"{request.Url.Scheme}://{request.Url.Authority}";
    switch (path.Substring("/_stub/".Length))
    {
        case "weburl":
            var page = Uri.UnescapeDataString(new Uri(q["page"]).AbsolutePath).TrimEnd('/');
            var found = site.Webs.Where(w => page == w.Url || page.StartsWith(w.Url + "/", StringComparison.OrdinalIgnoreCase))
                .OrderByDescending(w => w.Url.Length).FirstOrDefault() ?? throw NotFound("System.IO.FileNotFoundException", "No web at " + page);
            Json(http, new JsonObject { ["Url"] = host + found.Url });
            break;
        case "web":
            Json(http, WebJson(Web(q["web"])));
            break;
        case "webs":
            var parent = Web(q["web"]).Url;
            Json(http, new JsonArray(site.Webs.Where(w => w.Url.StartsWith(parent + "/") && !w.Url.Substring(parent.Length + 1).Contains('/')).Select(WebJson).ToArray()));
            break;
        case "lists":
            var web = Web(q["web"]);
            Json(http, new JsonArray(web.Lists.Select(l => (JsonNode)new JsonObject
            {
                // Every list is reported as not hidden, not a catalog and not an application list,
                // whatever it holds. SharePoint reports each list's own flags; a catalog such as
                // the master page gallery, for instance, has IsCatalog true.
                ["Id"] = l.Id, ["Title"] = l.Title, ["Description"] = l.Description, ["BaseType"] = l.BaseType,
                ["Hidden"] = false, ["IsCatalog"] = false, ["IsApplicationList"] = false,
                ["RootFolder"] = new JsonObject { ["Name"] = l.RootFolder.Split('/').Last(), ["ServerRelativeUrl"] = web.Url + "/" + l.RootFolder }
            }).ToArray()));
            break;
        case "fields":
            Json(http, new JsonArray(Lists(q["web"], q["list"]).SelectMany(l => l.Fields).DistinctBy(f => f.Id).Select(FieldJson).ToArray()));
            break;
        case "contenttypes":
            Json(http, new JsonArray(Lists(q["web"], q["list"]).SelectMany(l => l.ContentTypes.Select(c => (List: l, Type: c))).DistinctBy(t => t.Type.Id).Select(t => (JsonNode)new JsonObject
            {
                // Each content type is reported as not hidden and in the fixed group "Document
                // Content Types". SharePoint gives each content type its own Hidden flag and
                // group.
                ["Id"] = t.Type.Id, ["Name"] = t.Type.Name, ["Hidden"] = false,
                ["SchemaXml"] = new XElement("ContentType", new XAttribute("ID", t.Type.Id), new XAttribute("Name", t.Type.Name), new XAttribute("Group", "Document Content Types"),
                    new XElement("Fields", t.Type.Fields.Select(n => FieldXml(Field(t.List, n))))).ToString(SaveOptions.DisableFormatting),
                ["Fields"] = new JsonArray(t.Type.Fields.Select(n => FieldJson(Field(t.List, n))).ToArray()),
                ["WorkflowAssociations"] = new JsonArray(t.Type.Workflows.Select(WorkflowJson).ToArray())
            }).ToArray()));
            break;
        case "file":
            var file = Item(q["path"]);
            if (file.Item.IsFolder) throw NotFound("System.IO.FileNotFoundException", "File Not Found.");
            Json(http, FileJson(file.Item));
            break;
        case "folder":
            var folder_path = q["path"].TrimEnd('/');
            var root = site.Webs.SelectMany(w => w.Lists.Select(l => w.Url + "/" + l.RootFolder)).FirstOrDefault(r => Same(r, folder_path));
            if (root == null && !Item(folder_path).Item.IsFolder) throw NotFound("System.IO.FileNotFoundException", "File Not Found.");
            Json(http, new JsonObject { ["Name"] = folder_path.Split('/').Last(), ["ServerRelativeUrl"] = root ?? Item(folder_path).Item.Path });
            break;
        case "item":
            var (item_list, item) = q["path"] != null ? Item(q["path"]) : ListItem(q["web"], q["list"], int.Parse(q["id"]));
            Json(http, ItemJson(item_list, item));
            break;
        case "children":
            var (children_list, _) = ListOf(q["path"]);
            Json(http, new JsonArray(children_list.Items.Where(i => Same(ParentOf(i.Path), q["path"].TrimEnd('/'))).Select(i => ItemJson(children_list, i)).ToArray()));
            break;
        case "items":
            var items_list = Lists(q["web"], q["list"]).Single();
            Json(http, new JsonArray(items_list.Items.Where(i => !i.IsFolder).Select(i => ItemJson(items_list, i)).ToArray()));
            break;
        case "content" when request.HttpMethod == "GET":
            var content = Item(q["path"]).Item;
            Reply(http, 200, content.Versions.Last().Content, "application/octet-stream");
            break;
        case "content":
            Json(http, FileJson(Save(q["path"], body, q["overwrite"] == "True" || q["overwrite"] == "true")));
            break;
        case "checkout":
            var checkout = Item(q["path"]).Item;
            if (checkout.CheckedOut) throw Error("Microsoft.SharePoint.SPFileCheckOutException", "The file is already checked out.");
            checkout.CheckedOut = true;
            Json(http, FileJson(checkout));
            break;
        case "checkin":
            var checkin = Item(q["path"]).Item;
            if (!checkin.CheckedOut) throw Error("Microsoft.SharePoint.SPFileCheckOutException", "The file is not checked out.");
            checkin.CheckedOut = false;
            checkin.Versions.Last().Comment = q["comment"];
            Json(http, FileJson(checkin));
            break;
        case "update":
            var (update_list, update_item) = Item(q["path"]);
            SetFields(update_list, update_item, body);
            Json(http, ItemJson(update_list, update_item));
            break;
        case "delete":
            var (delete_list, delete_item) = Item(q["path"]);
            delete_list.Items.RemoveAll(i => i == delete_item || i.Path.StartsWith(delete_item.Path + "/", StringComparison.OrdinalIgnoreCase));
            Json(http, new JsonObject());
            break;
        case "additem":
            var add_list = Lists(q["web"], q["list"]).Single();
            var add_web = Web(q["web"]);
            // The new id is one above the list's current highest, so deleting the top item lets
            // its id be handed out again. For example, with items 1 and 3 left after deleting 4,
            // the next id is 4. SharePoint never reuses a list item id.
            var id = add_list.Items.Select(i => i.Id).DefaultIfEmpty(0).Max() + 1;
            var is_folder = q["type"] == "Folder";
            var add_path = is_folder ? q["folder"].TrimEnd('/') + "/" + q["leaf"] : add_web.Url + "/" + add_list.RootFolder + "/" + id + "_.000";
            if (add_list.Items.Any(i => Same(i.Path, add_path))) throw Error("Microsoft.SharePoint.SPException", $"A file or folder with the name {add_path} already exists.");
            var added = new ItemInfo { Id = id, Path = add_path, IsFolder = is_folder };
            SetFields(add_list, added, body);
            add_list.Items.Add(added);
            Json(http, ItemJson(add_list, added));
            break;
        case "users":
            Json(http, new JsonArray(site.Users.Select(UserJson).ToArray()));
            break;
        case "user":
            var login = q["login"];
            Json(http, UserJson(site.Users.FirstOrDefault(u => Same(u.LoginName, login) || Same(u.Email, login))
                ?? throw NotFound("Microsoft.SharePoint.SPException", $"The user '{login}' does not exist.")));
            break;
        case "groups":
            Json(http, new JsonArray(site.Groups.Select(g => (JsonNode)new JsonObject
            {
                ["Id"] = g.Id, ["Title"] = g.Title, ["LoginName"] = g.Title, ["PrincipalType"] = 8,
                ["Users"] = new JsonArray(site.Users.Where(u => g.Members.Contains(u.LoginName)).Select(UserJson).ToArray())
            }).ToArray()));
            break;
        case "roles":
            Json(http, new JsonArray(site.Roles.Select(r => (JsonNode)r).ToArray()));
            break;
        case "terms":
            var term_set = site.TermSets.FirstOrDefault(t => t.Id == Guid.Parse(q["termset"])) ?? throw NotFound("System.ArgumentException", "Term set not found.");
            Json(http, new JsonArray(term_set.Terms.Select(t => (JsonNode)new JsonObject { ["Id"] = t.Id, ["Name"] = t.Name }).ToArray()));
            break;
        case "workflows":
            Json(http, new JsonArray(Lists(q["web"], q["list"]).Single().Workflows.Select(WorkflowJson).ToArray()));
            break;
        case "startworkflow":
            // The run is recorded without checking that the subscription or the item exists.
            // SharePoint refuses to start a workflow for an unknown subscription.
            site.WorkflowRuns.Add(new WorkflowRun { Subscription = Guid.Parse(q["subscription"]), Item = int.Parse(q["item"]), Payload = Encoding.UTF8.GetString(body) });
            Json(http, new JsonObject());
            break;
        default:
            throw NotFound("System.NotSupportedException", "No such call: " + path);
    }
}

bool SignedIn(string authorization)
{
    if (authorization == null) return false;
    // A bearer token is only compared with the seeded string. SharePoint validates an OAuth
    // token's issuer, signature and expiry instead.
    if (authorization.StartsWith("Bearer ")) return site.Token != null && authorization.Substring(7) == site.Token;
    if (!authorization.StartsWith("Basic ")) return false;
    var pair = Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(6))).Split(':', 2);
    var user = pair[0].Contains('\\') ? pair[0].Split('\\')[1] : pair[0];
    return Same(user, site.User) && pair[1] == site.Password;
}

ItemInfo Save(string path, byte[] content, bool overwrite)
{
    var (list, _) = ListOf(path);
    var existing = list.Items.FirstOrDefault(i => Same(i.Path, path));
    if (existing != null)
    {
        if (!overwrite) throw Error("Microsoft.SharePoint.SPFileExistsException", $"A file with the name {path} already exists.");
        existing.Versions.Add(new FileVersion { Content = content });
        return existing;
    }
    var parent = ParentOf(path);
    var web = site.Webs.First(w => w.Lists.Contains(list));
    if (!Same(parent, web.Url + "/" + list.RootFolder) && !list.Items.Any(i => i.IsFolder && Same(i.Path, parent)))
        throw NotFound("System.IO.DirectoryNotFoundException", "Folder not found: " + parent);
    // The id is again max plus one, as in additem, so a deleted top id comes back here too, unlike
    // in SharePoint.
    var item = new ItemInfo
    {
        Id = list.Items.Select(i => i.Id).DefaultIfEmpty(0).Max() + 1,
        Path = path,
        Fields = new Dictionary<string, string> { ["ContentTypeId"] = list.ContentTypes.FirstOrDefault()?.Id },
        Versions = new List<FileVersion> { new FileVersion { Content = content } }
    };
    list.Items.Add(item);
    return item;
}

void SetFields(ListInfo list, ItemInfo item, byte[] body)
{
    var fields = body.Length == 0 ? new Dictionary<string, string>() : JsonSerializer.Deserialize<Dictionary<string, string>>(body);
    foreach (var (name, value) in fields)
    {
        if (name != "Title" && name != "ContentTypeId" && !list.Fields.Any(f => f.Name == name))
            throw Error("System.ArgumentException", $"Column '{name}' does not exist. It may have been deleted by another user.");
        if (name == "ContentTypeId" && !list.ContentTypes.Any(c => c.Id == value))
            throw Error("System.ArgumentException", $"Content type '{value}' is not in the list.");
        // Values are stored as the strings given, with no check against the column's type, choices
        // or Required flag. SharePoint rejects, for example, text in a Number column.
        item.Fields[name] = value;
    }
}

WebInfo Web(string url) => site.Webs.FirstOrDefault(w => Same(w.Url, (url ?? "").TrimEnd('/'))) ?? throw NotFound("System.IO.FileNotFoundException", "No web at " + url);

IEnumerable<ListInfo> Lists(string web, string list)
    => string.IsNullOrEmpty(list) ? Web(web).Lists : Web(web).Lists.Where(l => l.Id == Guid.Parse(list)).DefaultIfEmpty(null).Select(l => l ?? throw NotFound("System.ArgumentException", "List does not exist."));

(ListInfo List, WebInfo Web) ListOfPath(string path)
    => site.Webs.SelectMany(w => w.Lists.Select(l => (List: l, Web: w)))
        .FirstOrDefault(t => Same(path.TrimEnd('/'), t.Web.Url + "/" + t.List.RootFolder) || path.StartsWith(t.Web.Url + "/" + t.List.RootFolder + "/", StringComparison.OrdinalIgnoreCase));

(ListInfo List, WebInfo Web) ListOf(string path)
    => ListOfPath(path) is { List: not null } found ? found : throw NotFound("System.IO.FileNotFoundException", "File Not Found.");

(ListInfo List, ItemInfo Item) Item(string path)
{
    var (list, _) = ListOf(path);
    return (list, list.Items.FirstOrDefault(i => Same(i.Path, path.TrimEnd('/'))) ?? throw NotFound("System.IO.FileNotFoundException", "File Not Found."));
}

(ListInfo List, ItemInfo Item) ListItem(string web, string list_id, int id)
{
    var list = Lists(web, list_id).Single();
    return (list, list.Items.FirstOrDefault(i => i.Id == id) ?? throw NotFound("System.ArgumentException", "Item does not exist."));
}

FieldInfo Field(ListInfo list, string name) => list.Fields.FirstOrDefault(f => f.Name == name) ?? new FieldInfo { Name = name, Title = name };

string ParentOf(string path) => path.TrimEnd('/').Substring(0, path.TrimEnd('/').LastIndexOf('/'));

static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

JsonNode WebJson(WebInfo w) => new JsonObject { ["Id"] = w.Id, ["Title"] = w.Title, ["ServerRelativeUrl"] = w.Url.Length == 0 ? "/" : w.Url };

XElement FieldXml(FieldInfo f) => new XElement("Field",
    new XAttribute("ID", f.Id.ToString("B")), new XAttribute("Name", f.Name), new XAttribute("StaticName", f.Name),
    new XAttribute("DisplayName", f.Title ?? f.Name), new XAttribute("Type", f.Type), new XAttribute("Required", f.Required ? "TRUE" : "FALSE"),
    f.Hidden ? new XAttribute("Hidden", "TRUE") : null,
    f.LookupList != null ? new XAttribute("List", f.LookupList.Value.ToString("B")) : null,
    f.ShowField != null ? new XAttribute("ShowField", f.ShowField) : null,
    f.SspId != null ? new XAttribute("SSPID", f.SspId) : null,
    f.TermSetId != null ? new XAttribute("TERMSETID", f.TermSetId) : null,
    f.Choices != null ? new XElement("CHOICES", f.Choices.Select(c => new XElement("CHOICE", c))) : null);

JsonNode FieldJson(FieldInfo f) => new JsonObject
{
    ["Id"] = f.Id, ["InternalName"] = f.Name, ["Title"] = f.Title ?? f.Name, ["Hidden"] = f.Hidden,
    ["SchemaXml"] = FieldXml(f).ToString(SaveOptions.DisableFormatting)
};

JsonNode FileJson(ItemInfo i) => new JsonObject
{
    ["Name"] = i.Path.Split('/').Last(), ["Title"] = i.Fields.GetValueOrDefault("Title"), ["ServerRelativeUrl"] = i.Path,
    ["CheckOutType"] = i.CheckedOut ? 0 : 2
};

JsonNode ItemJson(ListInfo list, ItemInfo i)
{
    var fields = new JsonObject
    {
        ["ID"] = i.Id, ["Id"] = i.Id, ["UniqueId"] = i.UniqueId, ["FileRef"] = i.Path, ["FileLeafRef"] = i.Path.Split('/').Last(),
        ["Title"] = i.Fields.GetValueOrDefault("Title") ?? (list.BaseType == 1 ? i.Path.Split('/').Last() : null)
    };
    foreach (var (name, value) in i.Fields.Where(f => f.Key != "Title"))
        fields[name] = value;
    return new JsonObject { ["Id"] = i.Id, ["FileSystemObjectType"] = i.IsFolder ? 1 : 0, ["Fields"] = fields };
}

JsonNode UserJson(UserInfo u) => new JsonObject { ["Id"] = u.Id, ["LoginName"] = u.LoginName, ["Title"] = u.Title, ["Email"] = u.Email, ["PrincipalType"] = 1 };

JsonNode WorkflowJson(WorkflowInfo w) => new JsonObject { ["Id"] = w.Id, ["Name"] = w.Name, ["Description"] = w.Description, ["Enabled"] = w.Enabled, ["AllowManual"] = w.AllowManual };

void Json(HttpListenerContext http, JsonNode node) => Reply(http, 200, Encoding.UTF8.GetBytes(node.ToJsonString()), "application/json");

static void Reply(HttpListenerContext http, int status, byte[] body, string content_type)
{
    http.Response.StatusCode = status;
    http.Response.ContentType = content_type;
    http.Response.ContentLength64 = body.Length;
    http.Response.OutputStream.Write(body);
    http.Response.Close();
}

static SiteException NotFound(string type, string message) => new SiteException(404, type, message);
static SiteException Error(string type, string message) => new SiteException(500, type, message);

class SiteException : Exception
{
    public SiteException(int status, string type, string message) : base(message) { Status = status; Type = type; }
    public int Status { get; }
    public string Type { get; }
}

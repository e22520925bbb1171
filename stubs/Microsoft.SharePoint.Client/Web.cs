// Stands in for Microsoft.SharePoint.Client.Web, List, Field and ContentType with their collections: read from the
// stand-in site's webs, lists, columns and content types.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Microsoft.SharePoint.Client
{
    public enum BaseType { None = -1, GenericList = 0, DocumentLibrary = 1, Unused = 2, DiscussionBoard = 3, Survey = 4, Issue = 5 }

    public class SubwebQuery { }

    public class Web : ClientObject
    {
        readonly string _url;

        internal Web(ClientContext context, string server_relative_url, JObject data = null) : base(context, data) { _url = server_relative_url; }

        protected override JObject Fetch() => (JObject)Ctx.Call("GET", "web", Q("web", _url));

        public static Uri WebUrlFromPageUrlDirect(ClientContext context, Uri page_url)
            => new Uri((string)context.Call("GET", "weburl", Q("page", page_url.AbsoluteUri))["Url"]);

        public Guid Id => (Guid)P("Id");
        public string Title => (string)P("Title");
        public string ServerRelativeUrl => _url.Length == 0 ? "/" : _url;

        public FieldCollection Fields => new FieldCollection(Ctx, _url, null);
        /// <summary>
        /// AvailableFields gives the same collection as Fields here, only the web's own columns. In
        /// SharePoint, AvailableFields also takes in the columns the web inherits from its parent
        /// webs.
        /// </summary>
        public FieldCollection AvailableFields => Fields;
        public ContentTypeCollection AvailableContentTypes => new ContentTypeCollection(Ctx, _url, null);
        public ListCollection Lists => new ListCollection(Ctx, _url);
        public GroupCollection SiteGroups => new GroupCollection(Ctx, _url);
        public UserCollection SiteUsers => new UserCollection(Ctx, _url);
        public RoleDefinitionCollection RoleDefinitions => new RoleDefinitionCollection(Ctx, _url);

        public File GetFileByServerRelativeUrl(string server_relative_url) => new File(Ctx, server_relative_url);
        public Folder GetFolderByServerRelativeUrl(string server_relative_url) => new Folder(Ctx, server_relative_url);
        /// <summary>
        /// The SubwebQuery is ignored here, so no filter is applied to the webs returned. In
        /// SharePoint, the query's filters narrow the result.
        /// </summary>
        public WebCollection GetSubwebsForCurrentUser(SubwebQuery query) => new WebCollection(Ctx, _url);
        public User EnsureUser(string login_name) => new User(Ctx, _url, login_name);
    }

    public class WebCollection : ClientObjectCollection<Web>
    {
        readonly string _web;
        internal WebCollection(ClientContext context, string web) : base(context) { _web = web; }
        protected override IEnumerable<Web> FetchItems()
            => Ctx.Call("GET", "webs", Q("web", _web)).Select(w => new Web(Ctx, (string)w["ServerRelativeUrl"], (JObject)w));
    }

    public class List : ClientObject
    {
        readonly string _web;
        readonly Guid _id;
        internal List(ClientContext context, string web, JObject data, Guid id = default) : base(context, data) { _web = web; _id = data == null ? id : (Guid)data["Id"]; }

        protected override JObject Fetch()
            => (JObject)Ctx.Call("GET", "lists", Q("web", _web)).FirstOrDefault(l => (Guid)l["Id"] == _id)
               ?? throw new ServerException("List does not exist.", "System.ArgumentException");

        public Guid Id => _id;
        public string Title => (string)P("Title");
        public string Description => (string)P("Description");
        public BaseType BaseType => (BaseType)(int)P("BaseType");
        public bool Hidden => (bool)P("Hidden");
        public bool IsCatalog => (bool)P("IsCatalog");
        public bool IsApplicationList => (bool)P("IsApplicationList");
        public Folder RootFolder => new Folder(Ctx, (string)P("RootFolder")["ServerRelativeUrl"], (JObject)P("RootFolder"));
        public FieldCollection Fields => new FieldCollection(Ctx, _web, Id);
        public ContentTypeCollection ContentTypes => new ContentTypeCollection(Ctx, _web, Id);
        public Workflow.WorkflowAssociationCollection WorkflowAssociations => new Workflow.WorkflowAssociationCollection(Ctx, _web, Id);

        public ListItem AddItem(ListItemCreationInformation information) => new ListItem(Ctx, _web, Id, information);
        /// <summary>
        /// The CamlQuery is not passed on here. In SharePoint, its view XML filters, orders and
        /// limits the items returned.
        /// </summary>
        public ListItemCollection GetItems(CamlQuery query) => new ListItemCollection(Ctx, _web, Id);
    }

    public class ListCollection : ClientObjectCollection<List>
    {
        readonly string _web;
        internal ListCollection(ClientContext context, string web) : base(context) { _web = web; }
        protected override IEnumerable<List> FetchItems()
            => Ctx.Call("GET", "lists", Q("web", _web)).Select(l => new List(Ctx, _web, (JObject)l));
        public List GetById(Guid id) => new List(Ctx, _web, null, id);
    }

    public class Field : ClientObject
    {
        internal Field(ClientRuntimeContext context, JObject data) : base(context, data) { }
        internal JObject Fetched() { Refresh(); return _data; }

        public Guid Id => (Guid)P("Id");
        public string InternalName => (string)P("InternalName");
        public string Title => (string)P("Title");
        public bool Hidden => (bool)P("Hidden");
        public string SchemaXml => (string)P("SchemaXml");
    }

    public class FieldCollection : ClientObjectCollection<Field>
    {
        readonly string _web;
        readonly Guid? _list;
        readonly JArray _fields;
        internal FieldCollection(ClientContext context, string web, Guid? list) : base(context) { _web = web; _list = list; }
        internal FieldCollection(ClientContext context, JArray fields) : base(context) { _fields = fields; }

        protected override IEnumerable<Field> FetchItems()
            => (_fields ?? Ctx.Call("GET", "fields", Q("web", _web, "list", _list?.ToString()))).Select(f => new Field(Ctx, (JObject)f));

        public Field GetById(Guid id) => Lazy(f => f.Id == id, id.ToString());
        public Field GetByInternalNameOrTitle(string name) => Lazy(f => f.InternalName == name || f.Title == name, name);

        Field Lazy(Func<Field, bool> match, string name) => new LazyField(Ctx, () => FetchItems().FirstOrDefault(match)
            ?? throw new ServerException($"Column '{name}' does not exist.", "System.ArgumentException"));

        class LazyField : Field
        {
            readonly Func<Field> _find;
            internal LazyField(ClientContext context, Func<Field> find) : base(context, null) { _find = find; }
            protected override JObject Fetch() => _find().Fetched();
        }
    }

    public class ContentTypeId
    {
        public ContentTypeId(string id) { StringValue = id; }
        public string StringValue { get; }
        public override string ToString() => StringValue;
    }

    public class ContentType : ClientObject
    {
        readonly Func<JObject> _find;
        internal ContentType(ClientRuntimeContext context, JObject data, Func<JObject> find = null) : base(context, data) { _find = find; }
        protected override JObject Fetch() => _find != null ? _find() : _data;

        public ContentTypeId Id => new ContentTypeId((string)P("Id"));
        public string Name => (string)P("Name");
        public bool Hidden => (bool)P("Hidden");
        public string SchemaXml => (string)P("SchemaXml");
        public FieldCollection Fields => new FieldCollection(Ctx, (JArray)P("Fields"));
        public Workflow.WorkflowAssociationCollection WorkflowAssociations => new Workflow.WorkflowAssociationCollection(Ctx, (JArray)P("WorkflowAssociations"));
    }

    public class ContentTypeCollection : ClientObjectCollection<ContentType>
    {
        readonly string _web;
        readonly Guid? _list;
        internal ContentTypeCollection(ClientContext context, string web, Guid? list) : base(context) { _web = web; _list = list; }
        JToken All() => Ctx.Call("GET", "contenttypes", Q("web", _web, "list", _list?.ToString()));
        protected override IEnumerable<ContentType> FetchItems() => All().Select(c => new ContentType(Ctx, (JObject)c));
        public ContentType GetById(string id) => new ContentType(Ctx, null, () => (JObject)All().FirstOrDefault(c => (string)c["Id"] == id)
            ?? throw new ServerException($"Content type '{id}' does not exist.", "System.ArgumentException"));
    }
}

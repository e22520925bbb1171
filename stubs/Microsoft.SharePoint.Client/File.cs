// Stands in for Microsoft.SharePoint.Client.File, Folder, ListItem and their creation/information classes: files,
// folders, versions, check-out and column values kept by the stand-in site.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Microsoft.SharePoint.Client
{
    public enum CheckOutType { Online = 0, Offline = 1, None = 2 }
    public enum CheckinType { MinorCheckIn = 0, MajorCheckIn = 1, OverwriteCheckIn = 2 }
    public enum FileSystemObjectType { Invalid = -1, File = 0, Folder = 1, Web = 2 }

    public class FileSaveBinaryInformation { public Stream ContentStream { get; set; } }

    public class FileCreationInformation
    {
        public Stream ContentStream { get; set; }
        public bool Overwrite { get; set; }
        public string Url { get; set; }
    }

    public class ListItemCreationInformation
    {
        public FileSystemObjectType UnderlyingObjectType { get; set; } = FileSystemObjectType.File;
        public string LeafName { get; set; }
        public string FolderUrl { get; set; }
    }

    public class CamlQuery
    {
        /// <summary>
        /// In this stub the query carries no view at all, whereas CSOM's CreateAllItemsQuery builds
        /// a recursive all-items view.
        /// </summary>
        public static CamlQuery CreateAllItemsQuery() => new CamlQuery();
    }

    public class File : ClientObject
    {
        internal readonly string Path;
        readonly JObject _item;
        internal File(ClientContext context, string path, JObject item = null) : base(context) { Path = path; _item = item; }

        protected override JObject Fetch() => (JObject)Ctx.Call("GET", "file", Q("path", Path));
        protected override void Delete() => Ctx.Call("POST", "delete", Q("path", Path));

        public string Name => (string)P("Name");
        public string Title => (string)P("Title");
        public string ServerRelativeUrl => (string)P("ServerRelativeUrl");
        public CheckOutType CheckOutType => (CheckOutType)(int)P("CheckOutType");
        public ListItem ListItemAllFields => new ListItem(Ctx, Path, _item);

        public ClientResult<Stream> OpenBinaryStream()
        {
            var result = new ClientResult<Stream>();
            Ctx.Queue(() => result.Value = new MemoryStream((byte[])((JValue)Ctx.Call("GET", "content", Q("path", Path))).Value));
            return result;
        }

        public void CheckOut() => Ctx.Queue(() => Ctx.Call("POST", "checkout", Q("path", Path)));
        public void CheckIn(string comment, CheckinType type) => Ctx.Queue(() => Ctx.Call("POST", "checkin", Q("path", Path, "comment", comment, "type", type.ToString())));

        public void SaveBinary(FileSaveBinaryInformation information)
            => Ctx.Queue(() => _data = (JObject)Ctx.Call("POST", "content", Q("path", Path, "overwrite", "true"), ReadAll(information.ContentStream)));

        internal static byte[] ReadAll(Stream stream)
        {
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            return ms.ToArray();
        }
    }

    public class FileCollection : ClientObjectCollection<File>
    {
        readonly string _folder;
        internal FileCollection(ClientContext context, string folder) : base(context) { _folder = folder; }

        protected override IEnumerable<File> FetchItems()
            => Ctx.Call("GET", "children", Q("path", _folder)).Where(i => (int)i["FileSystemObjectType"] == (int)FileSystemObjectType.File)
                .Select(i => new File(Ctx, (string)i["Fields"]["FileRef"], (JObject)i));

        public File Add(FileCreationInformation information)
        {
            var path = information.Url.StartsWith("/") ? information.Url : _folder.TrimEnd('/') + "/" + information.Url;
            var file = new File(Ctx, path);
            var content = File.ReadAll(information.ContentStream);
            Ctx.Queue(() => Ctx.Call("POST", "content", Q("path", path, "overwrite", information.Overwrite.ToString()), content));
            return file;
        }
    }

    public class Folder : ClientObject
    {
        readonly string _path;
        readonly JObject _item;
        internal Folder(ClientContext context, string path, JObject data = null, JObject item = null) : base(context, data) { _path = path; _item = item; }

        protected override JObject Fetch() => (JObject)Ctx.Call("GET", "folder", Q("path", _path));

        public string Name => (string)P("Name");
        public string ServerRelativeUrl => (string)P("ServerRelativeUrl");
        public ListItem ListItemAllFields => new ListItem(Ctx, _path, _item);
        public FileCollection Files => new FileCollection(Ctx, _path);
        public FolderCollection Folders => new FolderCollection(Ctx, _path);
    }

    public class FolderCollection : ClientObjectCollection<Folder>
    {
        readonly string _folder;
        internal FolderCollection(ClientContext context, string folder) : base(context) { _folder = folder; }

        protected override IEnumerable<Folder> FetchItems()
            => Ctx.Call("GET", "children", Q("path", _folder)).Where(i => (int)i["FileSystemObjectType"] == (int)FileSystemObjectType.Folder)
                .Select(i => new Folder(Ctx, (string)i["Fields"]["FileRef"], null, (JObject)i));
    }

    public class ListItem : ClientObject
    {
        readonly string _path;
        readonly string _web;
        readonly Guid _list;
        readonly ListItemCreationInformation _creation;
        readonly Dictionary<string, object> _changes = new Dictionary<string, object>();

        internal ListItem(ClientContext context, string path, JObject data = null) : base(context, data) { _path = path; }

        internal ListItem(ClientContext context, string web, Guid list, ListItemCreationInformation creation) : base(context)
        {
            _web = web;
            _list = list;
            _creation = creation;
        }

        protected override JObject Fetch()
            => (JObject)Ctx.Call("GET", "item", _path != null ? Q("path", _path) : Q("web", _web, "list", _list.ToString(), "id", (string)_data?["Id"]));

        protected override void Delete()
        {
            if (_path != null) Ctx.Call("POST", "delete", Q("path", _path));
            else if (_data != null) Ctx.Call("POST", "delete", Q("path", (string)_data["Fields"]["FileRef"]));
        }

        public int Id => (int)P("Id");
        public string DisplayName => (string)P("Fields")["Title"] ?? (string)P("Fields")["FileLeafRef"];
        public FileSystemObjectType FileSystemObjectType => (FileSystemObjectType)(int)P("FileSystemObjectType");
        public Dictionary<string, object> FieldValues => ((JObject)P("Fields")).Properties().ToDictionary(p => p.Name, p => ((JValue)p.Value).Value);

        public object this[string field_name]
        {
            get => _changes.TryGetValue(field_name, out var v) ? v
                : field_name == "UniqueId" ? (object)(Guid)P("Fields")[field_name] : ((JValue)P("Fields")[field_name])?.Value;
            set => _changes[field_name] = value;
        }

        public void Update()
        {
            var fields = new JObject();
            foreach (var change in _changes)
                fields[change.Key] = change.Value?.ToString();
            _changes.Clear();
            if (_path == null && _data == null)
                Ctx.Queue(() => _data = (JObject)Ctx.Call("POST", "additem", Q("web", _web, "list", _list.ToString(),
                    "folder", _creation.FolderUrl, "leaf", _creation.LeafName?.TrimStart('/'), "type", _creation.UnderlyingObjectType.ToString()),
                    System.Text.Encoding.UTF8.GetBytes(fields.ToString())));
            else
                Ctx.Queue(() => _data = (JObject)Ctx.Call("POST", "update", _path != null ? Q("path", _path) : Q("path", (string)_data["Fields"]["FileRef"]),
                    System.Text.Encoding.UTF8.GetBytes(fields.ToString())));
        }

        /// <summary>
        /// In this stub the call queues an exception, so ExecuteQuery fails with
        /// NotSupportedException, whereas CSOM breaks the item's permission inheritance.
        /// </summary>
        public void BreakRoleInheritance(bool copy_role_assignments, bool clear_subscopes) => Ctx.Queue(() => throw Unkept("item permissions"));
        public RoleAssignmentCollection RoleAssignments => new RoleAssignmentCollection(Ctx);
        public AttachmentCollection AttachmentFiles => new AttachmentCollection(Ctx);

        internal static NotSupportedException Unkept(string what) => new NotSupportedException($"The stand-in site keeps no {what}");
    }

    public class ListItemCollection : ClientObjectCollection<ListItem>
    {
        readonly string _web;
        readonly Guid _list;
        internal ListItemCollection(ClientContext context, string web, Guid list) : base(context) { _web = web; _list = list; }
        protected override IEnumerable<ListItem> FetchItems()
            => Ctx.Call("GET", "items", Q("web", _web, "list", _list.ToString())).Select(i => new ListItem(Ctx, (string)i["Fields"]["FileRef"], (JObject)i));
    }

    public class AttachmentCreationInformation
    {
        public string FileName { get; set; }
        public Stream ContentStream { get; set; }
    }

    public class Attachment : ClientObject
    {
        internal Attachment(ClientContext context) : base(context) { }
        public string FileName => (string)P("FileName");
    }

    public class AttachmentCollection : ClientObjectCollection<Attachment>
    {
        internal AttachmentCollection(ClientContext context) : base(context) { }
        /// <summary>
        /// In this stub, loading attachments always throws NotSupportedException, unlike CSOM,
        /// which returns the item's attachments.
        /// </summary>
        protected override IEnumerable<Attachment> FetchItems() => throw ListItem.Unkept("attachments");
        /// <summary>
        /// In this stub an Attachment object is returned at once, but the queued work throws on
        /// ExecuteQuery, so the attachment is never added as it would be in CSOM.
        /// </summary>
        public Attachment Add(AttachmentCreationInformation information) { Ctx.Queue(() => throw ListItem.Unkept("attachments")); return new Attachment(Ctx); }
    }
}

// Stand-in for the DocuShare Flex server's repository: objects (folders, documents, versions, users) kept as XML in
// objects.xml of the data folder, their content under content/, and the class schema of classes.xml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace DocuShareFlexServer
{
    /// <summary>A request the repository refuses, with the HTTP status to answer.</summary>
    class StoreException : Exception
    {
        public StoreException(int status, string message) : base(message)
        {
            Status = status;
        }

        public int Status { get; }
    }

    class Store
    {
        public const string FOLDER = "com.xerox.xcm.falcon.Folder";
        public const string DOCUMENT = "com.xerox.xcm.falcon.Document";
        public const string VERSION = "com.xerox.xcm.falcon.Version";
        const string DISPLAYABLE = "com.xerox.xcm.elf.Displayable";
        const string CONTAINABLE = "com.xerox.xcm.falcon.Containable";
        const string OWNED = "com.xerox.xcm.elf.Owned";
        const string CONTENT = "com.xerox.xcm.elf.ContentBearing";
        const string VERSIONABLE = "com.xerox.xcm.falcon.Versionable";

        readonly string _folder;
        readonly XElement _objects;
        readonly Dictionary<string, string> _sessions = new Dictionary<string, string>();

        public Store(string folder)
        {
            _folder = folder;
            _objects = XElement.Load(Path.Combine(folder, "objects.xml"));
            Classes = XElement.Load(Path.Combine(folder, "classes.xml"));
            Directory.CreateDirectory(Path.Combine(folder, "content"));
        }

        public XElement Classes { get; }

        public XElement ClassSchema(string name)
        {
            return Classes.Elements().FirstOrDefault(x => (string)x.Attribute("name") == name) ?? throw new StoreException(404, $"No class {name}");
        }

        /// <summary>Checks a user's password and opens a session; returns its token.</summary>
        public string Login(string username, string password)
        {
            var user = _objects.Elements("User").FirstOrDefault(x => (string)x.Element("username") == username && (string)x.Attribute("password") == password)
                ?? throw new StoreException(401, "Invalid user name or password");
            var token = Guid.NewGuid().ToString("N");
            _sessions[token] = (string)user.Attribute("handle");
            return token;
        }

        /// <summary>The handle of the user whose session the token is.</summary>
        public string User(string token)
        {
            return token != null && _sessions.TryGetValue(token, out var user) ? user : throw new StoreException(401, "Not signed in");
        }

        public string Root => (string)Objects.First(x => Class(x) == FOLDER && Parent(x) == "").Attribute("handle");

        /// <summary>The object as the server shows it (without the user's password).</summary>
        public XElement Get(string handle)
        {
            var copy = new XElement(Find(handle));
            copy.Attribute("password")?.Remove();
            return copy;
        }

        public IEnumerable<XElement> Children(string handle)
        {
            Folder(handle);
            return Objects.Where(x => Parent(x) == handle && Class(x) != VERSION).Select(x => Get((string)x.Attribute("handle")));
        }

        public IEnumerable<XElement> Versions(string handle)
        {
            Find(handle);
            return Objects.Where(x => (string)x.Element("versionOf") == handle).Select(x => Get((string)x.Attribute("handle")));
        }

        /// <summary>
        /// Creates the requested object in the folder: a folder, or (with content) a document, which gets its
        /// first version, owner and content properties; its title defaults to the file name.
        /// </summary>
        public string Create(string parent, XElement request, string user, string file_name = null, string mime_type = null, byte[] content = null)
        {
            Folder(parent);
            var created = new XElement("object", Element(request).Attributes(), Element(request).Elements());
            created.SetAttributeValue("class", (string)created.Attribute("class") ?? (content == null ? FOLDER : DOCUMENT));
            var handle = NewHandle(Class(created));
            created.SetAttributeValue("handle", handle);
            Set(created, CONTAINABLE, "parent", parent);
            if (string.IsNullOrEmpty(Value(created, DISPLAYABLE, "title")))
            {
                Set(created, DISPLAYABLE, "title", file_name);
            }

            _objects.Add(created);
            if (content != null)
            {
                Set(created, OWNED, "owner", user);
                AddVersion(created, content, file_name, mime_type, null);
            }

            Save();
            return handle;
        }

        /// <summary>Adds a version with new content to a document, which then shows that content.</summary>
        public string AddVersion(string handle, XElement request, byte[] content, string file_name, string mime_type)
        {
            var document = Find(handle);
            if (Class(document) != DOCUMENT)
            {
                throw new StoreException(400, $"{handle} is not a document");
            }

            var version = AddVersion(document, content, file_name, mime_type, Value(Element(request), VERSIONABLE, "versionDescription"));
            Save();
            return version;
        }

        string AddVersion(XElement document, byte[] content, string file_name, string mime_type, string description)
        {
            var handle = (string)document.Attribute("handle");
            var number = Objects.Count(x => (string)x.Element("versionOf") == handle) + 1;
            var version = new XElement("object", new XAttribute("handle", NewHandle(VERSION)), new XAttribute("class", VERSION),
                new XElement("versionOf", handle),
                new XElement(VERSIONABLE, new XElement("versionNumber", number), new XElement("versionDescription", description ?? "")));
            _objects.Add(version);
            File.WriteAllBytes(ContentPath((string)version.Attribute("handle")), content);
            File.WriteAllBytes(ContentPath(handle), content);
            Set(document, CONTENT, "sizeInBytes", content.Length.ToString());
            Set(document, CONTENT, "mimetype", mime_type);
            Set(document, CONTENT, "filename", file_name);
            return (string)version.Attribute("handle");
        }

        /// <summary>A document's current content, its file name and mime type.</summary>
        public (byte[] content, string file_name, string mime_type) Content(string handle)
        {
            var document = Find(handle);
            if (!File.Exists(ContentPath(handle)))
            {
                throw new StoreException(404, $"{handle} has no content");
            }

            return (File.ReadAllBytes(ContentPath(handle)), Value(document, CONTENT, "filename") ?? handle, Value(document, CONTENT, "mimetype"));
        }

        /// <summary>Sets the properties the request's object carries, mixin by mixin.</summary>
        public void Update(string handle, XElement request)
        {
            var stored = Find(handle);
            foreach (var mixin in Element(request).Elements())
            {
                foreach (var property in mixin.Elements())
                {
                    Set(stored, mixin.Name.LocalName, property.Name.LocalName, property.Value);
                }
            }

            Save();
        }

        /// <summary>Deletes the object with what it contains and its versions.</summary>
        public void Delete(string handle)
        {
            Find(handle);
            foreach (var dependant in Objects.Where(x => Parent(x) == handle || (string)x.Element("versionOf") == handle).ToList())
            {
                Delete((string)dependant.Attribute("handle"));
            }

            Find(handle).Remove();
            File.Delete(ContentPath(handle));
            Save();
        }

        /// <summary>The objects below root (everywhere when empty) that meet the condition, at most max.</summary>
        public IEnumerable<XElement> Search(XElement condition, string root, int max)
        {
            return Objects.Where(x => (string.IsNullOrEmpty(root) || IsBelow(x, root)) && Meets(x, condition))
                .Take(max).Select(x => Get((string)x.Attribute("handle")));
        }

        bool IsBelow(XElement element, string root)
        {
            for (var parent = Parent(element); parent != ""; parent = Parent(Find(parent)))
            {
                if (parent == root)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// and/or/not combine their children; eq and ne match a property (class, handle, or any element of
        /// that name) against a value with * and ? wildcards, ignoring case; lt, le, gt, ge compare as text.
        /// </summary>
        static bool Meets(XElement element, XElement condition)
        {
            var field = (string)condition.Element("fieldName");
            var value = (string)condition.Element("value") ?? "";
            var actual = field == "class" || field == "handle"
                ? (string)element.Attribute(field)
                : element.Descendants().FirstOrDefault(x => string.Equals(x.Name.LocalName, field, StringComparison.OrdinalIgnoreCase))?.Value;
            var order = string.Compare(actual, value, StringComparison.OrdinalIgnoreCase);
            switch (condition.Name.LocalName)
            {
                case "and": return condition.Elements().All(x => Meets(element, x));
                case "or": return condition.Elements().Any(x => Meets(element, x));
                case "not": return !condition.Elements().Any(x => Meets(element, x));
                case "eq": return actual != null && Wildcard(value).IsMatch(actual);
                case "ne": return actual == null || !Wildcard(value).IsMatch(actual);
                case "lt": return actual != null && order < 0;
                case "le": return actual != null && order <= 0;
                case "gt": return actual != null && order > 0;
                case "ge": return actual != null && order >= 0;
                default: throw new StoreException(400, $"Unknown condition '{condition.Name.LocalName}'");
            }
        }

        static Regex Wildcard(string pattern)
        {
            return new Regex("^" + Regex.Escape(pattern).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }

        IEnumerable<XElement> Objects => _objects.Elements();

        XElement Find(string handle)
        {
            return Objects.FirstOrDefault(x => (string)x.Attribute("handle") == handle) ?? throw new StoreException(404, $"No object {handle}");
        }

        XElement Folder(string handle)
        {
            var folder = Find(handle);
            return Class(folder) == FOLDER ? folder : throw new StoreException(400, $"{handle} is not a folder");
        }

        static XElement Element(XElement request)
        {
            return request.Element("object") ?? throw new StoreException(400, "The request holds no object");
        }

        static string Class(XElement element) => (string)element.Attribute("class");

        static string Parent(XElement element) => Value(element, CONTAINABLE, "parent") ?? "";

        static string Value(XElement element, string mixin, string property) => (string)element.Element(mixin)?.Element(property);

        static void Set(XElement element, string mixin, string property, string value)
        {
            if (element.Element(mixin) == null)
            {
                element.Add(new XElement(mixin));
            }

            element.Element(mixin).SetElementValue(property, value ?? "");
        }

        /// <summary>"Folder-7", "Document-8"...: the last part of the class name and the next free number.</summary>
        string NewHandle(string class_name)
        {
            var next = Objects.Select(x => int.Parse(((string)x.Attribute("handle")).Split('-').Last())).DefaultIfEmpty(0).Max() + 1;
            return class_name.Split('.').Last() + "-" + next;
        }

        string ContentPath(string handle) => Path.Combine(_folder, "content", handle);

        void Save() => _objects.Save(Path.Combine(_folder, "objects.xml"));
    }
}

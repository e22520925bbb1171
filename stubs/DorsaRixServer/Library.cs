// Stand-in for the DorsaRix server's store: domains with folders and documents (with versions, metadata, property
// set values and associations), document types, property sets with field options, flows, groups, coworkers and
// users with their favourites, in <data-folder>/library.xml, saved after every change; version files under files/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace DorsaRixServer
{
    sealed class Library
    {
        private readonly string _folder;
        private readonly XDocument _data;
        private readonly Dictionary<string, XElement> _tickets = new Dictionary<string, XElement>();

        public Library(string folder)
        {
            _folder = Path.GetFullPath(folder);
            _data = XDocument.Load(Path.Combine(_folder, "library.xml"));
        }

        private XElement Root => _data.Root;

        private void Save() => _data.Save(Path.Combine(_folder, "library.xml"));

        private static bool Same(XAttribute attribute, string value) => string.Equals((string)attribute, value, StringComparison.OrdinalIgnoreCase);

        private static XElement List(IEnumerable<XElement> items) => new XElement("list", items);

        #region Users

        public string LogIn(string user, string password)
        {
            var found = Root.Element("users").Elements("user").FirstOrDefault(u => Same(u.Attribute("UserName"), user) && (string)u.Attribute("Password") == password)
                ?? throw new LibraryException(401, $"Login failed for user '{user}'");
            string ticket = Guid.NewGuid().ToString("N");
            _tickets[ticket] = found;
            return ticket;
        }

        public XElement UserOf(string ticket) =>
            ticket != null && _tickets.TryGetValue(ticket, out var user) ? user : throw new LibraryException(401, "Not logged in");

        public void LogOut(string ticket) => _tickets.Remove(ticket);

        public XElement Favourites(XElement user) => List(user.Elements("favourite").Select(f => Find((string)f.Attribute("Path"))).Where(n => n != null).Select(Node));

        public XElement CoWorkers() => List(Root.Element("coworkers").Elements());

        #endregion

        #region Tree

        /// <summary>A path's names; '\' and '/' both separate them.</summary>
        private static string[] Names(string path) => (path ?? "").Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);

        private static string PathOf(XElement node) =>
            node.Name == "domain" ? "\\" + (string)node.Attribute("DomainName") : PathOf(node.Parent) + "\\" + (string)node.Attribute("Name");

        /// <summary>The domain, folder or document at the path, null for none.</summary>
        private XElement Find(string path)
        {
            var names = Names(path);
            var node = Root.Elements("domain").FirstOrDefault(d => names.Length > 0 && Same(d.Attribute("DomainName"), names[0]));
            foreach (var name in names.Skip(1))
            {
                node = node?.Elements().FirstOrDefault(e => (e.Name == "folder" || e.Name == "document") && Same(e.Attribute("Name"), name));
            }
            return node;
        }

        private XElement Container(string path)
        {
            var node = Find(path);
            return node != null && node.Name != "document" ? node : throw new LibraryException(404, "Folder not found: " + path);
        }

        private XElement Document(string path)
        {
            var node = Find(path);
            return node?.Name == "document" ? node : throw new LibraryException(404, "Document not found: " + path);
        }

        private XElement Domain(string name) =>
            Root.Elements("domain").FirstOrDefault(d => Same(d.Attribute("DomainName"), name)) ?? throw new LibraryException(404, "Domain not found: " + name);

        /// <summary>A node as the connector lists it: its attributes and its path.</summary>
        private static XElement Node(XElement node) => new XElement(node.Name, node.Attributes(), new XAttribute("Path", PathOf(node)));

        public XElement Domains() => List(Root.Elements("domain").Select(Node));

        public XElement SubNodes(string path) => List(Container(path).Elements().Where(e => e.Name == "folder" || e.Name == "document").Select(Node));

        public XElement DocumentInfo(string path, string id)
        {
            var document = id == null ? Document(path)
                : Root.Descendants("document").FirstOrDefault(d => (string)d.Attribute("DocumentID") == id) ?? throw new LibraryException(404, "Document not found: " + id);
            var info = Node(document);
            info.Add(new XAttribute("Folder", PathOf(document.Parent)));
            return info;
        }

        private int NextId() => Root.Descendants().Select(e => (int?)e.Attribute("FolderID") ?? (int?)e.Attribute("DocumentID") ?? 0).DefaultIfEmpty().Max() + 1;

        public XElement CreateFolder(string path)
        {
            var names = Names(path);
            var parent = Container(string.Join("\\", names.Take(names.Length - 1)));
            if (Find(path) != null)
            {
                throw new LibraryException(409, "Already exists: " + path);
            }
            var folder = new XElement("folder", new XAttribute("FolderID", NextId()), new XAttribute("Name", names.Last()));
            parent.Add(folder);
            Save();
            return Node(folder);
        }

        public XElement Search(string path, string name, string number, string type, bool ascending)
        {
            var scope = Names(path).Length == 0 ? Root : Container(path);
            bool folders = type == "FOLDERSONLY";
            string pattern = (name ?? "").Trim('*');
            var hits = scope.Descendants(folders ? "folder" : "document")
                .Where(e => ((string)e.Attribute("Name")).IndexOf(pattern, StringComparison.OrdinalIgnoreCase) >= 0)
                .Where(e => string.IsNullOrEmpty(number) || (string)e.Attribute(folders ? "FolderID" : "DocumentID") == number)
                .Select(e => new XElement("hit", new XAttribute("Name", (string)e.Attribute("Name")), new XAttribute("Path", PathOf(folders ? e : e.Parent))));
            return List(ascending ? hits.OrderBy(h => (string)h.Attribute("Name")) : hits.OrderByDescending(h => (string)h.Attribute("Name")));
        }

        #endregion

        #region Documents

        /// <summary>
        /// Stores the content as a new version of the document at the path; without versioning a document of that name
        /// stays as it is and the content becomes a new document under a free name ("a (2).pdf").
        /// </summary>
        public XElement Upload(string path, string comments, bool versioning, byte[] content)
        {
            var names = Names(path);
            var folder = Container(string.Join("\\", names.Take(names.Length - 1)));
            string name = names.Last();
            var document = folder.Elements("document").FirstOrDefault(d => Same(d.Attribute("Name"), name));
            for (int n = 2; document != null && !versioning; n++)
            {
                name = $"{Path.GetFileNameWithoutExtension(names.Last())} ({n}){Path.GetExtension(names.Last())}";
                document = folder.Elements("document").FirstOrDefault(d => Same(d.Attribute("Name"), name));
            }
            if (document == null)
            {
                document = new XElement("document", new XAttribute("DocumentID", NextId()), new XAttribute("Name", name));
                folder.Add(document);
            }
            int number = document.Elements("version").Count() + 1;
            string file = $"files/{document.Attribute("DocumentID").Value}/{number}{Path.GetExtension(name)}";
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(_folder, file)));
            File.WriteAllBytes(Path.Combine(_folder, file), content);
            document.Add(new XElement("version", new XAttribute("Number", number), new XAttribute("Comments", comments ?? ""), new XAttribute("Published", false), new XAttribute("File", file)));
            Save();
            return Node(document);
        }

        public byte[] Download(string path) => File.ReadAllBytes(Path.Combine(_folder, (string)Document(path).Elements("version").Last().Attribute("File")));

        /// <summary>
        /// Sets the document's metadata and property sets after checking them all: a known document type, a flow open to
        /// the document's folder, known property sets and fields with every required field filled; Publish publishes or
        /// withdraws the latest version.
        /// </summary>
        public void SetMetadata(string path, XElement metadata)
        {
            var document = Document(path);
            string type = (string)metadata.Attribute("DocumentTypeID");
            if (type != null && !Root.Elements("documenttype").Any(t => (string)t.Attribute("TypeID") == type))
            {
                throw new LibraryException(400, "Unknown document type: " + type);
            }
            string flow = ((string)metadata.Attribute("Workflow"))?.Split(new[] { "::" }, StringSplitOptions.None)[0];
            if (!string.IsNullOrEmpty(flow) && !document.Ancestors().Elements("flow").Any(f => (string)f.Attribute("FlowDefID") == flow))
            {
                throw new LibraryException(400, "Unknown workflow: " + flow);
            }
            foreach (var set in metadata.Elements("propertyset"))
            {
                var definition = PropertySet((string)set.Attribute("Name"));
                var fields = definition.Element("fields").Elements("field").ToList();
                var unknown = set.Elements("field").FirstOrDefault(v => !fields.Any(f => Same(f.Attribute("FieldName"), (string)v.Attribute("Name"))));
                if (unknown != null)
                {
                    throw new LibraryException(400, $"Property set {set.Attribute("Name").Value} has no field {unknown.Attribute("Name").Value}");
                }
                var missing = fields.FirstOrDefault(f => (bool)f.Attribute("Required")
                    && !set.Elements("field").Any(v => Same(f.Attribute("FieldName"), (string)v.Attribute("Name")) && v.Value != ""));
                if (missing != null)
                {
                    throw new LibraryException(400, $"Field {missing.Attribute("FieldName").Value} of property set {set.Attribute("Name").Value} is required");
                }
            }

            foreach (var attribute in metadata.Attributes())
            {
                document.SetAttributeValue(attribute.Name, attribute.Value);
            }
            foreach (var set in metadata.Elements("propertyset"))
            {
                document.Elements("propertyset").Where(s => Same(s.Attribute("Name"), (string)set.Attribute("Name"))).Remove();
                document.Add(set);
            }
            string publish = (string)metadata.Attribute("Publish");
            if (publish == "Published" || publish == "Unpublished")
            {
                document.Elements("version").Last().SetAttributeValue("Published", publish == "Published");
            }
            Save();
        }

        public void Associate(string path, XElement associations)
        {
            var document = Document(path);
            foreach (var association in associations.Elements("association"))
            {
                Document((string)association.Attribute("Path"));
            }
            document.Add(associations.Elements("association"));
            Save();
        }

        #endregion

        #region Definitions

        public XElement DocumentTypes() => List(Root.Elements("documenttype"));

        /// <summary>The domain's flows, or the folder's own ones and, with inherited, those of its folders and domain.</summary>
        public XElement Flows(string domain, string path, bool inherited)
        {
            if (path == null)
            {
                return List(Domain(domain).Elements("flow"));
            }
            var folder = Container(path);
            return List((inherited ? folder.AncestorsAndSelf() : new[] { folder }).Elements("flow"));
        }

        public XElement Groups(string domain) => List(Domain(domain).Elements("group"));

        public XElement PublishingRules(string domain) => List(Domain(domain).Elements("rule"));

        private XElement PropertySet(string name) =>
            Root.Elements("propertyset").FirstOrDefault(s => Same(s.Attribute("Name"), name)) ?? throw new LibraryException(404, "Property set not found: " + name);

        /// <summary>The definition of the named set, or of every set of the domain, without the fields' options.</summary>
        public XElement PropertySets(string domain, string name)
        {
            var sets = name != null ? new[] { PropertySet(name) }
                : Root.Elements("propertyset").Where(s => s.Element("domains").Elements("domain").Any(d => string.Equals(d.Value, domain, StringComparison.OrdinalIgnoreCase)));
            return List(sets.Select(s => new XElement(s.Name, s.Attributes(), s.Elements().Where(e => e.Name != "options"))));
        }

        /// <summary>
        /// The field's options whose value in the field's column (else the first) holds the filter; "*" and an empty
        /// filter give them all.
        /// </summary>
        public XElement Options(string set, string field, string filter)
        {
            var options = PropertySet(set).Elements("options").FirstOrDefault(o => Same(o.Attribute("Field"), field))
                ?? throw new LibraryException(404, $"Field {field} of property set {set} has no options");
            var columns = options.Elements("column").ToList();
            int column = Math.Max(0, columns.FindIndex(c => Same(c.Attribute("Name"), field)));
            string pattern = (filter ?? "").Trim('*');
            return new XElement("options", columns,
                options.Elements("option").Where(o => o.Elements("value").ElementAt(column).Value.IndexOf(pattern, StringComparison.OrdinalIgnoreCase) >= 0));
        }

        #endregion
    }
}

// Stand-in for the MelriDex server's store: users, libraries (domains) with folders, flows, groups and publishing
// rules, documents (versions, properties, property set rows, comments, associations, flow submissions), document
// types and property sets with their fields' options, in <data-folder>/melridex.xml, saved after every change;
// version files under files/. Upload and download handlers, tickets and search results live while it runs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace MelriDexWebService
{
    sealed class Library
    {
        private const int PAGE_SIZE = 50;

        private readonly string _folder;
        private readonly XDocument _data;
        private readonly Dictionary<string, XElement> _tickets = new Dictionary<string, XElement>();
        private readonly Dictionary<string, List<XElement>> _searches = new Dictionary<string, List<XElement>>();
        private readonly Dictionary<string, int> _pages = new Dictionary<string, int>();
        private readonly Dictionary<string, (MemoryStream Content, bool Complete)> _uploads = new Dictionary<string, (MemoryStream, bool)>();
        private readonly Dictionary<string, byte[]> _downloads = new Dictionary<string, byte[]>();

        public Library(string folder)
        {
            _folder = Path.GetFullPath(folder);
            _data = XDocument.Load(Path.Combine(_folder, "melridex.xml"));
        }

        private XElement Root => _data.Root;

        private void Save() => _data.Save(Path.Combine(_folder, "melridex.xml"));

        private static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

        private static XElement Response(params object[] content) => new XElement("response", content);

        /// <summary>Runs the operation; arg gives an argument's text (null when it wasn't sent).</summary>
        public XElement Run(string operation, Func<string, string> arg)
        {
            switch (operation)
            {
                case "AuthenticateUser":
                    return Ticket(Root.Element("users").Elements("user").FirstOrDefault(u => Same((string)u.Attribute("UserName"), arg("UID")) && (string)u.Attribute("Password") == arg("PWD"))
                        ?? throw new LibraryException("Invalid user name or password."));
                case "AuthenticateWithTrustedPassword":
                    if (arg("TrustedPassword") != (string)Root.Attribute("TrustedPassword"))
                        throw new LibraryException("Invalid trusted password.");
                    return Ticket(User(arg("ImpersonateUserName")));
                case "AuthenticateWindowsUser":
                    throw new LibraryException("Windows authentication is not enabled on this server.");
            }

            string ticket = arg("AuthenticationTicket");
            var user = ticket != null && _tickets.TryGetValue(ticket, out var found) ? found : throw new LibraryException("[901] Not logged in or the session has expired.");
            string path = arg("Path");
            switch (operation)
            {
                case "LogOut":
                    _tickets.Remove(ticket);
                    return Response();
                case "GetDomains":
                    return Response(new XElement("domains", Root.Elements("domain").Select(Node)));
                case "GetDomain":
                    return Response(Node(Domain(arg("DomainName"))));
                case "GetFolder":
                    return Response(Node(Container(path)));
                case "GetFoldersAndDocuments":
                    return Response(Container(path).Elements().Where(IsNode).Select(Node));
                case "GetFavorites":
                    return Response(user.Elements("favourite").Select(f => Find((string)f.Attribute("Path"))).Where(n => n != null).Select(Node));
                case "DocumentExists":
                    Document(path);
                    return Response();
                case "GetDocument":
                    return Response(Node(Document(path)));
                case "CreateFolder":
                    return CreateFolder(path);
                case "DeleteDocument":
                    Document(path).Remove();
                    return Saved();
                case "Lock":
                    return Lock(Document(path), user, true, false);
                case "UnLock":
                    return Lock(Document(path), user, false, arg("force") == "true");
                case "CreateUploadHandler":
                {
                    string handler = Guid.NewGuid().ToString("N");
                    _uploads[handler] = (new MemoryStream(), false);
                    return Response(new XAttribute("UploadHandler", handler), new XAttribute("ChunkSize", ChunkSize(arg("PreferedChunkSize"))));
                }
                case "UploadFileChunk":
                    return UploadChunk(arg("UploadHandler"), Convert.FromBase64String(arg("FileChunk") ?? ""), arg("ChunkHEXCRC"), arg("LastChunk") == "true");
                case "UploadDocumentWithHandler1":
                    return Upload(path, arg("UploadHandler"), arg("VersionComments"), user);
                case "DeleteUploadHandler":
                    _uploads.Remove(arg("UploadHandler"));
                    return Response();
                case "GetDownloadHandler":
                {
                    string handler = Guid.NewGuid().ToString("N");
                    _downloads[handler] = File.ReadAllBytes(Path.Combine(_folder, (string)Document(path).Elements("version").Last().Attribute("File")));
                    return Response(new XAttribute("DownloadHandler", handler), new XAttribute("FileSize", _downloads[handler].Length), new XAttribute("ChunkSize", ChunkSize(arg("PreferedChunkSize"))));
                }
                case "DownloadFileChunk":
                {
                    var content = _downloads.TryGetValue(arg("DownloadHandler") ?? "", out var bytes) ? bytes : throw new LibraryException("Unknown download handler.");
                    int offset = int.Parse(arg("StartOffset"));
                    int length = Math.Max(0, Math.Min(int.Parse(arg("ChunkSize")), content.Length - offset));
                    return Response(Convert.ToBase64String(content, offset, length));
                }
                case "DeleteDownloadHandler":
                    _downloads.Remove(arg("DownloadHandler"));
                    return Response();
                case "GetDocumentTypes":
                    return Response(new XElement("DocumentTypes", Root.Elements("documenttype")));
                case "UpdateDocumentType":
                {
                    string type = arg("DocumentTypeID");
                    if (!Root.Elements("documenttype").Any(t => (string)t.Attribute("TypeID") == type))
                        throw new LibraryException("Unknown document type: " + type);
                    return Set(Document(path), "TypeID", type);
                }
                case "UpdateDocumentProperties1":
                    return UpdateProperties(Document(path), arg);
                case "SetDocumentImportance":
                    return Set(Document(path), "Importance", arg("Importance"));
                case "SetDocumentCompletionStatus":
                    Set(Document(path), "PercentComplete", arg("PercentComplete"));
                    return Set(Document(path), "CompletionDate", arg("CompletionDate"));
                case "SetDocumentRetention":
                    Set(Document(path), "RetentionStatus", arg("RetentionStatus"));
                    return Set(Document(path), "RetainUntil", arg("RetainUntil"));
                case "SetOwner":
                    return Set(Document(path), "Owner", (string)User(arg("NewOwnerUserName")).Attribute("UserName"));
                case "UpdateDocumentKeywords":
                    return Set(Document(path), "Keywords", arg("Keywords"));
                case "AddDocumentComment":
                    Document(arg("DocumentPath")).Add(new XElement("comment", new XAttribute("User", (string)user.Attribute("UserName")), arg("CommentText")));
                    return Saved();
                case "AddPropertySetRow":
                    return AddPropertySetRows(Document(path), XElement.Parse(arg("xmlpset")));
                case "GetPropertySetDefinition":
                    return Response(Definition(PropertySet(arg("PropertySetName"))));
                case "GetPropertySetDefinitions1":
                    return Response(new XElement("PropertySets", Root.Elements("propertyset")
                        .Where(s => string.IsNullOrEmpty(arg("DomainNameFilter")) || Same((string)s.Attribute("Domain"), arg("DomainNameFilter"))).Select(Definition)));
                case "GetPropertySetFieldOptions":
                    return Options(arg("PropertySetName"), arg("PropertyFieldName"), arg("OptionFilter"));
                case "Search":
                    _searches[ticket] = Search(XElement.Parse(arg("xmlcriteria")), arg("SortBy"), arg("AscendingOrder") != "false");
                    _pages[ticket] = -1;
                    return Response();
                case "GetNextSearchPage":
                case "GetPreviousSearchPage":
                    return Page(ticket, operation == "GetNextSearchPage" ? 1 : -1);
                case "GetDomainFlows":
                    return Response(new XElement("FlowDefs", Domain(arg("DomainName")).Elements("flow")));
                case "GetFolderFlows":
                {
                    var folder = Container(arg("FolderPath"));
                    return Response(new XElement("FlowDefs", (arg("IncludeInheritedFlows") == "true" ? folder.AncestorsAndSelf() : new[] { folder }).Elements("flow")));
                }
                case "SubmitDocumentToFlow1":
                    return SubmitToFlow(Document(path), arg("FlowDefID"), arg("StepPlayerIDs"), arg("StepGroupIDs"));
                case "GetCoWorkers":
                    return Response(new XElement("users", Root.Element("users").Elements("user").Select(u => new XElement("user", u.Attributes().Where(a => a.Name != "Password")))));
                case "GetDomainGroups":
                    return Response(new XElement("usergroups", Domain(arg("DomainName")).Elements("group")));
                case "GetPublishingRequirements":
                    return Response(new XElement("PublishingRequirements", Domain(arg("domainname")).Elements("rule").Select(r => new XElement("PublishingRequirement", r.Value))));
                case "PublishDocument":
                    return Publish(Document(arg("DocumentPath")), int.Parse(arg("VersionNumber")), true);
                case "UnpublishDocument":
                    return Publish(Document(arg("DocumentPath")), 0, false);
                case "AssociateDocument":
                    Document(arg("AssociateWith_ItemPath"));
                    Document(arg("DocumentPath")).Add(new XElement("association", new XAttribute("Path", arg("AssociateWith_ItemPath")), new XAttribute("TypeID", arg("AssociationTypeID"))));
                    return Saved();
                default:
                    throw new LibraryException("Operation not supported by this server: " + operation);
            }
        }

        private XElement Saved()
        {
            Save();
            return Response();
        }

        private XElement Set(XElement element, string name, string value)
        {
            element.SetAttributeValue(name, value);
            return Saved();
        }

        private XElement Ticket(XElement user)
        {
            string ticket = Guid.NewGuid().ToString("N");
            _tickets[ticket] = user;
            return Response(new XAttribute("ticket", ticket));
        }

        private XElement User(string name) =>
            Root.Element("users").Elements("user").FirstOrDefault(u => Same((string)u.Attribute("UserName"), name)) ?? throw new LibraryException("Unknown user: " + name);

        private static int ChunkSize(string preferred) => Math.Max(1024, Math.Min(int.Parse(preferred ?? "0"), 1 << 20));

        #region Tree

        private static bool IsNode(XElement e) => e.Name == "domain" || e.Name == "folder" || e.Name == "document";

        /// <summary>A path's names ('\' separates them).</summary>
        private static string[] Names(string path) => (path ?? "").Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);

        private static string PathOf(XElement node) =>
            node.Name == "domain" ? "\\" + (string)node.Attribute("DomainName") : PathOf(node.Parent) + "\\" + (string)node.Attribute("Name");

        /// <summary>The library, folder or document at the path ("~D" and a document id for a document), null for none.</summary>
        private XElement Find(string path)
        {
            if (path != null && path.StartsWith("~D"))
                return Root.Descendants("document").FirstOrDefault(d => (string)d.Attribute("DocumentID") == path.Substring(2));
            var names = Names(path);
            var node = Root.Elements("domain").FirstOrDefault(d => names.Length > 0 && Same((string)d.Attribute("DomainName"), names[0]));
            foreach (var name in names.Skip(1))
                node = node?.Elements().FirstOrDefault(e => (e.Name == "folder" || e.Name == "document") && Same((string)e.Attribute("Name"), name));
            return node;
        }

        private XElement Container(string path)
        {
            var node = Find(path);
            return node != null && node.Name != "document" ? node : throw new LibraryException("Folder not found: " + path);
        }

        private XElement Document(string path)
        {
            var node = Find(path);
            return node?.Name == "document" ? node : throw new LibraryException("Document not found: " + path);
        }

        private XElement Domain(string name) =>
            Root.Elements("domain").FirstOrDefault(d => Same((string)d.Attribute("DomainName"), (name ?? "").Trim('\\'))) ?? throw new LibraryException("Library not found: " + name);

        /// <summary>A node as the web service lists it; a library without a path.</summary>
        private static XElement Node(XElement node) => node.Name == "domain"
            ? new XElement("domain", node.Attribute("DomainID"), node.Attribute("DomainName"))
            : node.Name == "folder"
                ? new XElement("folder", node.Attribute("FolderID"), node.Attribute("Name"), new XAttribute("Path", PathOf(node)))
                : new XElement("document", node.Attribute("DocumentID"), node.Attribute("Name"), new XAttribute("Path", PathOf(node)), new XAttribute("CheckoutBy", (string)node.Attribute("CheckoutBy") ?? ""));

        private int NextId() => Root.Descendants().Select(e => (int?)e.Attribute("FolderID") ?? (int?)e.Attribute("DocumentID") ?? 0).Max() + 1;

        private XElement CreateFolder(string path)
        {
            var names = Names(path);
            var parent = Container(string.Join("\\", names.Take(names.Length - 1)));
            if (names.Length < 2 || Find(path) != null)
                throw new LibraryException("Cannot create folder: " + path);
            parent.Add(new XElement("folder", new XAttribute("FolderID", NextId()), new XAttribute("Name", names.Last())));
            return Saved();
        }

        private XElement Lock(XElement document, XElement user, bool locking, bool force)
        {
            string holder = (string)document.Attribute("CheckoutBy") ?? "";
            string name = (string)user.Attribute("UserName");
            if (holder != "" && !Same(holder, name) && !force)
                throw new LibraryException($"The document is checked out by {holder}.");
            return Set(document, "CheckoutBy", locking ? name : "");
        }

        #endregion

        #region Content

        private XElement UploadChunk(string handler, byte[] chunk, string crc, bool last)
        {
            if (handler == null || !_uploads.TryGetValue(handler, out var upload) || upload.Complete)
                throw new LibraryException("Unknown upload handler.");
            if (Crc32(chunk).ToString("X") != crc)
                throw new LibraryException("The chunk's checksum does not match its content.");
            upload.Content.Write(chunk, 0, chunk.Length);
            _uploads[handler] = (upload.Content, last);
            return Response();
        }

        /// <summary>
        /// The handler's content as a new version of the document at the path ("~D" id, or a document in its folder of
        /// that name), or as a new document in the folder; the document keeps its name.
        /// </summary>
        private XElement Upload(string path, string handler, string comments, XElement user)
        {
            if (handler == null || !_uploads.TryGetValue(handler, out var upload) || !upload.Complete)
                throw new LibraryException("The upload handler holds no complete file.");
            var document = path.StartsWith("~D") ? Document(path) : null;
            if (document == null)
            {
                var names = Names(path);
                var folder = Container(string.Join("\\", names.Take(names.Length - 1)));
                document = folder.Elements("document").FirstOrDefault(d => Same((string)d.Attribute("Name"), names.Last()));
                if (document == null)
                {
                    document = new XElement("document", new XAttribute("DocumentID", NextId()), new XAttribute("Name", names.Last()));
                    folder.Add(document);
                }
            }
            string holder = (string)document.Attribute("CheckoutBy") ?? "";
            if (holder != "" && !Same(holder, (string)user.Attribute("UserName")))
                throw new LibraryException($"The document is checked out by {holder}.");
            int number = document.Elements("version").Count() + 1;
            string file = $"files/{document.Attribute("DocumentID").Value}/{number}{Path.GetExtension((string)document.Attribute("Name"))}";
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(_folder, file)));
            File.WriteAllBytes(Path.Combine(_folder, file), upload.Content.ToArray());
            document.Add(new XElement("version", new XAttribute("Number", number), new XAttribute("Comments", comments ?? ""), new XAttribute("Published", false), new XAttribute("File", file)));
            Save();
            return Response(document.Attribute("DocumentID"), new XAttribute("DocumentName", (string)document.Attribute("Name")));
        }

        private static uint Crc32(byte[] bytes)
        {
            uint crc = 0xFFFFFFFF;
            foreach (var b in bytes)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            return ~crc;
        }

        #endregion

        #region Metadata

        private XElement UpdateProperties(XElement document, Func<string, string> arg)
        {
            string name = arg("NewDocumentName");
            if (!string.IsNullOrEmpty(name) && !Same(name, (string)document.Attribute("Name")))
            {
                if (Names(name).Length != 1 || document.Parent.Elements("document").Any(d => Same((string)d.Attribute("Name"), name)))
                    throw new LibraryException("Cannot rename the document to " + name);
                document.SetAttributeValue("Name", name);
            }
            document.SetAttributeValue("Description", arg("NewDescription"));
            document.SetAttributeValue("Author", arg("NewDocumentAuthor"));
            document.SetAttributeValue("Language", arg("NewDocumentLanguage"));
            document.SetAttributeValue("Source", arg("NewDocumentSource"));
            document.SetAttributeValue("UpdateInstructions", arg("NewUpdateInstructions"));
            return Saved();
        }

        private XElement PropertySet(string name) =>
            Root.Elements("propertyset").FirstOrDefault(s => Same((string)s.Attribute("Name"), name)) ?? throw new LibraryException("Property set not found: " + name);

        private static XElement Definition(XElement set) => new XElement("propertyset", set.Attribute("Name"), set.Attribute("Caption"), set.Element("Fields"));

        /// <summary>Adds each set's row after checking it: known fields only, and every required field filled.</summary>
        private XElement AddPropertySetRows(XElement document, XElement property_sets)
        {
            foreach (var set in property_sets.Elements("propertyset"))
            {
                var fields = PropertySet((string)set.Attribute("Name")).Element("Fields").Elements("field").ToList();
                foreach (var row in set.Elements("propertyrow"))
                {
                    var unknown = row.Attributes().FirstOrDefault(a => !fields.Any(f => Same((string)f.Attribute("FieldName"), a.Name.LocalName)));
                    if (unknown != null)
                        throw new LibraryException($"Property set {set.Attribute("Name").Value} has no field {unknown.Name}");
                    var missing = fields.FirstOrDefault(f => (bool)f.Attribute("Required") && string.IsNullOrEmpty((string)row.Attribute((string)f.Attribute("FieldName"))));
                    if (missing != null)
                        throw new LibraryException($"Field {missing.Attribute("FieldName").Value} of property set {set.Attribute("Name").Value} is required");
                    document.Add(new XElement("propertyrow", new XAttribute("Set", (string)set.Attribute("Name")), row.Attributes()));
                }
            }
            return Saved();
        }

        /// <summary>
        /// The options of the set's field whose value in some column matches the filter: "*" wildcards, else contained;
        /// "*" and an empty filter give them all.
        /// </summary>
        private XElement Options(string set, string field, string filter)
        {
            var options = PropertySet(set).Elements("options").FirstOrDefault(o => Same((string)o.Attribute("Field"), field))
                ?? throw new LibraryException($"Field {field} of property set {set} has no options");
            var pattern = new Regex(filter != null && filter.Contains('*') ? "^" + Regex.Escape(filter).Replace("\\*", ".*") + "$" : Regex.Escape(filter ?? ""), RegexOptions.IgnoreCase);
            return Response(new XElement("Options", options.Elements("option").Where(o => o.Attributes().Any(a => pattern.IsMatch(a.Value)))));
        }

        private XElement SubmitToFlow(XElement document, string flow_id, string players, string groups)
        {
            var flow = document.Ancestors().Elements("flow").FirstOrDefault(f => (string)f.Attribute("FlowDefID") == flow_id)
                ?? throw new LibraryException("The workflow is not available to the document's folder: " + flow_id);
            if ((bool)flow.Attribute("RequiresStartUpPlayers") && string.IsNullOrEmpty(players) && string.IsNullOrEmpty(groups))
                throw new LibraryException($"The workflow {flow.Attribute("FlowName").Value} needs its start-up players.");
            document.Add(new XElement("flowsubmission", new XAttribute("FlowDefID", flow_id), new XAttribute("Players", players ?? ""), new XAttribute("Groups", groups ?? "")));
            return Saved();
        }

        /// <summary>Publishes the version (0 the latest) or withdraws the latest; a library's "Doctype" rule needs a document type.</summary>
        private XElement Publish(XElement document, int version, bool publish)
        {
            var library = document.Ancestors("domain").First();
            if (publish && library.Elements("rule").Any(r => Same(r.Value, "Doctype")) && document.Attribute("TypeID") == null)
                throw new LibraryException("A document type is required to publish a document in this library.");
            var target = version == 0 ? document.Elements("version").Last() : document.Elements("version").FirstOrDefault(v => (int)v.Attribute("Number") == version)
                ?? throw new LibraryException("No such version: " + version);
            return Set(target, "Published", publish ? "true" : "false");
        }

        #endregion

        #region Search

        /// <summary>The criteria's ITEMs: OBJECTTYPENAME, DOCUMENTNAME ("*" wildcards, else contained), DOCUMENTID, FOLDERBYID, FOLDER.</summary>
        private List<XElement> Search(XElement criteria, string sort_by, bool ascending)
        {
            string Item(string name) => (string)criteria.Elements("ITEM").FirstOrDefault(i => (string)i.Attribute("NAME") == name)?.Attribute("VALUE");
            bool folders = Item("OBJECTTYPENAME") == "FOLDERSONLY";
            var scope = string.IsNullOrEmpty(Item("FOLDER")) ? Root : Container(Item("FOLDER"));
            string name = Item("DOCUMENTNAME") ?? "";
            var pattern = new Regex(name.Contains('*') ? "^" + Regex.Escape(name).Replace("\\*", ".*") + "$" : Regex.Escape(name), RegexOptions.IgnoreCase);
            string id = Item(folders ? "FOLDERBYID" : "DOCUMENTID");
            var hits = scope.Descendants(folders ? "folder" : "document")
                .Where(e => pattern.IsMatch((string)e.Attribute("Name")) && (id == null || (string)e.Attribute(folders ? "FolderID" : "DocumentID") == id))
                .Select(e => new XElement(e.Name, e.Attribute("Name"), new XAttribute("Path", PathOf(e))));
            hits = ascending ? hits.OrderBy(h => (string)h.Attribute("Name"), StringComparer.OrdinalIgnoreCase) : hits.OrderByDescending(h => (string)h.Attribute("Name"), StringComparer.OrdinalIgnoreCase);
            return hits.ToList();
        }

        private XElement Page(string ticket, int step)
        {
            if (!_searches.TryGetValue(ticket, out var hits))
                throw new LibraryException("No search has been run.");
            int page = Math.Max(0, Math.Min(_pages[ticket] + step, Math.Max(0, (hits.Count - 1) / PAGE_SIZE)));
            _pages[ticket] = page;
            return Response(new XAttribute("FirstPage", page == 0), new XAttribute("LastPage", (page + 1) * PAGE_SIZE >= hits.Count),
                hits.Skip(page * PAGE_SIZE).Take(PAGE_SIZE));
        }

        #endregion
    }
}

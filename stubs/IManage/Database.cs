// Stands in for IManDatabase of the iManage WorkSite COM SDK: a database element of the server's store, whose
// searches match profile values with WorkSite's wildcards (* and ?).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace IManage
{
    internal sealed class Database : IManDatabase
    {
        public Database(Store store, IManSession session, string name) => (Store, Session, Name) = (store, session, name);

        public Store Store { get; }

        public IManSession Session { get; }

        public string Name { get; }

        /// <summary>Read afresh at each use: another process may have changed the store.</summary>
        public XElement Element => Store.Named(Store.Root.Elements("database"), Name).First();

        public string ObjectID(string kind, string id) => $"!nrtdms:0:!session:{Session.ServerName}:!database:{Name}:!{kind}:{id}:";

        public IManDocument CreateDocument() => new Document(this, new XElement("document", new XAttribute("number", 0), new XAttribute("version", 1)));

        public IManDocument GetDocument(int number, int version) =>
            Element.Elements("document").Where(x => (int)x.Attribute("number") == number && (int)x.Attribute("version") == version).Select(x => new Document(this, x)).FirstOrDefault();

        public IManFolder GetFolder(int folder_id) => Folder(Element.Elements("folder").FirstOrDefault(x => (int)x.Attribute("id") == folder_id));

        public Folder Folder(XElement element) =>
            element == null ? null : (string)element.Attribute("workspace") == "true" ? new Workspace(this, element) : new Folder(this, element);

        public IEnumerable<IManDocument> SearchDocuments(IManProfileSearchParameters parameters, bool latest_versions_only)
        {
            var documents = Element.Elements("document").Select(x => new Document(this, x)).ToList();
            return documents.Where(d => (!latest_versions_only || d.Version == d.LatestVersion)
                && ((ManDMS.SearchParameters)parameters).All(p => Store.Like(Convert.ToString(d.GetAttributeValueByID(p.Key)), p.Value))).ToList();
        }

        public IEnumerable<IManFolder> SearchFolders(IManProfileSearchParameters parameters) => Folders(parameters, false);

        public IEnumerable<IManWorkspace> SearchWorkspaces(IManProfileSearchParameters parameters) => Folders(parameters, true).Cast<IManWorkspace>().ToList();

        private List<IManFolder> Folders(IManProfileSearchParameters parameters, bool workspaces) =>
            Element.Elements("folder").Select(Folder).Where(f => f is Workspace == workspaces
                && ((ManDMS.SearchParameters)parameters).All(p => Store.Like(f.ProfileValue(p.Key), p.Value))).ToList<IManFolder>();

        public IEnumerable<IManDocumentClass> SearchDocumentClasses(string pattern, string parent_class) =>
            Element.Elements("class").Where(x => string.Equals(Store.Text(x, "parent"), parent_class ?? "", StringComparison.OrdinalIgnoreCase)
                && (Store.Like(Store.Text(x, "name"), pattern) || Store.Like(Store.Text(x, "description"), pattern))).Select(x => new Named(this, "class", x)).ToList();

        public IEnumerable<IManCustomAttribute> SearchCustomAttributes(string pattern, imProfileAttributeID attribute, string parent) =>
            Element.Elements("attribute").Where(x => (int)x.Attribute("number") == attribute - imProfileAttributeID.imPAttrCustom1 + 1
                && (string.IsNullOrEmpty(parent) || string.Equals(Store.Text(x, "parent"), parent, StringComparison.OrdinalIgnoreCase))
                && (Store.Like(Store.Text(x, "name"), pattern) || Store.Like(Store.Text(x, "description"), pattern))).Select(x => new Named(this, "attribute", x)).ToList();

        /// <summary>
        /// Users come from one list shared by all databases here; in WorkSite each library keeps
        /// its own users.
        /// </summary>
        public IEnumerable<IManUser> SearchUsers(string pattern) =>
            Store.Root.Elements("user").Where(x => Store.Like(Store.Text(x, "name"), pattern) || Store.Like(Store.Text(x, "fullName"), pattern)).Select(x => new User(x)).ToList();

        /// <summary>The class, subclass or user a profile names, or null.</summary>
        public IManDocumentClass Class(string name, string parent) =>
            Store.Named(Element.Elements("class"), name).Where(x => string.Equals(Store.Text(x, "parent"), parent, StringComparison.OrdinalIgnoreCase)).Select(x => new Named(this, "class", x)).FirstOrDefault();

        public IManUser User(string name) => Store.Named(Store.Root.Elements("user"), name).Select(x => new User(x)).FirstOrDefault();
    }

    /// <summary>A document class or custom attribute value: its name and description; an attribute may name its parent (the value of the attribute before it).</summary>
    internal sealed class Named : IManDocumentClass, IManCustomAttribute
    {
        private readonly Database _database;
        private readonly string _kind;
        private readonly XElement _element;

        public Named(Database database, string kind, XElement element) => (_database, _kind, _element) = (database, kind, element);

        public string Name => Store.Text(_element, "name");

        public string Description => Store.Text(_element, "description");

        public string ObjectID => _database.ObjectID(_kind, Name);

        public IManCustomAttribute Parent =>
            _database.Element.Elements("attribute").Where(x => (int)x.Attribute("number") == (int)_element.Attribute("number") - 1 && Store.Text(x, "name") == Store.Text(_element, "parent"))
                .Select(x => new Named(_database, _kind, x)).FirstOrDefault();
    }

    internal sealed class User : IManUser
    {
        private readonly XElement _element;

        public User(XElement element) => _element = element;

        public string Name => Store.Text(_element, "name");
        public string FullName => Store.Text(_element, "fullName");
        public string DomainName => Store.Text(_element, "domain");
        public string Email => Store.Text(_element, "email");
        public string Email2 => Store.Text(_element, "email2");
        public string Email3 => Store.Text(_element, "email3");
        public string Email4 => Store.Text(_element, "email4");
        public string Email5 => Store.Text(_element, "email5");
        public bool IsExternal => Store.Text(_element, "external") == "true";
    }
}

// Stands in for IManFolder, IManWorkspace, IManFolders and IManAdditionalProperties of the iManage WorkSite COM SDK:
// folders of a database in the server's store; a workspace is a folder without a parent, marked workspace="true".
// A folder's or workspace's profile values are its additional properties named "iMan___<attribute id>".
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace IManage
{
    internal class Folder : IManFolder
    {
        protected readonly Database _database;
        private readonly XElement _element;

        public Folder(Database database, XElement element) => (_database, _element) = (database, element);

        public int FolderID => (int)_element.Attribute("id");
        public string ObjectID => _database.ObjectID(this is Workspace ? "page" : "folder", FolderID.ToString());
        public string Name => Store.Text(_element, "name");
        public string Description => Store.Text(_element, "description");
        public string Owner => Store.Text(_element, "owner");
        public IManFolder Parent => _element.Attribute("parent") == null ? null : _database.GetFolder((int)_element.Attribute("parent"));
        public IManWorkspace Workspace => this as IManWorkspace ?? Parent?.Workspace;
        public IManAdditionalProperties AdditionalProperties => new Properties(_database.Store.Save, _element);

        public IManFolders SubFolders =>
            new Folders(_database, _database.Element.Elements("folder").Where(x => (int?)x.Attribute("parent") == FolderID).Select(_database.Folder), this);

        public string ProfileValue(imProfileAttributeID attribute) =>
            attribute == imProfileAttributeID.imProfileName ? Name : attribute == imProfileAttributeID.imProfileDescription ? Description
            : AdditionalProperties.ItemByName("iMan___" + (int)attribute)?.Value;

        public void AddDocumentReference(IManDocument document) => ((Document)document).FileIn(this);

        public IManFolder AddNewFolder(string name, string description)
        {
            var id = _database.Element.Elements("folder").Select(x => (int)x.Attribute("id")).DefaultIfEmpty(0).Max() + 1;
            _database.Element.Add(new XElement("folder", new XAttribute("id", id), new XAttribute("parent", FolderID), new XAttribute("name", name), new XAttribute("description", description ?? ""),
                new XAttribute("owner", _database.Session.UserID)));
            _database.Store.Save();
            return _database.GetFolder(id);
        }
    }

    internal sealed class Workspace : Folder, IManWorkspace, IManProfile
    {
        public Workspace(Database database, XElement element) : base(database, element)
        {
        }

        public int WorkspaceID => FolderID;

        public IManProfile Profile => this;

        public object GetAttributeValueByID(imProfileAttributeID attribute) => ProfileValue(attribute);
    }

    internal sealed class Folders : IManFolders
    {
        private readonly Database _database;
        private readonly List<Folder> _folders;
        private readonly Folder _parent;

        public Folders(Database database, IEnumerable<IManFolder> folders, Folder parent) => (_database, _folders, _parent) = (database, folders.Cast<Folder>().ToList(), parent);

        public int Count => _folders.Count;

        public IManFolder ItemByIndex(int index) => _folders[index];

        public IManFolder ItemByName(string name) => _folders.FirstOrDefault(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));

        public IManFolder AddNewFolder(string name, string description) =>
            (_parent ?? throw ManDMS.Error("A document's folders cannot hold a new folder")).AddNewFolder(name, description);

        public IEnumerator GetEnumerator() => _folders.GetEnumerator();
    }

    internal sealed class Properties : IManAdditionalProperties
    {
        private readonly Action _changed;
        private readonly XElement _element;

        public Properties(Action changed, XElement element) => (_changed, _element) = (changed, element);

        public IManAdditionalProperty ItemByName(string name) => Store.Named(_element.Elements("property"), name).Select(x => new Property(x)).FirstOrDefault();

        public void Add(string name, string value)
        {
            Store.Named(_element.Elements("property"), name).Remove();
            _element.Add(new XElement("property", new XAttribute("name", name), new XAttribute("value", value ?? "")));
            _changed();
        }

        public IEnumerator GetEnumerator() => _element.Elements("property").Select(x => new Property(x)).GetEnumerator();

        private sealed class Property : IManAdditionalProperty
        {
            private readonly XElement _element;

            public Property(XElement element) => _element = element;

            public string Name => Store.Text(_element, "name");

            public string Value => Store.Text(_element, "value");
        }
    }
}

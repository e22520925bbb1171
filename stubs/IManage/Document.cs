// Stands in for IManDocument of the iManage WorkSite COM SDK: a document version's profile in the server's store and
// its content file. Check-in refuses a profile without a known class, or naming an unknown subclass, author or operator.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace IManage
{
    internal sealed class Document : IManDocument
    {
        private readonly Database _database;
        private readonly XElement _element;

        public Document(Database database, XElement element) => (_database, _element) = (database, element);

        public IManDatabase Database => _database;
        public int Number => (int)_element.Attribute("number");
        public int Version => (int)_element.Attribute("version");
        public int LatestVersion => _database.Element.Elements("document").Where(x => (int)x.Attribute("number") == Number).Select(x => (int)x.Attribute("version")).DefaultIfEmpty(Version).Max();
        public string ObjectID => _database.ObjectID("document", $"{Number},{Version}");
        public string Name => Profile(imProfileAttributeID.imProfileName);
        public string Description => Profile(imProfileAttributeID.imProfileDescription);
        public string Extension => Store.Text(_element, "extension");
        public IManDocumentClass Class => _database.Class(Profile(imProfileAttributeID.imProfileClass), "");
        public IManDocumentClass SubClass => _database.Class(Profile(imProfileAttributeID.imProfileSubClass), Profile(imProfileAttributeID.imProfileClass));
        public IManUser Author => _database.User(Profile(imProfileAttributeID.imProfileAuthor));
        public bool CheckedOut => _element.Attribute("checkedOut") != null;
        public string CheckoutPath => Store.Text(_element, "checkedOut");
        public IManFolders Folders => new Folders(_database, Store.Text(_element, "folders").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(id => _database.GetFolder(int.Parse(id))).Where(f => f != null), null);
        public IManAdditionalProperties AdditionalProperties => new Properties(Changed, _element);
        public IManSecurity Security => new Security(this, _element.Element("security") ?? Add(_element, new XElement("security", new XAttribute("default", imSecurityType.imPublic), new XAttribute("inherited", false), new XAttribute("external", false))));

        private string Profile(imProfileAttributeID attribute) => Convert.ToString(GetAttributeValueByID(attribute));

        public object GetAttributeValueByID(imProfileAttributeID attribute) =>
            attribute == imProfileAttributeID.imProfileDocNum ? Number : attribute == imProfileAttributeID.imProfileVersion ? (object)Version
            : (string)_element.Elements("attr").FirstOrDefault(x => (int)x.Attribute("id") == (int)attribute);

        public void SetAttributeByID(imProfileAttributeID attribute, object value)
        {
            _element.Elements("attr").Where(x => (int)x.Attribute("id") == (int)attribute).Remove();
            _element.Add(new XElement("attr", new XAttribute("id", (int)attribute), Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture)));
            Changed();
        }

        public IManDocument CreateNewVersion()
        {
            var next = new XElement(_element);
            next.SetAttributeValue("version", LatestVersion + 1);
            next.SetAttributeValue("checkedOut", null);
            return new Document(_database, next);
        }

        public void CheckIn(string path, imCheckinDisposition disposition)
        {
            string Check(imProfileAttributeID attribute, Func<string, bool> known, string what) =>
                string.IsNullOrEmpty(Profile(attribute)) || known(Profile(attribute)) ? null : $"{what} '{Profile(attribute)}' is not valid";
            var refusal = (Class == null ? $"Class '{Profile(imProfileAttributeID.imProfileClass)}' is not valid" : null)
                ?? Check(imProfileAttributeID.imProfileSubClass, _ => SubClass != null, "Subclass")
                ?? Check(imProfileAttributeID.imProfileAuthor, n => _database.User(n) != null, "Author")
                ?? Check(imProfileAttributeID.imProfileOperator, n => _database.User(n) != null, "Operator");
            if (refusal != null)
                throw ManDMS.Error(refusal);
            if (disposition == imCheckinDisposition.imCheckinNewDocument && Number == 0)
                _element.SetAttributeValue("number", _database.Element.Elements("document").Select(x => (int)x.Attribute("number")).DefaultIfEmpty(0).Max() + 1);
            if (_element.Parent == null)
                _database.Element.Add(_element);
            _element.SetAttributeValue("extension", Path.GetExtension(path).TrimStart('.'));
            File.Copy(path, _database.Store.ContentPath(_database.Name, Number, Version), true);
            Changed();
        }

        /// <summary>
        /// The options, due date and comments are ignored here; WorkSite records the due date and
        /// comments with the checkout.
        /// </summary>
        public void CheckOut(string path, imCheckOutOptions options, DateTime due, string comments)
        {
            File.Copy(_database.Store.ContentPath(_database.Name, Number, Version), path, true);
            _element.SetAttributeValue("checkedOut", path);
            Changed();
        }

        public void UnlockContent()
        {
            _element.SetAttributeValue("checkedOut", null);
            Changed();
        }

        /// <summary>Writes the store when this version is in it (a document not yet checked in is kept in memory).</summary>
        public void Changed()
        {
            if (_element.Parent != null)
                _database.Store.Save();
        }

        public void FileIn(IManFolder folder)
        {
            _element.SetAttributeValue("folders", (Store.Text(_element, "folders") + " " + folder.FolderID).Trim());
            Changed();
        }

        private static XElement Add(XElement parent, XElement child)
        {
            parent.Add(child);
            return child;
        }
    }

    internal sealed class Security : IManSecurity
    {
        private readonly Document _document;
        private readonly XElement _element;

        public Security(Document document, XElement element) => (_document, _element) = (document, element);

        public imSecurityType DefaultVisibility { get => (imSecurityType)Enum.Parse(typeof(imSecurityType), Store.Text(_element, "default")); set => Set("default", value); }
        public bool Inherited { get => (bool)_element.Attribute("inherited"); set => Set("inherited", value); }
        public bool IncludeExternalMembers { get => (bool)_element.Attribute("external"); set => Set("external", value); }
        public IManACLs UserACLs => new ACLs(this, "user");
        public IManACLs GroupACLs => new ACLs(this, "group");

        private void Set(string name, object value)
        {
            _element.SetAttributeValue(name, value);
            _document.Changed();
        }

        private sealed class ACLs : IManACLs
        {
            private readonly Security _security;
            private readonly string _kind;

            public ACLs(Security security, string kind) => (_security, _kind) = (security, kind);

            public void Add(string name, imAccessRight right)
            {
                Store.Named(_security._element.Elements(_kind), name).Remove();
                _security._element.Add(new XElement(_kind, new XAttribute("name", name), new XAttribute("right", right)));
                _security._document.Changed();
            }

            public System.Collections.IEnumerator GetEnumerator() =>
                _security._element.Elements(_kind).Select(x => (IManACL)new ACL(Store.Text(x, "name"), (imAccessRight)Enum.Parse(typeof(imAccessRight), Store.Text(x, "right")))).GetEnumerator();
        }

        private sealed class ACL : IManACL
        {
            public ACL(string name, imAccessRight right) => (Name, Right) = (name, right);
            public string Name { get; }
            public imAccessRight Right { get; }
        }
    }
}

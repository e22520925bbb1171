// Stands in for DotCMIS.Client.Impl.Session (not served): a session on one repository over the CMIS 1.1 AtomPub
// binding. It reads the service document once, then gets and creates objects through the entry, children and
// relationships links the server gives, posts CMIS queries to the query collection and reads type definitions, which
// also type the properties it sends (an id the type does not define is refused, as DotCMIS does).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using DotCMIS.Binding;
using DotCMIS.Data;
using DotCMIS.Data.Impl;
using DotCMIS.Enums;
using DotCMIS.Exceptions;
using static DotCMIS.Binding.AtomPubBinding;

namespace DotCMIS.Client.Impl
{
    public class Session : ISession
    {
        internal const string RelationshipsRel = "http://docs.oasis-open.org/ns/cmis/link/200908/relationships";

        private readonly AtomPubBinding _binding;
        private readonly Dictionary<string, string> _templates = new Dictionary<string, string>();
        private readonly Dictionary<string, IObjectType> _types = new Dictionary<string, IObjectType>();
        private readonly string _queryUrl;

        internal Session(string url, string repository_id, IAuthenticationProvider authentication)
        {
            _binding = new AtomPubBinding(authentication);
            var workspace = _binding.Read("GET", url).Elements(App + "workspace")
                .FirstOrDefault(w => (string)w.Element(CmisRa + "repositoryInfo")?.Element(Cmis + "repositoryId") == repository_id)
                ?? throw new CmisRuntimeException($"Repository '{repository_id}' not found!");
            var info = workspace.Element(CmisRa + "repositoryInfo");
            RepositoryInfo = new RepositoryInfo { Id = repository_id, RootFolderId = (string)info.Element(Cmis + "rootFolderId") };
            foreach (var template in workspace.Elements(CmisRa + "uritemplate"))
            {
                _templates[(string)template.Element(CmisRa + "type")] = (string)template.Element(CmisRa + "template");
            }
            _queryUrl = (string)workspace.Elements(App + "collection")
                .FirstOrDefault(c => (string)c.Element(CmisRa + "collectionType") == "query")?.Attribute("href");
        }

        public IRepositoryInfo RepositoryInfo { get; }

        public ICmisBinding Binding => _binding;

        internal AtomPubBinding AtomPub => _binding;

        /// <summary>
        /// Each call fetches the entry from the server again, whereas DotCMIS can answer from its
        /// session cache.
        /// </summary>
        public ICmisObject GetObject(IObjectId objectId) => CmisObject.Create(this, GetEntry(objectId.Id));

        public IObjectId CreateItem(IDictionary<string, object> properties, IObjectId folderId)
        {
            string children = Link(GetEntry(folderId.Id), "down");
            return new ObjectId(IdOf(_binding.Read("POST", children, Entry(properties, (string)properties["cmis:objectTypeId"]))));
        }

        public IObjectId CreateRelationship(IDictionary<string, object> properties)
        {
            string relationships = Link(GetEntry((string)properties["cmis:sourceId"]), RelationshipsRel);
            return new ObjectId(IdOf(_binding.Read("POST", relationships, Entry(properties, (string)properties["cmis:objectTypeId"]))));
        }

        public IItemEnumerable<IQueryResult> Query(string statement, bool searchAllVersions)
        {
            var query = new XElement(Cmis + "query",
                new XElement(Cmis + "statement", statement),
                new XElement(Cmis + "searchAllVersions", searchAllVersions ? "true" : "false"));
            // The query is posted once and only the entries of that one answered feed are read,
            // while DotCMIS fetches further pages as the results are enumerated.
            var feed = _binding.Read("POST", _queryUrl, query, "application/cmisquery+xml");
            return new ItemEnumerable<IQueryResult>(feed.Elements(Atom + "entry").Select(e => (IQueryResult)new QueryResult(ReadProperties(e))).ToList());
        }

        public IObjectType GetTypeDefinition(string typeId)
        {
            if (!_types.TryGetValue(typeId, out var type))
            {
                var definition = _binding.Read("GET", Expand("typebyid", typeId)).Element(CmisRa + "type");
                var properties = definition.Elements()
                    .Where(e => e.Name.Namespace == Cmis && e.Name.LocalName.StartsWith("property") && e.Name.LocalName.EndsWith("Definition"))
                    .Select(e => (IPropertyDefinition)new PropertyDefinition
                    {
                        Id = (string)e.Element(Cmis + "id"),
                        PropertyType = ParseType((string)e.Element(Cmis + "propertyType")),
                    })
                    .ToList();
                type = _types[typeId] = new ObjectType((string)definition.Element(Cmis + "id"), properties);
            }
            return type;
        }

        internal XElement GetEntry(string id) => _binding.Read("GET", Expand("objectbyid", id));

        /// <summary>An Atom entry carrying the properties, each typed by the object type's definition.</summary>
        internal XElement Entry(IDictionary<string, object> properties, string type_id)
        {
            var definitions = GetTypeDefinition(type_id).PropertyDefinitions;
            var element = new XElement(Cmis + "properties");
            foreach (var property in properties)
            {
                var definition = definitions.FirstOrDefault(d => d.Id == property.Key)
                    ?? throw new ArgumentException($"Property '{property.Key}' is not valid for this type!");
                // A list value is written as a single value through Format, unlike DotCMIS, which
                // sends each item of a multi-valued property as its own value element.
                element.Add(new XElement(Cmis + ("property" + definition.PropertyType),
                    new XAttribute("propertyDefinitionId", property.Key),
                    property.Value == null ? null : new XElement(Cmis + "value", Format(property.Value))));
            }
            return new XElement(Atom + "entry",
                new XAttribute(XNamespace.Xmlns + "atom", Atom), new XAttribute(XNamespace.Xmlns + "cmis", Cmis), new XAttribute(XNamespace.Xmlns + "cmisra", CmisRa),
                new XElement(Atom + "id", "urn:uuid:" + Guid.NewGuid()),
                new XElement(Atom + "title", properties.TryGetValue("cmis:name", out object name) ? name : ""),
                new XElement(Atom + "updated", XmlConvert.ToString(DateTime.UtcNow, XmlDateTimeSerializationMode.Utc)),
                new XElement(CmisRa + "object", element));
        }

        internal static Dictionary<string, Property> ReadProperties(XElement entry)
        {
            var result = new Dictionary<string, Property>();
            var properties = entry.Element(CmisRa + "object")?.Element(Cmis + "properties");
            foreach (var element in properties?.Elements() ?? Enumerable.Empty<XElement>())
            {
                string id = (string)element.Attribute("propertyDefinitionId");
                // Only the first value element is read, so a multi-valued property keeps one value
                // here, where DotCMIS returns the full list.
                string text = (string)element.Element(Cmis + "value");
                result[id] = new Property(id, text == null ? null : Parse(element.Name.LocalName, text));
            }
            return result;
        }

        internal static string Link(XElement entry, string rel) =>
            (string)entry.Elements(Atom + "link").FirstOrDefault(l => (string)l.Attribute("rel") == rel)?.Attribute("href")
            ?? throw new CmisRuntimeException($"The object has no '{rel}' link!");

        private static string IdOf(XElement entry) => (string)ReadProperties(entry)["cmis:objectId"].Value;

        /// <summary>
        /// Only the {id} placeholder is filled, so any other parameter in the server's template
        /// stays as written, whereas DotCMIS fills or empties every template parameter.
        /// </summary>
        private string Expand(string template, string id) =>
            _templates[template].Replace("{id}", Uri.EscapeDataString(id));

        private static PropertyType ParseType(string name) => (PropertyType)Enum.Parse(typeof(PropertyType), name, true);

        private static object Parse(string element, string text)
        {
            switch (element)
            {
                case "propertyBoolean": return XmlConvert.ToBoolean(text);
                case "propertyInteger": return long.Parse(text, CultureInfo.InvariantCulture);
                case "propertyDecimal": return decimal.Parse(text, CultureInfo.InvariantCulture);
                case "propertyDateTime": return XmlConvert.ToDateTime(text, XmlDateTimeSerializationMode.Utc);
                default: return text;
            }
        }

        internal static string Format(object value)
        {
            switch (value)
            {
                case bool b: return b ? "true" : "false";
                case DateTime d: return XmlConvert.ToString(d, XmlDateTimeSerializationMode.Utc);
                default: return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }
    }
}

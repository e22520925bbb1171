// Stand-in for the operations of Alfresco's CMIS 1.0 web services that 007's AlfrescoPlugin calls: reads each
// request element (messaging and core namespaces) and answers from the repository on disk.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace CmisServer
{
    class Services
    {
        public static readonly XNamespace M = "http://docs.oasis-open.org/ns/cmis/messaging/200908/";
        public static readonly XNamespace C = "http://docs.oasis-open.org/ns/cmis/core/200908/";
        static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";
        static readonly XNamespace Xop = "http://www.w3.org/2004/08/xop/include";
        static readonly string[] PropertyTypes = { "boolean", "id", "integer", "datetime", "decimal", "html", "string", "uri" };

        readonly Repository _repository;

        public Services(Repository repository)
        {
            _repository = repository;
        }

        /// <summary>Runs one operation; include reads an MTOM part, attachments collects the answer's parts.</summary>
        public XElement Invoke(string service, XElement request, string user, Func<XElement, byte[]> include, List<Program.Part> attachments)
        {
            string Arg(string name) => request.Element(M + name) is XElement e && e.Attribute(Xsi + "nil")?.Value != "true" ? e.Value : null;
            string op = request.Name.LocalName;
            if (op != "getRepositories" && Arg("repositoryId") != Repository.Id)
            {
                throw new CmisFault("invalidArgument", $"Unknown repository: {Arg("repositoryId")}");
            }
            switch ($"{service}.{op}")
            {
                case "RepositoryService.getRepositories":
                    return Answer(op, new XElement(M + "repositories", new XElement(M + "repositoryId", Repository.Id), new XElement(M + "repositoryName", Repository.Name)));
                case "RepositoryService.getRepositoryInfo":
                    // In this stub the repository info carries only the id, name, root folder and
                    // supported version, whereas a CMIS 1.0 repository also reports required
                    // fields such as its vendor, product and capabilities.
                    return Answer(op, new XElement(M + "repositoryInfo", new XElement(C + "repositoryId", Repository.Id), new XElement(C + "repositoryName", Repository.Name),
                        new XElement(C + "rootFolderId", Repository.RootId), new XElement(C + "cmisVersionSupported", "1.0")));
                case "RepositoryService.getTypeDescendants":
                    return Answer(op, TypeDescendants(Arg("typeId"), Arg("includePropertyDefinitions") != "false"));
                case "NavigationService.getChildren":
                    var children = _repository.Children(Arg("folderId"));
                    int skip = int.Parse(Arg("skipCount") ?? "0"), max = int.Parse(Arg("maxItems") ?? int.MaxValue.ToString());
                    return Answer(op, new XElement(M + "objects",
                        children.Skip(skip).Take(max).Select(child => new XElement(M + "objects", Object(child), new XElement(M + "pathSegment", child.Name))),
                        new XElement(M + "hasMoreItems", (long)skip + max < children.Count ? "true" : "false"), new XElement(M + "numItems", children.Count)));
                case "ObjectService.getObject":
                    return Answer(op, Object(_repository.Get(Arg("objectId"))));
                case "ObjectService.getContentStream":
                    var entry = _repository.Get(Arg("objectId"));
                    var part = new Program.Part { Id = Guid.NewGuid() + "@cmis", Data = _repository.Content(entry) };
                    attachments.Add(part);
                    return Answer(op, new XElement(M + "contentStream", new XElement(M + "length", part.Data.Length), new XElement(M + "mimeType", entry.Version.MimeType),
                        new XElement(M + "filename", entry.Name), new XElement(M + "stream", new XElement(Xop + "Include", new XAttribute("href", "cid:" + part.Id)))));
                case "ObjectService.createDocument":
                    var properties = Properties(request.Element(M + "properties"));
                    var types = Take(properties, "cmis:objectTypeId") ?? new string[0];
                    if (types.FirstOrDefault() != "cmis:document")
                    {
                        throw new CmisFault("constraint", $"Documents are created as cmis:document, not {types.FirstOrDefault()}");
                    }
                    string name = Take(properties, "cmis:name")?.FirstOrDefault();
                    var stream = request.Element(M + "contentStream");
                    string id = _repository.CreateDocument(Arg("folderId"), name, types.Skip(1), properties, Content(stream, include), stream?.Element(M + "mimeType")?.Value,
                        Arg("versioningState") != "minor");
                    return Answer(op, new XElement(M + "objectId", id));
                case "VersioningService.checkOut":
                    // contentCopied is always true in this stub, whatever the document holds; in
                    // CMIS it tells whether the content stream was copied to the private working
                    // copy.
                    return Answer(op, new XElement(M + "objectId", _repository.CheckOut(Arg("objectId"), user)), new XElement(M + "contentCopied", "true"));
                case "VersioningService.checkIn":
                    var content = request.Element(M + "contentStream");
                    return Answer(op, new XElement(M + "objectId", _repository.CheckIn(Arg("objectId"), Arg("major") != "false", Properties(request.Element(M + "properties")),
                        Content(content, include), content?.Element(M + "mimeType")?.Value, Arg("checkinComment"))));
                default:
                    // Any operation not listed above answers a notSupported fault in this stub,
                    // where a CMIS 1.0 repository offers the whole set of services.
                    throw new CmisFault("notSupported", $"{service} does not offer {op}");
            }
        }

        static XElement Answer(string op, params object[] content) => new XElement(M + (op + "Response"), content);

        /// <summary>The aspects, as the policy type's sub-types; other base types have none here.</summary>
        static IEnumerable<XElement> TypeDescendants(string typeId, bool definitions)
        {
            switch (typeId)
            {
                case "cmis:policy":
                    return Repository.Aspects.Select(aspect => new XElement(M + "types",
                        new XElement(M + "type", new XAttribute(Xsi + "type", "cmis:cmisTypePolicyDefinitionType"),
                            new XElement(C + "id", aspect.Id), new XElement(C + "displayName", aspect.Title), new XElement(C + "description", aspect.Title),
                            new XElement(C + "baseId", "cmis:policy"), new XElement(C + "parentId", "cmis:policy"),
                            definitions ? aspect.Properties.Select(Definition) : null)));
                // Document and folder types report no sub-types in this stub, so a client sees
                // only the base types, whereas a repository with types of its own lists them as
                // their descendants.
                case "cmis:document":
                case "cmis:folder":
                    return Enumerable.Empty<XElement>();
                default:
                    throw new CmisFault("objectNotFound", $"Unknown type: {typeId}");
            }
        }

        /// <summary>
        /// Every definition is declared single-valued and not required, as fixed values in this
        /// stub, where CMIS property definitions can be multi-valued or required.
        /// </summary>
        static XElement Definition(Repository.Definition definition) => new XElement(C + Element(definition.Type, "Definition"),
            new XElement(C + "id", definition.Id), new XElement(C + "displayName", definition.Title), new XElement(C + "propertyType", definition.Type),
            new XElement(C + "cardinality", "single"), new XElement(C + "updatability", definition.ReadOnly ? "readonly" : "readwrite"), new XElement(C + "required", "false"));

        /// <summary>A folder, document version or working copy with its CMIS and aspect properties.</summary>
        static XElement Object(Repository.Entry entry)
        {
            var properties = new List<(string Id, string Type, object Value)>
            {
                ("cmis:objectId", "id", entry.Id),
                ("cmis:baseTypeId", "id", entry.IsFolder ? "cmis:folder" : "cmis:document"),
                ("cmis:objectTypeId", "id", entry.IsFolder ? "cmis:folder" : "cmis:document"),
                ("cmis:name", "string", entry.Name),
                ("cmis:parentId", "id", entry.IsFolder ? entry.ParentId : null),
            };
            if (!entry.IsFolder)
            {
                var document = entry.Document;
                string pwc = document.CheckedOutBy == null ? null : $"doc:/{entry.Path};pwc";
                properties.AddRange(new (string, string, object)[]
                {
                    ("cmis:contentStreamMimeType", "string", entry.Version.MimeType),
                    ("cmis:versionSeriesId", "id", "doc:/" + entry.Path),
                    ("cmis:versionLabel", "string", entry.IsWorkingCopy ? "pwc" : entry.Version.Label),
                    ("cmis:isLatestVersion", "boolean", entry.IsLatest && !entry.IsWorkingCopy),
                    ("cmis:isMajorVersion", "boolean", !entry.IsWorkingCopy && entry.Version.Label.EndsWith(".0")),
                    ("cmis:checkinComment", "string", entry.IsWorkingCopy ? null : entry.Version.Comment),
                    ("cmis:isPrivateWorkingCopy", "boolean", entry.IsWorkingCopy),
                    ("cmis:isVersionSeriesCheckedOut", "boolean", pwc != null),
                    ("cmis:versionSeriesCheckedOutBy", "string", document.CheckedOutBy),
                    ("cmis:versionSeriesCheckedOutId", "id", pwc),
                });
                properties.AddRange(entry.Version.Properties.Select(p => (p.Key, p.Value.Type, (object)p.Value.Values)));
            }
            return new XElement(M + "object", new XElement(C + "properties", properties.Select(p => new XElement(C + Element(p.Type, ""),
                new XAttribute("propertyDefinitionId", p.Id),
                (p.Value as string[] ?? (p.Value == null ? new string[0] : new[] { p.Value is bool b ? (b ? "true" : "false") : p.Value.ToString() }))
                    .Select(v => new XElement(C + "value", v))))));
        }

        /// <summary>The properties of a request by id, each with its type (from its element) and values.</summary>
        static Dictionary<string, Repository.Property> Properties(XElement properties) =>
            (properties?.Elements() ?? Enumerable.Empty<XElement>()).ToDictionary(p => (string)p.Attribute("propertyDefinitionId"), p => new Repository.Property
            {
                Type = PropertyTypes.FirstOrDefault(t => Element(t, "") == p.Name.LocalName) ?? throw new CmisFault("invalidArgument", $"Unknown property element {p.Name.LocalName}"),
                Values = p.Elements(C + "value").Select(v => v.Value).ToArray(),
            });

        static string[] Take(Dictionary<string, Repository.Property> properties, string id)
        {
            properties.Remove(id, out var property);
            return property?.Values;
        }

        static byte[] Content(XElement stream, Func<XElement, byte[]> include)
        {
            var data = stream?.Element(M + "stream");
            return data == null ? null : data.Element(Xop + "Include") is XElement part ? include(part) : Convert.FromBase64String(data.Value);
        }

        /// <summary>The element name of a property type: "integer" gives propertyInteger (plus the suffix).</summary>
        static string Element(string type, string suffix) => "property" + type switch
        {
            "datetime" => "DateTime",
            _ => char.ToUpperInvariant(type[0]) + type[1..],
        } + suffix;
    }
}

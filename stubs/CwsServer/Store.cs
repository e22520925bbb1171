// Stand-in for Content Server's database and file store: users and groups, the node tree (workspaces, folders,
// categories, documents with their versions), categories' attributes, the records-management classifications and
// the security levels and markings, read from a JSON data file; documents and changes are kept in a "store" folder
// beside it, one <id>.xml a node and its versions' files under <id>/<version>/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Xml.Linq;

namespace CwsServer
{
    /// <summary>
    /// Load fills the lists from the JSON data file. It derives the next ID as one above the
    /// highest node, user or group ID, or 1001 when there are none (default 1000 plus one). It then
    /// stores each seeded document's file as that node's first version. Load reads only the data
    /// file and those seeded files, not the xml or version files already in the store folder. Add,
    /// AddVersion and the node-changing operations in Services each call Save, which rewrites the
    /// node's whole store/&lt;id&gt;.xml. Nodes made by Add and processes started through NextId
    /// draw IDs from the same counter.
    /// </summary>
    sealed class Store
    {
        public List<Member> Users { get; set; } = new List<Member>();
        public List<Member> Groups { get; set; } = new List<Member>();
        public List<Node> Nodes { get; set; } = new List<Node>();
        public List<Classification> Classifications { get; set; } = new List<Classification>();
        public List<SecurityLevel> SecurityLevels { get; set; } = new List<SecurityLevel>();
        public List<SuppMark> SuppMarks { get; set; } = new List<SuppMark>();

        public string Folder;
        private int _nextId;

        public static Store Load(string path)
        {
            var store = JsonSerializer.Deserialize<Store>(File.ReadAllText(path), new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
            store.Folder = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(path)), "store");
            Directory.CreateDirectory(store.Folder);
            store._nextId = store.Nodes.Select(n => n.Id).Concat(store.Users.Select(u => u.Id)).Concat(store.Groups.Select(g => g.Id)).DefaultIfEmpty(1000).Max() + 1;
            foreach (var node in store.Nodes.Where(n => n.File != null))
            {
                // A seeded document's file (beside the data file) is its first version.
                string file = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(path)), node.File);
                store.AddVersion(node, Path.GetFileName(file), File.ReadAllBytes(file));
            }
            return store;
        }

        public Member User(string name) => Users.FirstOrDefault(u => string.Equals(u.Name, name, StringComparison.OrdinalIgnoreCase));

        public Member Member(int id) => Users.Concat(Groups).FirstOrDefault(m => m.Id == id) ?? throw new SoapFault($"Member {id} does not exist.");

        public Node Node(int id) => Nodes.FirstOrDefault(n => n.Id == id) ?? throw new SoapFault($"Node {id} does not exist.");

        public IEnumerable<Node> Children(int parent_id) => Nodes.Where(n => n.ParentId == parent_id);

        /// <summary>The user's personal workspace, made at the first asking.</summary>
        public Node PersonalWorkspace(Member user)
        {
            var node = Nodes.FirstOrDefault(n => n.Type == "PersonalWS" && n.OwnerId == user.Id);
            return node ?? Add(new Node { Type = "PersonalWS", Name = user.Name, OwnerId = user.Id, ParentId = -1 });
        }

        /// <summary>Adds a node under its parent; names are unique within a folder.</summary>
        public Node Add(Node node)
        {
            if (node.ParentId > 0 && Children(node.ParentId).Any(n => string.Equals(n.Name, node.Name, StringComparison.OrdinalIgnoreCase)))
            {
                throw new SoapFault($"An item with the name '{node.Name}' already exists.");
            }
            if (string.IsNullOrEmpty(node.Name))
            {
                throw new SoapFault("A name is required.");
            }
            node.Id = _nextId++;
            Nodes.Add(node);
            Save(node);
            return node;
        }

        public void AddVersion(Node node, string file_name, byte[] content)
        {
            int number = node.Versions.Count + 1;
            string folder = Path.Combine(Folder, node.Id.ToString(), number.ToString());
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, file_name), content);
            node.Versions.Add(new NodeVersion { Number = number, FileName = file_name });
            Save(node);
        }

        public byte[] Content(Node node, int number)
        {
            var version = number == 0 ? node.Versions.LastOrDefault() : node.Versions.FirstOrDefault(v => v.Number == number);
            if (version == null)
            {
                throw new SoapFault($"Version {number} of node {node.Id} does not exist.");
            }
            return File.ReadAllBytes(Path.Combine(Folder, node.Id.ToString(), version.Number.ToString(), version.FileName));
        }

        /// <summary>Writes the node as a reader sees it (store/id.xml): its place, versions, categories' values, records data and workflows.</summary>
        public void Save(Node node)
        {
            var groups = node.Metadata?.Elements().Where(e => e.Name.LocalName == "AttributeGroups") ?? Enumerable.Empty<XElement>();
            new XElement("node", new XAttribute("id", node.Id), new XAttribute("parentId", node.ParentId), new XAttribute("name", node.Name), new XAttribute("type", node.Type),
                new XAttribute("official", node.Official), Attribute("nickname", node.Nickname), Attribute("comment", node.Comment), Attribute("securityLevel", node.SecurityLevel),
                node.Versions.Select(v => new XElement("version", new XAttribute("number", v.Number), new XAttribute("file", v.FileName))),
                groups.Select(g => new XElement("category", new XAttribute("key", Services.Text(g, "Key")), new XAttribute("name", Services.Text(g, "DisplayName")), Values(g))),
                node.Classifications.Select(c => new XElement("classification", new XAttribute("id", c))),
                node.Workflows.Select(map => new XElement("workflow", new XAttribute("map", map))),
                node.Records, (node.SuppMarks ?? new string[0]).Select(m => new XElement("suppMark", m)))
                .Save(Path.Combine(Folder, node.Id + ".xml"));
        }

        static XAttribute Attribute(string name, object value) => value == null ? null : new XAttribute(name, value);

        /// <summary>One attribute element a value of the group or row, holding its values, or for a set its rows.</summary>
        static IEnumerable<XElement> Values(XElement group) => group.Elements().Where(e => e.Name.LocalName == "Values").Select(v =>
            new XElement("attribute", new XAttribute("name", Services.Text(v, "Description")), v.Elements().Where(e => e.Name.LocalName == "Values")
                .Select(x => x.Elements().Any() ? new XElement("row", Values(x)) : new XElement("value", x.Attribute(Services.Xsi + "nil") != null ? null : x.Value))));

        public int NextId() => _nextId++;
    }

    sealed class Member
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public int Department { get; set; }
        public bool Admin { get; set; }
        public int Clearance { get; set; }
        public List<int> Members { get; set; } = new List<int>();
    }

    /// <summary>A node; a category ("Category") lists its attributes, a document its versions.</summary>
    sealed class Node
    {
        public int Id { get; set; }
        public int ParentId { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public int Version { get; set; } = 1;
        public string File { get; set; }
        public bool Hidden { get; set; }
        public List<CategoryAttribute> Attributes { get; set; }
        public int OwnerId;
        public string Nickname;
        public string Comment;
        public XElement Metadata;
        public XElement Records;
        public List<int> Classifications = new List<int>();
        public List<int> Workflows = new List<int>();
        public bool Official;
        public int? SecurityLevel;
        public string[] SuppMarks;
        public List<NodeVersion> Versions = new List<NodeVersion>();
    }

    sealed class NodeVersion
    {
        public int Number;
        public string FileName;
    }

    /// <summary>A category attribute: String, MultiLine, Integer, Real, Date, Boolean, User or Set (with attributes).</summary>
    sealed class CategoryAttribute
    {
        public string Name { get; set; }
        public string Type { get; set; }
        public bool Required { get; set; }
        public List<string> ValidValues { get; set; }
        public List<CategoryAttribute> Attributes { get; set; }
    }

    sealed class Classification
    {
        public int Id { get; set; }
        public int ParentId { get; set; }
        public string Name { get; set; }
    }

    sealed class SecurityLevel
    {
        public int Level { get; set; }
        public string Name { get; set; }
    }

    sealed class SuppMark
    {
        public string Mark { get; set; }
        public string Description { get; set; }
    }
}

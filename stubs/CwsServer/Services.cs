// Stand-in for the CWS services' logic: each operation the LivelinkECM connectors call, on the Store.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace CwsServer
{
    /// <summary>
    /// Dispatches each SOAP operation in a request to a handler that works on the Store, and wraps
    /// the handler's result in an &lt;op&gt;Response element in the requested service's namespace.
    /// Run checks the request token against the sessions made by AuthenticateUser or
    /// ImpersonateUser, and only AuthenticateUser skips that check. Uploads and downloads take two
    /// calls. A context operation such as CreateDocumentContext or GetVersionContentsContext stores
    /// a deferred action under a new context ID, and a later UploadContent or DownloadContent runs
    /// that action once and removes it. Sessions, contexts and search results live only in this
    /// object's memory, while node changes are written through the Store. Run sets _ns on every
    /// call, so E, Typed and Copy depend on Run having set it first.
    /// </summary>
    sealed class Services
    {
        public static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";
        static readonly XNamespace Core = "urn:Core.service.livelink.alravia.com";
        static readonly XNamespace DocMan = "urn:DocMan.service.livelink.alravia.com";
        static readonly XNamespace MemberNs = "urn:MemberService.service.livelink.alravia.com";

        public static readonly Dictionary<string, XNamespace> Namespaces = new Dictionary<string, XNamespace>
        {
            ["authentication"] = Core, ["contentservice"] = Core, ["documentmanagement"] = DocMan, ["memberservice"] = MemberNs,
            ["workflowservice"] = "urn:WorkflowService.service.livelink.alravia.com", ["recordsmanagement"] = "urn:RecMan.service.livelink.alravia.com",
            ["rmsecmanagement"] = "urn:RMSecManagement.service.livelink.alravia.com"
        };

        static readonly string[] ContainerTypes = { "EnterpriseWS", "PersonalWS", "CategoryWS", "Folder", "Project", "CompoundDoc", "CategoryFolder" };

        readonly Store _store;
        readonly Dictionary<string, Member> _sessions = new Dictionary<string, Member>();
        readonly Dictionary<string, Func<Request, object>> _contexts = new Dictionary<string, Func<Request, object>>();
        readonly Dictionary<int, Member[]> _searches = new Dictionary<int, Member[]>();
        XNamespace _ns;

        public Services(Store store)
        {
            _store = store;
        }

        public static string Text(XElement element, string name) => (string)element.Elements().FirstOrDefault(e => e.Name.LocalName == name);

        /// <summary>Runs the body's operation for the session of the request's token; the reply is the operation's response element.</summary>
        public XElement Run(Request request)
        {
            _ns = Namespaces[request.Service];
            string op = request.Body.Name.LocalName;
            Member user = null;
            if (op != "AuthenticateUser" && (request.Token == null || !_sessions.TryGetValue(request.Token, out user)))
            {
                throw new SoapFault("Your session has expired or is not valid. Please sign in again.");
            }
            object result = op switch
            {
                "AuthenticateUser" => Authenticate(request),
                "GetSessionExpirationDate" => DateTimeOffset.Now.AddMinutes(30).ToString("o"),
                "ImpersonateUser" => Impersonate(user, request.Value("userName")),
                "ValidateUser" => _sessions.ContainsKey(request.Value("capToken")) ? request.Value("capToken") : throw new SoapFault("The token is not valid."),
                "GetAuthenticatedUser" => MemberXml(user),
                "GetMemberById" => MemberXml(_store.Member(request.Int("memberID"))),
                "ListMembers" => _store.Member(request.Int("groupID")).Members.Select(id => MemberXml(_store.Member(id))).ToList(),
                "SearchForMembers" => Search(request.Element("options")),
                "GetSearchResults" => SearchResults(request.Element("pageHandle")),
                "GetRootNode" => NodeXml(Root(user, request.Value("rootType"))),
                "GetNode" => NodeXml(_store.Node(request.Int("ID"))),
                "GetNodeByName" => NodeXml(_store.Children(request.Int("parentID")).FirstOrDefault(n => string.Equals(n.Name, request.Value("name"), StringComparison.OrdinalIgnoreCase))),
                "ListNodes" => _store.Children(Container(request.Int("parentID")).Id).Select(NodeXml).ToList(),
                "GetNodeTemplate" => NodeXml(new Node { ParentId = Container(request.Int("parentID")).Id, Type = request.Value("type"), Name = "" }),
                "CreateNode" => NodeXml(Create(ReadNode(request.Element("node")))),
                "CreateFolder" => NodeXml(Create(new Node { ParentId = request.Int("parentID"), Name = request.Value("name"), Type = "Folder", Comment = request.Value("comment"), Metadata = Metadata(request) })),
                "UpdateNode" => Update(request.Element("node")),
                "DeleteNode" => Delete(_store.Node(request.Int("ID"))),
                "CreateDocumentContext" => CreateDocumentContext(request),
                "AddVersionContext" or "AddMajorVersionContext" => AddVersionContext(_store.Node(request.Int("ID")), Metadata(request)),
                "GetVersionContentsContext" => Context(_ => _store.Content(Document(request.Int("ID")), request.Int("versionNum"))),
                "GetAttributeGroupTemplate" => Template(request.Value("key")),
                "GetCategoryDefinition" => Definition(request.Int("ID")),
                "UploadContent" => UseContext(request),
                "DownloadContent" => Download(request),
                "GetProcessDefinition" => ProcessDefinition(request.Int("mapID")),
                "CreateProcess" => StartProcess(request),
                "RMGetClassificationRoot" => ClassificationXml(_store.Classifications.First(c => c.ParentId == 0)),
                "RMGetClassificationChildren" => _store.Classifications.Where(c => c.ParentId == request.Int("ClassID")).Select(ClassificationXml).ToList(),
                "RMApplyClassification" => Classify(request),
                "RMMarkOfficial" => Change(_store.Node(request.Int("NodeID")), n => n.Official = true),
                "GetUserSec" => _store.SecurityLevels.Where(l => l.Level <= _store.Member(request.Int("userID")).Clearance).Select(l => E(null, E("Level", l.Level), E("Name", l.Name))).ToList(),
                "GetUserSuppMarks" => _store.SuppMarks.Select(m => E(null, E("Description", m.Description), E("SuppMark", m.Mark))).ToList(),
                "SetItemSec" => SetSecurityLevel(user, _store.Node(request.Int("nodeID")), request.Int("secLevel")),
                "SetItemSuppMarks" => SetSuppMarks(_store.Node(request.Int("nodeID")), request.Body.Elements().Where(e => e.Name.LocalName == "suppMarks").Select(e => e.Value).ToArray()),
                _ => throw new SoapFault($"Operation {op} is not supported by this server.")
            };

            // Results are <op>Result elements, one a value of an array; data types name themselves with the t: prefix.
            var results = (result as IEnumerable<XElement> ?? (result == null ? Enumerable.Empty<XElement>() : new[] { result as XElement ?? E(null, result) }))
                .Select(r => { r.Name = _ns + (op + "Result"); return r; });
            if (op == "DownloadContent")
            {
                results = new[] { new XElement(_ns + "Contents") };
            }
            return new XElement(_ns + (op + "Response"), new XAttribute(XNamespace.Xmlns + "t", _ns), results);
        }

        XElement E(string name, params object[] content) => new XElement(_ns + (name ?? "Result"), content);

        XElement Typed(string name, string type, params object[] content) => E(name, new XAttribute(Xsi + "type", "t:" + type), content);

        string Authenticate(Request request)
        {
            var user = _store.User(request.Value("userName"));
            if (user == null || user.Password != request.Value("userPassword"))
            {
                throw new SoapFault("Invalid username/password specified.");
            }
            return NewSession(user);
        }

        string Impersonate(Member user, string name)
        {
            if (!user.Admin)
            {
                throw new SoapFault("Only an administrator may impersonate another user.");
            }
            return NewSession(_store.User(name) ?? throw new SoapFault($"User '{name}' does not exist."));
        }

        string NewSession(Member user)
        {
            string token = Guid.NewGuid().ToString("N");
            _sessions[token] = user;
            return token;
        }

        XElement MemberXml(Member member)
        {
            bool is_user = _store.Users.Contains(member);
            return Typed(null, is_user ? "User" : "Group", E("ID", member.Id), E("Name", member.Name), E("DisplayName", member.Name), E("Type", is_user ? "User" : "Group"),
                is_user ? new[] { E("DepartmentGroupID", member.Department), E("FirstName", member.FirstName), E("LastName", member.LastName), E("Email", member.Email) } : null);
        }

        /// <summary>Matches from the start of the searched column, ignoring case; GROUP/GROUPONLY finds groups, the other filters users.</summary>
        XElement Search(XElement options)
        {
            string column = Text(options, "Column"), filter = Text(options, "Filter"), scope = Text(options, "Scope"), search = Text(options, "Search") ?? "";
            var members = filter == "GROUPONLY" || filter == "GROUP" ? _store.Groups : _store.Users;
            if (scope == "USEROWNER" || scope == "GROUP")
            {
                var group = _store.Member(int.Parse(Text(options, "GroupID")));
                members = members.Where(m => group.Members.Contains(m.Id)).ToList();
            }
            var found = members.Where(m => (column == "FIRSTNAME" ? m.FirstName : column == "LASTNAME" ? m.LastName : column == "MAILADDRESS" ? m.Email : m.Name)?
                .StartsWith(search, StringComparison.OrdinalIgnoreCase) == true).ToArray();
            int handle = _searches.Count + 1;
            _searches[handle] = found;
            return E(null, E("PageHandleID", handle), E("NumberOfPages", 1));
        }

        XElement SearchResults(XElement page_handle)
        {
            int handle = int.Parse(Text(page_handle, "PageHandleID"));
            return E(null, _searches[handle].Select(m => { var x = MemberXml(m); x.Name = _ns + "Members"; return x; }), E("PageHandle", E("PageHandleID", handle), E("NumberOfPages", 1)));
        }

        Node Root(Member user, string root_type) => root_type switch
        {
            "EnterpriseWS" => _store.Nodes.First(n => n.Type == "EnterpriseWS"),
            "PersonalWS" => _store.PersonalWorkspace(user),
            "CategoriesWS" => _store.Nodes.First(n => n.Type == "CategoryWS"),
            _ => throw new SoapFault($"Unknown root type '{root_type}'.")
        };

        Node Container(int id)
        {
            var node = _store.Node(id);
            return ContainerTypes.Contains(node.Type) ? node : throw new SoapFault($"Node {id} is not a container.");
        }

        Node Document(int id)
        {
            var node = _store.Node(id);
            return node.Type == "Document" ? node : throw new SoapFault($"Node {id} is not a document.");
        }

        Node Create(Node node)
        {
            Container(node.ParentId);
            return _store.Add(node);
        }

        XElement NodeXml(Node node)
        {
            if (node == null)
            {
                return null;
            }
            bool container = ContainerTypes.Contains(node.Type);
            // Every node reports volume -2000 and the same fixed permissions, whatever its place
            // or the caller. A real server reports each node's own volume and the caller's actual
            // rights on it.
            return E(null, E("ID", node.Id), E("ParentID", node.ParentId), E("VolumeID", -2000), E("Name", node.Name), node.Nickname == null ? null : E("Nickname", node.Nickname),
                E("Type", node.Type), E("Catalog", node.Hidden ? 2 : 0), container ? E("ContainerInfo", E("ChildCount", _store.Children(node.Id).Count())) : null,
                E("Permissions", E("AddItemsPermission", container), E("DeletePermission", true), E("SeePermission", true), E("SeeContentsPermission", true)),
                node.Type != "Document" ? null : E("VersionInfo", E("VersionNum", node.Versions.Count), E("AdvancedVersionControl", false),
                    node.Versions.Select(v => E("Versions", E("FileType", Path.GetExtension(v.FileName).TrimStart('.')), E("VerMajor", v.Number), E("VerMinor", 0)))),
                node.Metadata == null ? null : E("Metadata", node.Metadata.Elements().Select(Copy)));
        }

        /// <summary>A copy in this service's namespace whose xsi:type names use the t: prefix, whatever prefix the client gave them.</summary>
        XElement Copy(XElement element)
        {
            var type = element.Attribute(Xsi + "type");
            return new XElement(_ns + element.Name.LocalName, type == null ? null : new XAttribute(Xsi + "type", "t:" + type.Value.Split(':').Last()),
                element.Attribute(Xsi + "nil"), element.HasElements ? element.Elements().Select(Copy) : (object)element.Value);
        }

        Node ReadNode(XElement node) => new Node
        {
            ParentId = int.Parse(Text(node, "ParentID")), Name = Text(node, "Name"), Type = Text(node, "Type"), Metadata = Metadata(node)
        };

        XElement Metadata(Request request) => Metadata(request.Body);

        XElement Metadata(XElement parent)
        {
            var metadata = parent.Elements().FirstOrDefault(e => e.Name.LocalName == "metadata" || e.Name.LocalName == "Metadata");
            return metadata == null || metadata.Attribute(Xsi + "nil") != null ? null : Copy(metadata);
        }

        object Update(XElement element)
        {
            var node = _store.Node(int.Parse(Text(element, "ID")));
            node.Name = Text(element, "Name") ?? node.Name;
            node.Nickname = Text(element, "Nickname");
            node.Metadata = Metadata(element) ?? node.Metadata;
            _store.Save(node);
            return null;
        }

        object Delete(Node node)
        {
            foreach (var child in _store.Children(node.Id).ToList())
            {
                Delete(child);
            }
            _store.Nodes.Remove(node);
            File.Delete(Path.Combine(_store.Folder, node.Id + ".xml"));
            return null;
        }

        string Context(Func<Request, object> action)
        {
            string id = Guid.NewGuid().ToString("N");
            _contexts[id] = action;
            return id;
        }

        /// <summary>The document is made when its content comes (UploadContent on this context); the name is checked now.</summary>
        string CreateDocumentContext(Request request)
        {
            var node = new Node { ParentId = Container(request.Int("parentID")).Id, Name = request.Value("name"), Type = "Document", Comment = request.Value("comment"), Metadata = Metadata(request) };
            if (_store.Children(node.ParentId).Any(n => string.Equals(n.Name, node.Name, StringComparison.OrdinalIgnoreCase)))
            {
                throw new SoapFault($"An item with the name '{node.Name}' already exists.");
            }
            return Context(upload =>
            {
                _store.Add(node);
                _store.AddVersion(node, FileName(upload), upload.Attachments["Contents"]);
                return node.Id.ToString();
            });
        }

        string AddVersionContext(Node node, XElement metadata)
        {
            Document(node.Id);
            return Context(upload =>
            {
                node.Metadata = metadata ?? node.Metadata;
                _store.AddVersion(node, FileName(upload), upload.Attachments["Contents"]);
                return node.Id.ToString();
            });
        }

        static string FileName(Request upload) => Text(upload.Element("fileAtts"), "FileName");

        object UseContext(Request request)
        {
            string id = request.Value("contextID");
            if (id == null || !_contexts.TryGetValue(id, out var action))
            {
                throw new SoapFault("The context ID is not valid.");
            }
            _contexts.Remove(id);
            return action(request);
        }

        object Download(Request request)
        {
            request.ReplyContent = (byte[])UseContext(request);
            return null;
        }

        Node Category(int id) => _store.Nodes.FirstOrDefault(n => n.Id == id && n.Type == "Category") ?? throw new SoapFault($"Category {id} does not exist.");

        /// <summary>The category's values, empty, keyed "id.version" and named by the attributes (a set holds one empty row).</summary>
        XElement Template(string key)
        {
            var category = Category(int.Parse(key.Split('.')[0]));
            return E(null, E("Key", key), E("DisplayName", category.Name), E("Type", "Category"), category.Attributes.Select((a, i) => TemplateValue(a, key + "." + (i + 2))));
        }

        XElement TemplateValue(CategoryAttribute attribute, string key)
        {
            string type = attribute.Type switch { "Integer" or "User" => "IntegerValue", "Real" => "RealValue", "Date" => "DateValue", "Boolean" => "BooleanValue", "Set" => "TableValue", _ => "StringValue" };
            return Typed("Values", type, E("Description", attribute.Name), E("Key", key), attribute.Type != "Set" ? null
                : Typed("Values", "RowValue", E("Description", attribute.Name), E("Key", key + ".1"), attribute.Attributes.Select((a, i) => TemplateValue(a, key + ".1." + (i + 1)))));
        }

        XElement Definition(int id)
        {
            var category = Category(id);
            return E(null, E("ID", id), E("Key", id + "." + category.Version), E("DisplayName", category.Name), category.Attributes.Select(a => AttributeXml(a)));
        }

        XElement AttributeXml(CategoryAttribute attribute)
        {
            var valid = (attribute.ValidValues ?? new List<string>()).Select(v => E("ValidValues", v));
            object[] specific = attribute.Type switch
            {
                "Integer" or "Real" => new object[] { valid },
                "Date" => new object[] { E("ShowTime", false), valid },
                "Boolean" => new object[0],
                "MultiLine" => new object[] { E("Columns", 40), E("Rows", 4) },
                "User" => new object[] { E("AllowGroups", false) },
                "Set" => new object[] { attribute.Attributes.Select(a => AttributeXml(a)) },
                _ => new object[] { E("DisplayLength", 32), E("MaxLength", 255), valid }
            };
            return Typed("Attributes", (attribute.Type is "Integer" or "Real" or "Date" or "Boolean" or "MultiLine" or "User" or "Set" ? attribute.Type : "String") + "Attribute",
                E("DisplayName", attribute.Name), E("Key", attribute.Name), E("Required", attribute.Required), E("MaxValues", 1), E("MinValues", attribute.Required ? 1 : 0), specific);
        }

        XElement ProcessDefinition(int map_id)
        {
            var map = _store.Node(map_id);
            return map.Type == "WFMap" ? E(null, E("MapID", map.Id), E("Name", map.Name)) : throw new SoapFault($"Node {map_id} is not a workflow map.");
        }

        XElement StartProcess(Request request)
        {
            // Starts no workflow here. It only takes a new ID, records the map on each attachment
            // node, saves those nodes and writes a console line. A real server would create a
            // running process from the map and route its steps.
            int map_id = int.Parse(Text(request.Element("processDefinition"), "MapID"));
            var attachments = request.Body.Elements().Where(e => e.Name.LocalName == "attachments").Select(e => _store.Node(int.Parse(e.Value))).ToList();
            int id = _store.NextId();
            attachments.ForEach(node => Change(node, n => n.Workflows.Add(map_id)));
            Console.WriteLine($"workflow {id} started from map {map_id} with attachments {string.Join(",", attachments.Select(n => n.Id))}");
            return E(null, E("ProcessID", id));
        }

        XElement ClassificationXml(Classification classification) =>
            E(null, E("HasChildren", _store.Classifications.Any(c => c.ParentId == classification.Id)), E("Name", classification.Name), E("NodeID", classification.Id));

        object Classify(Request request)
        {
            int class_id = request.Int("classID");
            if (!_store.Classifications.Any(c => c.Id == class_id))
            {
                throw new SoapFault($"Classification {class_id} does not exist.");
            }
            var info = request.Element("AdditionalInfo");
            return Change(_store.Node(request.Int("nodeID")), n =>
            {
                n.Classifications.Add(class_id);
                n.Records = info == null ? null : new XElement("Records", info.Elements().Where(e => !e.HasElements && e.Value != "").Select(e => new XElement(e.Name.LocalName, e.Value)));
            });
        }

        object SetSecurityLevel(Member user, Node node, int level)
        {
            if (level > user.Clearance)
            {
                throw new SoapFault($"Security level {level} is above your clearance.");
            }
            return Change(node, n => n.SecurityLevel = level);
        }

        object SetSuppMarks(Node node, string[] marks)
        {
            var unknown = marks.FirstOrDefault(m => !_store.SuppMarks.Any(s => s.Mark == m));
            return unknown != null ? throw new SoapFault($"Supplemental marking '{unknown}' does not exist.") : Change(node, n => n.SuppMarks = marks);
        }

        object Change(Node node, Action<Node> change)
        {
            change(node);
            _store.Save(node);
            return true;
        }
    }
}

// Stand-in for the vendor's DorsaRix connector (DorsaRix.Connectors.V80.dll, loaded by the plugin from beside itself):
// IXConnection over HTTP to the DorsaRix server at the session's base URL (stubs/DorsaRixServer). It logs in with the
// session's credentials when the session has no ticket, keeps the server's ticket in the session, and reports a
// refused call's reason in LastErrorMessage.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using DorsaRix.Interfaces;
using DorsaRix.Interfaces.Classes;

namespace DorsaRix.Connectors.V80
{
    public class XConnection : IXConnection
    {
        private const int PAGE_SIZE = 20;

        private List<SearchResult> _searchResults = new List<SearchResult>();
        private int _page = -1;

        public XConnection(ISession session)
        {
            Session = session;
        }

        public ISession Session { get; }

        public string LastErrorMessage { get; private set; } = "";

        #region HTTP

        /// <summary>
        /// Sends the operation with the query values given as name, value... (a null value is left out) and a body for a
        /// POST; the answer, or null with LastErrorMessage set. A server that no longer knows the ticket is asked once more
        /// after a new login.
        /// </summary>
        private byte[] Send(string operation, byte[] body, params string[] name_values)
        {
            try
            {
                for (int attempt = 0; ; attempt++)
                {
                    if (!Session.IsAuthenticated)
                    {
                        var credentials = Session.GetCredentials();
                        var form = $"user={Uri.EscapeDataString(credentials?.UserName ?? "")}&password={Uri.EscapeDataString(credentials?.Password ?? "")}";
                        Session.SetAuthTicket(Xml(Request("login", Encoding.UTF8.GetBytes(form))).InnerText);
                    }
                    try
                    {
                        return Request(operation, body, name_values);
                    }
                    catch (WebException ex) when (attempt == 0 && (ex.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        Session.Invalidate();
                    }
                }
            }
            catch (WebException ex) when (ex.Response != null)
            {
                using (var reader = new StreamReader(ex.Response.GetResponseStream()))
                {
                    var text = reader.ReadToEnd();
                    LastErrorMessage = text.StartsWith("<error>") ? Xml(Encoding.UTF8.GetBytes(text)).InnerText : ex.Message;
                }
            }
            catch (Exception ex)
            {
                LastErrorMessage = ex.Message;
            }
            Session.Logger.LogWarnNormal("DorsaRix {0} failed: {1}", operation, LastErrorMessage);
            return null;
        }

        private byte[] Request(string operation, byte[] body, params string[] name_values)
        {
            var query = string.Join("&", Enumerable.Range(0, name_values.Length / 2).Where(i => name_values[2 * i + 1] != null)
                .Select(i => name_values[2 * i] + "=" + Uri.EscapeDataString(name_values[2 * i + 1])));
            var request = (HttpWebRequest)WebRequest.Create(Session.BaseServiceUrl.AbsoluteUri.TrimEnd('/') + "/" + operation + "?" + query);
            request.Timeout = Session.Timeout;
            request.Headers["Ticket"] = Session.AuthenticationTicket ?? "";
            request.Method = body == null ? "GET" : "POST";
            if (body != null)
            {
                using (var stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
            }
            using (var response = request.GetResponse())
            using (var answer = new MemoryStream())
            {
                response.GetResponseStream().CopyTo(answer);
                return answer.ToArray();
            }
        }

        private static XmlElement Xml(byte[] answer)
        {
            var document = new XmlDocument();
            document.LoadXml(Encoding.UTF8.GetString(answer));
            return document.DocumentElement;
        }

        /// <summary>The elements of a list answer, null on failure.</summary>
        private XmlElement[] Items(string operation, params string[] name_values)
        {
            var answer = Send(operation, null, name_values);
            return answer == null ? null : Xml(answer).ChildNodes.OfType<XmlElement>().ToArray();
        }

        private bool Items<T>(Func<XmlElement, T> make, out T[] items, string operation, params string[] name_values)
        {
            items = Items(operation, name_values)?.Select(make).ToArray();
            return items != null;
        }

        #endregion

        public bool Disconnect()
        {
            bool ok = !Session.IsAuthenticated || Send("logout", new byte[0]) != null;
            Session.Invalidate();
            return ok;
        }

        #region Library

        public bool GetLibraryNodes(ref Node_Class[] nodes) => Items(n => new Node_Class(n), out nodes, "library");

        public bool GetSubNodes(string path, ref Node_Class[] nodes) => Items(n => new Node_Class(n), out nodes, "nodes", "path", path);

        public bool GetFavourites(out List<Node_Class> items)
        {
            bool ok = Items(n => new Node_Class(n), out Node_Class[] nodes, "favourites");
            items = nodes?.ToList();
            return ok;
        }

        public bool CreateFolder(string path) => Send("createfolder", new byte[0], "path", path) != null;

        public bool FolderExists(string folder_path) => throw new NotSupportedException("FolderExists: the plugin does not call it");

        /// <summary>Runs the search on the server; the Next/Previous page calls then page through its results.</summary>
        public bool Search(string search_path, string search_name, string search_number, string search_object_type, string sort_by, bool ascending_order)
        {
            if (!Items(h => new SearchResult(h.GetAttribute("Name"), h.GetAttribute("Path")), out SearchResult[] results, "search",
                    "path", search_path, "name", search_name, "number", search_number, "type", search_object_type, "sort", sort_by, "ascending", ascending_order ? "true" : "false"))
            {
                return false;
            }
            _searchResults = results.ToList();
            _page = -1;
            return true;
        }

        public bool GetNextSearchPage(out List<SearchResult> values, out bool first_page, out bool last_page, out int from_item, out int to_item) =>
            Page(_page + 1, out values, out first_page, out last_page, out from_item, out to_item);

        public bool GetPreviousSearchPage(out List<SearchResult> values, out bool first_page, out bool last_page, out int from_item, out int to_item) =>
            Page(_page - 1, out values, out first_page, out last_page, out from_item, out to_item);

        private bool Page(int page, out List<SearchResult> values, out bool first_page, out bool last_page, out int from_item, out int to_item)
        {
            values = null;
            first_page = last_page = true;
            from_item = to_item = 0;
            if (page < 0 || page * PAGE_SIZE >= Math.Max(1, _searchResults.Count))
            {
                LastErrorMessage = "There is no such search page";
                return false;
            }
            _page = page;
            values = _searchResults.Skip(page * PAGE_SIZE).Take(PAGE_SIZE).ToList();
            first_page = page == 0;
            last_page = (page + 1) * PAGE_SIZE >= _searchResults.Count;
            from_item = values.Count > 0 ? page * PAGE_SIZE + 1 : 0;
            to_item = page * PAGE_SIZE + values.Count;
            return true;
        }

        #endregion

        #region Documents

        public bool DocumentExists(string document_path) => Send("document", null, "path", document_path) != null;

        public bool GetDocument(int document_id, out DocumentInfo document_info) => GetDocument("id", document_id.ToString(), out document_info);

        public bool GetDocument(string document_path, out DocumentInfo document_info) => GetDocument("path", document_path, out document_info);

        private bool GetDocument(string key, string value, out DocumentInfo document_info)
        {
            var answer = Send("document", null, key, value);
            var e = answer == null ? null : Xml(answer);
            document_info = e == null ? null : new DocumentInfo
            {
                Id = int.Parse(e.GetAttribute("DocumentID")),
                Name = e.GetAttribute("Name"),
                Folder = e.GetAttribute("Folder"),
                Path = e.GetAttribute("Path"),
                PercentCompleted = e.GetAttribute("PercentComplete"),
                CheckoutDate = e.GetAttribute("CheckoutDate"),
                CheckoutBy = e.GetAttribute("CheckoutBy"),
            };
            return e != null;
        }

        public bool DownloadDocument(string document_path, string save_path)
        {
            var content = Send("download", null, "path", document_path);
            try
            {
                if (content != null)
                {
                    File.WriteAllBytes(save_path, content);
                }
            }
            catch (Exception ex)
            {
                LastErrorMessage = ex.Message;
                return false;
            }
            return content != null;
        }

        public bool UploadFile(string local_file_path, string remote_file_path, string version_comments, bool allow_version_control, out int new_document_id, out string new_filename)
        {
            new_document_id = 0;
            new_filename = null;
            byte[] content;
            try
            {
                content = File.ReadAllBytes(local_file_path);
            }
            catch (Exception ex)
            {
                LastErrorMessage = ex.Message;
                return false;
            }
            var answer = Send("upload", content, "path", remote_file_path, "comments", version_comments, "versioning", allow_version_control ? "true" : "false");
            if (answer == null)
            {
                return false;
            }
            var document = Xml(answer);
            new_document_id = int.Parse(document.GetAttribute("DocumentID"));
            new_filename = document.GetAttribute("Name");
            return true;
        }

        /// <summary>Sends every set field of the properties, and the property sets with their values.</summary>
        public bool UploadDocument(string document_path, UploadDocumentProperties_Class properties)
        {
            var xml = new XmlDocument();
            var metadata = (XmlElement)xml.AppendChild(xml.CreateElement("metadata"));
            foreach (var field in typeof(UploadDocumentProperties_Class).GetFields())
            {
                var value = field.GetValue(properties);
                if (value is PropertySet[] sets)
                {
                    foreach (var set in sets)
                    {
                        var element = (XmlElement)metadata.AppendChild(xml.CreateElement("propertyset"));
                        element.SetAttribute("Name", set.Name);
                        element.SetAttribute("Version", set.Version.ToString());
                        foreach (var set_field in set.Fields ?? new PropertySetField[0])
                        {
                            var field_element = (XmlElement)element.AppendChild(xml.CreateElement("field"));
                            field_element.SetAttribute("Name", set_field.Name);
                            field_element.InnerText = set_field.Value ?? "";
                        }
                    }
                }
                else if (value != null)
                {
                    metadata.SetAttribute(field.Name, value is DateTime date ? date.ToString("o") : value.ToString());
                }
            }
            return Send("metadata", Encoding.UTF8.GetBytes(xml.OuterXml), "path", document_path) != null;
        }

        public bool AssociateDocuments(string source_path, Associations.AssociatedDocument[] associated_documents)
        {
            var xml = new XmlDocument();
            var list = xml.AppendChild(xml.CreateElement("associations"));
            foreach (var associated in associated_documents)
            {
                var element = (XmlElement)list.AppendChild(xml.CreateElement("association"));
                element.SetAttribute("Path", associated.AssociatedDocumentPath);
                element.SetAttribute("Type", associated.AssociationType.ToString());
            }
            return Send("associate", Encoding.UTF8.GetBytes(xml.OuterXml), "path", source_path) != null;
        }

        public bool DeleteDocument(string document_path) => throw new NotSupportedException("DeleteDocument: the plugin does not call it");

        public bool LockDocument(string document_path) => throw new NotSupportedException("LockDocument: the plugin does not call it");

        public bool PublishDocument(string document_path, int version_number) => throw new NotSupportedException("PublishDocument: the plugin does not call it");

        public bool UnPublishDocument(string document_path) => throw new NotSupportedException("UnPublishDocument: the plugin does not call it");

        #endregion

        #region Definitions

        public bool GetDocumentTypes(out DocumentType_Class[] types) => Items(n => new DocumentType_Class(n), out types, "documenttypes");

        public bool GetDomainFlows(string domain_name, ref FlowDefinition_Class[] flows) => Items(n => new FlowDefinition_Class(n), out flows, "flows", "domain", domain_name);

        public bool GetFolderFlows(string folder_path, ref FlowDefinition_Class[] flows, bool include_inherited_flows) =>
            Items(n => new FlowDefinition_Class(n), out flows, "flows", "path", folder_path, "inherited", include_inherited_flows ? "true" : "false");

        public bool GetPropertySetDefinition(string property_set_name, out PropertySet_Class set)
        {
            bool ok = Items(n => new PropertySet_Class(n), out PropertySet_Class[] sets, "propertysets", "name", property_set_name);
            set = sets?.FirstOrDefault();
            return ok;
        }

        public bool GetPropertySetDefinitions(string domain, out PropertySet_Class[] property_sets) =>
            Items(n => new PropertySet_Class(n), out property_sets, "propertysets", "domain", domain);

        public bool GetPropertySetFieldOptions(string property_set_name, string propety_name, string option_filter, out FieldOptions field_options)
        {
            field_options = null;
            var items = Items("options", "set", property_set_name, "field", propety_name, "filter", option_filter);
            if (items == null)
            {
                return false;
            }
            field_options = new FieldOptions();
            foreach (var column in items.Where(i => i.Name == "column"))
            {
                field_options.Columns.Add(column.GetAttribute("Name"));
            }
            foreach (var row in items.Where(i => i.Name == "option"))
            {
                var option = field_options.Add();
                var values = row.ChildNodes.OfType<XmlElement>().ToArray();
                for (int i = 0; i < values.Length; i++)
                {
                    option.SetValue(field_options.Columns[i], values[i].InnerText);
                }
            }
            return true;
        }

        public bool GetCoWorkers(out CoWorker_Class[] coworkers) => Items(n => new CoWorker_Class(n), out coworkers, "coworkers");

        public bool GetDomainGroups(string domain_name, out Group_Class[] groups) => Items(n => new Group_Class(n), out groups, "groups", "domain", domain_name);

        public bool GetPublishingRequirements(string domain_name, out List<PublishingRequirement> publishing_rules)
        {
            bool ok = Items(n => new PublishingRequirement { Rule = n.InnerText }, out PublishingRequirement[] rules, "publishing", "domain", domain_name);
            publishing_rules = rules?.ToList();
            return ok;
        }

        #endregion
    }
}

// Stand-in for the Aconex project register behind the API: users, projects with their register schemas, and the
// documents registered or superseded, kept in <data-folder>/store.xml with each document's file under files/<DocumentId>/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace AconexServer
{
    class Register
    {
        /// <summary>The register's search fields: the field they read and the Document element they return.</summary>
        static readonly Dictionary<string, (string Field, string Element)> SearchFields = new(StringComparer.OrdinalIgnoreCase)
        {
            ["docno"] = ("DocumentNumber", "DocumentNumber"),
            ["title"] = ("Title", "Title"),
            ["revision"] = ("Revision", "Revision"),
            ["doctype"] = ("DocumentTypeId", "DocumentType"),
            ["statusid"] = ("StatusId", "DocumentStatus"),
            ["discipline"] = ("Discipline", "Discipline"),
        };

        static readonly Regex Term = new(@"(?<name>\w+):(?<value>""(?:\\.|[^""\\])*""|(?:\\.|[^\s\\])+)");

        readonly string _folder;
        readonly XElement _store;
        readonly object _lock = new();

        public Register(string folder)
        {
            _folder = folder;
            _store = XElement.Load(Path.Combine(folder, "store.xml"));
        }

        /// <summary>The user id of a Basic Authorization header's user and password.</summary>
        public string Authenticate(string authorization)
        {
            if (!authorization.StartsWith("Basic "))
                throw new ApiException(401, "NO_SUITABLE_AUTHENTICATION_METHOD", "Authentication headers are missing");
            var pair = Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(6))).Split(':', 2);
            var user = _store.Elements("User").FirstOrDefault(u => (string)u.Attribute("Username") == pair[0] && (string)u.Attribute("Password") == pair.ElementAtOrDefault(1));
            return (string)user?.Attribute("UserId") ?? throw new ApiException(401, "LOGIN_FAILED", "Login credentials are invalid");
        }

        public XElement Projects()
        {
            var projects = _store.Elements("Project").ToList();
            return new XElement("ProjectResults", new XAttribute("TotalResults", projects.Count), new XElement("SearchResults", projects));
        }

        public XElement Schema(string project_id) =>
            _store.Elements("RegisterSchema").FirstOrDefault(s => (string)s.Attribute("projectId") == project_id)
            ?? throw new ApiException(404, "PROJECT_NOT_FOUND", "Project cannot be found");

        /// <summary>The project's current documents that match every term of the query, or any term when they are joined by OR (name:"phrase" or name:value with * and ?), by number.</summary>
        public XElement Search(string project_id, string query, string return_fields, int size)
        {
            var schema = Schema(project_id);
            query ??= "";
            if (Term.Replace(query, "").Replace(" AND ", "").Replace(" OR ", "").Trim().Length > 0)
                throw new ApiException(400, "INVALID_PARAMETER_VALUE", $"Unsupported search query '{query}'");
            var terms = Term.Matches(query).Select(m => (Field: Field(m.Groups["name"].Value), Match: Matcher(m.Groups["value"].Value))).ToList();
            var returned = (return_fields ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries).Select(Field).ToList();
            bool any = query.Contains(" OR ");
            var found = Documents(project_id).Where(d => any ? terms.Any(t => t.Match(Text(schema, d, t.Field.Field))) : terms.All(t => t.Match(Text(schema, d, t.Field.Field))))
                .OrderBy(d => (string)d.Element("DocumentNumber"), StringComparer.OrdinalIgnoreCase).ToList();
            var page = found.Take(size).Select(d => new XElement("Document", new XAttribute("DocumentId", (string)d.Attribute("DocumentId")),
                returned.Select(f => new XElement(f.Element, Text(schema, d, f.Field))))).ToList();
            // The stub keeps only the first size matches and always reports a single page, page 1,
            // whatever the count. The Aconex register search instead spreads the matches over as
            // many pages as they fill and lets the caller ask for a page by number.
            return new XElement("RegisterSearch", new XAttribute("TotalResults", found.Count), new XAttribute("TotalResultsOnPage", page.Count),
                new XAttribute("TotalPages", 1), new XAttribute("PageSize", size), new XAttribute("CurrentPage", 1), new XElement("SearchResults", page));
        }

        /// <summary>Registers a document, or supersedes the current one of that id with a new revision that keeps its number.</summary>
        public XElement Add(string project_id, string superseded_id, (XElement Fields, string FileName, byte[] File) upload)
        {
            lock (_lock)
            {
                var schema = Schema(project_id);
                var fields = schema.Element("EntityCreationSchemaFields").Elements().ToList();
                var document = new XElement("Document");
                foreach (var value in upload.Fields.Elements())
                {
                    var field = fields.FirstOrDefault(f => string.Equals((string)f.Element("Identifier"), value.Name.LocalName, StringComparison.OrdinalIgnoreCase))
                        ?? throw new ApiException(400, "INVALID_PARAMETER_VALUE", $"Unknown field '{value.Name.LocalName}'");
                    var values = field.Element("SchemaValues")?.Elements().Select(v => (string)((string)field.Element("DataType") == "STRING" ? v.Element("Value") : v.Element("Id")));
                    if (values != null && !values.Contains(value.Value))
                        throw new ApiException(400, "INVALID_PARAMETER_VALUE", $"'{value.Value}' is not a value of field '{value.Name.LocalName}'");
                    document.Add(new XElement((string)field.Element("Identifier"), value.Value));
                }
                var current = Documents(project_id);
                if (superseded_id == null)
                {
                    if (current.Any(d => string.Equals((string)d.Element("DocumentNumber"), (string)document.Element("DocumentNumber"), StringComparison.OrdinalIgnoreCase)))
                        throw new ApiException(400, "DOCUMENT_NUMBER_EXISTS", $"Document number '{(string)document.Element("DocumentNumber")}' is already registered; supersede it instead");
                }
                else
                {
                    var superseded = current.FirstOrDefault(d => (string)d.Attribute("DocumentId") == superseded_id)
                        ?? throw new ApiException(404, "DOCUMENT_NOT_FOUND", $"Document '{superseded_id}' is not a current document of this project");
                    if (document.Element("DocumentNumber") != null)
                        throw new ApiException(400, "INVALID_PARAMETER_VALUE", "DocumentNumber cannot be given when superseding a document");
                    document.AddFirst(superseded.Element("DocumentNumber"));
                    superseded.SetAttributeValue("Current", false);
                }
                foreach (var field in fields.Where(f => (string)f.Element("Attributes")?.Element("EntityField")?.Attribute("MandatoryStatus") == "MANDATORY"))
                {
                    if (string.IsNullOrEmpty((string)document.Element((string)field.Element("Identifier"))))
                        throw new ApiException(400, "INVALID_PARAMETER_VALUE", $"Field '{(string)field.Element("Identifier")}' is mandatory");
                }
                var id = (_store.Elements("Document").Select(d => (long)d.Attribute("DocumentId")).DefaultIfEmpty(271341877549070000).Max() + 1).ToString();
                document.Add(new XAttribute("DocumentId", id), new XAttribute("ProjectId", project_id), new XAttribute("Current", true));
                if ((string)document.Element("HasFile") == "true")
                {
                    if (upload.File == null)
                        throw new ApiException(400, "INVALID_PARAMETER_VALUE", "HasFile is true but no file was sent");
                    var files = Directory.CreateDirectory(Path.Combine(_folder, "files", id)).FullName;
                    File.WriteAllBytes(Path.Combine(files, Path.GetFileName(upload.FileName)), upload.File);
                    document.Add(new XElement("Filename", Path.GetFileName(upload.FileName)), new XElement("FileSize", upload.File.Length));
                }
                _store.Add(document);
                _store.Save(Path.Combine(_folder, "store.xml"));
                return new XElement("RegisterDocumentResult", new XElement("RegisterDocument", id));
            }
        }

        List<XElement> Documents(string project_id)
        {
            lock (_lock)
                return _store.Elements("Document").Where(d => (string)d.Attribute("ProjectId") == project_id && (bool)d.Attribute("Current")).ToList();
        }

        static (string Field, string Element) Field(string name) =>
            SearchFields.TryGetValue(name, out var field) ? field : throw new ApiException(400, "INVALID_PARAMETER_VALUE", $"Unknown search field '{name}'");

        /// <summary>A document's values of a field as text (the names of a select list's ids), comma-separated.</summary>
        static string Text(XElement schema, XElement document, string field)
        {
            var values = schema.Element("EntityCreationSchemaFields").Elements().FirstOrDefault(f => (string)f.Element("Identifier") == field)?.Element("SchemaValues")?.Elements();
            return string.Join(", ", document.Elements(field).Select(e => (string)values?.FirstOrDefault(v => (string)v.Element("Id") == e.Value)?.Element("Value") ?? e.Value));
        }

        /// <summary>A quoted phrase matches text that holds it; any other value the whole text, * and ? as wildcards; case is ignored.</summary>
        static Func<string, bool> Matcher(string value)
        {
            if (value.StartsWith('"'))
            {
                var phrase = Regex.Replace(value.Trim('"'), @"\\(.)", "$1");
                return text => text.Contains(phrase, StringComparison.OrdinalIgnoreCase);
            }
            var pattern = Regex.Replace(value, @"\\(.)|(\*)|(\?)|(.)", m => m.Groups[2].Success ? ".*" : m.Groups[3].Success ? "." : Regex.Escape(m.Groups[1].Success ? m.Groups[1].Value : m.Value));
            return text => Regex.IsMatch(text, "^" + pattern + "$", RegexOptions.IgnoreCase);
        }
    }
}

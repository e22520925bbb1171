/*
 * Implements the ECM client over a CMIS session. Login opens a DotCMIS AtomPub session with basic
 * or bearer sign-in and builds the session info, type definitions and API version that each
 * EcmDocument created here shares; Logout, also run by Dispose and by a failed Login, drops them.
 * Searches turn a DAS-style path into a CMIS SQL statement run through Query, which refuses to run
 * without a session, and each row maps to an IndexInfo whose Url is again a DAS path. Document
 * creation, download and revision go through EcmDocument, with documents located by FindDocument.
 * Query-backed calls catch exceptions, log them and return them as EcmClientResult errors, and
 * features this client lacks answer with a NotOffered message.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DotCMIS;
using DotCMIS.Client;
using DotCMIS.Client.Impl;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.VelviNix.Ecm.Authentication;
using PriraTor.Connectors.VelviNix.Ecm.Library.Models;
using PriraTor.Connectors.VelviNix.Ecm.Settings;

namespace PriraTor.Connectors.VelviNix.Ecm.Library.CMIS
{
    /// <summary>
    /// The VelviNix ECM client over CMIS (AtomPub binding, DotCMIS): the Server setting is the AtomPub URL and the
    /// Repository setting the repository id. Indexes are t1IndexEntryType items (their t1:view is the view name, the
    /// index id the object id after "indexentry-"), documents t1DocumentType documents found in the "docs" view, and
    /// DAS URL searches ("view/field/eq/value/and/...") become CMIS queries. The members list is t1MemberType items
    /// (t1:memberId, t1:userType); finding members, tasks, call sites and call types are not offered through CMIS.
    /// </summary>
    internal class EcmClient : IEcmClient
    {
        /// <summary>
        /// SearchView treats this view name as a document search with no t1:view condition, and
        /// GetViews appends it after the index views.
        /// </summary>
        private const string DOCUMENT_VIEW = "docs";
        /// <summary>
        /// Index entry object ids carry this prefix. ToIndexInfo strips it for the Url and
        /// SearchView adds it back, so "view/42" matches object id "indexentry-42".
        /// </summary>
        private const string INDEX_ENTRY_PREFIX = "indexentry-";

        private readonly ILogger _logger;
        /// <summary>
        /// One adapter, reused for every EcmDocument this client creates.
        /// </summary>
        private readonly CoreLogger _documentLogger;
        /// <summary>
        /// Null means signed out: IsConnected and Query both test it.
        /// </summary>
        private ISession _session;
        /// <summary>
        /// ServerURL reads its base URL and falls back to an empty string when this is null.
        /// </summary>
        private SessionInfo _sessionInfo;
        private TypeDefinitions _typeDefinitions;
        private ApiVersion _apiVersion;
        /// <summary>
        /// Set only by basic sign-in; CurrentUser carries just this name.
        /// </summary>
        private string _username;

        public EcmClient(ILogger logger)
        {
            // A logger is required; null throws at construction.
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _documentLogger = new CoreLogger(logger);
        }

        /// <summary>
        /// Builds a new MemberInfo on each read, holding only the name; MemberID keeps its default.
        /// </summary>
        public MemberInfo CurrentUser => new MemberInfo { MemberName = _username };

        public string DocumentViewName => DOCUMENT_VIEW;

        public bool IsConnected => _session != null;

        public string ServerURL => _sessionInfo?.ApiBaseUrl ?? "";

        public EcmClientResult Login(ConnectionParams connection_params, IOAuthAuthenticationHandler oauth_authentication_handler, ILoginDialogService login_dialog_service)
        {
            try
            {
                // The AtomPub URL and repository id come straight from the Server and Repository
                // settings.
                var parameters = new Dictionary<string, string>
                {
                    [SessionParameter.BindingType] = BindingType.AtomPub,
                    [SessionParameter.AtomPubUrl] = connection_params.Server,
                    [SessionParameter.RepositoryId] = connection_params.Repository,
                };

                _logger.LogInformation($"Opening CMIS session on '{connection_params.Server}', repository '{connection_params.Repository}'");
                // The runtime type of the options picks the sign-in; any other kind throws
                // NotSupportedException, which the catch below turns into an error result.
                switch (connection_params.AuthenticationOptions)
                {
                    case BasicAuthenticationOptions basic:
                        parameters[SessionParameter.User] = basic.Username;
                        parameters[SessionParameter.Password] = basic.Password;
                        // The session and user name are stored only after CreateSession returns;
                        // if it throws, the catch runs Logout.
                        _session = SessionFactory.NewInstance().CreateSession(parameters);
                        _username = basic.Username;
                        break;

                    case OAuthAuthenticationOptions _:
                        // The token is fetched once, at sign-in; the provider then sends that same
                        // token on every request of the session.
                        var token = oauth_authentication_handler.GetAccessToken();
                        _session = SessionFactory.NewInstance().CreateSession(parameters, null, new BearerAuthenticationProvider(token), null);
                        break;

                    default:
                        throw new NotSupportedException($"Authentication method {connection_params.AuthenticationOptions.Type} is not supported by the CMIS client");
                }

                // Built only after a session exists; these three objects are handed to each
                // EcmDocument.
                _sessionInfo = new SessionInfo(connection_params.Server);
                _typeDefinitions = new TypeDefinitions(_session);
                // Fixed at 1.1 for every session.
                _apiVersion = new ApiVersion("1.1");
                return EcmClientResult.Ok();
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                // Logout clears any partial state so a failed Login leaves the client signed out,
                // and the exception message goes back to the caller.
                Logout();
                return EcmClientResult.Error(ex.Message);
            }
        }

        public void Logout()
        {
            // Only drops references to the session objects; no request is sent to the server.
            _session = null;
            _sessionInfo = null;
            _typeDefinitions = null;
        }

        public EcmClientResult<IList<ViewLevelInfo>> GetViews(bool all_views)
        {
            try
            {
                // Index views are the distinct, non-empty t1:view values of all index entries,
                // kept in the order they first appear.
                var views = Query($"SELECT t1:view FROM {ObjectTypes.IndexEntry}")
                    .Select(r => Convert.ToString(r.GetPropertyValueById("t1:view"), CultureInfo.InvariantCulture))
                    .Where(v => !string.IsNullOrEmpty(v))
                    .Distinct()
                    .Select(v => new ViewLevelInfo { DisplayName = v, ViewName = v })
                    .ToList();
                // The documents view is added last, so a successful result always holds at least
                // one view.
                views.Add(new ViewLevelInfo { DisplayName = "Documents", ViewName = DOCUMENT_VIEW });
                return EcmClientResult<IList<ViewLevelInfo>>.Ok(views);
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return EcmClientResult<IList<ViewLevelInfo>>.Error(ex.Message);
            }
        }

        /// <summary>
        /// A document search offers the default document fields; an index view the name and the t1: properties of
        /// the index entry type (t1:view aside), each named in queries by its property id.
        /// </summary>
        public EcmClientResult<IList<ViewFieldInfo>> GetViewFields(string view_name)
        {
            try
            {
                // The documents view reuses the default document search fields.
                if (view_name == DOCUMENT_VIEW)
                {
                    return EcmClientResult<IList<ViewFieldInfo>>.Ok(GetDefaultDocumentSearchFields().Value.ToList());
                }

                // Name comes first. Each t1: property other than t1:view follows, captioned
                // without its prefix, so "t1:author" shows as "author" but is queried as
                // "t1:author".
                var fields = new List<ViewFieldInfo> { new ViewFieldInfo("cmis:name", FieldTypes.FieldText, "Name", "cmis:name") };
                fields.AddRange(_session.GetTypeDefinition(ObjectTypes.IndexEntry).PropertyDefinitions
                    .Where(p => p.Id.StartsWith("t1:") && p.Id != "t1:view")
                    .Select(p => new ViewFieldInfo(p.Id, FieldTypes.FieldText, p.Id.Substring(3), p.Id)));
                return EcmClientResult<IList<ViewFieldInfo>>.Ok(fields);
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return EcmClientResult<IList<ViewFieldInfo>>.Error(ex.Message);
            }
        }

        /// <summary>
        /// CMIS index entries have one level.
        /// </summary>
        public EcmClientResult<int> GetViewMaxLevels(string view_name)
        {
            // Always 1 whatever the view, matching the Level that ToIndexInfo sets.
            return EcmClientResult<int>.Ok(1);
        }

        public EcmClientResult<IList<IndexInfo>> SearchView(SearchQuery search_query)
        {
            // QueryBuilder renders the structured query as the same DAS path that the string
            // overload parses.
            return SearchView(QueryBuilder.ToQueryString(search_query));
        }

        /// <summary>
        /// Runs a DAS URL search: "view" (all of it), "view/id" (one index or document) or "view/field/eq/value" parts
        /// joined by "and". A field is a property id, or "name" for cmis:name.
        /// </summary>
        public EcmClientResult<IList<IndexInfo>> SearchView(string search_criteria)
        {
            try
            {
                _logger.LogInformation("Executing search. DasUrl=" + search_criteria);
                // Example: "invoices/name/eq/Acme/and/t1:year/eq/2020" gives parts [invoices,
                // name, eq, Acme, and, t1:year, eq, 2020]; "invoices/42" gives two parts.
                var parts = search_criteria.Split('/');
                var view_name = parts[0];
                var is_documents = view_name == DOCUMENT_VIEW;
                var conditions = new List<string>();
                if (!is_documents)
                {
                    // Index entries of every view share one type, so the view becomes a condition;
                    // documents need none.
                    conditions.Add("t1:view = " + Literal(view_name));
                }

                // Exactly two parts is an id lookup: by document id for documents, else by
                // "indexentry-" plus the id as the object id. A bare view name (one part) enters
                // the loop below but adds nothing.
                if (parts.Length == 2)
                {
                    conditions.Add(is_documents ? "cmis:documentId = " + Literal(QueryBuilder.UnescapeString(parts[1])) : "cmis:objectId = " + Literal(INDEX_ENTRY_PREFIX + QueryBuilder.UnescapeString(parts[1])));
                }
                else
                {
                    // Each condition spans four parts from i: field, "eq", value, then the "and"
                    // before the next one. In the example, i=1 reads name/eq/Acme, i=5 checks
                    // parts[4] is "and" and reads t1:year/eq/2020, and i=9 ends the loop.
                    for (int i = 1; i < parts.Length; i += 4)
                    {
                        // Throws for a condition missing its value, for any operator but eq, or
                        // for a joiner other than and; the catch returns the message as an error.
                        if (i + 2 >= parts.Length || parts[i + 1] != "eq" || (i > 1 && parts[i - 1] != "and"))
                        {
                            throw new NotSupportedException($"Search '{search_criteria}' is not supported: the CMIS client takes 'field/eq/value' parts joined by 'and'");
                        }
                        // Values are unescaped from the path and quoted by Literal. The field
                        // "name" maps to cmis:name, and any other field is used as a property id.
                        conditions.Add(PropertyId(parts[i]) + " = " + Literal(QueryBuilder.UnescapeString(parts[i + 2])));
                    }
                }

                var type_id = is_documents ? ObjectTypes.Document : ObjectTypes.IndexEntry;
                // Example: "invoices/42" becomes SELECT * FROM the index entry type WHERE t1:view
                // = 'invoices' AND cmis:objectId = 'indexentry-42'.
                var statement = $"SELECT * FROM {type_id}" + (conditions.Count > 0 ? " WHERE " + string.Join(" AND ", conditions) : "");
                // Property ids come from the type definition rather than from the rows, so every
                // result offers the same field list.
                var properties = _session.GetTypeDefinition(type_id).PropertyDefinitions.Select(p => p.Id).ToList();
                // ToList runs the whole query inside the try, so paging errors are caught too.
                var results = Query(statement).Select(r => ToIndexInfo(view_name, is_documents, properties, r)).ToList();

                _logger.LogInformation($"Search returned {results.Count} results");
                return EcmClientResult<IList<IndexInfo>>.Ok(results);
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return EcmClientResult<IList<IndexInfo>>.Error(ex.Message);
            }
        }

        private static IndexInfo ToIndexInfo(string view_name, bool is_document, IEnumerable<string> properties, IQueryResult result)
        {
            // Documents are keyed by cmis:documentId and index entries by object id minus the
            // prefix, so "indexentry-42" in view invoices gives Url "invoices/42", which
            // SearchView's two-part form finds again.
            var id = Convert.ToString(result.GetPropertyValueById(is_document ? "cmis:documentId" : "cmis:objectId"), CultureInfo.InvariantCulture);
            var information = new IndexInfo
            {
                Url = view_name + "/" + (is_document ? id : id.Substring(INDEX_ENTRY_PREFIX.Length)),
                ViewName = view_name,
                Level = 1,
                Description = Convert.ToString(result.GetPropertyValueById("cmis:name"), CultureInfo.InvariantCulture),
            };

            // Only cmis:name and t1: properties become fields. Each is added both as a field and
            // as a display field, captioned by its id, with null values as empty strings and
            // display order 1.
            foreach (var property in properties.Where(p => p == "cmis:name" || p.StartsWith("t1:")))
            {
                var field = new IndexField
                {
                    Caption = property,
                    ShortName = property,
                    Value = Convert.ToString(result.GetPropertyValueById(property), CultureInfo.InvariantCulture) ?? "",
                    DisplayOrder = 1,
                };
                information.Fields.Add(field);
                information.DisplayFields.Add(field);
            }
            return information;
        }

        /// <summary>
        /// Creates the document with its file, then sets its fields (document id placeholders filled from the new
        /// document), adds its indexes and notes, registers it and locks it when asked.
        /// </summary>
        public EcmClientResult<DocumentLink> CreateDocument(string document_path, bool attach_file, int upload_chunk_size, CreateDocInfo create_info)
        {
            try
            {
                // Both unsupported cases throw before anything is created on the server.
                if (!attach_file)
                {
                    throw new NotSupportedException("A CMIS document is created with its file");
                }
                if (create_info.ParentCompoundDocument != null)
                {
                    throw new NotSupportedException("Compound documents are not supported by the CMIS client");
                }

                var document = new EcmDocument(_documentLogger, _session, _sessionInfo, _typeDefinitions, _apiVersion);
                // The precis names the document; when it is empty the file name is used, so
                // "C:\in\a.pdf" gives "a.pdf".
                var name = string.IsNullOrEmpty(create_info.Precis) ? System.IO.Path.GetFileName(document_path) : create_info.Precis;
                _logger.LogInformation($"Creating document '{name}'");
                // Create runs before any property update, and every later step reads DocumentId
                // and DocumentSetId from this document.
                document.Create(document_path, name, create_info.QuickAddProfileId, upload_chunk_size);

                // All property writes are gathered here and sent in one UpdateProperties call,
                // which is skipped when nothing was set.
                var properties = new Dictionary<string, object>();
                if (!string.IsNullOrEmpty(create_info.Author))
                {
                    properties["t1:author"] = create_info.Author;
                }
                if (create_info.DocumentDate.HasValue)
                {
                    properties["t1:documentDate"] = create_info.DocumentDate.Value;
                }
                // A class id that is null or 0 is not written.
                if (create_info.ClassID.GetValueOrDefault() != 0)
                {
                    properties["t1:classId"] = create_info.ClassID.Value;
                }
                // Later keys overwrite earlier ones, so a schema field named t1:author replaces
                // the Author value set above.
                foreach (var field_value in create_info.Fields)
                {
                    // Only string values holding a placeholder are rewritten with the new
                    // document's ids; every other value is written as given.
                    var value = field_value.Value is string text && DocumentIdPlaceholderReplacer.ContainsPlaceholder(text)
                        ? DocumentIdPlaceholderReplacer.ReplacePlaceholders(document.DocumentId, document.DocumentSetId, text)
                        : field_value.Value;
                    properties[FieldName(field_value)] = value;
                }
                // The name is sent again only when it holds a placeholder.
                if (DocumentIdPlaceholderReplacer.ContainsPlaceholder(name))
                {
                    properties["cmis:name"] = DocumentIdPlaceholderReplacer.ReplacePlaceholders(document.DocumentId, document.DocumentSetId, name);
                }
                if (properties.Count > 0)
                {
                    document.UpdateProperties(properties);
                }

                // Indexes are added before notes, and notes with a blank title are skipped.
                AddIndexes(document, create_info);
                foreach (var note in create_info.Notes.Where(n => !string.IsNullOrWhiteSpace(n.Title)))
                {
                    document.AddNote(note.Title, note.Text);
                }

                // Register and the optional Lock run last, after properties, indexes and notes. A
                // failure at any step returns an error, and earlier steps are not undone.
                document.Register();
                if (create_info.LockDocument)
                {
                    document.Lock();
                }

                return EcmClientResult<DocumentLink>.Ok(Link(document));
            }
            catch (Exception ex)
            {
                // The message and the full exception are logged as two warnings.
                _logger.LogWarning("CreateDocument Exception: " + ex.Message);
                _logger.LogWarning(ex, ex.ToString());
                return EcmClientResult<DocumentLink>.Error(ex.Message);
            }
        }

        private void AddIndexes(EcmDocument document, CreateDocInfo create_info)
        {
            // A null index list means none. Only the last '/' segment of each entry is passed on,
            // so "invoices/42" and "Inv -obj$ID invoices/42" both add index 42.
            foreach (var index in create_info.Indexes ?? new List<string>())
            {
                _logger.LogInformation("Adding index to document: " + index);
                document.AddIndex(index.Split('/').Last());
            }
        }

        private static DocumentLink Link(EcmDocument document)
        {
            // Both ids must parse as integers; otherwise this throws, and the caller's catch
            // returns the message as an error.
            return new DocumentLink
            {
                DocumentId = int.Parse(document.DocumentId, CultureInfo.InvariantCulture),
                DocumentSetId = int.Parse(document.DocumentSetId, CultureInfo.InvariantCulture),
            };
        }

        /// <summary>
        /// The property a field value is written to: its definition's Name, else DisplayName, else its caption.
        /// </summary>
        private static string FieldName(FieldValue field_value)
        {
            // Example: a definition with Name "t1:author" writes to t1:author; one with only
            // DisplayName "Author" writes to Author; with no definition, the field's caption is
            // used.
            var definition = field_value.Defintion;
            if (!string.IsNullOrEmpty(definition?.Name))
            {
                return definition.Name;
            }
            return !string.IsNullOrEmpty(definition?.DisplayName) ? definition.DisplayName : field_value.Caption;
        }

        public EcmClientResult<IList<ClassificationInfo>> GetClasses()
        {
            try
            {
                _logger.LogInformation("Querying classifications");
                // A missing t1:classId reads as 0, and a missing name or abbreviation reads as an
                // empty string.
                var classes = Query($"SELECT * FROM {ObjectTypes.Class}")
                    .Select(r => new ClassificationInfo
                    {
                        ClassID = Convert.ToInt32(r.GetPropertyValueById("t1:classId"), CultureInfo.InvariantCulture),
                        Name = Convert.ToString(r.GetPropertyValueById("cmis:name"), CultureInfo.InvariantCulture),
                        Abbrev = Convert.ToString(r.GetPropertyValueById("t1:abbrev"), CultureInfo.InvariantCulture),
                    })
                    .ToList();
                return EcmClientResult<IList<ClassificationInfo>>.Ok(classes);
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return EcmClientResult<IList<ClassificationInfo>>.Error(ex.Message);
            }
        }

        public EcmClientResult<IList<MemberInfo>> FindMembersByName(string search_name, bool active_members_only)
        {
            // These return at once, whether or not the client is signed in.
            return EcmClientResult<IList<MemberInfo>>.Error(NotOffered("Members"));
        }

        public EcmClientResult<MemberInfo> GetMemberById(int member_id)
        {
            return EcmClientResult<MemberInfo>.Error(NotOffered("Members"));
        }

        /// <summary>Active members are those of user type Users or Groups, as the DAS client asks.</summary>
        public EcmClientResult<IList<MemberInfo>> GetMembers(bool active_members_only)
        {
            try
            {
                _logger.LogInformation("Querying members");
                // The active filter runs after all members are fetched. With active_members_only,
                // only rows whose t1:userType is exactly "Users" or "Groups" remain; false keeps
                // every row.
                var members = Query($"SELECT * FROM {ObjectTypes.Member}")
                    .Where(r => !active_members_only || new[] { "Users", "Groups" }.Contains(Convert.ToString(r.GetPropertyValueById("t1:userType"), CultureInfo.InvariantCulture)))
                    .Select(r => new MemberInfo
                    {
                        MemberID = Convert.ToInt32(r.GetPropertyValueById("t1:memberId"), CultureInfo.InvariantCulture),
                        MemberName = Convert.ToString(r.GetPropertyValueById("cmis:name"), CultureInfo.InvariantCulture),
                    })
                    .ToList();
                return EcmClientResult<IList<MemberInfo>>.Ok(members);
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return EcmClientResult<IList<MemberInfo>>.Error(ex.Message);
            }
        }

        public EcmClientResult<string> DownloadDocument(int document_id, string output_folder)
        {
            try
            {
                _logger.LogInformation($"Searching for document id {document_id}");
                // A missing document comes back as null and is reported as an error rather than an
                // exception.
                var document = FindDocument("cmis:documentId", document_id);
                if (document == null)
                {
                    return EcmClientResult<string>.Error($"Could not locate document with id {document_id}");
                }

                // The found object is wrapped in an EcmDocument, and the path that DownloadFile
                // returns becomes the result.
                var path = new EcmDocument(_documentLogger, _session, _sessionInfo, _typeDefinitions, _apiVersion, document).DownloadFile(output_folder);
                _logger.LogInformation("Downloaded document to path: " + path);
                return EcmClientResult<string>.Ok(path);
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return EcmClientResult<string>.Error(ex.Message);
            }
        }

        public EcmClientResult<int> GetDocumentSetID(int document_id)
        {
            try
            {
                var document = FindDocument("cmis:documentId", document_id);
                if (document == null)
                {
                    return EcmClientResult<int>.Error($"Could not locate document with id {document_id}");
                }
                // The set id is read from the document's cmis:documentSetId property and must
                // parse as an integer.
                return EcmClientResult<int>.Ok(int.Parse(document.GetProperty("cmis:documentSetId").ValueAsString, CultureInfo.InvariantCulture));
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return EcmClientResult<int>.Error(ex.Message);
            }
        }

        /// <summary>
        /// Replaces the content of the document (found by document id when positive, else by document set id) with
        /// the file as a new version, then adds the indexes.
        /// </summary>
        public EcmClientResult<DocumentLink> UploadRevision(int document_id, int upload_chunk_size, CreateDocInfo create_info, int document_set_id, string document_path)
        {
            try
            {
                // A positive document id wins, and 0 or below falls back to the set id; for
                // example, (0, set 17) searches cmis:documentSetId = 17 and uses the first row
                // returned.
                var found = document_id > 0 ? FindDocument("cmis:documentId", document_id) : FindDocument("cmis:documentSetId", document_set_id);
                if (found == null)
                {
                    return EcmClientResult<DocumentLink>.Error(document_id > 0 ? $"Could not locate document with id {document_id}" : $"Could not locate document set with id {document_set_id}");
                }

                var document = new EcmDocument(_documentLogger, _session, _sessionInfo, _typeDefinitions, _apiVersion, found);
                _logger.LogInformation("Uploading new version: " + document_path);
                // Only a new version and the indexes are added; properties and notes are left as
                // they are.
                document.CreateNewVersion(document_path, upload_chunk_size);
                AddIndexes(document, create_info);
                return EcmClientResult<DocumentLink>.Ok(Link(document));
            }
            catch (Exception ex)
            {
                _logger.LogWarning("UploadRevision Exception: " + ex.Message);
                _logger.LogWarning(ex, ex.ToString());
                return EcmClientResult<DocumentLink>.Error(ex.Message);
            }
        }

        public EcmClientResult<TaskInfo> GetTaskByName(string task_name)
        {
            return EcmClientResult<TaskInfo>.Error(NotOffered("Tasks"));
        }

        public EcmClientResult<IList<TaskInfo>> GetTasks()
        {
            return EcmClientResult<IList<TaskInfo>>.Error(NotOffered("Tasks"));
        }

        public EcmClientResult CreateTask(int document_id, CreateTaskOptions create_task_options)
        {
            return EcmClientResult.Error(NotOffered("Tasks"));
        }

        public void ShowIndexInWebBrowser(string view_name_or_index_url, IndexBrowseModes web_form_type, int child_index_level = 1)
        {
            // Logs a warning and returns; nothing is shown.
            _logger.LogWarning(NotOffered("Index forms"));
        }

        public EcmClientResult<IList<CallSiteInfo>> GetCallSites()
        {
            return EcmClientResult<IList<CallSiteInfo>>.Error(NotOffered("Call sites"));
        }

        public EcmClientResult<IList<CallTypeInfo>> GetCallTypes()
        {
            return EcmClientResult<IList<CallTypeInfo>>.Error(NotOffered("Call types"));
        }

        public EcmClientResult<TaskDefaults> GetTaskDefaults(int task_id)
        {
            return EcmClientResult<TaskDefaults>.Error(NotOffered("Tasks"));
        }

        /// <summary>
        /// The schema's fields, each named by the document property it is written to; cmis:name is the precis.
        /// </summary>
        public EcmClientResult<IList<DocumentFieldDefinition>> GetDocumentFieldDefinitions(EcmSettings settings_file)
        {
            if (settings_file == null)
            {
                return EcmClientResult<IList<DocumentFieldDefinition>>.Error("No document schema file found. Please configure the 'Document Schema' field in the Connection Properties and then try again.");
            }

            // A null Fields list gives an empty result. FieldType 3 maps to Number, and 8 maps to
            // Date, or to DateTime when DisplayTypeNo is 6; every other type maps to String.
            var fields = (settings_file.Fields ?? new List<FieldProperties>()).Select(field => new DocumentFieldDefinition
            {
                Name = field.FieldName,
                DisplayName = field.DefaultCaption,
                IsMandatory = field.Mandatory,
                MaxLength = field.FieldLength,
                Field = field.FieldName == "cmis:name" ? SystemDocumentFields.Precis : SystemDocumentFields.Other,
                DataType = field.FieldType == 3 ? DocumentFieldTypes.Number
                    : field.FieldType == 8 ? (field.DisplayTypeNo == 6 ? DocumentFieldTypes.DateTime : DocumentFieldTypes.Date)
                    : DocumentFieldTypes.String,
            }).ToList();
            return EcmClientResult<IList<DocumentFieldDefinition>>.Ok(fields);
        }

        public EcmClientResult<int> DocumentIdFromIndexString(string document_index)
        {
            try
            {
                // Takes the part after the first '/', so "docs/123" gives 123. A string without
                // '/', or a part that is not a number, throws and is returned as an error.
                return EcmClientResult<int>.Ok(int.Parse(document_index.Split('/')[1], CultureInfo.InvariantCulture));
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return EcmClientResult<int>.Error(ex.Message);
            }
        }

        public EcmClientResult<IList<QuickAddProfile>> GetQuickAddProfiles()
        {
            try
            {
                // Profile ids are read as longs from t1:profileId.
                var profiles = Query($"SELECT * FROM {ObjectTypes.QuickAddProfile}")
                    .Select(r => new QuickAddProfile
                    {
                        Id = Convert.ToInt64(r.GetPropertyValueById("t1:profileId"), CultureInfo.InvariantCulture),
                        Name = Convert.ToString(r.GetPropertyValueById("cmis:name"), CultureInfo.InvariantCulture),
                    })
                    .ToList();
                return EcmClientResult<IList<QuickAddProfile>>.Ok(profiles);
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return EcmClientResult<IList<QuickAddProfile>>.Error(ex.Message);
            }
        }

        /// <summary>
        /// The document property values the profile gives a new document (its t1: properties, t1:profileId aside).
        /// </summary>
        public EcmClientResult<IDictionary<string, object>> GetQuickAddProfileDefaults(string profile_id)
        {
            try
            {
                // Only the first matching profile is used, and no match gives an error.
                var result = Query($"SELECT * FROM {ObjectTypes.QuickAddProfile} WHERE t1:profileId = {Literal(profile_id)}").FirstOrDefault();
                if (result == null)
                {
                    return EcmClientResult<IDictionary<string, object>>.Error($"Quick add profile {profile_id} does not exist");
                }

                // Keys are the t1: property ids of the profile type, without t1:profileId and
                // without properties whose value is null.
                IDictionary<string, object> defaults = _session.GetTypeDefinition(ObjectTypes.QuickAddProfile).PropertyDefinitions
                    .Where(p => p.Id.StartsWith("t1:") && p.Id != "t1:profileId" && result.GetPropertyValueById(p.Id) != null)
                    .ToDictionary(p => p.Id, p => result.GetPropertyValueById(p.Id));
                return EcmClientResult<IDictionary<string, object>>.Ok(defaults);
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return EcmClientResult<IDictionary<string, object>>.Error(ex.Message);
            }
        }

        public EcmClientResult<IList<NoteTemplate>> GetNoteTemplates(EcmSettings settings_file)
        {
            // A schema without note templates gives the same error as a missing schema.
            if (settings_file == null || settings_file.NoteTemplates == null)
            {
                return EcmClientResult<IList<NoteTemplate>>.Error("No note templates found, please update the document schema and try again.");
            }
            return EcmClientResult<IList<NoteTemplate>>.Ok(settings_file.NoteTemplates);
        }

        public EcmClientResult<IEnumerable<ViewFieldInfo>> GetDefaultDocumentSearchFields()
        {
            // Builds a new list on each call; the same three fields back the documents view in
            // GetViewFields and the document search profile.
            return EcmClientResult<IEnumerable<ViewFieldInfo>>.Ok(new List<ViewFieldInfo>
            {
                new ViewFieldInfo("cmis:name", FieldTypes.FieldText, "Precis", "cmis:name"),
                new ViewFieldInfo("cmis:documentSetId", FieldTypes.FieldLong, "Document Set Id", "cmis:documentSetId"),
                new ViewFieldInfo("cmis:documentId", FieldTypes.FieldLong, "Document Id", "cmis:documentId"),
            });
        }

        public void Dispose()
        {
            // Only clears the local session state.
            Logout();
        }

        private IDocument FindDocument(string id_property, int id)
        {
            // The id is an integer, so it goes into the statement unquoted. Only the object id of
            // the first row is read, and the full object is then fetched by that id.
            var object_id = Query($"SELECT cmis:objectId FROM {ObjectTypes.Document} WHERE {id_property} = {id}")
                .Select(r => (string)r.GetPropertyValueById("cmis:objectId"))
                .FirstOrDefault();
            return object_id == null ? null : (IDocument)_session.GetObject(new ObjectId(object_id));
        }

        private IEnumerable<IQueryResult> Query(string statement)
        {
            // Every query-backed call fails here when signed out, and its catch returns this
            // message as an error.
            if (_session == null)
            {
                throw new InvalidOperationException("The CMIS client is not signed in");
            }
            _logger.LogDebug("CMIS query: " + statement);
            // The false argument is DotCMIS's searchAllVersions flag. Callers read the results
            // with ToList or FirstOrDefault inside their try.
            return _session.Query(statement, false);
        }

        private static string PropertyId(string field_name)
        {
            // Only "name" is renamed; any other field must already be a property id such as
            // t1:year.
            return field_name == "name" ? "cmis:name" : field_name;
        }

        private static string Literal(string value)
        {
            // Backslashes are doubled before quotes are escaped, so the backslash added for a
            // quote is not doubled again: it's becomes 'it\'s' and a\b becomes 'a\\b'.
            return "'" + value.Replace("\\", "\\\\").Replace("'", "\\'") + "'";
        }

        private static string NotOffered(string what)
        {
            // Example: "Tasks" gives "Tasks are not available through the CMIS connection".
            return what + " are not available through the CMIS connection";
        }
    }
}

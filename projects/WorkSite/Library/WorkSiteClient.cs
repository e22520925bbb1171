/*
 * Wraps one signed-in WorkSite session. Connect opens it and records ConnectionParams, Dispose
 * closes it, and every search, upload and dialog works on a database looked up by name on that
 * session. Searches send the profile conditions to the server, then apply in memory the
 * parent-name, object-ID and folder-scope conditions a profile search cannot hold, and only after
 * that cut the list to max_results. UploadDocument resolves a folder, workspace or parent document
 * from the settings, walks or creates sub folders, builds the profile and security, checks the
 * file in and files it. The search, upload, replace and dialog methods catch exceptions and report
 * them as false or ActionResults.Error with a message.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using IManage;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.WorkSite.Library
{
    /// <summary>
    /// One WorkSite session over the iManage COM SDK: sign-in, searches, uploads, and the desktop client's dialogs,
    /// which a service-mode client (the pooled one) never shows.
    /// </summary>
    internal class WorkSiteClient : IDisposable
    {
        private readonly ILogger _logger;
        /// <summary>
        /// When true, Dialog refuses to show any desktop dialog and returns Error before touching
        /// the session.
        /// </summary>
        private readonly bool _service_mode;
        /// <summary>
        /// Both fields are set by Connect and cleared by Dispose. Parameters needs _dms, so Connect
        /// must run before any search or upload.
        /// </summary>
        private IManDMS _dms;
        private IManSession _session;

        public WorkSiteClient(ILogger logger, bool service_mode)
        {
            _logger = logger;
            _service_mode = service_mode;
        }

        /// <summary>
        /// Set only after a successful login and cleared by Dispose. FindDocument and Dialog take
        /// their default database from it.
        /// </summary>
        public ConnectParameters ConnectionParams { get; private set; }

        public bool IsConnected => _session != null && _session.Connected;

        public IManSession SessionInfo => _session;

        /// <summary>
        /// Signs in to the server (trusted when no user name or password is given), closing any session this client had.
        /// </summary>
        public bool Connect(ConnectParameters parameters, out string error)
        {
            // Closes any earlier session first, so a client that reconnects never holds two.
            Dispose();
            try
            {
                _dms = new ManDMS();
                // Opens a session on the named server. The login below then either uses the
                // current Windows identity or the given user name and password.
                _session = _dms.Sessions.Add(parameters.Server);
                if (parameters.UseTrustedLogin())
                    _session.TrustedLogin();
                else
                    _session.Login(parameters.Username, parameters.Password);
                // Recorded only after the login succeeded, so a failed Connect leaves
                // ConnectionParams null.
                ConnectionParams = parameters;
                error = null;
                return true;
            }
            catch (Exception e)
            {
                // The log message includes the parameters object.
                _logger.LogWarning(e, $"Connect failed: {parameters}");
                // Drops the partly opened DMS, so after a failure IsConnected is false and nothing
                // stays open.
                Dispose();
                error = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Safe to call repeatedly: each step either tolerates a null DMS or only resets a field.
        /// </summary>
        public void Dispose()
        {
            _dms?.Close();
            _dms = null;
            _session = null;
            ConnectionParams = null;
        }

        public bool GetDatabaseByName(string name, out IManDatabase database, out string error)
        {
            try
            {
                // With no session the lookup yields null, which gets the "not found" message below
                // instead of an exception.
                database = _session?.Databases.ItemByName(name);
                error = database == null ? $"Database '{name}' not found" : null;
            }
            catch (Exception e)
            {
                (database, error) = (null, e.Message);
            }
            // The return value is true only when a database was found. On false, error always
            // holds a message.
            return database != null;
        }

        /// <summary>The latest version of the document of that number, or null.</summary>
        public IManDocument GetDocumentByNumber(IManDatabase database, int number)
        {
            // Fetches version 1 first to learn the latest version number, then fetches that
            // version only if it differs. For example, if document 4711 has LatestVersion 3, this
            // reads version 1 and then version 3. A missing document returns null without the
            // second call.
            var document = database.GetDocument(number, 1);
            return document == null || document.LatestVersion == document.Version ? document : database.GetDocument(number, document.LatestVersion);
        }

        /// <summary>
        /// The lookup's error text is discarded here.
        /// </summary>
        public DocumentInfo GetDocumentInfo(string document_id) => DocumentInfo.Parse(FindDocument(document_id, out _));

        /// <summary>
        /// Reads a document number, alone or from a document object ID (which also names its database, else null).
        /// </summary>
        public static bool TryParseDocumentId(ILogger logger, string value, out int number, out string database)
        {
            // Accepts either digits alone, such as " 4711 ", or an object ID ending in
            // "!database:NAME:!document:NUMBER,VERSION:". "x!database:DB1:!document:4711,2:" gives
            // number 4711 and database "DB1". The version in the ID is matched but ignored, so
            // callers get the latest version. A null value is treated as "".
            var match = Regex.Match(value ?? "", @"^\s*(?:(?<number>\d+)|.*!database:(?<database>[^:]*):!document:(?<number>\d+),\d+:)\s*$");
            // Digits too many for an int make int.Parse throw OverflowException; the method does
            // not catch it.
            number = match.Success ? int.Parse(match.Groups["number"].Value) : 0;
            database = match.Groups["database"].Success ? match.Groups["database"].Value : null;
            if (!match.Success)
                logger.LogWarning($"'{value}' is not a document number or ID");
            return match.Success;
        }

        /// <summary>
        /// Treats the custom attribute IDs as consecutive from Custom1, so number 1 gives Custom1
        /// and number 5 gives Custom1 + 4.
        /// </summary>
        public static imProfileAttributeID CustomAttributeNumberToId(int number) => imProfileAttributeID.imPAttrCustom1 + CustomAttributeIndex(number);

        /// <summary>
        /// Same offset as above, counted from the first custom description ID.
        /// </summary>
        public static imProfileAttributeID CustomAttributeDescriptionNumberToId(int number) => imProfileAttributeID.imPAttrCustom1Description + CustomAttributeIndex(number);

        /// <summary>
        /// Rejects numbers outside 1 to 30 with ArgumentOutOfRangeException. A caller's catch turns
        /// this into its error message.
        /// </summary>
        private static int CustomAttributeIndex(int number) =>
            number >= 1 && number <= 30 ? number - 1 : throw new ArgumentOutOfRangeException(nameof(number), number, "Custom attributes are numbered 1 to 30");

        /// <summary>
        /// A folder's (or workspace's) profile value: its additional property "iMan___" + the attribute ID; "" when it has none.
        /// </summary>
        public static string GetFolderProfileAttributeValue(ILogger logger, IManFolder folder, imProfileAttributeID attribute_id)
        {
            // The property name is "iMan___" followed by the attribute ID's numeric value. A
            // missing property, or one with a null value, gives "".
            var value = folder.AdditionalProperties.ItemByName($"iMan___{(int)attribute_id}")?.Value ?? "";
            logger.LogDebug($"Folder {folder.FolderID} {attribute_id} = '{value}'");
            return value;
        }

        public bool SearchDocuments(IManDatabase database, IEnumerable<ProfileSearchFilter> filters, string folder_id, bool include_subfolders, int max_results,
            out IEnumerable<IManDocument> documents, out string error, string workspace_id = null)
        {
            documents = null;
            try
            {
                // Splits the filters: profile conditions go to the server, while parent names and
                // object-ID patterns are applied below.
                var parameters = Parameters(filters, out var parent_names, out var object_ids);
                // Both scopes resolve to ID sets up front. A folder or workspace ID that cannot be
                // found throws here and the method returns false.
                var in_folder = Scope(database, folder_id, include_subfolders);
                var in_workspace = Scope(database, workspace_id, true);
                // Each parent-name pattern must match some folder the document is filed in, and
                // different patterns may match different folders. Take is applied after every
                // filter, so max_results counts only documents that pass them all.
                documents = database.SearchDocuments(parameters, true)
                    .Where(d => parent_names.All(p => d.Folders.Cast<IManFolder>().Any(f => Like(f.Name, p))) && object_ids.All(o => Like(d.ObjectID, o))
                        && (in_folder == null || d.Folders.Cast<IManFolder>().Any(f => in_folder.Contains(f.FolderID)))
                        && (in_workspace == null || d.Folders.Cast<IManFolder>().Any(f => in_workspace.Contains(f.FolderID))))
                    .Take(max_results).ToList();
                error = null;
                return true;
            }
            catch (Exception e)
            {
                error = e.Message;
                return false;
            }
        }

        public bool SearchFolders(IManDatabase database, IEnumerable<ProfileSearchFilter> filters, string root_folder, int max_results, out IEnumerable<IManFolder> folders, out string error)
        {
            folders = null;
            try
            {
                var parameters = Parameters(filters, out var parent_names, out var object_ids);
                // Includes the root folder itself along with everything below it.
                var below = Scope(database, root_folder, true);
                // For folders, the parent-name patterns are tested against the folder's own
                // parent. A folder with no parent is compared as "".
                folders = database.SearchFolders(parameters).Where(f => parent_names.All(p => Like(f.Parent?.Name, p)) && object_ids.All(o => Like(f.ObjectID, o))
                    && (below == null || below.Contains(f.FolderID))).Take(max_results).ToList();
                error = null;
                return true;
            }
            catch (Exception e)
            {
                error = e.Message;
                return false;
            }
        }

        public bool SearchWorkspaces(IManDatabase database, IEnumerable<ProfileSearchFilter> filters, int max_results, out IEnumerable<IManWorkspace> workspaces, out string error)
        {
            workspaces = null;
            try
            {
                // Parent-name filters are dropped; only object-ID patterns are applied after the
                // server search.
                var parameters = Parameters(filters, out _, out var object_ids);
                workspaces = database.SearchWorkspaces(parameters).Where(w => object_ids.All(o => Like(w.ObjectID, o))).Take(max_results).ToList();
                error = null;
                return true;
            }
            catch (Exception e)
            {
                error = e.Message;
                return false;
            }
        }

        /// <summary>Users whose name or full name contains name (or matches it, when it holds a wildcard).</summary>
        public bool SearchUsers(IManDatabase database, string name, UserTypes user_types, int max_results, out IEnumerable<IManUser> users, out string error)
        {
            users = null;
            try
            {
                // Text without a star becomes a contains search: "smith" becomes "*smith*" and
                // null becomes "**". Text that holds a star, such as "sm*th", is sent as typed.
                // Internal keeps users whose IsExternal is false, External keeps those whose
                // IsExternal is true.
                users = database.SearchUsers(name != null && name.Contains("*") ? name : $"*{name}*")
                    .Where(u => user_types == UserTypes.All || u.IsExternal == (user_types == UserTypes.External)).Take(max_results).ToList();
                error = null;
                return true;
            }
            catch (Exception e)
            {
                error = e.Message;
                return false;
            }
        }

        /// <summary>Values of custom attribute number, under the parent value when one is given, whose name or description matches value.</summary>
        public bool SearchCustomAttributes(IManDatabase database, string parent, int number, string value, bool contains, int max_results, out IEnumerable<IManCustomAttribute> attributes, out string error)
        {
            attributes = null;
            try
            {
                // An out-of-range attribute number throws inside CustomAttributeNumberToId and
                // comes back as false with its message.
                attributes = database.SearchCustomAttributes(contains ? $"*{value}*" : value, CustomAttributeNumberToId(number), parent).Take(max_results).ToList();
                error = null;
                return true;
            }
            catch (Exception e)
            {
                error = e.Message;
                return false;
            }
        }

        /// <summary>Classes (or the subclasses of parent) whose name or description is, or with like contains, search; all when search is empty.</summary>
        public bool SearchDocumentClasses(IManDatabase database, string parent, string search, bool like, int max_results, out IEnumerable<IManDocumentClass> classes, out string error)
        {
            classes = null;
            try
            {
                // Null or empty text searches "*". With like, "memo" becomes "*memo*". Without
                // like, the text is sent unchanged.
                classes = database.SearchDocumentClasses(string.IsNullOrEmpty(search) ? "*" : like ? $"*{search}*" : search, parent).Take(max_results).ToList();
                error = null;
                return true;
            }
            catch (Exception e)
            {
                error = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Checks the file in as a new document, a new version or the replacement of a parent document's version, with the
        /// settings' profile and security, filed in the folders they choose; document_id is its number.
        /// </summary>
        public bool UploadDocument(string path, UploadDocumentSettings settings, ref int document_id, out string error)
        {
            try
            {
                // The database comes from the settings and not from the connection, so uploads can
                // target another database on the same server.
                if (!GetDatabaseByName(settings.Database, out var database, out error))
                    return false;

                IManDocument parent_document = null;
                IManFolder folder = null;
                // Read only after the database lookup succeeded, which requires a live session. It
                // is used for ownership checks and as the author and operator of new documents.
                string user = _session.UserID;
                switch (settings.ParentMode)
                {
                    case ParentSelectionMode.FolderByID:
                        folder = FindFolder(database, settings.ParentValue);
                        break;
                    case ParentSelectionMode.PrivateSearchFolder:
                    case ParentSelectionMode.PublicSearchFolder:
                        // Private picks the first folder with that name owned by the signed-in
                        // user; Public picks the first one owned by anyone else. Owners are
                        // compared ignoring case.
                        bool own = settings.ParentMode == ParentSelectionMode.PrivateSearchFolder;
                        folder = database.SearchFolders(Parameters(new[] { new ProfileSearchFilter(ProfileSearchFields.Name, settings.ParentValue) }, out _, out _))
                            .FirstOrDefault(f => string.Equals(f.Owner, user, StringComparison.OrdinalIgnoreCase) == own);
                        break;
                    case ParentSelectionMode.DocumentNewVersion:
                    case ParentSelectionMode.DocumentReplaceVersion:
                        // A document ID that cannot be resolved throws with the lookup's own
                        // message.
                        parent_document = FindDocument(settings.ParentValue, out error) ?? throw new Exception(error);
                        break;
                    case ParentSelectionMode.WorkspaceByCustomProperty:
                        // Searches every workspace with no profile conditions and reads each
                        // profile until the matter attribute equals ParentValue, ignoring case.
                        // Convert.ToString turns a missing value into "", so an empty ParentValue
                        // matches the first workspace that has no value.
                        folder = database.SearchWorkspaces(Parameters(Enumerable.Empty<ProfileSearchFilter>(), out _, out _))
                            .FirstOrDefault(w => string.Equals(Convert.ToString(w.Profile.GetAttributeValueByID(CustomAttributeNumberToId(settings.MatterAttributeNumber))), settings.ParentValue, StringComparison.OrdinalIgnoreCase));
                        break;
                    case ParentSelectionMode.WorkspaceByDescription:
                    case ParentSelectionMode.WorkspaceByName:
                        var field = settings.ParentMode == ParentSelectionMode.WorkspaceByName ? ProfileSearchFields.Name : ProfileSearchFields.Description;
                        folder = database.SearchWorkspaces(Parameters(new[] { new ProfileSearchFilter(field, settings.ParentValue) }, out _, out _)).FirstOrDefault();
                        break;
                }
                // Only mode None may leave both the folder and the parent document null. Any other
                // mode that found nothing throws with the mode and value.
                if (folder == null && parent_document == null && settings.ParentMode != ParentSelectionMode.None)
                    throw new Exception($"{settings.ParentMode} '{settings.ParentValue}' not found");

                // The path is split on either slash, and empty parts are skipped. For example,
                // "2024\\Letters//Out" is walked as three levels, each under the folder found
                // before it.
                foreach (var name in (settings.Subfolder ?? "").Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    // A sub folder path needs a starting folder. It therefore fails in the
                    // document modes and in mode None.
                    var parent = folder ?? throw new Exception($"Sub folder '{settings.Subfolder}' needs a folder or workspace to be in");
                    // An existing sub folder is matched by name. A missing one is created only if
                    // CreateMissingFolders is set; otherwise the upload stops.
                    folder = parent.SubFolders.ItemByName(name)
                        ?? (settings.CreateMissingFolders ? parent.SubFolders.AddNewFolder(name, "") : throw new Exception($"Sub folder '{name}' not found in '{parent.Name}' and Create Missing Folders is not set"));
                }

                var replace = settings.ParentMode == ParentSelectionMode.DocumentReplaceVersion;
                // With no parent a new document is created. DocumentReplaceVersion reuses the
                // parent itself, and DocumentNewVersion creates a new version of it.
                var document = parent_document == null ? database.CreateDocument() : replace ? parent_document : parent_document.CreateNewVersion();
                if (parent_document == null)
                {
                    // For a new document, the description defaults to the file name without
                    // extension, so "C:\\out\\Letter.docx" gives "Letter". The author and operator
                    // default to the signed-in user.
                    document.SetAttributeByID(imProfileAttributeID.imProfileDescription, Path.GetFileNameWithoutExtension(path));
                    document.SetAttributeByID(imProfileAttributeID.imProfileAuthor, user);
                    document.SetAttributeByID(imProfileAttributeID.imProfileOperator, user);
                }
                // The copied profile and security are applied before SetProfile and SetSecurity,
                // so explicit settings override or add to what was copied.
                if (settings.CopyProfileFromDocument.HasValue)
                    CopyProfile(GetDocumentByNumber(database, settings.CopyProfileFromDocument.Value) ?? throw new Exception($"Document {settings.CopyProfileFromDocument} not found"), document);
                if (settings.CopySecurityFromDocument.HasValue)
                    CopySecurity(GetDocumentByNumber(database, settings.CopySecurityFromDocument.Value) ?? throw new Exception($"Document {settings.CopySecurityFromDocument} not found"), document);

                SetProfile(database, document, folder, settings);
                SetSecurity(document.Security, settings.SecuritySettings);

                // The disposition follows the same three cases as the document choice above.
                document.CheckIn(path, parent_document == null ? imCheckinDisposition.imCheckinNewDocument : replace ? imCheckinDisposition.imCheckinReplaceOriginal : imCheckinDisposition.imCheckinNewVersion);
                // Filing happens after check-in. A missing additional folder then throws and the
                // method returns false, even though the document has already been checked in.
                folder?.AddDocumentReference(document);
                foreach (var additional in settings.AdditionalFolders ?? Enumerable.Empty<string>())
                    (FindFolder(database, additional) ?? throw new Exception($"Folder '{additional}' not found")).AddDocumentReference(document);

                _logger.LogInformation($"Uploaded '{path}' as document {document.Number} version {document.Version}");
                // document_id is written only on success; on failure the caller's value is left as
                // it was.
                document_id = document.Number;
                error = null;
                return true;
            }
            catch (Exception e)
            {
                _logger.LogWarning(e, e.ToString());
                error = e.Message;
                return false;
            }
        }

        /// <summary>Checks the file in as new content of the document's version.</summary>
        public bool ReplaceDocument(string path, string document_id, out int new_document_id, out string error)
        {
            new_document_id = 0;
            try
            {
                // The document's database comes from the ID, or from the connection when the ID
                // has none.
                var document = FindDocument(document_id, out error);
                if (document == null)
                    return false;
                document.CheckIn(path, imCheckinDisposition.imCheckinReplaceOriginal);
                // Replacing the content keeps the same document number, so the new ID equals the
                // old one.
                new_document_id = document.Number;
                return true;
            }
            catch (Exception e)
            {
                error = e.Message;
                return false;
            }
        }

        /// <summary>Lets the user pick an object of those types (below root_folder) in the desktop client's dialog; selected is its number.</summary>
        public ActionResults BrowseFolders(BrowseObjectType[] object_types, string root_folder, out string selected, out string error)
        {
            // Passes 0 as the owner window.
            var result = Dialog(0, out error, (dialog, database) =>
            {
                // An empty root_folder browses from the top. A root that cannot be found throws,
                // and Dialog reports it as Error.
                var root = string.IsNullOrEmpty(root_folder) ? null : FindFolder(database, root_folder) ?? throw new Exception($"Folder '{root_folder}' not found");
                var chosen = dialog.Browse(database, object_types.Contains(BrowseObjectType.File), object_types.Contains(BrowseObjectType.Folder), object_types.Contains(BrowseObjectType.Workspace), root);
                // A chosen document yields its number and a chosen folder yields its FolderID.
                // Anything else yields null, which Dialog reports as Cancelled.
                return (chosen as IManDocument)?.Number ?? (chosen as IManFolder)?.FolderID;
            }, out var number);
            selected = number?.ToString();
            return result;
        }

        /// <summary>Lets the user pick a document, and copies its content into target_folder.</summary>
        public ActionResults OpenFileUsingDialog(int owner_window, string target_folder, out string document_path, out string document_id, out string error)
        {
            string path = null;
            var result = Dialog(owner_window, out error, (dialog, database) =>
            {
                // Only documents can be picked here; anything else, or no choice, counts as
                // Cancelled.
                if (!(dialog.Browse(database, true, false, false, null) is IManDocument document))
                    return null;
                // The file is named from the document's number, version and extension; version 2
                // of document 4711 with extension docx becomes "4711v2.docx" in target_folder.
                path = Path.Combine(target_folder, $"{document.Number}v{document.Version}.{document.Extension}");
                // Checks the document out with a content lock and immediately unlocks it, so the
                // content is written to path and the document is left unlocked.
                document.CheckOut(path, imCheckOutOptions.imCkoLockContent, DateTime.Now, "Imported by PriraTor");
                document.UnlockContent();
                return document.Number;
            }, out var number);
            (document_path, document_id) = (path, number?.ToString());
            return result;
        }

        /// <summary>Lets the user profile and file the file as a new document.</summary>
        public ActionResults SaveFileUsingDialog(int owner_window, string path, out int document_id, out string error) =>
            Save(owner_window, path, null, out document_id, out error);

        /// <summary>Lets the user profile the file as a new version of the document.</summary>
        public ActionResults NewVersionUsingDialog(int owner_window, string path, string document_id, out int new_document_id, out string error) =>
            Save(owner_window, path, document_id, out new_document_id, out error);

        private ActionResults Save(int owner_window, string path, string parent_id, out int document_id, out string error)
        {
            var result = Dialog(owner_window, out error, (dialog, database) =>
            {
                IManDocument document;
                // A null parent_id means a new document, given the same default profile as in
                // UploadDocument. Otherwise a new version of the parent document is created.
                if (parent_id == null)
                {
                    document = database.CreateDocument();
                    document.SetAttributeByID(imProfileAttributeID.imProfileDescription, Path.GetFileNameWithoutExtension(path));
                    document.SetAttributeByID(imProfileAttributeID.imProfileAuthor, _session.UserID);
                    document.SetAttributeByID(imProfileAttributeID.imProfileOperator, _session.UserID);
                }
                else
                {
                    document = (FindDocument(parent_id, out var message) ?? throw new Exception(message)).CreateNewVersion();
                }
                // Returns the number only when the user completes the save. Otherwise null, which
                // Dialog reports as Cancelled.
                return dialog.Save(document, path, parent_id == null ? imCheckinDisposition.imCheckinNewDocument : imCheckinDisposition.imCheckinNewVersion) ? document.Number : (int?)null;
            }, out var number);
            // Becomes 0 when the dialog was cancelled or failed.
            document_id = number ?? 0;
            return result;
        }

        /// <summary>
        /// Shows a dialog of the desktop client on the connection's database: Success with the number it chose, Cancelled
        /// when it chose nothing, Error when it could not be shown.
        /// </summary>
        private ActionResults Dialog(int owner_window, out string error, Func<ManDialog, IManDatabase, int?> show, out int? number)
        {
            number = null;
            // Checked before any session access, so a service-mode client never opens a dialog.
            if (_service_mode)
            {
                error = "WorkSite dialogs cannot be shown by a service";
                return ActionResults.Error;
            }
            try
            {
                // Uses the connection's database. When no connection is open, the lookup fails and
                // its message is returned as Error.
                if (!GetDatabaseByName(ConnectionParams?.Database, out var database, out error))
                    return ActionResults.Error;
                number = show(new ManDialog(_session, owner_window), database);
                // The callback's null result maps to Cancelled and a number maps to Success. An
                // exception thrown inside the callback maps to Error.
                return number == null ? ActionResults.Cancelled : ActionResults.Success;
            }
            catch (Exception e)
            {
                _logger.LogWarning(e, e.ToString());
                error = e.Message;
                return ActionResults.Error;
            }
        }

        private IManDocument FindDocument(string document_id, out string error)
        {
            if (!TryParseDocumentId(_logger, document_id, out var number, out var database_name))
            {
                error = $"'{document_id}' is not a document number or ID";
                return null;
            }
            // An ID that names its own database wins. A bare number uses the connection's
            // database.
            if (!GetDatabaseByName(string.IsNullOrEmpty(database_name) ? ConnectionParams.Database : database_name, out var database, out error))
                return null;
            var document = GetDocumentByNumber(database, number);
            error = document == null ? $"Document {number} not found" : null;
            return document;
        }

        /// <summary>The folder or workspace of that ID (alone or in its object ID), or null.</summary>
        private static IManFolder FindFolder(IManDatabase database, string folder_id)
        {
            // Accepts a bare number such as "123", or an ID ending in "!folder:123" or
            // "!page:55:", with an optional trailing colon. Anything else, including null, returns
            // null without contacting the server.
            var match = Regex.Match(folder_id ?? "", @"^\s*(?:.*!(?:folder|page):)?(\d+):?\s*$");
            return match.Success ? database.GetFolder(int.Parse(match.Groups[1].Value)) : null;
        }

        /// <summary>The IDs of the folder and, with below, of every folder under it; null for no folder.</summary>
        private static HashSet<int> Scope(IManDatabase database, string folder_id, bool below)
        {
            if (string.IsNullOrEmpty(folder_id))
                return null;
            var ids = new HashSet<int>();
            // The root must exist; otherwise this throws. The stack gives a depth-first walk of
            // every sub folder when below is set.
            var pending = new Stack<IManFolder>(new[] { FindFolder(database, folder_id) ?? throw new Exception($"Folder '{folder_id}' not found") });
            while (pending.Count > 0)
            {
                var folder = pending.Pop();
                ids.Add(folder.FolderID);
                // With below false, only the root's ID is collected.
                if (below)
                    foreach (IManFolder sub_folder in folder.SubFolders)
                        pending.Push(sub_folder);
            }
            return ids;
        }

        /// <summary>The profile search of the filters; the parent-name and object-ID conditions, which no profile holds, come back apart.</summary>
        private IManProfileSearchParameters Parameters(IEnumerable<ProfileSearchFilter> filters, out List<string> parent_names, out List<string> object_ids)
        {
            // Needs the DMS opened by Connect.
            var parameters = _dms.CreateProfileSearchParameters();
            parent_names = new List<string>();
            object_ids = new List<string>();
            // Null filters give empty parameters and empty lists. Several filters on the same
            // profile field are each added to the parameters.
            foreach (var filter in filters ?? Enumerable.Empty<ProfileSearchFilter>())
            {
                switch (filter.Field)
                {
                    case ProfileSearchFields.ParentName: parent_names.Add(filter.Value); break;
                    case ProfileSearchFields.ObjectId: object_ids.Add(filter.Value); break;
                    case ProfileSearchFields.Name: parameters.Add(imProfileAttributeID.imProfileName, filter.Value); break;
                    case ProfileSearchFields.Description: parameters.Add(imProfileAttributeID.imProfileDescription, filter.Value); break;
                    case ProfileSearchFields.CustomProperty1: parameters.Add(imProfileAttributeID.imPAttrCustom1, filter.Value); break;
                    case ProfileSearchFields.CustomProperty2: parameters.Add(imProfileAttributeID.imPAttrCustom2, filter.Value); break;
                    case ProfileSearchFields.DocumentNumber: parameters.Add(imProfileAttributeID.imProfileDocNum, filter.Value); break;
                }
            }
            return parameters;
        }

        /// <summary>
        /// Wildcard match over the whole string, ignoring case: * stands for any run of characters
        /// and ? for exactly one. "Ma*" matches "matter 1" but not "The Matter". A null value or
        /// null pattern is treated as "".
        /// </summary>
        private static bool Like(string value, string pattern) =>
            Regex.IsMatch(value ?? "", "^" + Regex.Escape(pattern ?? "").Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase);

        /// <summary>
        /// System attributes copied by CopyProfile. It adds custom attributes 1 to 30 to this list.
        /// </summary>
        private static readonly imProfileAttributeID[] CopiedProfile =
        {
            imProfileAttributeID.imProfileDescription, imProfileAttributeID.imProfileAuthor, imProfileAttributeID.imProfileOperator, imProfileAttributeID.imProfileClass,
            imProfileAttributeID.imProfileSubClass, imProfileAttributeID.imProfileComment, imProfileAttributeID.imProfileLocation
        };

        private static void CopyProfile(IManDocument source, IManDocument target)
        {
            foreach (var attribute in CopiedProfile.Concat(Enumerable.Range(1, 30).Select(CustomAttributeNumberToId)))
            {
                var value = source.GetAttributeValueByID(attribute);
                // Null source values are skipped, so the target keeps its own value for those
                // attributes.
                if (value != null)
                    target.SetAttributeByID(attribute, value);
            }
        }

        private static void CopySecurity(IManDocument source, IManDocument target)
        {
            target.Security.DefaultVisibility = source.Security.DefaultVisibility;
            target.Security.Inherited = source.Security.Inherited;
            target.Security.IncludeExternalMembers = source.Security.IncludeExternalMembers;
            // ACL entries are added to those the target already has; nothing is removed.
            foreach (IManACL acl in source.Security.UserACLs)
                target.Security.UserACLs.Add(acl.Name, acl.Right);
            foreach (IManACL acl in source.Security.GroupACLs)
                target.Security.GroupACLs.Add(acl.Name, acl.Right);
        }

        private void SetProfile(IManDatabase database, IManDocument document, IManFolder folder, UploadDocumentSettings settings)
        {
            // Each local helper is used only while setting this document. FromFolder fails with a
            // message naming the attribute when inheritance is asked for but no folder was
            // resolved.
            string FromFolder(imProfileAttributeID attribute) =>
                GetFolderProfileAttributeValue(_logger, folder ?? throw new Exception($"{attribute} is to be inherited, but no folder is chosen"), attribute);
            void Set(imProfileAttributeID attribute, object value)
            {
                // Null values are skipped, leaving whatever the document already holds, including
                // the defaults and copied values set earlier.
                if (value != null)
                    document.SetAttributeByID(attribute, value);
            }
            void SetSystem(imProfileAttributeID attribute, DocumentSystemAttributes.AttributeValue value) =>
                Set(attribute, value.InheritFromFolder ? FromFolder(attribute) : value.Value);

            // Missing system attributes fall back to a default instance.
            var system = settings.SystemAttributes ?? new DocumentSystemAttributes();
            Set(imProfileAttributeID.imProfileDescription, system.Description);
            Set(imProfileAttributeID.imProfileComment, system.Comment);
            Set(imProfileAttributeID.imProfileLocation, system.Location);
            SetSystem(imProfileAttributeID.imProfileAuthor, system.Author);
            SetSystem(imProfileAttributeID.imProfileOperator, system.Operator);
            SetSystem(imProfileAttributeID.imProfileClass, system.Class);
            SetSystem(imProfileAttributeID.imProfileSubClass, system.SubClass);
            // Only sets the declared flag; a false value leaves it unchanged.
            if (system.DeclareAsRecord)
                Set(imProfileAttributeID.imProfileDeclared, true);

            if (!string.IsNullOrEmpty(settings.PopulateClientUsingMatter))
            {
                var matter_id = CustomAttributeNumberToId(settings.MatterAttributeNumber);
                // The server search may return partial matches. Only a matter whose name equals
                // the text, ignoring case, is accepted; otherwise the upload stops.
                var matter = database.SearchCustomAttributes(settings.PopulateClientUsingMatter, matter_id, null)
                    .FirstOrDefault(a => string.Equals(a.Name, settings.PopulateClientUsingMatter, StringComparison.OrdinalIgnoreCase))
                    ?? throw new Exception($"Matter '{settings.PopulateClientUsingMatter}' not found");
                Set(matter_id, matter.Name);
                // The client attribute is set to the matter's parent name. It is left unchanged
                // when the matter has no parent.
                Set(CustomAttributeNumberToId(settings.ClientAttributeNumber), matter.Parent?.Name);
            }

            foreach (var custom in settings.CustomAttributes ?? new List<CustomAttributeValue>())
            {
                var attribute = CustomAttributeNumberToId(custom.Number);
                // Each number is checked by CustomAttributeNumberToId, so numbers outside 1 to 30
                // stop the upload.
                Set(attribute, custom.InheritFromFolder ? FromFolder(attribute) : custom.Value);
            }

            foreach (var property in settings.AdditionalProperties ?? new List<AdditionalPropertyValue>())
            {
                // An inherited property takes the folder's property of the same name, which may be
                // null. A set value is converted with the invariant culture, so numbers and dates
                // do not depend on the machine's locale.
                var value = property.InheritFromFolder
                    ? (folder ?? throw new Exception($"{property.Name} is to be inherited, but no folder is chosen")).AdditionalProperties.ItemByName(property.Name)?.Value
                    : Convert.ToString(property.Value, CultureInfo.InvariantCulture);
                document.AdditionalProperties.Add(property.Name, value);
            }
        }

        /// <summary>
        /// Visibility is Public, View or Private; an ACL is "name=right" entries (right Read, ReadWrite, All or None) split by ';'.
        /// </summary>
        private static void SetSecurity(IManSecurity security, DocumentSecuritySettings settings)
        {
            // Tries "im" plus the trimmed value, then "imRight" plus it, ignoring case.
            // "ReadWrite" is tried as "imReadWrite" and then "imRightReadWrite". If neither name
            // exists, the method throws naming the setting.
            T Parse<T>(string value, string what) where T : struct =>
                Enum.TryParse("im" + value.Trim(), true, out T parsed) || Enum.TryParse("imRight" + value.Trim(), true, out parsed) ? parsed : throw new Exception($"Invalid {what} '{value}'");
            void Add(IManACLs acls, string entries)
            {
                // Entries are split on ';' and empty entries are skipped. For example,
                // "user1=Read;group2=ReadWrite;" adds two entries.
                foreach (var entry in (entries ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var parts = entry.Split('=');
                    // An entry needs exactly one '='; "a=b=c" or "a" throws. Names are trimmed
                    // before being added.
                    acls.Add(parts[0].Trim(), parts.Length == 2 ? Parse<imAccessRight>(parts[1], "access right") : throw new Exception($"Invalid ACL entry '{entry}'"));
                }
            }

            // No settings leaves the document's security as created or copied.
            if (settings == null)
                return;
            if (!string.IsNullOrEmpty(settings.DefaultVisibility))
                security.DefaultVisibility = Parse<imSecurityType>(settings.DefaultVisibility, "default visibility");
            if (settings.Inherited.HasValue)
                security.Inherited = settings.Inherited.Value;
            if (settings.IncludeExternalMembers.HasValue)
                security.IncludeExternalMembers = settings.IncludeExternalMembers.Value;
            // User and group entries are added after any copied ones; a null or empty list adds
            // nothing.
            Add(security.UserACLs, settings.UserACLs);
            Add(security.GroupACLs, settings.GroupACLs);
        }
    }
}

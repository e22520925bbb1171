/*
 * Connects to a document management server through a COM client library, holding one
 * DASApplication and one DASSession, and exposes queries, document creation, revision upload,
 * member lookups and task creation as EcmClientResult values. The constructor only probes that the
 * client component can be created. Login picks single sign-on, a dialog prompt or explicit
 * credentials and stores the session that almost every later call uses. Logout drops both objects.
 * Most operations build a slash-separated query string, run it with DWQuery or Query, and map the
 * 1-based result collections into model objects. Exceptions are mostly logged and turned into
 * Error results rather than rethrown. CreateDocument and UploadRevision share the index helpers,
 * which turn index strings into view levels attached to a document.
 */
using PriraTor.Connectors.VelviNix.Ecm.Common;
using PriraTor.Connectors.VelviNix.Ecm.Library.DAS.Exceptions;
using PriraTor.Connectors.VelviNix.Ecm.Library.Models;
using PriraTor.Connectors.VelviNix.Ecm.Settings;
using LUILib;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace PriraTor.Connectors.VelviNix.Ecm.Library.DAS
{
    /// <summary>
    /// One instance wraps one client session. Every session-based member reads the shared
    /// _dasSession field, so calls on a single instance depend on the state left by the last Login
    /// or Logout.
    /// </summary>
    internal class EcmClient : IEcmClient, IDisposable
    {
        private readonly ILogger _logger;
        /// <summary>
        /// Created afresh by each Login call and set to null by Logout. IsConnected and Logout test
        /// it for null before using it.
        /// </summary>
        private DASApplication _dasApplication;
        /// <summary>
        /// Assigned by whichever login path succeeds. Most public methods dereference it without a
        /// null check, so they need a successful Login first. Without one, the failure surfaces as
        /// an exception, which their catch blocks return as an Error result.
        /// </summary>
        private DASSession _dasSession;
        /// <summary>
        /// The username and password fields are reset to empty at the start of every Login and
        /// filled only when a login path succeeds. ShowIndexInWebBrowser reads them back to post
        /// them to the server's web forms.
        /// </summary>
        private string _loginUsername;
        private string _loginPassword;

        /// <summary>
        /// Falls back to an empty string when there is no application object or the property is
        /// null. GetTaskDefaults passes this value to CompareVersions, which throws on an empty
        /// string, so before Login that method ends in an Error result.
        /// </summary>
        private string ClientVersion => this._dasApplication?.get_Property(AppProperties.appVersion)?.ToString() ?? "";

        public MemberInfo CurrentUser
        {
            get
            {
                // A new object is built on every read. With no session, the caller gets a
                // MemberInfo with default values rather than null.
                MemberInfo memberInfo = new MemberInfo();
                if (this._dasSession != null)
                {
                    memberInfo.MemberID = this._dasSession.UserID;
                    memberInfo.MemberName = this._dasSession.User;
                }
                return memberInfo;
            }
        }

        /// <summary>
        /// Same name as the fixed "Documents" entry GetViews appends, and the name GetViewFields
        /// substitutes for "alldocuments".
        /// </summary>
        public string DocumentViewName => "docs";

        public bool IsConnected
        {
            get
            {
                bool result = false;
                try
                {
                    // Both objects must exist. After Logout or before Login the property returns
                    // false without contacting the server.
                    if (this._dasApplication != null && this._dasSession != null)
                    {
                        this._logger.LogDebug("Checking if session is still valid");

                        // Check if session is still valid:
                        string dummy_url = "";
                        string dummy_username = "";
                        string dummy_password = "";
                        // The call only serves as a probe: its return value is discarded, and if
                        // it throws, the catch below reports the client as not connected.
                        this._dasApplication.GetDASSession(ref dummy_url, ref dummy_username, ref dummy_password, AppSessionFlags.appToGet);
                        // A session counts as live only when it carries a nonzero user ID. For
                        // example, a session object whose UserID is 0 gives false.
                        result = (this._dasSession.UserID != 0);
                    }
                }
                catch (Exception ex)
                {
                    this._logger.LogWarning("IsConnected Exception: " + ex.Message);
                    this._logger.LogWarning(ex, ex.ToString());
                    result = false;
                }
                return result;
            }
        }

        public string ServerURL
        {
            get
            {
                // Returns an empty string instead of throwing when no session exists, so callers
                // can read it at any time.
                if (this._dasSession != null)
                {
                    return this._dasSession.Server.URL;
                }
                return "";
            }
        }

        public EcmClient(ILogger logger)
        {
            this._logger = logger ?? throw new ArgumentNullException(nameof(logger));
            // Construction fails fast: if the client component cannot be created or queried, the
            // caller gets ClientNotInstalledException instead of an instance.
            this.ThrowIfClientNotInstalled();
        }

        private void ThrowIfClientNotInstalled()
        {
            try
            {
                string dummy_url = null;
                string dummy_username = null;
                string dummy_password = null;
                // A throwaway application object is used only for the probe. The real one is
                // created later by Login.
                var app = new DASApplication();
                app.GetDASSession(ref dummy_url, ref dummy_username, ref dummy_password, AppSessionFlags.appToGet);
            }
            catch (Exception ex)
            {
                // Any failure, including COM activation errors, is wrapped so callers can catch a
                // single exception type.
                throw new ClientNotInstalledException(ex);
            }
        }

        private DateTime FormatDateValue(DateTime input_value)
        {
            return input_value.Date;
        }

        private DateTime FormatDateTimeValue(DateTime input_value)
        {
            // Subtracting the current seconds and then the current milliseconds truncates to the
            // whole minute. For example, 14:35:27.450 becomes 14:35:27.450 minus 27 s, which is
            // 14:35:00.450, and then minus 450 ms gives 14:35:00.000. Date and Kind are kept.
            input_value = input_value.AddSeconds(-input_value.Second);
            input_value = input_value.AddMilliseconds(-input_value.Millisecond);
            return input_value;
        }

        /// <summary>
        /// Returns Ok or Error and never throws. Every exception inside, including an unsupported
        /// authentication type, ends in the catch at the bottom as an Error carrying the exception
        /// message.
        /// </summary>
        public EcmClientResult Login(ConnectionParams connection_params, IOAuthAuthenticationHandler oauth_authentication_handler, ILoginDialogService login_dialog_service)
        {
            // Cleared first so that a failed login leaves no credentials from an earlier session
            // for ShowIndexInWebBrowser to post.
            _loginUsername = "";
            _loginPassword = "";

            try
            {
                // Only basic username/password options are accepted. Any other options type gives
                // a null cast here and the NotSupportedException below, which the outer catch
                // turns into an Error result.
                var auth_options = connection_params.AuthenticationOptions as BasicAuthenticationOptions;
                if (auth_options == null)
                {
                    throw new NotSupportedException(string.Format("Authentication method {0} is not supported", connection_params.AuthenticationOptions.Type));
                }

                var server = connection_params.Server;
            var username = auth_options.Username;
            var password = auth_options.Password;

            // Every Login replaces the application object, and the earlier one is not disconnected
            // here. Calling Logout before a new Login keeps the server-side session handling
            // explicit.
            _dasApplication = new DASApplication();

            // Check the default settings are stored
            string dummy_url = null;
            string dummy_username = null;
            string dummy_password = null;
            // If this probe throws, neither login path runs. The exception goes straight to the
            // outer catch.
            _dasApplication.GetDASSession(ref dummy_url, ref dummy_username, ref dummy_password, AppSessionFlags.appToGet);

            // If the username and password are not set then try using single sign-on
            if (string.IsNullOrEmpty(username) && string.IsNullOrEmpty(password))
            {
                try
                {
                    // Only an exception from single sign-on leads to the dialog fallback. An Error
                    // result returned normally, such as "Current user is null", is passed back as
                    // it is.
                    return LoginWithSingleSignOn(server);
                }
                catch (Exception ex_get_session_defaults)
                {
                    this._logger.LogWarning(ex_get_session_defaults, "Get application session defaults failed. Ex: " + ex_get_session_defaults.ToString());
                    return LoginWithDialogPrompt(server, login_dialog_service);
                }
            }
            else
            {
                // Exceptions from this call are not caught locally. They reach the outer catch and
                // become an Error result.
                return LoginWithCredentials(server, username, password);
            }
            }
            catch (Exception ex)
            {
                this._logger.LogWarning(ex, ex.ToString());
                return EcmClientResult.Error(ex.Message);
            }
        }

        /// <summary>
        /// Relies on GetDASSession filling the username by reference from the stored defaults. That
        /// filled-in username is the only success test used here.
        /// </summary>
        private EcmClientResult LoginWithSingleSignOn(string server_url)
        {
            string server = server_url;
            string username = null;
            string password = null;
            _logger.LogInformation(string.Format("Logging into server '{0}' using single sign on", server_url));
            // The server, username and password are passed by reference with only the server set,
            // and the flag is appToGetSet. Whatever values the client returns become the stored
            // login credentials.
            _dasSession = _dasApplication.GetDASSession(ref server, ref username, ref password, AppSessionFlags.appToGetSet);

            // The session object is assigned before this check, so a failed single sign-on still
            // leaves _dasSession set to whatever the call returned.
            if (!string.IsNullOrEmpty(username))
            {
                _logger.LogInformation(string.Format("Reusing existing session to '{0}'", _dasSession.Server.Name));
                _logger.LogInformation(string.Format("Logged on as user '{0}' (UserID={1})", _dasSession.User, _dasSession.UserID));
                _loginUsername = username;
                _loginPassword = password;
                return EcmClientResult.Ok();
            }
            else
            {
                return EcmClientResult.Error("Current user is null");
            }
        }

        /// <summary>
        /// Allows at most three credential attempts. For example, if two attempts fail and the user
        /// presses OK each time, the third attempt's result is returned. If that attempt also fails
        /// and OK is pressed, the loop ends with "Login failed".
        /// </summary>
        private EcmClientResult LoginWithDialogPrompt(string server_url, ILoginDialogService login_dialog_service)
        {
            for (int i = 1; i <= 3; i++)
            {
                (bool login_result, string user_id, string password) = login_dialog_service.ShowDialog();
                // A cancelled dialog stops at once, without counting as a failed attempt or
                // showing the failure message box.
                if (!login_result)
                {
                    return EcmClientResult.Error("Login cancelled");
                }
                try
                {
                    // A successful attempt returns straight from the loop. Only an exception from
                    // LoginWithCredentials moves on to the next attempt.
                    return LoginWithCredentials(server_url, user_id, password);
                }
                catch (Exception ex)
                {
                    this._logger.LogWarning(ex, ex.ToString());
                    // This runs on the calling thread and blocks until the user responds. Cancel
                    // or closing the box returns the failure message; OK retries.
                    if (System.Windows.Forms.MessageBox.Show("Login to ECM failed. Error = " + ex.Message, "Login Failed", MessageBoxButtons.OKCancel) != DialogResult.OK)
                    {
                        return EcmClientResult.Error(ex.Message);
                    }
                }
            }
            // Reached only after three failed attempts in which the user pressed OK each time.
            return EcmClientResult.Error("Login failed");
        }

        /// <summary>
        /// Throws instead of returning Error on failure. Login and LoginWithDialogPrompt both
        /// depend on that to tell failure from success.
        /// </summary>
        private EcmClientResult LoginWithCredentials(string server_url, string username, string password)
        {
            _logger.LogInformation(string.Format("Connecting to server '{0}' as user '{1}'", server_url, username));
            // The appToConnectAndPut flag connects with the given credentials. If the call throws,
            // _dasSession keeps its previous value and the credential fields are not updated.
            _dasSession = _dasApplication.GetDASSession(ref server_url, ref username, ref password, AppSessionFlags.appToConnectAndPut);
            _logger.LogInformation(string.Format("Logged on as user '{0}' (UserID={1})", _dasSession.User, _dasSession.UserID));
            _loginUsername = username;
            _loginPassword = password;
            return EcmClientResult.Ok();
        }

        /// <summary>
        /// Logs the user out of the current ECM session
        /// </summary>
        public void Logout()
        {
            try
            {
                // Without an application object there is nothing to disconnect, but the finally
                // block still clears both fields.
                if (_dasApplication != null)
                {
                    string dummy_url = null;
                    string dummy_username = null;
                    string dummy_password = null;
                    // Uses placeholder references and the appToDisconnectAndPut flag to end the
                    // session held by the application object.
                    _dasApplication.GetDASSession(ref dummy_url, ref dummy_username, ref dummy_password, AppSessionFlags.appToDisconnectAndPut);
                    _logger.LogInformation("Disconnected session with server '{0}'", _dasSession.Server.Name);
                }
            }
            catch (Exception ex)
            {
                this._logger.LogWarning("Logout Exception: " + ex.Message);
                this._logger.LogWarning(ex, ex.ToString());
            }
            finally
            {
                // Runs whether or not the disconnect succeeded, so IsConnected reports false
                // afterwards and a new Login is needed before any other call.
                this._dasApplication = null;
                this._dasSession = null;
            }
        }

        /// <summary>
        /// Returns false both when nothing matches and when the query throws. The two cases differ
        /// only in the log output.
        /// </summary>
        private bool GetClassById(int class_id, out DWClass value_out)
        {
            bool has_results;
            value_out = null;
            try
            {
                DWClasses classes = new DWClasses();
                _logger.LogInformation(string.Format("Searching for classification with id {0}", class_id));
                // Builds an equality filter on the class ID. For example, class_id 7 gives
                // "class/id/eq/7".
                string das_url = string.Format("class/id/eq/{0}", class_id);
                this._dasSession.DWQuery(classes, das_url);
                if (classes.Count > 0)
                {
                    // Result collections are 1-based. Only the first match is used.
                    value_out = classes[1];
                    _logger.LogInformation("Found classification: " + value_out.Name);
                    has_results = true;
                }
                else
                {
                    _logger.LogInformation("No results found");
                    has_results = false;
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning("FindClassification Exception: " + ex.Message);
                _logger.LogWarning(ex, ex.ToString());
                has_results = false;
            }
            return has_results;
        }

        /// <summary>
        /// The all_views flag does not change the result. Server views come first, then one fixed
        /// document search entry.
        /// </summary>
        public EcmClientResult<IList<ViewLevelInfo>> GetViews(bool all_views)
        {
            try
            {
                List<ViewLevelInfo> view_info_list = new List<ViewLevelInfo>();
                DWViewList views = new DWViewList();
                // Retrieve fills the list from the session and returns its count, which bounds a
                // 1-based loop. For example, 3 views give i = 1, 2, 3.
                for (int i = 1; i < views.Retrieve(_dasSession) + 1; i++)
                {
                    ViewLevelInfo info = new ViewLevelInfo
                    {
                        DisplayName = views.get_Display(i),
                        ViewName = views.get_Name(i),
                    };
                    view_info_list.Add(info);
                }

                // Add standard document search view
                ViewLevelInfo doc_info = new ViewLevelInfo
                {
                    DisplayName = "Documents",
                    ViewName = "docs"
                };
                // The document view is added after the server views whatever the server returned,
                // so the list always has at least this one entry on success.
                view_info_list.Add(doc_info);

                return EcmClientResult<IList<ViewLevelInfo>>.Ok(view_info_list);
            }
            catch (Exception ex)
            {
                _logger.LogWarning("GetViews Exception: " + ex.Message);
                _logger.LogWarning(ex, ex.ToString());
                return EcmClientResult<IList<ViewLevelInfo>>.Error(ex.Message);
            }
        }

        /// <summary>
        /// Flattens a record definition into a single list. Sub-record definitions are walked
        /// recursively and their fields are inlined where they occur, instead of being added as a
        /// field of their own.
        /// </summary>
        private ViewFieldInfo[] GetViewFieldsFromDataSet(IDASRecordDef fields_definition)
        {
            List<ViewFieldInfo> fields_list = new List<ViewFieldInfo>();
            try
            {
                // Record definitions are 1-based collections, so the loop runs from 1 to Count
                // inclusive.
                for (int i = 1; i <= fields_definition.Count; i++)
                {
                    var def = fields_definition[i];
                    // A field of type dftSubRecords holds a nested definition, not a value, so
                    // only its child fields reach the result.
                    if (def.FieldType != DASFieldType.dftSubRecords)
                    {
                        var field_info = new ViewFieldInfo
                        {
                            Caption = def.Caption,
                            FieldName = def.FieldName,
                            QueryName = def.ShortName,
                            FieldType = def.FieldType
                        };
                        fields_list.Add(field_info);
                    }
                    else
                    {
                        // process subrecords:
                        IDASRecordDef subrecords_def = def.Definition;
                        // Recursion follows the nesting depth. A definition nested two levels deep
                        // adds its fields in place, in definition order.
                        ViewFieldInfo[] subrecord_fields = GetViewFieldsFromDataSet(subrecords_def);
                        fields_list.AddRange(subrecord_fields);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so a failure partway through returns the
                // fields gathered so far rather than an empty list.
                _logger.LogDebug("GetViewFieldsFromDataSet Ex: " + ex.Message);
                _logger.LogWarning(ex, ex.ToString());
            }
            return fields_list.ToArray();
        }

        /// <summary>
        /// Maps the view's definition, not its data, to flat field descriptors.
        /// </summary>
        public EcmClientResult<IList<ViewFieldInfo>> GetViewFields(string view_name)
        {
            try
            {
                // An exact, case-sensitive match. "AllDocuments" would be passed to the server
                // unchanged.
                if (string.Compare(view_name, "alldocuments") == 0)
                {
                    _logger.LogDebug("Detected 'alldocuments' view name");
                    view_name = "docs";
                }

                DWView view = new DWView();
                _logger.LogInformation("Getting view '" + view_name + "' definition");
                // The dasQueryGetDefn flag with -1 requests only the view definition.
                // GetViewMaxLevels and GetIndexViewLevel use the same call pattern.
                this._dasSession.DWQuery(view, view_name, -1, QueryFlags.dasQueryGetDefn);
                return EcmClientResult<IList<ViewFieldInfo>>.Ok(GetViewFieldsFromDataSet(view.Definition));
            }
            catch (Exception ex)
            {
                _logger.LogWarning("GetViewFields Exception: " + ex.Message);
                _logger.LogWarning(ex, ex.ToString());
                return EcmClientResult<IList<ViewFieldInfo>>.Error(ex.Message);
            }
        }

        /// <summary>
        /// Loads only the view definition to read how many levels the view has. GetIndexViewLevel
        /// uses the same value to decide which index strings get an extra segment.
        /// </summary>
        public EcmClientResult<int> GetViewMaxLevels(string view_name)
        {
            try
            {
                DWView view = new DWView();
                _logger.LogDebug("Getting view definition: " + view_name);
                this._dasSession.DWQuery(view, view_name, -1, QueryFlags.dasQueryGetDefn);
                return EcmClientResult<int>.Ok(view.MaxLevels);
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return EcmClientResult<int>.Error(ex.Message);
            }
        }

        /// <summary>
        /// Descends from the first top-level item by always taking the first item of the first
        /// sub-level collection, so it returns the deepest first child. A view with no items gives
        /// null.
        /// </summary>
        private DWLevel GetViewBaseLevel(DWView view)
        {
            if (view.Count == 0)
            {
                return null;
            }
            DWLevel level_data = view[1];
            DWLevels sub_levels = null;
            bool has_sub_levels = true;
            // The loop stops when a level reports no sub-level collections or when its first
            // collection is empty. In either case the current level is the answer.
            while (level_data.SubLevelCount > 0 & has_sub_levels)
            {
                sub_levels = level_data.get_SubLevels(1);
                has_sub_levels = (sub_levels.Count > 0);
                if (has_sub_levels)
                {
                    level_data = sub_levels[1];
                }
            }
            return level_data;
        }

        /// <summary>
        /// Looks up the view level that a set of index strings refers to, and returns null on any
        /// failure. The view name comes from the first string only, so all strings are expected to
        /// belong to the same view.
        /// </summary>
        private DWLevel GetIndexViewLevel(string[] document_indexes)
        {
            DWLevel result = null;
            try
            {
                // First must find an element; an empty array throws here, and the catch below
                // turns that into a null result.
                string query_string = document_indexes.First();
                // Takes the text before the first slash as the view name. For example,
                // "projects/12" gives "projects". A string without a slash makes Substring throw,
                // which ends in a null result.
                string view_name = query_string.Substring(0, query_string.IndexOf("/"));

                _logger.LogInformation("Checking if view '" + view_name + "' is multi-level");

                // Get the view:
                DWView search_view = new DWView();
                // Only the definition is needed here, to read MaxLevels.
                this._dasSession.DWQuery(search_view, view_name, -1, QueryFlags.dasQueryGetDefn);

                for (int i = 0; i < document_indexes.Length; i++)
                {
                    var document_index = document_indexes[i];
                    // Counts the slashes in the index string. For example, "projects/12/3" splits
                    // into 3 parts, which gives 2.
                    int level_parts = document_index.Split('/').Length - 1;
                    // An index shallower than the view gets "/-1" appended. For example, with
                    // MaxLevels 3, "projects/12" (1 slash) becomes "projects/12/-1". The array is
                    // changed in place, which is visible to the caller.
                    if (search_view.MaxLevels > level_parts)
                    {
                        _logger.LogInformation("Applying filter to index: " + document_index);
                        document_indexes[i] = string.Format("{0}/-1", document_index);
                    }
                }

                // Perform index search
                string das_url = string.Join("/or/", document_indexes);
                _logger.LogInformation("Searching for index: " + das_url);

                // The adjusted strings are combined with "/or/" into one query, so a single search
                // returns every listed level. For example, two strings give "a/1/-1/or/a/2/-1".
                DWView view = new DWView();
                this._dasSession.DWQuery(view, das_url);
                // An empty result leaves result as null, and AddDocumentIndexes then throws a
                // "Search for indexes ... failed" exception.
                if (view.Count > 0)
                {
                    this._logger.LogDebug("Returning index view level");
                    // When several indexes match, only the deepest first child of the first match
                    // is returned.
                    result = GetViewBaseLevel(view);
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning("GetIndexViewLevel Exception: " + ex.Message);
                _logger.LogWarning(ex, ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// Converts the structured query to the same slash-separated text form and hands it to the
        /// string overload, so both overloads log and handle errors the same way.
        /// </summary>
        public EcmClientResult<IList<IndexInfo>> SearchView(SearchQuery search_query)
        {
            return SearchView(QueryBuilder.ToQueryString(search_query));
        }

        /// <summary>
        /// A query with no results is a success with an empty list. Only an exception produces an
        /// Error result.
        /// </summary>
        public EcmClientResult<IList<IndexInfo>> SearchView(string search_criteria)
        {
            try
            {
                DWView view = new DWView();
                _logger.LogInformation("Executing search. DasUrl=" + search_criteria);
                // The criteria text is passed to the server as it is, without escaping. Callers
                // must build a valid query string.
                this._dasSession.DWQuery(view, search_criteria);

                List<IndexInfo> informations = new List<IndexInfo>();
                if (view.Count > 0)
                {
                    for (int i = 1; i <= view.Count; i++)
                    {
                        _logger.LogDebug(string.Format("Processing item. Level={0} Index={1}", view[i].LevelID, i));
                        // Each top-level result starts a fresh ID path (null), and GetIndexInfo
                        // recurses into the sub-levels from there.
                        IndexInfo information = GetIndexInfo(view[i], null);
                        informations.Add(information);
                    }
                }
                else
                {
                    _logger.LogInformation("No results found");
                }
                return EcmClientResult<IList<IndexInfo>>.Ok(informations);
            }
            catch (Exception ex)
            {
                _logger.LogWarning("SearchView Exception: " + ex.Message);
                _logger.LogWarning(ex, ex.ToString());
                return EcmClientResult<IList<IndexInfo>>.Error(ex.Message);
            }
        }

        /// <summary>
        /// Builds one result node and its whole subtree. level_ids holds the IDs of the ancestors,
        /// and this level's ID is appended to form the node's URL and depth.
        /// </summary>
        private IndexInfo GetIndexInfo(DWLevel level_data, string[] level_ids)
        {
            IndexInfo information = new IndexInfo();
            try
            {
                // A top-level call passes null, which is treated as an empty path.
                if (level_ids == null)
                {
                    level_ids = new string[0];
                }
                // Array.Resize allocates a new array for the larger size and copies the old
                // contents. Each child therefore gets its own path, and siblings do not overwrite
                // one another's IDs.
                Array.Resize(ref level_ids, level_ids.Length + 1);
                level_ids[level_ids.GetUpperBound(0)] = level_data.Fields.ID.ToString();
                // For example, a top-level item with ID 12 in view "projects" gives "projects/12".
                // Its sub-item with ID 3 gives "projects/12/3".
                information.Url = string.Format("{0}/{1}", level_data.View.Name, string.Join("/", level_ids));
                information.ViewName = level_data.View.Name;
                // The depth equals the number of IDs in the path: 1 for top-level items, 2 for
                // their children, and so on.
                information.Level = level_ids.Length;
                information.Description = level_data.Fields.Description;

                _logger.LogDebug("Processing item: " + information.Url);

                // process all of the index's field
                for (int i = 1; i <= level_data.Fields.Count; i++)
                {
                    // Fields are a 1-based collection. Binary large objects, sub-record fields and
                    // fields without a definition are left out of the result.
                    DASField field = level_data.Fields.get_Field(i);
                    if (field.Type != DASFieldType.dftBinaryLargeObject &&
                        field.Type != DASFieldType.dftSubRecords &&
                        field.Definition != null)
                    {
                        IndexField info = new IndexField();
                        // Each property is read in its own try block, so one failing property
                        // leaves only that value at its default and the field is still added.
                        try
                        {
                            info.Caption = field.Definition.Caption ?? "";
                        }
                        catch { }
                        try
                        {
                            info.DisplayOrder = field.Definition.DisplayOrder;
                        }
                        catch { }
                        try
                        {
                            info.ShortName = field.Definition.ShortName ?? "";
                        }
                        catch { }
                        try
                        {
                            // Convert.ToString turns a null value into an empty string, and any
                            // non-string value is converted to text.
                            info.Value = Convert.ToString(field.Value) ?? "";
                        }
                        catch { }
                        information.Fields.Add(info);
                        // Every kept field goes to Fields. Only fields with a positive display
                        // order also go to DisplayFields.
                        if (info.DisplayOrder > 0)
                        {
                            information.DisplayFields.Add(info);
                        }
                    }
                }

                // Recursion only enters the first sub-level collection. Any further collections on
                // this level are not visited.
                if (level_data.SubLevelCount > 0)
                {
                    _logger.LogDebug(string.Format("Getting sub levels from level {0}", level_data.LevelID));
                    var sub_levels = level_data.get_SubLevels(1);
                    for (int i = 1; i <= sub_levels.Count; i++)
                    {
                        // The extended path is passed down so each child's URL carries all its
                        // ancestors' IDs.
                        information.SubItems.Add(GetIndexInfo(sub_levels[i], level_ids));
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception the partly filled node is still returned, and the exception
                // details are not logged.
                _logger.LogWarning("GetIndexInfo Exception: " + ex.Message);
            }
            return information;
        }

        /// <summary>
        /// Creates a document and saves it in several steps: metadata, file, fields, indexes and
        /// notes, then a first save. After that come placeholder replacement, an optional link to a
        /// parent compound document and an optional lock. Any exception becomes an Error result,
        /// but steps already saved to the server are not rolled back.
        /// </summary>
        public EcmClientResult<DocumentLink> CreateDocument(string document_path, bool attach_file, int upload_chunk_size, CreateDocInfo create_info)
        {
            try
            {
                _logger.LogInformation("Initialising documents dataset");

                var documents = new DWDocuments();
                // DWInitialise prepares the empty collection. AddDocumentMetadata below adds the
                // new document to it, and documents.Update saves that document.
                this._dasSession.DWInitialise(documents);

                DWDocument new_document = null;
                // AddDocumentMetadata assigns new_document through the ref parameter and throws if
                // the class cannot be resolved.
                AddDocumentMetadata(document_path, create_info, documents, ref new_document);

                // Attach file to document
                if (attach_file)
                {
                    _logger.LogInformation("Assigning file: " + document_path);
                    // The file is only queued as a page here. It is saved with the first Update
                    // below.
                    new_document.Pages.Add(document_path);
                }

                // Fields whose string value contains an ID placeholder are held back, because
                // their final value needs the document's identifiers after saving.
                var after_save_fields = create_info.Fields.Where(x => x.Value is string && DocumentIdPlaceholderReplacer.ContainsPlaceholder((string)x.Value)).ToList();
                // Every other field is set before the first save. Lists of FieldValue instances
                // are split with Contains, so each instance lands in exactly one of the two lists.
                var before_save_fields = create_info.Fields.Where(x => !after_save_fields.Contains(x)).ToList();

                // Set document properties:
                if (before_save_fields.Count > 0)
                {
                    _logger.LogInformation("Setting document fields before save");
                    // Fields are set in list order through SetDocumentField, which may throw for a
                    // field it cannot find and so abort the whole creation.
                    before_save_fields.ForEach(x => SetDocumentField(new_document, x));
                }

                // Add document indexes
                AddDocumentIndexes(create_info, new_document);

                // Add document notes
                AddDocumentNotes(create_info, new_document);

                // Save the new document:
                _logger.LogInformation("Saving new document");
                // The first save. DocID and DocSetID are read only after this point, for
                // placeholder replacement and for the returned link.
                documents.Update(SaveFlags.dasSaveNone);

                // Set document properties:
                var do_update = false;
                if (after_save_fields.Count > 0)
                {
                    _logger.LogInformation("Setting document fields after save");
                    do_update = true;
                    for (int i = 0; i < after_save_fields.Count; i++)
                    {
                        var field_value = after_save_fields[i];
                        // Replaces the placeholder with the saved document's DocID and DocSetID,
                        // and writes the new value back onto the FieldValue object from
                        // create_info.
                        field_value.Value = DocumentIdPlaceholderReplacer.ReplacePlaceholders(new_document.DocID.ToString(), new_document.DocSetID.ToString(), (string)field_value.Value);
                        SetDocumentField(new_document, field_value);
                    }
                }

                // Check to see if we need to replace the file name
                if (DocumentIdPlaceholderReplacer.ContainsPlaceholder(new_document.Precis))
                {
                    // The precis (document title) gets the same placeholder replacement as the
                    // held-back fields. It was saved once with the placeholder text still in it.
                    var precis = DocumentIdPlaceholderReplacer.ReplacePlaceholders(new_document.DocID.ToString(), new_document.DocSetID.ToString(), new_document.Precis);
                    _logger.LogInformation("Setting Precis = " + precis);
                    new_document.Precis = precis;
                    do_update = true;
                }

                if (do_update)
                {
                    _logger.LogInformation("Updating document with changes");
                    // The second save uses the dasAuditNone flag instead of dasSaveNone. It only
                    // runs when a field or the precis changed after the first save.
                    documents.Update(SaveFlags.dasAuditNone);
                }

                // Check to see if new document should be added to a parent document
                if (create_info.ParentCompoundDocument != null && create_info.ParentCompoundDocument.DocumentId != null)
                {
                    _logger.LogInformation(string.Format("Searching for parent document with id {0}", create_info.ParentCompoundDocument.DocumentId));
                    // The same documents collection is reused for the parent query. Afterwards
                    // documents[1] is the parent, while new_document still refers to the new
                    // document. A parent document ID takes precedence over a document set ID.
                    this._dasSession.DWQuery(documents, string.Format("docid/eq/{0}", create_info.ParentCompoundDocument.DocumentId));
                    // The new document has already been saved at this point, so a missing parent
                    // gives an Error result for a document that still exists on the server.
                    if (documents.Count == 0)
                    {
                        _logger.LogWarning(string.Format("Could not locate parent compound document with document ID {0}", create_info.ParentCompoundDocument.DocumentId));
                        return EcmClientResult<DocumentLink>.Error(string.Format("Could not locate parent compound document with document ID {0}", create_info.ParentCompoundDocument.DocumentId));
                    }
                }
                else if (create_info.ParentCompoundDocument != null && create_info.ParentCompoundDocument.DocumentSetId != null)
                {
                    _logger.LogInformation(string.Format("Searching for parent document with document set id {0}", create_info.ParentCompoundDocument.DocumentSetId));
                    this._dasSession.DWQuery(documents, string.Format("docsetid/eq/{0}", create_info.ParentCompoundDocument.DocumentSetId));
                    if (documents.Count == 0)
                    {
                        _logger.LogWarning(string.Format("Could not locate parent compound document with document set ID {0}", create_info.ParentCompoundDocument.DocumentSetId));
                        return EcmClientResult<DocumentLink>.Error(string.Format("Could not locate parent compound document with document set ID {0}", create_info.ParentCompoundDocument.DocumentSetId));
                    }
                }

                if (create_info.ParentCompoundDocument != null)
                {
                    _logger.LogInformation("Adding current document to parent document");
                    var child_document = new_document;
                    // Add takes its argument by reference, so a local copy of the reference is
                    // passed and new_document itself stays unchanged.
                    documents[1].ChildDocuments.Add(ref child_document);
                    documents.Update(SaveFlags.dasSaveNone);
                }


                // Lock the document once all changes have been made
                if (create_info.LockDocument)
                {
                    _logger.LogInformation("Locking the document");
                    // Locking comes last so that every earlier update has been applied before the
                    // document is locked.
                    new_document.LockDocument(SaveFlags.dasSaveNone);
                }

                // Both identifiers are those of the new document. For a compound document they are
                // still the child's, not the parent's.
                var result = new DocumentLink();
                result.DocumentId = new_document.DocID;
                result.DocumentSetId = new_document.DocSetID;
                return EcmClientResult<DocumentLink>.Ok(result);
            }
            catch (Exception ex)
            {
                _logger.LogWarning("CreateDocument Exception: " + ex.Message);
                _logger.LogWarning(ex, ex.ToString());
                return EcmClientResult<DocumentLink>.Error(ex.Message);
            }
        }

        /// <summary>
        /// Notes with an empty or whitespace-only title are skipped. Notes are only created on the
        /// document here and are saved by a later Update.
        /// </summary>
        private void AddDocumentNotes(CreateDocInfo create_info, DWDocument new_document)
        {
            foreach (var doc_note in create_info.Notes)
            {
                if (!string.IsNullOrWhiteSpace(doc_note.Title))
                {
                    _logger.LogInformation("Adding note to document: Title=" + doc_note.Title + "; Text=" + doc_note.Text);
                    var note = new_document.Notes.New();
                    note.Title = doc_note.Title;
                    note.Text = doc_note.Text;
                }
            }
        }

        /// <summary>
        /// Resolves each index string to a view level and attaches it to the document. Indexes that
        /// share a view and a final segment are grouped into one search. A group with no match
        /// throws and stops the caller.
        /// </summary>
        private void AddDocumentIndexes(CreateDocInfo create_info, DWDocument new_document)
        {
            if (create_info.Indexes != null)
            {
                // Works on a copy, because FindAndRemoveSimilarDocumentIndexes removes entries,
                // and the loop condition reads the shrinking Count on every pass.
                var doc_indexes = create_info.Indexes.ToList();

                for (int i = 0; i < doc_indexes.Count; i++)
                {
                    var index_string = doc_indexes[i];
                    // Removes the later entries that match this one from the working list, so each
                    // of them is searched only once, as part of this group.
                    var index_filters = FindAndRemoveSimilarDocumentIndexes(doc_indexes, i);
                    // The current index comes first because GetIndexViewLevel takes the view name
                    // from the first string. The array is freshly built, so the in-place changes
                    // made there do not touch doc_indexes.
                    var search_indexes = (new string[] { index_string }).Concat(index_filters).ToArray();
                    // For example, with ["projects/12", "projects/5/12", "clients/7"], the first
                    // pass searches "projects/12" together with "projects/5/12". The second pass
                    // searches only "clients/7".
                    DWLevel new_level = GetIndexViewLevel(search_indexes);
                    if (new_level != null)
                    {
                        _logger.LogInformation("Adding index to document");
                        new_document.AddViewLevel(new_level);
                    }
                    else
                    {
                        // The exception message repeats the joined search strings, which by now
                        // may carry the "/-1" suffix added during the lookup.
                        throw new Exception(string.Format("Search for indexes '{0}' failed", string.Join("/or/", search_indexes)));
                    }
                }
            }
        }

        /// <summary>
        /// Collects and removes every later entry whose first and last slash-separated segments
        /// match the entry at current_index, ignoring case. The entry at current_index itself stays
        /// in the list.
        /// </summary>
        private string[] FindAndRemoveSimilarDocumentIndexes(List<string> document_indexes, int current_index)
        {
            List<string> filter_indexes = new List<string>();

            // With no later entries there is nothing to compare, and an empty array is returned.
            if (current_index + 1 < document_indexes.Count)
            {
                var index_string = document_indexes[current_index];
                var index_parts = index_string.Split(new char[] { '/' });

                for (int i = current_index + 1; i < document_indexes.Count;)
                {
                    var index_string_2 = document_indexes[i];
                    var index_parts_2 = index_string_2.Split(new char[] { '/' });

                    // Compares only the first and last segments. For example, "projects/12"
                    // matches "Projects/5/12" but not "projects/12/5".
                    if (string.Equals(index_parts_2.First(), index_parts.First(), StringComparison.CurrentCultureIgnoreCase) &&
                        string.Equals(index_parts_2.Last(), index_parts.Last(), StringComparison.CurrentCultureIgnoreCase))
                    {
                        _logger.LogInformation("Found similar document index: " + index_string_2);
                        filter_indexes.Add(index_string_2);
                        // After a removal the next entry shifts into position i, so i only moves
                        // forward when nothing was removed.
                        document_indexes.RemoveAt(i);
                    }
                    else
                    {
                        i++;
                    }
                }
            }

            return filter_indexes.ToArray();
        }

        /// <summary>
        /// Fills in the new document's basic properties. The class is resolved before the document
        /// is created, so an unknown class ID throws before anything is added to the collection.
        /// </summary>
        private void AddDocumentMetadata(string document_path, CreateDocInfo create_info, DWDocuments documents, ref DWDocument new_document)
        {
            DWClass classification_type_object = null;
            // A null ClassID and a ClassID of 0 are treated the same: the class comes from the
            // file's extension.
            if (create_info.ClassID.GetValueOrDefault() == 0)
            {
                _logger.LogInformation("Getting class from file extension");
                // The extension is passed without its dot. For example, "report.pdf" gives "pdf".
                classification_type_object = this._dasSession.ExtensionDefaultClass(Path.GetExtension(document_path).TrimStart('.'));
                _logger.LogInformation(string.Format("Found Class '{0}' (ID={1})", classification_type_object.Name, classification_type_object.TypeID));
            }
            else if (!GetClassById((int)create_info.ClassID.Value, out classification_type_object))
            {
                // Raised when GetClassById finds nothing or fails. CreateDocument's catch turns
                // this into an Error result.
                throw new Exception("Failed to find class by id " + create_info.ClassID.ToString());
            }

            if (!create_info.DocumentDate.HasValue)
            {
                _logger.LogDebug("DocumentDate has no value. Using current date instead");
                // The default is written back into create_info, so the caller's object keeps
                // today's date after the call.
                create_info.DocumentDate = DateTime.Today;
            }
            // The date is truncated to the whole minute. A date-only value such as DateTime.Today
            // stays unchanged.
            var doc_date_value = FormatDateTimeValue(create_info.DocumentDate.Value);
            _logger.LogInformation(string.Format("Formatted DocDate={0}", doc_date_value));

            _logger.LogInformation("Creating new document");

            // The document is created in the collection, and the out-of-band ref parameter gives
            // it back to CreateDocument.
            new_document = documents.New();

            _logger.LogInformation("Setting Precis = " + create_info.Precis);
            new_document.Precis = create_info.Precis;

            _logger.LogInformation("Setting Author = " + create_info.Author);
            new_document.Author = create_info.Author;

            _logger.LogInformation(string.Format("Setting DateDocument = {0}", doc_date_value));
            new_document.DateDocument = doc_date_value;

            _logger.LogInformation("Setting Class = " + classification_type_object.Name);
            // The class is set last, through the setter method, with the object found above.
            new_document.set_Class(classification_type_object);
        }

        /// <summary>
        /// Normalises the value and then writes it to the document by the first usable key: the
        /// definition's Name, then its DisplayName, then the field's Caption. The caption is first
        /// checked to exist on the document.
        /// </summary>
        private void SetDocumentField(DWDocument document, FieldValue field_value)
        {
            DocumentFieldDefinition field_info = field_value.Defintion;

            if (field_value.Value != null)
            {
                // A DateTime value is truncated to the minute only when the target definition is
                // Date or DateTime. Other date values are written unchanged.
                if (field_value.Value is DateTime || field_value.Value is DateTime?)
                {
                    if (field_info.DataType == DocumentFieldTypes.Date || field_info.DataType == DocumentFieldTypes.DateTime)
                    {
                        // The normalised value is stored back on field_value, so the caller's
                        // FieldValue changes too.
                        field_value.Value = FormatDateTimeValue((DateTime)field_value.Value);
                        _logger.LogInformation(string.Format("Formatted DateTime value = {0}", field_value.Value));
                    }
                }
                else if (field_value.Value is long)
                {
                    // A long is converted to int. Convert.ToInt32 throws OverflowException when
                    // the value is outside the int range, and this aborts the calling operation.
                    field_value.Value = Convert.ToInt32(field_value.Value);
                }
            }
            // Name takes precedence. A definition with both Name and DisplayName set is always
            // written through Name.
            if (!string.IsNullOrEmpty(field_info.Name))
            {
                _logger.LogInformation(string.Format("Setting '{0}' using Name '{1}'. Value={2}", field_value.Caption, field_info.Name, field_value.Value));
                document.set_FieldValue(field_info.Name, field_value.Value);
            }
            else if (!string.IsNullOrEmpty(field_info.DisplayName))
            {
                _logger.LogInformation(string.Format("Setting '{0}' using DisplayName '{1}'. Value={2}", field_value.Caption, field_info.DisplayName, field_value.Value));
                document.set_FieldValue(field_info.DisplayName, field_value.Value);
            }
            else
            {
                try
                {
                    // The read serves only as an existence check. Any exception from it is
                    // replaced with a clearer "does not exist" message naming the caption.
                    document.get_FieldValue(field_value.Caption);
                }
                catch
                {
                    throw new Exception("Field '" + field_value.Caption + "' does not exist.");
                }
                _logger.LogInformation(string.Format("Setting '{0}' using UploadFieldName '{1}'. Value={2}", field_value.Caption, field_value.Caption, field_value.Value));
                document.set_FieldValue(field_value.Caption, field_value.Value);
            }

        }

        /// <summary>
        /// Lists every class matching the "issystemcreated/0" filter, copying ID, name and
        /// abbreviation from the 1-based collection.
        /// </summary>
        public EcmClientResult<IList<ClassificationInfo>> GetClasses()
        {
            try
            {
                List<ClassificationInfo> classifications = new List<ClassificationInfo>();
                DWClasses all_classes = new DWClasses();
                _logger.LogInformation("Querying classifications");
                this._dasSession.DWQuery(all_classes, "issystemcreated/0");
                for (int i = 1; i < all_classes.Count + 1; i++)
                {
                    ClassificationInfo class_info = new ClassificationInfo
                    {
                        ClassID = all_classes[i].ClassID,
                        Name = all_classes[i].Name,
                        Abbrev = all_classes[i].Abbrev
                    };
                    classifications.Add(class_info);
                }
                return EcmClientResult<IList<ClassificationInfo>>.Ok(classifications);
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return EcmClientResult<IList<ClassificationInfo>>.Error(ex.Message);
            }
        }

        /// <summary>
        /// Searches members whose description contains the text. An empty match is a success with
        /// an empty array, but any exception gives an Error with the fixed text "No results found"
        /// in place of the exception message.
        /// </summary>
        public EcmClientResult<IList<MemberInfo>> FindMembersByName(string search_name, bool active_members_only)
        {
            try
            {
                // The search text is escaped first, so slashes and other reserved characters in a
                // name do not split the query into extra segments.
                string das_value = QueryBuilder.EscapeString(search_name);
                string das_url = string.Format("description/contains/{0}", das_value);
                string view_name = "views/usergroups";

                if (active_members_only)
                {
                    // Adds a bracketed OR group so the contains-filter combines with the type
                    // filter. For example, "smith" gives
                    // "description/contains/smith/and/bropen/usertype/eq/Users/or/usertype/eq/Groups/brclose".
                    das_url += "/and/bropen/usertype/eq/Users/or/usertype/eq/Groups/brclose";
                }

                _logger.LogInformation("Searching for member: " + search_name);
                _logger.LogInformation("DasUrl=" + view_name + "/" + das_url);
                // Query takes the view path and the criteria separately. The combined text is only
                // logged.
                var member_dataset = this._dasSession.Query(view_name, das_url);

                _logger.LogInformation(string.Format("Search returned {0} results", member_dataset.Count));
                if (member_dataset.Count > 0)
                {
                    var member_info_list = new List<MemberInfo>();
                    foreach (DASRecord item in member_dataset)
                    {
                        var member_info = new MemberInfo();
                        member_info.MemberID = item.ID;
                        // The member name is read from the groupname field, for users as well as
                        // groups.
                        member_info.MemberName = item.get_FieldValueString("groupname");
                        member_info_list.Add(member_info);
                    }
                    return EcmClientResult<IList<MemberInfo>>.Ok(member_info_list);
                }
                else
                {
                    _logger.LogInformation("No results found");
                    // An empty array is returned as the IList, so callers get a non-null,
                    // zero-length result.
                    return EcmClientResult<IList<MemberInfo>>.Ok(new MemberInfo[] { });
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return EcmClientResult<IList<MemberInfo>>.Error("No results found");
            }
        }

        /// <summary>
        /// Looks up one member by numeric ID. No match gives an Error result, unlike the list
        /// methods, which return an empty success.
        /// </summary>
        public EcmClientResult<MemberInfo> GetMemberById(int member_id)
        {
            try
            {
                string das_view = "views/usergroups";
                // For example, member_id 42 gives "id1/42".
                string das_criteria = string.Format("id1/{0}", member_id);

                _logger.LogInformation(string.Format("Searching for member: {0}", member_id));
                _logger.LogInformation("DasUrl=" + das_view + "/" + das_criteria);
                var member_dataset = this._dasSession.Query(das_view, das_criteria);

                _logger.LogInformation(string.Format("Search returned {0} results", member_dataset.Count));
                if (member_dataset.Count > 0)
                {
                    return EcmClientResult<MemberInfo>.Ok(new MemberInfo
                    {
                        MemberID = member_dataset[1].ID,
                        MemberName = member_dataset[1].get_FieldValueString("groupname")
                    });
                }
                else
                {
                    _logger.LogInformation("No results found");
                    return EcmClientResult<MemberInfo>.Error("No results found");
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return EcmClientResult<MemberInfo>.Error(ex.Message);
            }
        }

        public EcmClientResult<IList<MemberInfo>> GetMembers(bool active_members_only)
        {
            try
            {
                string view_name_or_index_url = "views/usergroups";
                // The criteria "0" is used when no type filter is wanted. active_members_only
                // swaps it for the usertype OR filter.
                string query_string = "0";

                if (active_members_only)
                {
                    query_string = "usertype/eq/Users/or/usertype/eq/Groups";
                }
                _logger.LogInformation("Searching view 'UserGroups': Query=" + query_string);
                // Unlike FindMembersByName, this passes -1 and dasQueryEach, matching the call
                // pattern of the call site and call type queries.
                var member_dataset = this._dasSession.Query(view_name_or_index_url, query_string, -1, QueryFlags.dasQueryEach);

                _logger.LogInformation(string.Format("Search returned {0} results", member_dataset.Count));
                if (member_dataset.Count > 0)
                {
                    List<MemberInfo> member_info_list = new List<MemberInfo>();
                    foreach (DASRecord item in member_dataset)
                    {
                        MemberInfo member_info = new MemberInfo
                        {
                            MemberID = item.ID,
                            MemberName = item.get_FieldValueString("groupname")
                        };
                        member_info_list.Add(member_info);
                    }
                    return EcmClientResult<IList<MemberInfo>>.Ok(member_info_list);
                }
                else
                {
                    _logger.LogInformation("No results found");
                    return EcmClientResult<IList<MemberInfo>>.Ok(new MemberInfo[] { });
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return EcmClientResult<IList<MemberInfo>>.Error(ex.Message);
            }
        }

        /// <summary>
        /// Downloads only the first page file of one document into output_folder and returns the
        /// full path written.
        /// </summary>
        public EcmClientResult<string> DownloadDocument(int document_id, string output_folder)
        {
            try
            {
                DWDocuments documents = new DWDocuments();
                _logger.LogInformation(string.Format("Searching for document id {0}", document_id));
                // The query is built from the integer ID, so no escaping is needed.
                this._dasSession.DWQuery(documents, "docid/eq/" + document_id.ToString());
                if (documents == null || documents.Count == 0)
                {
                    _logger.LogWarning(string.Format("Could not locate document with id {0}", document_id));
                    return EcmClientResult<string>.Error(string.Format("Could not locate document with id {0}", document_id));
                }
                else
                {
                    _logger.LogInformation(string.Format("Found document with id {0}", document_id));
                    var document = documents[1];
                    // A document with no pages is reported as an error instead of producing an
                    // empty file.
                    if (document.PageCount > 0)
                    {
                        var page = document.Pages[1];
                        // The file name comes from the document ID and the page's default
                        // extension. For example, DocID 1234 with "pdf" gives "Doc1234.pdf" inside
                        // output_folder.
                        string full_output_path = Path.Combine(output_folder, string.Format("Doc{0}.{1}", document.DocID, page.DefaultExtension));
                        // The download flags combine fetching the page file, following URL
                        // redirects and replacing an existing file of the same name.
                        DownloadFlags downloadFlags = DownloadFlags.dasDownloadPageFile |
                                DownloadFlags.dasDownloadTrackUrlRedirection |
                                DownloadFlags.dasDownloadOverwriteExisting;
                        _logger.LogInformation("Downloading document to path: " + full_output_path);
                        page.Download(full_output_path, "", downloadFlags, 200);

                        return EcmClientResult<string>.Ok(full_output_path);
                    }
                    else
                    {
                        _logger.LogWarning("Document has no page file to download");
                        return EcmClientResult<string>.Error("Document has no page file to download");
                    }
                }
            }

            catch (Exception ex)
            {
                _logger.LogWarning("DownloadDocument Exception: " + ex.Message);
                _logger.LogWarning(ex, ex.ToString());
                return EcmClientResult<string>.Error(ex.Message);
            }
        }

        public EcmClientResult<int> GetDocumentSetID(int document_id)
        {
            try
            {
                // Zero and negative IDs are rejected before any server call.
                if (document_id <= 0)
                {
                    return EcmClientResult<int>.Error("Invalid Document Id");
                }
                DWDocuments documents = new DWDocuments();
                _logger.LogInformation(string.Format("Searching for document with ID {0}", document_id));
                this._dasSession.DWQuery(documents, "docid/eq/" + document_id.ToString());
                _logger.LogInformation(string.Format("Count = {0}", documents.Count));
                if (documents.Count > 0)
                {
                    _logger.LogInformation(string.Format("Found document with id: {0}", document_id));
                    var document = documents[1];
                    // Returns the set ID of the first matching document.
                    return EcmClientResult<int>.Ok(document.DocSetID);
                }
                else
                {
                    _logger.LogWarning(string.Format("Could not locate document with id {0}", document_id));
                    return EcmClientResult<int>.Error(string.Format("Could not locate document with id {0}", document_id));
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return EcmClientResult<int>.Error(ex.Message);
            }
        }

        /// <summary>
        /// Adds a new version to an existing document, found by document ID or, when that is 0 or
        /// less, by document set ID. A document with pages goes through check-out, page replacement
        /// and check-in. A document without pages gets its first page through unregister, upload
        /// and register.
        /// </summary>
        public EcmClientResult<DocumentLink> UploadRevision(int document_id, int upload_chunk_size, CreateDocInfo create_info, int document_set_id, string document_path)
        {
            try
            {
                var documents = new DWDocuments();
                DWDocument document = null;

                // A positive document_id takes precedence, and document_set_id is then ignored.
                if (document_id > 0)
                {
                    _logger.LogInformation( $"Searching for document with ID {document_id}");
                    this._dasSession.DWQuery(documents, "docid/eq/" + document_id.ToString());
                    _logger.LogInformation(string.Format("Count = {0}", documents.Count));
                    if (documents.Count == 0)
                    {
                        _logger.LogWarning( $"Could not locate document with id {document_id}");
                        return EcmClientResult<DocumentLink>.Error( $"Could not locate document with id {document_id}");
                    }
                }
                else
                {
                    _logger.LogInformation( $"Searching for document set with ID {document_set_id}");
                    this._dasSession.DWQuery(documents, "docsetid/eq/" + document_set_id.ToString());
                    _logger.LogInformation(string.Format("Count = {0}", documents.Count));
                    if (documents.Count == 0)
                    {
                        _logger.LogWarning( $"Could not locate document set with id {document_set_id}");
                        return EcmClientResult<DocumentLink>.Error( $"Could not locate document set with id {document_set_id}");
                    }
                }

                var document_link = new DocumentLink();
                // The returned link starts with the matched document's IDs. Only DocumentId may
                // change later, when a new version is found after check-in.
                document_link.DocumentId = documents[1].DocID;
                document_link.DocumentSetId = documents[1].DocSetID;

                // Get the latest version
                _logger.LogInformation( $"Searching for latest version. DocSetID={document_link.DocumentSetId}");
                // This query reads "docsetid/" followed by the matched document's set ID. Its
                // first result is taken as the latest version.
                this._dasSession.DWQuery(documents, "docsetid/" + document_link.DocumentSetId.ToString());
                _logger.LogInformation( $"Version={documents[1].Version} DocID={documents[1].DocID}");
                // From here on, document is the first result of the set query, not necessarily the
                // document matched by ID above.
                document = documents[1];

                if (document.PageCount > 0)
                {
                    // Only the first page's extension is compared, ignoring case. For example, an
                    // existing "docx" page accepts "report.DOCX" but rejects "report.pdf" with
                    // "Upload file type PDF is invalid, should be DOCX".
                    string precheck_extension = document.Pages[1].DefaultExtension;
                    string extension = Path.GetExtension(document_path).TrimStart('.');
                    if (!string.Equals(precheck_extension, extension, StringComparison.CurrentCultureIgnoreCase))
                    {
                        _logger.LogWarning($"Upload file type {extension.ToUpper()} is invalid, should be {precheck_extension.ToUpper()}");
                        return EcmClientResult<DocumentLink>.Error($"Upload file type {extension.ToUpper()} is invalid, should be {precheck_extension.ToUpper()}");
                    }

                    // Check out the document, if not already
                    if (!document.IsCheckedOut)
                    {
                        _logger.LogInformation("Checking out document");
                        // The document is checked out to the current session's user. A document
                        // that is already checked out is not checked out again.
                        document.CheckOut(this._dasSession.UserID);
                    }
                    // Runs after any check-out attempt. It catches documents held by another user
                    // and a check-out that did not go to this user.
                    if (document.CheckedOutUserID != this._dasSession.UserID)
                    {
                        _logger.LogWarning("Document is checked out to another user");
                        return EcmClientResult<DocumentLink>.Error("Document is checked out to another user");
                    }

                    // Add the views for this document to ensure it adheres with any index rules:
                    _logger.LogInformation("Adding document indexes");
                    // Indexes are attached before the file changes. AddDocumentIndexes throws when
                    // an index cannot be resolved, which leaves the document checked out.
                    AddDocumentIndexes(create_info, document);

                    // Set the file:
                    _logger.LogInformation("Setting page file: " + document_path);
                    // Replaces the file of page 1 with the local file. The dasDownloadNone flag is
                    // passed because nothing is fetched from the server here.
                    document.set_PageFile(1, DownloadFlags.dasDownloadNone, document_path);

                    // Force the upload of the new page:
                    _logger.LogInformation("Forcing immediate upload of page file");
                    document.Pages[1].Upload(-2);

                    // Check in the document and the new version
                    _logger.LogInformation("Checking in document");
                    // Check-in is what creates the new version, so the set is queried again
                    // afterwards to find it.
                    document.CheckIn();
                    _logger.LogInformation("Retrieving new version DocID");
                    this._dasSession.DWQuery(documents, "docsetid/" + document.DocSetID.ToString());
                    // Each document with a higher Version than the current pick replaces it, so
                    // the loop ends on the highest version in the set. For example, versions 1, 3
                    // and 2 against a current version 1 end on version 3.
                    foreach (DWDocument curdoc in documents)
                    {
                        if (curdoc.Version > document.Version)
                        {
                            _logger.LogDebug( $"Higher version detected. DocID={curdoc.DocID}");
                            document = curdoc;
                        }
                    }
                    _logger.LogInformation( $"New version DocID={document.DocID}");

                    // Only the document ID changes. The set ID stays the same across versions.
                    document_link.DocumentId = document.DocID;
                }
                else
                {
                    _logger.LogInformation("Adding document indexes");
                    AddDocumentIndexes(create_info, document);

                    // Unregister document if not already unregistered.
                    if (!document.IsUnregistered)
                    {
                        _logger.LogInformation("Unregistering document");
                        // The unregister flag is set and saved before the page is added, and the
                        // file is then uploaded by the next Update.
                        document.IsUnregistered = true;
                        documents.Update(SaveFlags.dasSaveNone);
                    }

                    // Add file path into a file upload collection
                    _logger.LogInformation("Assigning file: " + document_path);
                    document.Pages.Add(document_path);

                    // Update document, uploading all the document pages in the process
                    _logger.LogInformation("Updating document set");
                    // This Update uploads the queued page file.
                    documents.Update(SaveFlags.dasSaveNone);

                    // Register document
                    if (document.IsUnregistered)
                    {
                        _logger.LogInformation("Registering document");
                        // The document is registered again only if it is still unregistered, so a
                        // document that was already registered before this call also ends
                        // registered.
                        document.IsUnregistered = false;
                        documents.Update(SaveFlags.dasSaveNone);
                    }
                }

                return EcmClientResult<DocumentLink>.Ok(document_link);
            }
            catch (COMException ex)
            {
                // COM failures are logged with their HRESULT code. The returned Error carries only
                // the message.
                _logger.LogWarning( $"UploadRevision COMException: {ex.Message} [{ex.ErrorCode}]");
                _logger.LogWarning(ex, ex.ToString());
                return EcmClientResult<DocumentLink>.Error(ex.Message);
            }
            catch (Exception ex)
            {
                _logger.LogWarning("UploadRevision Exception: " + ex.Message);
                _logger.LogWarning(ex, ex.ToString());
                return EcmClientResult<DocumentLink>.Error(ex.Message);
            }
        }

        /// <summary>
        /// Looks up a task by exact workflow name among top-level tasks and returns the first
        /// match.
        /// </summary>
        public EcmClientResult<TaskInfo> GetTaskByName(string task_name)
        {
            try
            {
                string das_name = QueryBuilder.EscapeString(task_name);
                // The name is escaped, and the "level1only" segment limits the search to top-level
                // task entries. For example, "Review" gives "workflowname/eq/Review/level1only".
                string das_url = string.Format("workflowname/eq/{0}/level1only", das_name);
                string das_view = "views/tasks";

                _logger.LogInformation("Searching for task: " + task_name);
                _logger.LogInformation("DasUrl=" + das_view + "/" + das_url);
                var result = this._dasSession.Query(das_view, das_url);
                if (result.Count > 0)
                {
                    var task = new TaskInfo() { TaskName = result[1].get_FieldValueString("workflowname"), TaskID = result[1].ID };
                    _logger.LogInformation(string.Format("Found task. ID={0}", task.TaskID));
                    return EcmClientResult<TaskInfo>.Ok(task);
                }
                else
                {
                    _logger.LogWarning("Task not found");
                    return EcmClientResult<TaskInfo>.Error("Task not found");
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return EcmClientResult<TaskInfo>.Error(ex.Message);
            }
        }

        public EcmClientResult<IList<TaskInfo>> GetTasks()
        {
            var tasks = new List<TaskInfo>();
            try
            {
                _logger.LogInformation("Getting list of Tasks");
                // Lists every top-level task. An empty result is a success with an empty list.
                var result = this._dasSession.Query("views/tasks", "level1only");
                _logger.LogInformation(string.Format("TaskCount={0}", result.Count));
                foreach (DASRecord item in result)
                {
                    var task = new TaskInfo();
                    task.TaskName = item.get_FieldValueString("workflowname");
                    task.TaskID = item.ID;
                    tasks.Add(task);
                }
                return EcmClientResult<IList<TaskInfo>>.Ok(tasks);
            }
            catch (Exception ex)
            {
                _logger.LogWarning("GetTasks Exception: " + ex.Message);
                return EcmClientResult<IList<TaskInfo>>.Error(ex.Message);
            }
        }

        /// <summary>
        /// Builds the relative URL for the manual task request, from the document, task and
        /// assignee IDs and at most one deadline rule.
        /// </summary>
        private static string GenerateCreateTaskUrl(int document_id, CreateTaskOptions create_task_options)
        {
            string task_url = string.Format("webflow/newManualTask?init:int=1&docid={0}&i1l1id:int={1}&nextI19L1ID:int={2}", document_id, create_task_options.TaskId, create_task_options.AssigneeId);
            string deadline_date = "";
            string deadline_period = "";
            string deadline_period_type = "";
            // Deadline rules are tried in a fixed order (date, minutes, hours, work days, days,
            // months, years). Only the first one set is used and the rest are ignored.
            if (create_task_options.Deadline != null)
            {
                // A fixed date is sent in yyyy-MM-dd form with period type "None" and an empty
                // period.
                deadline_date = create_task_options.Deadline.Value.ToString("yyyy-MM-dd");
                deadline_period_type = "None";
            }
            else if (create_task_options.Minutes > 0)
            {
                // Periods use ISO 8601 duration syntax with every component written out. For
                // example, 90 minutes gives "P0Y0M0DT0H90M".
                deadline_period = string.Format("P0Y0M0DT0H{0}M", create_task_options.Minutes);
                deadline_period_type = "actual";
            }
            else if (create_task_options.Hours > 0)
            {
                deadline_period = string.Format("P0Y0M0DT{0}H0M", create_task_options.Hours);
                deadline_period_type = "actual";
            }
            else if (create_task_options.WorkDays > 0)
            {
                // Work days use the same day slot as calendar days. Only the "workday" period type
                // sets them apart.
                deadline_period = string.Format("P0Y0M{0}DT0H0M", create_task_options.WorkDays);
                deadline_period_type = "workday";
            }
            else if (create_task_options.Days > 0)
            {
                deadline_period = string.Format("P0Y0M{0}DT0H0M", create_task_options.Days);
                deadline_period_type = "actual";
            }
            else if (create_task_options.Months > 0)
            {
                deadline_period = string.Format("P0Y{0}M0DT0H0M", create_task_options.Months);
                deadline_period_type = "actual";
            }
            else if (create_task_options.Years > 0)
            {
                deadline_period = string.Format("P{0}Y0M0DT0H0M", create_task_options.Years);
                deadline_period_type = "actual";
            }
            // With no rule set, the period type stays empty and no deadline parameters are
            // appended.
            if (!string.IsNullOrEmpty(deadline_period_type))
            {
                // Sends four repeated deadline:list values in order: date, period, period type and
                // today's date. For example, Hours = 5 gives
                // "&deadline:list=&deadline:list=P0Y0M0DT5H0M&deadline:list=actual&deadline:list="
                // followed by today's date.
                task_url += string.Format("&deadline:list={0}&deadline:list={1}&deadline:list={2}&deadline:list={3}", deadline_date, deadline_period, deadline_period_type, DateTime.Now.ToString("yyyy-MM-dd"));
            }

            return task_url;
        }

        /// <summary>
        /// Sends the manual task request synchronously over the session's connection. The result
        /// depends only on whether the first line of the response contains "TASKIDS".
        /// </summary>
        public EcmClientResult CreateTask(int document_id, CreateTaskOptions create_task_options)
        {
            try
            {
                _logger.LogInformation("Generating Create Task URL");
                string das_url = GenerateCreateTaskUrl(document_id, create_task_options);

                _logger.LogInformation("URL=" + das_url);
                var connection = this._dasSession.Connect();
                // The request carries the session's own authentication header, so no credentials
                // are passed directly here.
                connection.AddAuthenticationHeader(connection.CreateAuthenticationHeader());
                connection.Asynchronous = false;
                connection.UrlAppend(das_url);
                connection.SendRequest(false);
                // Every newline is widened to CRLF before the first line is cut out.
                string message = connection.Body.ToString().Replace("\n", "\r\n");
                // Remove keeps everything before the first '\n', so the response is the first
                // line, including its trailing '\r'. A body without any newline gives IndexOf -1,
                // and Remove then throws, so the catch returns an Error.
                string response = message.Remove(message.IndexOf('\n'));
                _logger.LogInformation("Response=" + response);
                // A case-sensitive substring check on that first line only.
                if (response.IndexOf("TASKIDS") > -1)
                {
                    return EcmClientResult.Ok();
                }
                else
                {
                    return EcmClientResult.Error("Create Task unsuccessfull");
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return EcmClientResult.Error(ex.Message);
            }
        }

        /// <summary>
        /// Opens one of the server's web forms for a view or index in a new browser window, posting
        /// the stored login credentials as form fields. Errors are only logged, so the caller gets
        /// no signal that it failed.
        /// </summary>
        public void ShowIndexInWebBrowser(string view_name_or_index_url, IndexBrowseModes web_form_type, int child_index_level = 1)
        {
            try
            {
                string url_path = "";
                string postData = "";
                // Uri.EscapeDataString percent-encodes reserved characters, so a value such as
                // "a&b" is posted as "a%26b" and cannot split the form fields.
                string login_name = Uri.EscapeDataString(_loginUsername ?? "");
                string login_password = Uri.EscapeDataString(_loginPassword ?? "");
                // The form path depends on the mode. A mode outside these three leaves both the
                // URL and the form data empty.
                switch (web_form_type)
                {
                    case IndexBrowseModes.AddChild:
                        url_path = string.Format("{0}/views/{1}/info_form", this._dasSession.Server.URL, view_name_or_index_url);
                        // AddChild is the only mode that sends the child level, as the addChild
                        // field.
                        postData = string.Format("addChild={0}&__ac_name={1}&__ac_password={2}", child_index_level, login_name, login_password);
                        break;
                    case IndexBrowseModes.InfoForm:
                        url_path = string.Format("{0}/views/{1}/info_form", this._dasSession.Server.URL, view_name_or_index_url);
                        // The format string skips placeholder {0}, so child_index_level is passed
                        // but not used in this mode.
                        postData = string.Format("__ac_name={1}&__ac_password={2}", child_index_level, login_name, login_password);
                        break;
                    case IndexBrowseModes.LinksForm:
                        url_path = string.Format("{0}/views/{1}/links_form", this._dasSession.Server.URL, view_name_or_index_url);
                        postData = string.Format("__ac_name={1}&__ac_password={2}", child_index_level, login_name, login_password);
                        break;
                }

                UTF8Encoding encoding = new UTF8Encoding();
                // The login values were escaped above, so the form data holds no spaces.
                byte[] postDataBytes = encoding.GetBytes(postData);

                using (WebBrowser wb = new WebBrowser())
                {
                    _logger.LogInformation("Launching URL = " + url_path);
                    // Before the form data is logged, the password value is replaced with
                    // asterisks.
                    _logger.LogDebug("PostData = " + Regex.Replace(postData, "__ac_password=[^&]*", "__ac_password=********"));
                    // Posting to "_blank" with a form content type opens the form in a new window,
                    // with the data sent in the request body.
                    wb.Navigate(url_path, "_blank", postDataBytes, "Content-Type: application/x-www-form-urlencoded");
                }

            }
            catch (Exception ex)
            {
                _logger.LogWarning("CreateIndexInWebBrowser Exception: " + ex.Message);
                _logger.LogWarning(ex, ex.ToString());
            }
        }

        /// <summary>
        /// Maps each call site record's number and description. An empty result gives Ok with a
        /// null list, not an empty one.
        /// </summary>
        public EcmClientResult<IList<CallSiteInfo>> GetCallSites()
        {
            try
            {
                List<CallSiteInfo> call_site_list = new List<CallSiteInfo>();
                _logger.LogInformation("Searching Call Sites");
                // Queries the "callsite" source with empty criteria, -1 and dasQueryEach.
                var result = this._dasSession.Query("callsite", "", -1, QueryFlags.dasQueryEach);
                _logger.LogInformation(string.Format("Search returned {0} results", result.Count));
                if (result.Count > 0)
                {
                    foreach (DASRecord item in result)
                    {
                        // The field values are cast directly to int and string. A value of any
                        // other runtime type throws InvalidCastException, which the catch returns
                        // as an Error.
                        var call_site_info = new CallSiteInfo
                        {
                            SiteID = (int)item.get_Field("callsiteno").Value,
                            SiteName = (string)item.get_Field("callsitedesc").Value
                        };
                        call_site_list.Add(call_site_info);
                    }
                    return EcmClientResult<IList<CallSiteInfo>>.Ok(call_site_list);
                }
                else
                {
                    _logger.LogInformation("No results found");
                    // Callers need to handle a null list on success here, unlike the member
                    // lookups, which return an empty array.
                    return EcmClientResult<IList<CallSiteInfo>>.Ok(null);
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return EcmClientResult<IList<CallSiteInfo>>.Error(ex.Message);
            }
        }

        public EcmClientResult<IList<CallTypeInfo>> GetCallTypes()
        {
            try
            {
                List<CallTypeInfo> call_type_list = new List<CallTypeInfo>();
                _logger.LogInformation("Searching Call Types");
                // Same pattern as GetCallSites, with the calltypeno and calltypedesc fields. It
                // also gives Ok(null) when nothing matches.
                var result = this._dasSession.Query("calltype", "", -1, QueryFlags.dasQueryEach);
                _logger.LogInformation(string.Format("Search returned {0} results", result.Count));
                if (result.Count > 0)
                {
                    foreach (DASRecord item in result)
                    {
                        var call_type_info = new CallTypeInfo
                        {
                            TypeID = (int)item.get_Field("calltypeno").Value,
                            TypeName = (string)item.get_Field("calltypedesc").Value,
                        };
                        call_type_list.Add(call_type_info);
                    }
                    return EcmClientResult<IList<CallTypeInfo>>.Ok(call_type_list);
                }
                else
                {
                    _logger.LogInformation("No results found");
                    return EcmClientResult<IList<CallTypeInfo>>.Ok(null);
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return EcmClientResult<IList<CallTypeInfo>>.Error(ex.Message);
            }
        }

        /// <summary>
        /// Fetches a task's default recipient and deadline as XML and parses the deadline text into
        /// one of four forms. Requires a client version of at least 4.0.
        /// </summary>
        public EcmClientResult<TaskDefaults> GetTaskDefaults(int task_id)
        {
            try
            {
                var task_defaults = new TaskDefaults();
                // Compares numerically part by part. For example, "3.10" against "4.0" gives -1,
                // so the request is refused. An empty ClientVersion makes CompareVersions throw,
                // and the catch returns that as an Error.
                if (CompareVersions(ClientVersion, "4.0") < 0)
                {
                    _logger.LogInformation("Get workflow defaults not supported: ClientVersion=" + ClientVersion);
                    return EcmClientResult<TaskDefaults>.Error("Get workflow defaults not supported: ClientVersion=" + ClientVersion);
                }

                _logger.LogInformation("Generating get workflow defaults URL");
                string das_url = string.Format("webflow/getWorkflowScheduledToAndDeadline?i1l1id:int={0}", task_id);

                _logger.LogInformation("URL=" + das_url);
                var connection = this._dasSession.Connect();
                connection.AddAuthenticationHeader(connection.CreateAuthenticationHeader());
                connection.Asynchronous = false;
                connection.UrlAppend(das_url);
                connection.SendRequest(false);

                XmlDocument document = new XmlDocument();
                // A null resolver stops the XML parser from fetching external DTDs or entities
                // that the response might reference.
                document.XmlResolver = null;
                document.LoadXml(connection.Body);

                var defaultRecipient = document.SelectNodes("//defaultRecipient");
                if (defaultRecipient.Count > 0)
                {
                    // A recipient that is not numeric leaves RecipientId at its default value
                    // without raising an error.
                    int.TryParse(defaultRecipient[0].InnerText, out task_defaults.RecipientId);
                }

                var defaultDeadline = document.SelectNodes("//defaultDeadline");
                if (defaultDeadline.Count > 0)
                {
                    string deadline_iso_string = defaultDeadline[0].InnerText;

                    // Need to account for the possible values of 'defaultDeadline':
                    if (string.Compare(deadline_iso_string, "NONE", true) == 0)
                    {
                        // "NONE" is matched without regard to case.
                        task_defaults.Deadline = DeadlineTypes.None;
                    }
                    else if (Regex.IsMatch(deadline_iso_string, @"^(\d+(m|d|h|n|<),?)+$"))
                    {
                        // Specified in calendar intervals (Months, Days, Hours and Minutes):
                        // Example: 3m,4d,5h,6n 
                        // where m=months, d=days, h=hours, n=minutes
                        task_defaults.Deadline = DeadlineTypes.Date;
                        // Each unit takes the first number directly before its letter. Units that
                        // are not present leave an empty match, TryParse fails and the field
                        // becomes 0. For example, "12d" gives Days = 12 and 0 for Months, Hours
                        // and Minutes.
                        int.TryParse(Regex.Match(deadline_iso_string, @"\d+(?=m)").Value, out task_defaults.Months);
                        int.TryParse(Regex.Match(deadline_iso_string, @"\d+(?=d)").Value, out task_defaults.Days);
                        int.TryParse(Regex.Match(deadline_iso_string, @"\d+(?=h)").Value, out task_defaults.Hours);
                        int.TryParse(Regex.Match(deadline_iso_string, @"\d+(?=n)").Value, out task_defaults.Minutes);
                    }
                    else if (Regex.IsMatch(deadline_iso_string, @"^\d+$"))
                    {
                        // Specified in number of working days:
                        task_defaults.Deadline = DeadlineTypes.Period;
                        // A bare number such as "5" is read as 5 working days, under the Period
                        // deadline type.
                        int.TryParse(deadline_iso_string, out task_defaults.WorkingDays);
                    }
                    else
                    {
                        // Date in computer readable ISO8601 format (YYYY-MM-DD):
                        task_defaults.Deadline = DeadlineTypes.Date;
                        // Anything else is parsed as a date. Text that does not parse makes
                        // DateTime.Parse throw, and the whole call ends in an Error.
                        task_defaults.Date = DateTime.Parse(deadline_iso_string);
                    }
                }

                return EcmClientResult<TaskDefaults>.Ok(task_defaults);

            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return EcmClientResult<TaskDefaults>.Error(ex.Message);
            }

        }

        /// <summary>
        /// Compares version strings as sequences of integers. Any run of non-digits counts as a
        /// separator, and when all shared parts are equal, the version with more parts is the
        /// greater one.
        /// </summary>
        private static int CompareVersions(string version1_string, string version2_string)
        {
            if (string.IsNullOrEmpty(version1_string))
            {
                throw new ArgumentNullException(nameof(version1_string));
            }
            if (string.IsNullOrEmpty(version2_string))
            {
                throw new ArgumentNullException(nameof(version2_string));
            }

            // Empty pieces are filtered out, so "v10.1" gives [10, 1]. A number too large for int
            // makes int.Parse throw.
            int[] parts1 = Regex.Split(version1_string, "[^\\d]+").Where(s => !string.IsNullOrEmpty(s)).Select(int.Parse).ToArray();
            int[] parts2 = Regex.Split(version2_string, "[^\\d]+").Where(s => !string.IsNullOrEmpty(s)).Select(int.Parse).ToArray();

            // Only the shared parts are compared first. For example, "4.0.2" against "4.0"
            // compares 4 with 4 and 0 with 0, and then the length check below gives 1.
            int count = Math.Min(parts1.Length, parts2.Length);
            for (int i = 0; i < count; i++)
            {
                var comp = parts1[i].CompareTo(parts2[i]);
                if (comp != 0)
                {
                    return comp;
                }
            }

            // With equal shared parts, the longer version is the greater one, so "4.0" against "4"
            // gives 1.
            if (parts1.Length > parts2.Length)
            {
                return 1;
            }
            else if (parts1.Length < parts2.Length)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Builds field definitions from the settings file, not from the server: names, captions,
        /// mandatory flags and lengths are copied, and a system field role and data type are
        /// derived for each field.
        /// </summary>
        public EcmClientResult<IList<DocumentFieldDefinition>> GetDocumentFieldDefinitions(EcmSettings settings_file)
        {
            try
            {
                // A missing settings object becomes an Error result with a message about the
                // schema setting.
                if (settings_file == null)
                {
                    throw new Exception("No document schema file found. Please configure the 'Document Schema' field in the Connection Properties and then try again.");
                }

                _logger.LogInformation("Getting field names from document schema");
                _logger.LogInformation("PluginVersion = " + settings_file.PluginVersion);

                List<DocumentFieldDefinition> document_fields = new List<DocumentFieldDefinition>();

                if (settings_file.Fields != null)
                {
                    foreach (FieldProperties field in settings_file.Fields)
                    {
                        DocumentFieldDefinition field_definition = new DocumentFieldDefinition();
                        field_definition.Name = field.FieldName;
                        field_definition.DisplayName = field.DefaultCaption;
                        field_definition.IsMandatory = field.Mandatory;
                        field_definition.MaxLength = field.FieldLength;
                        // The match ignores case because of ToUpperInvariant. A null FieldName
                        // throws here and ends the whole call in an Error. The lookup roles
                        // (class, responsible officer, call site, call type) also set IsLookup.
                        switch (field.FieldName.ToUpperInvariant())
                        {
                            case "PRECIS":
                                field_definition.Field = SystemDocumentFields.Precis;
                                break;
                            case "DOCDATE":
                                field_definition.Field = SystemDocumentFields.DocumentDate;
                                break;
                            case "CLASSID":
                                field_definition.Field = SystemDocumentFields.Class;
                                field_definition.IsLookup = true;
                                break;
                            case "AUTHOR":
                                field_definition.Field = SystemDocumentFields.Author;
                                break;
                            case "RESPI19L1ID":
                                field_definition.Field = SystemDocumentFields.ResponsibleOfficer;
                                field_definition.IsLookup = true;
                                break;
                            case "CALLSITENO":
                                field_definition.Field = SystemDocumentFields.CallSite;
                                field_definition.IsLookup = true;
                                break;
                            case "CALLTYPENO":
                                field_definition.Field = SystemDocumentFields.CallType;
                                field_definition.IsLookup = true;
                                break;
                            default:
                                field_definition.Field = SystemDocumentFields.Other;
                                break;
                        }
                        // Numeric field type codes map to data types. Codes not listed, and code
                        // 10, map to String.
                        switch (field.FieldType)
                        {
                            case 3:
                                field_definition.DataType = DocumentFieldTypes.Number;
                                break;
                            case 8:
                                // Type code 8 is split by display type: display code 6 gives
                                // DateTime, any other gives Date, which decides whether
                                // SetDocumentField keeps the time.
                                if (field.DisplayTypeNo == 6)
                                {
                                    field_definition.DataType = DocumentFieldTypes.DateTime;
                                }
                                else
                                {
                                    field_definition.DataType = DocumentFieldTypes.Date;
                                }
                                break;
                            case 9:
                                field_definition.DataType = DocumentFieldTypes.Custom;
                                break;
                            case 10:
                                field_definition.DataType = DocumentFieldTypes.String;
                                break;
                            default:
                                field_definition.DataType = DocumentFieldTypes.String;
                                break;
                        }
                        document_fields.Add(field_definition);
                    }
                }
                return EcmClientResult<IList<DocumentFieldDefinition>>.Ok(document_fields);
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return EcmClientResult<IList<DocumentFieldDefinition>>.Error(ex.Message);
            }
        }

        /// <summary>
        /// Reads the second slash-separated segment as the document ID. For example,
        /// "projects/42/7" gives 42.
        /// </summary>
        public EcmClientResult<int> DocumentIdFromIndexString(string document_index)
        {
            try
            {
                // A string with no slash fails the index, and a segment that is not numeric fails
                // int.Parse. Both become Error results.
                return EcmClientResult<int>.Ok(int.Parse(document_index.Split('/')[1]));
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
                throw new NotSupportedException();
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return EcmClientResult<IList<QuickAddProfile>>.Error(ex.Message);
            }
        }

        public EcmClientResult<IDictionary<string, object>> GetQuickAddProfileDefaults(string profile_id)
        {
            throw new NotSupportedException();
        }

        public EcmClientResult<IList<NoteTemplate>> GetNoteTemplates(EcmSettings settings_file)
        {
            try
            {
                // Missing settings and a missing template list are handled alike, and both give
                // the same Error message.
                if (settings_file == null || settings_file.NoteTemplates == null)
                {
                    throw new Exception("No note templates found, please update the document schema and try again.");
                }
                return EcmClientResult<IList<NoteTemplate>>.Ok(settings_file.NoteTemplates);
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return EcmClientResult<IList<NoteTemplate>>.Error(ex.Message);
            }
        }

        public EcmClientResult<IEnumerable<ViewFieldInfo>> GetDefaultDocumentSearchFields()
        {
            try
            {
                // The list is fixed and built locally, without a server call: system document
                // fields with their query names, field types and captions.
                return EcmClientResult<IEnumerable<ViewFieldInfo>>.Ok(new List<ViewFieldInfo>
                {
                    new ViewFieldInfo("precis", FieldTypes.FieldText,"Precis",""),
                    new ViewFieldInfo("docsetid", FieldTypes.FieldLong,"Document Set Id",""),
                    new ViewFieldInfo("docid", FieldTypes.FieldLong,"Document Id",""),
                    new ViewFieldInfo("docdate", FieldTypes.FieldDate,"Document Date",""),
                    new ViewFieldInfo("author", FieldTypes.FieldText,"Author",""),
                    new ViewFieldInfo("extref", FieldTypes.FieldText,"External Reference",""),
                    new ViewFieldInfo("intref", FieldTypes.FieldText,"Internal Reference",""),
                });
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return EcmClientResult<IEnumerable<ViewFieldInfo>>.Error(ex.Message);
            }
        }

        #region IDisposable Support
        private bool disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposedValue)
            {
                this.disposedValue = true;
            }
        }

        public void Dispose()
        {
            this.Dispose(disposing: true);
        }
        #endregion
    }
}

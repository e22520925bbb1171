/*
 * Wraps the DM COM libraries behind IEdocsClient. It logs in, selects a library, builds and saves
 * document profiles, uploads files as versions, links related documents, and shows the DM lookup
 * and retrieval dialogs. Connect builds a BCSession and an Application object, logs in to both and
 * resolves the current library. Almost every other method works through _currentLibrary, so a
 * successful Connect must come first. Uploads fill a profile, save it, copy the file into the new
 * version's local path and upload it, while barcode columns go through a lazily created PCDClient6
 * that reuses the cached credentials. Failures are logged and returned as false, null or
 * EdocsResult.Error, with user-facing text passed to LogUserErrorCallback.
 */
using PriraTor.Connectors.AlraVia.eDocs.Legacy.UI.WinForms;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using Interop.DECoreLibV6;
using Interop.DOCSObjectsV6;
using Interop.PCDClientV6;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PriraTor.Connectors.AlraVia.eDocs.Legacy
{
    /// <summary>
    /// Holds one DM session at a time. The cached library, user, password and connection flag only
    /// describe a live session between a successful Connect and the next Disconnect.
    /// </summary>
    internal class DMClient6 : IEdocsClient
    {
        /// <summary>
        /// Set by the host to receive user-facing error text. While it is null, every message
        /// passed to LogUserErrorMessage is silently dropped.
        /// </summary>
        public LogUserErrorCallback LogUserErrorCallback { get; set; }
        /// <summary>
        /// Forwards the format string and its arguments unformatted, so any {0} placeholders are
        /// left for the callback to fill in.
        /// </summary>
        private void LogUserErrorMessage(string message, params string[] args)
        {
            LogUserErrorCallback?.Invoke(message, args);
        }


        /// <summary>
        /// Compared with ErrCode on application and profile objects, and with the results of Fetch,
        /// Execute and SetSearchObject. Zero is the only value treated as no error.
        /// </summary>
        private const int ERROR_CODE_SUCCESS = 0;
        /// <summary>
        /// Compared with the QuickRetrieve.DisplayModal result in the folder and file part lookups,
        /// where a result of 1 is the only one handled as a selection.
        /// </summary>
        private const int RETURN_CODE_SUCCESS = 1;
        private const int RETURN_CODE_CANCEL = 0;
        private const int RETURN_CODE_ERROR = -1;
        private const int RETURN_CODE_ABORT = 2;
        /// <summary>
        /// When APP_ID matches this value case-insensitively, the upload methods require the file
        /// extension to equal .PDF, compared the same way.
        /// </summary>
        private const string ACROBAT_FORMAT_NAME = "ACROBAT";
        private const string EXTENSION_PDF = ".PDF";
        /// <summary>
        /// Profile column keys. Unprefixed names go through IProfile.Columns, $DEFAULT_RIGHTS
        /// switches restricted security, $DOCNAME names the throwaway profile in
        /// ShowTrusteesLookup, and the % names are properties set on a PCDDocObject.
        /// </summary>
        private const string PROPERTY_DOCNAME = "DOCNAME";
        private const string PROPERTY_DOCNAME_2 = "$DOCNAME";
        private const string PROPERTY_APP_ID = "APP_ID";
        private const string PROPERTY_ITEM_TYPE = "ITEM_TYPE";
        private const string PROPERTY_AUTHOR_ID = "AUTHOR_ID";
        private const string PROPERTY_TYPE_ID = "TYPE_ID";
        private const string PROPERTY_TYPIST_ID = "TYPIST_ID";
        private const string PROPERTY_STORAGE = "STORAGE";
        private const string PROPERTY_PROFILE_FORM = "PROFILE_FORM";
        private const string PROPERTY_DEFAULT_RIGHTS = "$DEFAULT_RIGHTS";
        private const string PROPERTY_TARGET_LIBRARY = "%TARGET_LIBRARY";
        private const string PROPERTY_OBJECT_IDENTIFIER = "%OBJECT_IDENTIFIER";
        /// <summary>
        /// Matched case-insensitively against a fetched profile's APP_ID, so that AddVersion
        /// refuses to add versions to a folder profile.
        /// </summary>
        private const string FOLDER_TYPE = "FOLDER";
        /// <summary>
        /// Written to ITEM_TYPE on every profile this class saves, edits for a version, or builds
        /// for the access form.
        /// </summary>
        private const string DOCUMENT_TYPE = "D";
        /// <summary>
        /// P and G are written by ShowTrusteesLookup and read back by SetDocumentTrustees, which
        /// treats every type other than P as a group.
        /// </summary>
        private const string PERSON_TYPE_ID = "P";//user
        private const string GROUP_TYPE_ID = "G";//group
        private const int TRUSTEE_GROUP_FLAG = 1; //group
        private const int TRUSTEE_PERSON_FLAG = 2;
        private const string FIELD_TYPE_BOOLEAN = "Boolean";
        private const string FIELD_TYPE_DATE = "Date";
        //execute post save methods for these columns
        private readonly string[] POST_SAVE_COLUMNS = new string[] { "PD_BARCODE", "PD_DOC_BARCODE" };
        private readonly ILogger _logger;
        /// <summary>
        /// A second connector used only for post-save column updates. GetServiceConnector creates
        /// it on first need. Disconnect disconnects it but keeps the reference, so later uploads
        /// reuse the same instance.
        /// </summary>
        private PCDClient6 _serviceConnector;
        /// <summary>
        /// Created by CreateConnectionObjects and set to null by Disconnect. Methods that read it
        /// before a connection exists throw inside their own try and return their failure result.
        /// </summary>
        private Interop.DOCSObjectsV6.Application _eDocsApplication;
        private BCSession _eDocsBCSession;
        /// <summary>
        /// Resolved by SetCurrentLibrary. Profiles, forms, projects and searches all go through
        /// this object, and searches bind to the DST of its Application.
        /// </summary>
        private ILibrary _currentLibrary;
        /// <summary>
        /// Holds the library name exactly as the caller passed it, so it is empty for the primary
        /// library. It is used for the reuse check in Connect, as the search library, and for the
        /// post-save connector login.
        /// </summary>
        private string _currentLibraryName;
        /// <summary>
        /// Stored only after a complete login succeeds and cleared by Disconnect. The password is
        /// kept so the post-save connector can log in with the same account.
        /// </summary>
        private string _currentUser;
        private string _currentPassword;
        /// <summary>
        /// Kept separately from the application object so it can be applied again each time
        /// CreateConnectionObjects builds a new one.
        /// </summary>
        private IntPtr _parentWindowHandle;
        private bool _isConnected;
        /// <summary>
        /// These are extra QuickRetrieve option bits that are ORed into the DisplayModal options to
        /// include containers and the three file kinds. Together the four flags add 0x20 + 0x100 +
        /// 0x40 + 0x400 = 0x560.
        /// </summary>
        const short QR_ONLY_CONTAINERS = 0X20;
        const short QR_ONLY_PHYS_FILES = 0X100;
        const short QR_ONLY_ELEC_FILES = 0X40;
        const short QR_ONLY_HYB_FILES = 0X400;

        /// <summary>
        /// Hidden so that every instance gets a logger; methods throughout the class write to
        /// _logger without a null check.
        /// </summary>
        private DMClient6() { }

        public DMClient6(ILogger logger)
        {
            _logger = logger;
        }

        #region Properties

        /// <summary>
        /// Empty after Disconnect, and also empty before the first successful Connect or after a
        /// failed one.
        /// </summary>
        public string CurrentUser => _currentUser;
        /// <summary>
        /// Reads the name from the library object rather than the cached string. It can therefore
        /// differ in case from the name passed to Connect, and it gives the real primary library
        /// name when an empty name was used.
        /// </summary>
        public string CurrentLibrary => _currentLibrary?.Name;
        public string CurrentPassword => _currentPassword;
        /// <summary>
        /// Set true only at the end of a successful Connect and false by Disconnect. It tracks this
        /// object's own calls and does not query the server.
        /// </summary>
        public bool IsConnected => _isConnected;

        /// <summary>
        /// Setting the value pushes the handle to the live application object at once. Before a
        /// connection exists, the value is only stored and is applied later by
        /// CreateConnectionObjects.
        /// </summary>
        public IntPtr ParentWindow
        {
            get => _parentWindowHandle;
            set
            {
                _parentWindowHandle = value;
                SetParentWindow();
            }
        }

        /// <summary>
        /// Does nothing while no application object exists; the stored handle waits for the next
        /// CreateConnectionObjects.
        /// </summary>
        private void SetParentWindow()
        {
            if (_eDocsApplication != null)
            {
                _logger.LogDebugMessage(LogLevel.Debug, 
                    $"Setting DefParentWindow = {_parentWindowHandle}");
                // ToInt32 throws OverflowException on a 64-bit process when the handle value does
                // not fit in 32 bits.
                _eDocsApplication.DefParentWindow = _parentWindowHandle.ToInt32();
            }
        }

        #endregion

        #region Connection and Library Management

        /// <summary>
        /// Either reuses the cached session or drops it and performs a full login. The full login
        /// creates the objects, optionally prompts for credentials, logs in to the application and
        /// BC session, and then resolves the library. Disconnect runs before the login starts, so
        /// any failure after that point leaves the client disconnected with no cached user.
        /// </summary>
        public bool Connect(string library, string username, string password, out string error_message)
        {
            error_message = "";
            try
            {
                // A cached connection is reused only for the same library name (case-insensitive)
                // and either blank credentials or the same user and an exactly matching password.
                if (_isConnected && string.Equals(_currentLibraryName, library, StringComparison.CurrentCultureIgnoreCase))
                {
                    // Example: connected to LIB1 as USER1. A call with lib1 and blank user and
                    // password returns true at once, and so does a call with user1 and the
                    // identical password. A different password, or a password differing only in
                    // case, forces a full reconnect.
                    if ((string.IsNullOrEmpty(username) && string.IsNullOrEmpty(password))
                        || (string.Equals(_currentUser, username, StringComparison.CurrentCultureIgnoreCase) && string.Equals(_currentPassword, password)))
                    {
                        if (string.IsNullOrEmpty(library))
                        {
                            _logger.LogDebugMessage(LogLevel.Debug, 
                                $"Reusing default library, UserId = {_currentUser}");
                        }
                        else
                        {
                            _logger.LogDebugMessage(LogLevel.Debug, 
                                $"Reusing library {library}, UserId = {_currentUser}");
                        }
                        return true;
                    }
                }

                // Any other case drops the existing session first, so connection objects are
                // always rebuilt with fresh state before logging in.
                Disconnect();

                try
                {
                    _logger.LogDebugMessage(LogLevel.Debug, "Instantiating eDocs connection objects.");
                    // CreateConnectionObjects catches its own exceptions and reports them as
                    // false. That result ends the connect here with the installation message.
                    if (!CreateConnectionObjects())
                    {
                        error_message = "Unable to initialize eDocs plugin! Please ensure DM Extensions is installed on this PC.";
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // One retry is made after an exception, on the assumption that the DM client
                    // restarted; a second failure returns false with the message from the first
                    // attempt.
                    _logger.LogDebugMessage(LogLevel.Warning,
                        $"Error in Connect: eDocs Session or Application error detected. Maybe DM client has shut down. Error: {ex.Message}");
                    error_message = $"eDocs Session or Application error detected. Maybe DM client has shut down. Error: {ex.Message}";
                    _logger.LogDebugMessage(LogLevel.Debug,
                        "Attempting to re-intialise Application and Session objects.");
                    if (!CreateConnectionObjects())
                    {
                        return false;
                    }
                }

                // Blank user and password show the login form; if only one of them is blank, the
                // login is attempted with the values as given.
                if ((string.IsNullOrEmpty(username) && string.IsNullOrEmpty(password)))
                {
                    _logger.LogDebugMessage(LogLevel.Debug,
                        "UserId and Password is blank. Showing Login form.");

                    // The form writes the entered values back through the ref parameters. Both are
                    // reset to empty first, so null inputs reach the form as empty strings.
                    using (Login_Form form = new Login_Form(_logger))
                    {
                        username = "";
                        password = "";
                        form.ShowLoginForm("Enter eDocs DM login & password", ref username, ref password);
                        // Only OK continues the login; any other dialog result is treated as a
                        // cancel and returns false with a fixed message.
                        if (form.DialogResult == DialogResult.OK)
                        {
                            _logger.LogDebugMessage(LogLevel.Debug,
                                "Login form returned UserId = " + username);
                        }
                        else
                        {
                            _logger.LogDebugMessage(LogLevel.Debug, "User canceled Login form.");
                            error_message = "eDocs Login/Password were not specified";
                            return false;
                        }
                    }
                }


                if (string.IsNullOrEmpty(library))
                {
                    _logger.LogDebugMessage(LogLevel.Debug, 
                        "Attempting login to default library, Userid = {0}", username);
                }
                else
                {
                    _logger.LogDebugMessage(LogLevel.Debug, 
                        "Attempting login to library = {0}, Userid = {1}", library, username);
                }

                _logger.LogDebugMessage(LogLevel.Debug, "Logging in to Application");
                // The library, username and password go to the application object as given,
                // including an empty library name. SetCurrentLibrary handles the empty case
                // afterwards by selecting the primary library.
                _eDocsApplication.Login(library, username, password);

                _logger.LogDebugMessage(LogLevel.Debug, "Logging in to BC Session");
                // The BC session logon runs before the application error code is checked, so it is
                // attempted even when the application login failed.
                _eDocsBCSession.LogonEx();

                // Login reports failure through ErrCode and ErrText, not by throwing, so the code
                // must be checked after the call.
                if (_eDocsApplication.ErrCode != ERROR_CODE_SUCCESS)
                {
                    _logger.LogDebugMessage(LogLevel.Debug, "Logging in to Application Failed");
                    error_message = _eDocsApplication.ErrText;
                    _logger.LogDebugMessage(LogLevel.Error, error_message);
                    // Disconnect drops the objects just created, so the next Connect call starts
                    // again from object creation.
                    Disconnect();
                    return false;
                }
                else
                {
                    _logger.LogDebugMessage(LogLevel.Debug, "Logging in to Application Successful");
                }

                // On failure SetCurrentLibrary has already filled error_message with the not-found
                // text or the exception text, and that text is passed back to the caller.
                if (!SetCurrentLibrary(library, out error_message))
                {
                    Disconnect();
                    return false;
                }

                // Credentials are stored only after the library is resolved, so a failed connect
                // leaves the cached user empty.
                _currentUser = username;
                _currentPassword = password;
                _isConnected = true;
                return true;

            }
            catch (Exception ex)
            {
                // If the exception came from creating connection objects, _eDocsApplication may be
                // null here and reading ErrText would throw inside the catch.
                error_message = _eDocsApplication.ErrText;
                _logger.LogDebugMessage(LogLevel.Error, error_message);
                _logger.LogException(LogLevel.Error, ex);
                Disconnect();
                return false;
            }
        }

        /// <summary>
        /// Clears all cached state before calling the connector's Disconnect, so a throw there
        /// still leaves this client marked as disconnected.
        /// </summary>
        public bool Disconnect()
        {
            try
            {
                _isConnected = false;
                _currentLibraryName = "";
                _currentUser = "";
                _currentPassword = "";
                _currentLibrary = null;
                // The COM objects are released by dropping references; CreateConnectionObjects
                // rebuilds only the objects that are null.
                _eDocsApplication = null;
                _eDocsBCSession = null;

                // The post-save connector holds its own login, so it is disconnected together with
                // this client. The instance itself is kept and reconnects on its next use.
                if (_serviceConnector != null)
                {
                    _serviceConnector.Disconnect();
                }

                return true;
            }
            catch (Exception ex)
            {
                _logger.LogException(LogLevel.Error, ex);
                return false;
            }
        }

        /// <summary>
        /// Returns true even when both objects already exist; the flags only record which object
        /// creation failed, for logging.
        /// </summary>
        private bool CreateConnectionObjects()
        {
            // These flags are read only by the catch block's log lines, which show how far
            // creation got before the exception.
            bool session_object_created = false;
            bool app_object_created = false;
            try
            {
                // Only missing objects are created, so a retry after partial success keeps
                // whatever the first attempt already built.
                if (_eDocsBCSession == null)
                {
                    _logger.LogDebugMessage(LogLevel.Debug, "Initialising IBCSession session object");
                    _eDocsBCSession = new BCSession();
                    session_object_created = true;
                }

                if (_eDocsApplication == null)
                {
                    _logger.LogDebugMessage(LogLevel.Debug, "Initialising Application session object");
                    _eDocsApplication = new Interop.DOCSObjectsV6.Application();
                    app_object_created = true;
                }

                // The parent window is applied to each new application object, because Disconnect
                // discards the previous one together with its DefParentWindow.
                SetParentWindow();

                return true;
            }
            catch (Exception ex)
            {
                _logger.LogException(LogLevel.Error, ex);
                _logger.LogDebugMessage(LogLevel.Debug, "DECoreLib.BCSession object instantiated = {0}", session_object_created);
                _logger.LogDebugMessage(LogLevel.Debug, "DOCSObjects.application object instantiated = {0}", app_object_created);
                return false;
            }
        }

        /// <summary>
        /// Returns null, not an empty list, when anything throws, including when it is called
        /// before Connect has created the application object.
        /// </summary>
        public IList<string> GetLibraryNames()
        {
            try
            {
                var qt_count = _eDocsApplication.Libraries.Count;
                var names = new List<string>();
                _logger.LogDebugMessage(LogLevel.Debug, "No of libraries = {0}", qt_count);
                // The Libraries collection is 1-based, so the loop runs from 1 through Count
                // inclusive.
                for (var i = 1; i <= qt_count; i++)
                {
                    string name = _eDocsApplication.Libraries[i].Name;
                    _logger.LogDebugMessage(LogLevel.Debug, "Library Name = {0}", name);
                    names.Add(name);
                }
                return names;
            }
            catch (Exception ex)
            {
                _logger.LogException(LogLevel.Error, ex);
                return null;
            }
        }

        #endregion

        #region Profile Forms

        /// <summary>
        /// The profile form name wins over the application id; with both empty this returns false
        /// and an empty list.
        /// </summary>
        public bool GetProfileFormColumns(string profile_form, string application_id, out List<FieldDetails> field_details)
        {
            // Assigned before the try, so callers always receive a list. On every false return the
            // list is empty, because columns are only added after a profile has been found.
            field_details = new List<FieldDetails>();
            try
            {
                IProfile profile;
                if (!string.IsNullOrEmpty(profile_form))
                {
                    _logger.LogDebugMessage(LogLevel.Debug, "Selecting Profile Form for DOCS Profile_Form = {0}", profile_form);
                    // CreateProfile looks the form up by name; a null result is reported as an
                    // invalid profile name and returns false.
                    profile = _currentLibrary.CreateProfile(profile_form);
                    if (profile == null)
                    {
                        _logger.LogDebugMessage(LogLevel.Debug, "Invalid Profile Name = {0}", profile_form);
                        return false;
                    }
                }
                else if (!string.IsNullOrEmpty(application_id))
                {
                    _logger.LogDebugMessage(LogLevel.Debug, "Selecting Profile Form for DOCS Application_ID = {0}", application_id);
                    profile = _currentLibrary.SelectProfileForm(0, application_id);

                    if (profile == null)
                    {
                        _logger.LogDebugMessage(LogLevel.Debug, "Unable To Select Profile Form From DOCS Application ID =  {0}", application_id);
                        return false;
                    }

                }
                else
                {
                    _logger.LogDebugMessage(LogLevel.Error,
                        "Unable to resolve which Profile or Application ID to use. No fields have been auto populated.");
                    return false;
                }

                _logger.LogDebugMessage(LogLevel.Debug, "Selected Profile name = {0}", profile.FormName);
                _logger.LogDebugMessage(LogLevel.Debug, "Profile column count = {0}", profile.Columns.Count);
                _logger.LogDebugMessage(LogLevel.Debug, "Getting list of Profile specific columns");

                // Each column becomes one FieldDetails entry. ColumnMaxLength is always 0 because
                // the column length is never read from the profile.
                foreach (IColumn field_detail in profile.Columns)
                {
                    FieldTypes wfcDataType;
                    // Only varchar, date and integer map directly; every other column type is
                    // reported as a string.
                    switch ((ColumnTypes)field_detail.Type)
                    {
                        case ColumnTypes.CT_VARCHAR:
                            wfcDataType = FieldTypes.StringType;
                            break;
                        case ColumnTypes.CT_DATE:
                            wfcDataType = FieldTypes.DateType;
                            break;
                        case ColumnTypes.CT_INTEGER:
                            wfcDataType = FieldTypes.IntegerType;
                            break;
                        default:
                            wfcDataType = FieldTypes.StringType;
                            break;
                    }
                    FieldDetails fieldDetails = new FieldDetails()
                    {
                        ColumnName = field_detail.Name,
                        ColumnMaxLength = 0,
                        ColumnReadOnly = field_detail.ReadOnly,
                        ColumnType = wfcDataType
                    };
                    _logger.LogDebugMessage(LogLevel.Debug,
                        "Found field {0} ({1},{2},{3})",
                        fieldDetails.ColumnName,
                        fieldDetails.ColumnType,
                        fieldDetails.ColumnMaxLength,
                        fieldDetails.ColumnReadOnly);
                    field_details.Add(fieldDetails);
                }
                // A form that exists but has no columns still returns true, with an empty list.
                return true;
            }
            catch (Exception ex)
            {
                _logger.LogException(LogLevel.Error, ex);
                return false;
            }
        }

        #endregion

        #region Document Upload

        /// <summary>
        /// Returns true only when a version object was created; profiled_record_id is then the
        /// parent document number, trimmed and lower-cased.
        /// </summary>
        public bool AddVersion(string document_path, string parent_document, string docname, string application_id
            , string author_id, string type_id, string typeist_id, string version_comments, out string profiled_record_id, bool replace_document)
        {
            // result carries the outcome, and flag gates each later check. Once flag is false,
            // every remaining block is skipped and the already-false result is returned.
            bool result = false;
            bool flag = true;
            string reason = "";
            int versionInt;
            string versionLabel;
            // Stays null on every path that creates no version. The final check uses it to choose
            // between returning the document number and reporting reason to the user.
            IVersion newVersion = null;
            profiled_record_id = "";
            try
            {                
                _logger.LogDebugMessage(LogLevel.Debug,$"Verifying the upload file exists");
                // The file is checked first, so a missing file is reported to the user before any
                // DM object is touched.
                if (!System.IO.File.Exists(document_path))
                {
                    LogUserErrorMessage("Missing upload file {0}", document_path);
                    result = false;
                    flag = false;
                }
                if (flag)
                {
                    // application_id is dereferenced here, so a null value throws and is caught
                    // below as a plain false with no user message.
                    if (application_id.Equals(ACROBAT_FORMAT_NAME, StringComparison.CurrentCultureIgnoreCase)
                            && !System.IO.Path.GetExtension(document_path).Equals(EXTENSION_PDF, StringComparison.CurrentCultureIgnoreCase))
                    {
                        LogUserErrorMessage("{0} is not a PDF and Application ID is set to '{1}'", document_path, application_id);
                            result = false;
                            flag = false;
                    }
                    if (flag)
                    {                        
                        if (String.IsNullOrEmpty(parent_document))
                        {
                            LogUserErrorMessage($"Parent Document Number Must Not Be Blank");
                            result = false;
                            flag = false;
                        }

                        if (flag)
                        {
                            //for each version to be added, fetch the profiled doc
                            var document_profile = _currentLibrary.GetProfile(int.Parse(parent_document));
                            // The parent profile is opened for edit in add-version mode before its
                            // columns are changed or a version is created from it.
                            document_profile.SelectForEdit((short)ProfileModify.PM_ADD_VERSION);

                            if (!string.IsNullOrEmpty(docname))
                            {
                                _logger.LogDebugMessage(LogLevel.Debug,
                                   "Setting {0} = {1}", PROPERTY_DOCNAME, docname);
                                document_profile.Columns[PROPERTY_DOCNAME].Value = docname;
                            }

                            // Folder profiles take no versions; reason is set and newVersion stays
                            // null, so the user gets that message.
                            if (document_profile.Columns[PROPERTY_APP_ID].Value.ToString()
                                .Equals(FOLDER_TYPE, StringComparison.CurrentCultureIgnoreCase))
                            {
                                reason = "attaching versions to Paper Docs is not currently supported.";
                            }
                            else
                            {
                                document_profile.Columns[PROPERTY_ITEM_TYPE].Value = DOCUMENT_TYPE;

                                // Both branches create the version with the same call.
                                // replace_document only decides whether the older versions are
                                // deleted afterwards.
                                if (replace_document)
                                {
                                    _logger.LogDebugMessage(LogLevel.Debug, "Replacing existing document {0} with file", parent_document);
                                    newVersion = document_profile.CreateVersionFromFile((short)VersionOptions.VO_USE_FILE_NO_PROP, document_path, author_id, typeist_id, "", version_comments);

                                    //Remove previous versions
                                    
                                    if (newVersion != null)
                                    {
                                        // The initial value of len is overwritten on each pass and
                                        // only the per-pass value is compared after the delete.
                                        var len = document_profile.Versions.Count;
                                        // Deletes always target index 1, the oldest remaining
                                        // version, so the loop keeps removing from the front until
                                        // only the newly created version is left.
                                        while(document_profile.Versions.Count > 1)
                                        {
                                            // Example: versions [v1, v2, new] give Count 3. v1 is
                                            // deleted, leaving 2, then v2 is deleted, leaving 1,
                                            // and the loop ends. If index 1 holds the new version,
                                            // or a delete has no effect, Count stays equal to len
                                            // and the loop stops with a warning.
                                            len = document_profile.Versions.Count;
                                            versionInt = document_profile.Versions[1].VersionID;
                                            versionLabel = document_profile.Versions[1].VersionLabel;
                                            if (versionInt != newVersion.VersionID)
                                            {
                                                _logger.LogDebugMessage(LogLevel.Debug, "Removing version ID = {0}, Label = {1}", versionInt, versionLabel);

                                                document_profile.Versions[1].Delete();
                                               
                                            }
                                            //prev version can't be removed so break from loop
                                            if ( len == document_profile.Versions.Count)
                                            {
                                                _logger.LogDebugMessage(LogLevel.Warning, "Unable to delete previous version ({0}:{1}) of document {2}", versionInt, versionLabel, parent_document);
                                                break;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    _logger.LogDebugMessage(LogLevel.Debug, "Attaching document as new version to document {0}", parent_document);
                                    newVersion = document_profile.CreateVersionFromFile((short)VersionOptions.VO_USE_FILE_NO_PROP, document_path, author_id, typeist_id, "", version_comments);
                                }

                                // ErrCode is read after either branch, so the text of a failed
                                // create ends up in reason and is passed to the user message
                                // below.
                                if (document_profile.ErrCode != ERROR_CODE_SUCCESS)
                                {
                                    reason = document_profile.ErrText;
                                }
                            }
                            // The profile is released whether or not a version was created, before
                            // the result is read.
                            document_profile.ReleaseDoc();

                            if (newVersion != null)
                            {
                                // DocNumber is still read after ReleaseDoc.
                                profiled_record_id = document_profile.DocNumber.ToString().Trim().ToLower();
                                result = true;
                            }
                            else
                            {
                                LogUserErrorMessage(reason);
                                result = false;
                            }
                        }
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                // Exceptions are only logged here, so a throw reaches the caller as a plain false
                // with no message to the user callback.
                _logger.LogException(LogLevel.Error, ex);
                return false;
            }
        }        

        /// <summary>
        /// Method for file parts only, shows the created, modified, acc dates,
        /// closed and other file dates.
        /// </summary>
        /// <param name="profile_number"></param>
        /// <returns></returns>
        private bool IsClosedFilePart(int profile_number)
        {
            try
            {  
                // Fetches one profile by number through a PCDDocObject bound to the library's DST.
                // It requests PD_ACTIVE_STATUS and reads that value back with GetReturnProperty
                // after Fetch.
                PCDDocObject search = new PCDDocObject();
                search.SetDST(_currentLibrary.Application.DST);
                if (search.SetObjectType("PD_FILE_PART_PROF") != 0)
                {
                    _logger.LogDebugMessage(LogLevel.Trace, "Skipping file part closed check, object type 'PD_FILE_PART_PROF' does not exist");
                }
                search.SetProperty(PROPERTY_TARGET_LIBRARY, _currentLibraryName);
                search.SetProperty(PROPERTY_OBJECT_IDENTIFIER, profile_number);
                search.SetProperty("PD_ACTIVE_STATUS", "[Return]");

                _logger.LogDebugMessage(LogLevel.Debug, $"Fetching folder profile {profile_number}");
                // A failed fetch returns false, so a file part whose profile cannot be read is
                // treated as open, and UploadDocument goes ahead with the upload.
                if (search.Fetch() != ERROR_CODE_SUCCESS)
                {
                    _logger.LogDebugMessage(LogLevel.Error, $"Fetch profile failed. Error = [{search.ErrNumber}] {search.ErrDescription}");
                    return false;
                }

                // The value stays dynamic and is handed unchanged to IsFilePartStatusClosed, which
                // decides what counts as closed.
                dynamic pdActiveStatus = search.GetReturnProperty("PD_ACTIVE_STATUS");
                _logger.LogDebugMessage(LogLevel.Debug, $"{"PD_ACTIVE_STATUS"} = '{pdActiveStatus}'");
                // Any exception, or a status that is not closed, yields false, so errors are
                // treated as "not closed".
                if (RecordsManagementUtil.IsFilePartStatusClosed(pdActiveStatus))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                _logger.LogException(LogLevel.Error, ex);
            }
            return false;
        }

        /// <summary>
        /// Searches by file part number among closed files as well; only the first returned row
        /// decides the result.
        /// </summary>
        public bool IsClosedFilePart(string file_part_number)
        {
            try
            {
                // Runs an RMSEARCH in the current library with the number matched against file
                // part numbers only. File names, part names and categories are switched off,
                // closed files are included, and PD_ACTIVE_STATUS is returned for each row.
                PCDSearch search = new PCDSearch();
                search.SetDST(_currentLibrary.Application.DST);
                if (search.SetSearchObject("RMSEARCH") != ERROR_CODE_SUCCESS)
                {
                    _logger.LogDebugMessage(LogLevel.Trace, "Skipping file part closed check, object type 'RMSEARCH' does not exist");
                }
                search.AddSearchLib(_currentLibraryName);
                search.AddSearchCriteria("%FILE_SEARCH_VALUE", file_part_number);
                search.AddSearchCriteria("%FIND_IN_FILEPTNO", "Y");
                search.AddSearchCriteria("%FIND_IN_FILENAME", "N");
                search.AddSearchCriteria("%FIND_IN_PARTNAME", "N");
                search.AddSearchCriteria("%FIND_IN_CATEGORY", "N");
                search.AddSearchCriteria("%CLOSED_FILES", "Y");
                search.AddReturnProperty("PD_ACTIVE_STATUS");

                _logger.LogDebugMessage(LogLevel.Debug, "Searching for file part " + file_part_number);
                // A failed Execute returns before the inner try, so ReleaseResults is called only
                // after results have been produced.
                if (search.Execute() != ERROR_CODE_SUCCESS)
                {
                    _logger.LogDebugMessage(LogLevel.Error, $"Fetch profile failed. Error = [{search.ErrNumber}] {search.ErrDescription}");
                    return false;
                }
                try
                {
                    // The return inside the loop exits after the first row, while finally still
                    // releases the search results.
                    while (search.NextRow() == 1)
                    {
                        dynamic pdActiveStatus = search.GetPropertyValue("PD_ACTIVE_STATUS");
                        _logger.LogDebugMessage(LogLevel.Debug, $"{"PD_ACTIVE_STATUS"} = '{pdActiveStatus}'");
                        return RecordsManagementUtil.IsFilePartStatusClosed(pdActiveStatus);
                    }
                }
                finally
                {
                    search.ReleaseResults();
                }
                // Reached when the search returns no rows, so an unknown file part number is
                // treated as not closed.
                return false;
            }
            catch (Exception ex)
            {
                _logger.LogException(LogLevel.Error, ex);
            }
            return false;
        }

        /// <summary>
        /// Builds a new profile from ProfileForm or ApplicationId and fills its system and user
        /// columns. It then attaches an optional parent folder and trustees, saves, and copies and
        /// uploads the file into the new version. Columns listed in POST_SAVE_COLUMNS are written
        /// afterwards through the second connector. The method changes upload_options, filling
        /// DocumentName and AuthorId when they are blank.
        /// </summary>
        public bool UploadDocument(
            string document_path, 
            UploadDocumentOptions upload_options,
            out string profiled_record_id)
        {
            IProfile document_profile = null;
            profiled_record_id = "";
            // Stays 0 unless ParentFolder is given, and a value of 0 skips attaching a parent
            // folder.
            int parent_folder_record_number = 0;
            try
            {
                _logger.LogDebugMessage(LogLevel.Debug, "Uploading document");
                // ApplicationId is dereferenced before any null check, so a null value throws and
                // is caught as a plain false.
                if (upload_options.ApplicationId.Equals(ACROBAT_FORMAT_NAME, StringComparison.CurrentCultureIgnoreCase)
                    && !System.IO.Path.GetExtension(document_path).Equals(EXTENSION_PDF, StringComparison.CurrentCultureIgnoreCase))
                {
                    LogUserErrorMessage($"{document_path} is not a PDF and Application ID is set to '{ACROBAT_FORMAT_NAME}'");
                    return false;
                }

                // Select a Profile Form.
                string error_message = null;
                // ProfileForm takes precedence over ApplicationId, the same order
                // GetProfileFormColumns uses.
                if (!string.IsNullOrEmpty(upload_options.ProfileForm))
                {
                    _logger.LogDebugMessage(LogLevel.Debug,
                       "Selecting Profile Form for DOCS Profile_Form = {0}", upload_options.ProfileForm);
                    document_profile = _currentLibrary.CreateProfile(upload_options.ProfileForm);
                    if (document_profile == null)
                        error_message = $"Invalid Profile Name = {upload_options.ProfileForm}";
                }
                else if (!string.IsNullOrEmpty(upload_options.ApplicationId))
                {
                    _logger.LogDebugMessage(LogLevel.Debug,
                       "Selecting Profile Form for DOCS Application_ID = {0}", upload_options.ApplicationId);
                    document_profile = _currentLibrary.SelectProfileForm(0, upload_options.ApplicationId);
                    if (document_profile == null)
                        error_message = $"Unable To Select Profile Form From DOCS Application ID = {upload_options.ApplicationId}";
                }

                // With neither a profile form nor an application id given, error_message is null
                // and a null message is logged.
                if (document_profile == null)
                {
                    LogUserErrorMessage(error_message);
                    return false;
                }

                try
                {
                    _logger.LogDebugMessage(LogLevel.Debug, "Selected Profile name = {0}", document_profile.FormName);
                    // A failure while applying defaults is logged but does not stop the upload.
                    document_profile.Columns.SetColumnDefaults();
                    _logger.LogDebugMessage(LogLevel.Debug, "Profile form defaults applied");
                    _logger.LogDebugMessage(LogLevel.Debug, "Profile column count = {0}", document_profile.Columns.Count);
                }
                catch(Exception ex)
                {
                    _logger.LogException(LogLevel.Error, ex);
                }

                _logger.LogDebugMessage(LogLevel.Debug, "Setting profile form system and user defined attributes");


                if (string.IsNullOrEmpty(upload_options.DocumentName))
                {
                    // Example: a path ending in report.pdf gives the DocumentName report. This
                    // default is also written back into upload_options.
                    upload_options.DocumentName = System.IO.Path.GetFileNameWithoutExtension(document_path);
                }
                _logger.LogDebugMessage(LogLevel.Debug, "Setting {0} = {1}", PROPERTY_DOCNAME, upload_options.DocumentName);
                document_profile.Columns[PROPERTY_DOCNAME].Value = upload_options.DocumentName;

                //set author id
                upload_options.AuthorId = string.IsNullOrEmpty(upload_options.AuthorId) ? _currentUser : upload_options.AuthorId;
                if (!string.IsNullOrEmpty(upload_options.AuthorId))
                {
                    _logger.LogDebugMessage(LogLevel.Debug, "Setting profile column {0} = {1}", PROPERTY_AUTHOR_ID, upload_options.AuthorId);
                    document_profile.Columns[PROPERTY_AUTHOR_ID].Value = upload_options.AuthorId;
                }

                if (!string.IsNullOrEmpty(upload_options.ApplicationId))
                {
                    _logger.LogDebugMessage(LogLevel.Debug, "Setting profile column {0} = {1}", PROPERTY_APP_ID, upload_options.ApplicationId);
                    document_profile.Columns[PROPERTY_APP_ID].Value = upload_options.ApplicationId;
                }
                if (!string.IsNullOrEmpty(upload_options.TypeId))
                {
                    _logger.LogDebugMessage(LogLevel.Debug, "Setting profile column {0} = {1}", PROPERTY_TYPE_ID, upload_options.TypeId);
                    document_profile.Columns[PROPERTY_TYPE_ID].Value = upload_options.TypeId;
                }
                if (!string.IsNullOrEmpty(upload_options.TypistId))
                {
                    _logger.LogDebugMessage(LogLevel.Debug, "Setting profile column {0} = {1}", PROPERTY_TYPIST_ID, upload_options.TypistId);
                    document_profile.Columns[PROPERTY_TYPIST_ID].Value = upload_options.TypistId;
                }
                if (!string.IsNullOrEmpty(upload_options.StorageId))
                {
                    _logger.LogDebugMessage(LogLevel.Debug, "Setting profile column {0} = {1}", PROPERTY_STORAGE, upload_options.StorageId);
                    document_profile.Columns[PROPERTY_STORAGE].Value = upload_options.StorageId;
                }

                // ITEM_TYPE is written before the caller's pre-save columns, so a caller column
                // named ITEM_TYPE in ColumnValues replaces this value.
                document_profile.Columns[PROPERTY_ITEM_TYPE].Value = DOCUMENT_TYPE;
                // These two queries are lazy and stay tied to upload_options.ColumnValues, so they
                // are evaluated again at each Any() and enumeration; changes to that collection
                // before save would change what they yield.
                var pre_save_fields = upload_options.ColumnValues.Where(field => !POST_SAVE_COLUMNS
                        .Any(i => string.Equals(field.Name, i, StringComparison.CurrentCultureIgnoreCase)));
                // Barcode columns are set only after the profile is saved and the file uploaded,
                // through a separate connector, because their post-save handling needs an existing
                // document number.
                var post_save_fields = upload_options.ColumnValues.Where(field => POST_SAVE_COLUMNS
                        .Any(i => string.Equals(field.Name, i, StringComparison.CurrentCultureIgnoreCase)));
                if (pre_save_fields.Any())
                {
                    _logger.LogDebugMessage(LogLevel.Debug, $"Setting profile columns before save");
                    // Only columns not named in POST_SAVE_COLUMNS are written before Save; the
                    // names are matched case-insensitively.
                    SetProfileColumns(document_profile, pre_save_fields);
                }

                if (!string.IsNullOrEmpty(upload_options.ParentFolder))
                {
                    // int.Parse throws on a non-numeric folder value; a value of "0" means no
                    // parent folder.
                    parent_folder_record_number = int.Parse(upload_options.ParentFolder);
                }

                if (parent_folder_record_number != 0)
                {
                    _logger.LogDebugMessage(LogLevel.Debug, "Creating a project (i.e.Folder) object for Parent Folder Number = {0}", parent_folder_record_number);
                    IProject folder_profile = _currentLibrary.GetProject(parent_folder_record_number);
                    // The closed check runs after GetProject, so a closed file part is rejected
                    // before it is added to ParentProjects.
                    if(IsClosedFilePart(parent_folder_record_number))
                    {
                        _logger.LogDebugMessage(LogLevel.Error, "Cannot add document to a closed file part.");
                        LogUserErrorMessage("Cannot add document to a closed file part.");
                        return false;
                    }

                    _logger.LogDebugMessage(LogLevel.Debug, "Setting parent as project/folder name = {0}", folder_profile.Name);
                    // Adding the project to ParentProjects before Save makes the new document part
                    // of that folder when the profile is saved.
                    document_profile.ParentProjects.Add(folder_profile);
                }

                // Restricted security is switched on both when default trustees are inherited and
                // when explicit trustees are given; explicit trustees are then added on top.
                if (upload_options.InheritDefaultTrustees || upload_options.DocumentTrustees.Any())
                {
                    _logger.LogDebugMessage(LogLevel.Debug, "Enabling restricted security on this document profile");
                    // A value of "1" in $DEFAULT_RIGHTS enables restricted security on the
                    // profile.
                    document_profile.Columns[PROPERTY_DEFAULT_RIGHTS].Value = "1";

                    if (upload_options.DocumentTrustees.Any())
                    {
                        _logger.LogDebugMessage(LogLevel.Debug, "Instantiating trustees object from profile");
                        TrusteeCollection trustees_collection = document_profile.Trustees;
                        // ToArray takes a snapshot of the trustee strings, and each string must
                        // already be a single name||type||rights entry.
                        SetDocumentTrustees(trustees_collection, upload_options.DocumentTrustees.ToArray());
                    }
                }  

                // Save out the profile.
                _logger.LogDebugMessage(LogLevel.Debug, "Saving Profile");
                // add the doc and the user defines props to dm. 
                //Then after must use UploadFile to upload the actual file bytes to dm
                if (document_profile.Save())
                {
                    // Get the current version.
                    _logger.LogDebugMessage(LogLevel.Debug, "Attempting to get current version as IVersion3");
                    // The cast to IVersion3 exposes get_FilePath, the local path the file is
                    // copied into before UploadFile. A version object that cannot be cast throws,
                    // and the outer handler returns false.
                    IVersion3 current_version = (IVersion3)document_profile.CurrentVersion;
                    _logger.LogDebugMessage(LogLevel.Debug, $"Version: ID={current_version.VersionID}, FilePath='{current_version.FilePath}', LocalFile='{current_version.get_FilePath()}'");

                    _logger.LogDebugMessage(LogLevel.Debug, "Attempting to lock the version for edit");
                    // A failed lock is only logged; the copy and upload still go ahead.
                    if (!current_version.LockVersionForEdit())
                    {
                        _logger.LogDebugMessage(LogLevel.Error, "Failed to lock version for edit");
                    }

                    // Copy the source file to the local file name.
                    try

                    {
                        _logger.LogDebugMessage(LogLevel.Debug, $"Copying source file '{document_path}' to local file '{current_version.get_FilePath()}' for upload");
                        // Overwrite is true because the version already has a local file path
                        // allocated by the server-side save.
                        System.IO.File.Copy(document_path, current_version.get_FilePath(), true);
                    }
                    catch(Exception ex)
                    {
                        _logger.LogException(LogLevel.Error, ex);
                        _logger.LogDebugMessage(LogLevel.Warning, $"File Copy Failed. The Hummingbird NFS Maestro Server may not be started on the DM Server.");
                        // This message is assigned to a local only and is not passed to
                        // LogUserErrorMessage, so the caller sees false without a user-visible
                        // reason.
                        error_message = "File Copy Failed. The Hummingbird NFS Maestro Server may not be started on the DM Server.";
                        current_version.UnlockVersion();
                        document_profile.ReleaseDoc();
                        return false;
                    }

                    // Upload the local documents file.
                    _logger.LogDebugMessage(LogLevel.Debug, "Uploading local file");
                    // UploadFile sends whatever now sits at the version's local path, which is why
                    // the copy above has to succeed first.
                    current_version.UploadFile();

                    // Unlock the version.
                    _logger.LogDebugMessage(LogLevel.Debug, "Unlocking version");
                    current_version.UnlockVersion();

                    //upload any post save fields
                    if(post_save_fields.Any())
                    {
                        // The profile form name is passed on, so post-save columns are set against
                        // the form supplied by the caller; when no form name was given it is null
                        // or empty.
                        if(!SetProfileColumnsAfterSave(upload_options.ProfileForm, document_profile.DocNumber, post_save_fields, out error_message))
                        {
                            return false;
                        }
                    }
                   

                    // Release the profile.
                    _logger.LogDebugMessage(LogLevel.Debug, "Releasing Document");
                    document_profile.ReleaseDoc();
                }

                // This check also runs when Save returned false; in that case the profile is never
                // released and the outcome depends on whether a current version exists.
                if (document_profile.CurrentVersion == null)
                {
                    _logger.LogDebugMessage(LogLevel.Warning, "Error in UploadDocument: {0}", document_profile.ErrText);                    
                    return false;
                               
                }
                else
                {
                    // The number is returned as plain text, without the trimming and lower-casing
                    // that AddVersion applies.
                    profiled_record_id = document_profile.DocNumber.ToString();
                    return true;
                }
            }
            catch (Exception ex)
            {
                _logger.LogException(LogLevel.Error, ex);
                profiled_record_id = "";
                return false;
            }
            finally
            {
                document_profile = null;
            }
        }

        /// <summary>
        /// Empty values are skipped, so a column can be set here but never cleared.
        /// </summary>
        private void SetProfileColumns(IProfile document_profile, IEnumerable<ProfileColumnValue> profile_columns)
        {
            foreach (var column in profile_columns)
            {
                var val = column.Value;
                if (!string.IsNullOrEmpty(val))
                {
                    if (FIELD_TYPE_BOOLEAN.Equals(column.Type, StringComparison.CurrentCultureIgnoreCase))
                    {
                        // Boolean columns take "1" or "0"; Convert.ToBoolean throws on anything
                        // other than "true" or "false" text.
                        val = Convert.ToBoolean(val) ? "1" : "0";
                    }
                    else if (FIELD_TYPE_DATE.Equals(column.Type, StringComparison.CurrentCultureIgnoreCase))
                    {
                        _logger.LogDebugMessage(LogLevel.Debug, "Date before formatting: {0}", val);
                        //Docs expects Date in format 0000-00-00, not 0000/00/00
                        if (CommonFunctions.StringContainsRegex(val, @"^\d{2}/\d{2}/(\d{4}|\d{2})$", true))
                        {
                            val = CommonFunctions.ReplaceRegEx(val, @"^(\d{2})/(\d{2})/(\d{4}|\d{2})$", "$3-$2-$1", true);
                        }
                        // The parsed date is written back using the current culture's default
                        // DateTime format, not as ISO text.
                        val = Convert.ToDateTime(val).ToString();
                    }

                    _logger.LogDebugMessage(LogLevel.Debug, $"Setting profile column '{column.Name}' = '{val}'");                    
                    // Exceptions here, whether from Boolean or date parsing or from the Columns
                    // indexer, are not caught in this method. They end UploadDocument through its
                    // outer catch.
                    document_profile.Columns[column.Name].Value = val;
                }
            }
        }

        /// <summary>
        /// Uses a separate connector that logs in with the cached credentials, connecting only when
        /// it is not already connected.
        /// </summary>
        private bool SetProfileColumnsAfterSave(
            string profile_name,
            int doc_number, 
            IEnumerable<ProfileColumnValue> profile_columns, 
            out string error_message)
        {
            error_message = "";
            try
            {
                var pcdClient = GetServiceConnector();
                if (!pcdClient.IsConnected)
                {
                    if(!pcdClient.Connect(_currentLibraryName, _currentUser, _currentPassword, out error_message))
                    {
                        return false;
                    }
                }
                
                // The saved document number identifies the record. The values arrive as
                // UploadDocument's lazy query and are not filtered for empty values here.
                pcdClient.SetProfileColumnsAfterSave(profile_name, doc_number, profile_columns);

                return true;
            }
            catch (Exception ex)
            {
                _logger.LogException(LogLevel.Error, ex);
                error_message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Creates the connector once and returns that same instance on every later call, including
        /// after Disconnect.
        /// </summary>
        private PCDClient6 GetServiceConnector()
        {
            if (_serviceConnector == null)
            {
                _logger.LogDebugMessage(LogLevel.Debug, $"Creating {nameof(PCDClient6)}");
                _serviceConnector = new PCDClient6(_logger);
            }
            return _serviceConnector;
        }

        /// <summary>
        /// Each entry is "name||type||rights". Type "P" adds a person; any other type adds a group.
        /// Malformed entries are logged and skipped.
        /// </summary>
        private void SetDocumentTrustees(TrusteeCollection trustees_collection, string[] document_trustees)
        {
            try
            {
                _logger.LogDebugMessage(LogLevel.Debug, "Begin editing trustees object");
                trustees_collection.BeginEdit();

                _logger.LogDebugMessage(LogLevel.Debug, "Parsing document security values");
                for (int i = 0; i < document_trustees.Length; i++)
                {
                    _logger.LogDebugMessage(LogLevel.Debug, "Trustee index = {0}", i + 1);

                    string trustee_security_data = document_trustees[i];
                    // Example: A||P||3 splits into [A, P, 3] and adds person A with rights 3.
                    // A||G||3||X splits into four parts and is logged and skipped.
                    string[] trustee_security_values = trustee_security_data.Split(new string[] { "||" }, StringSplitOptions.None);
                    if (trustee_security_values.Length == 3)
                    {
                        string name = trustee_security_values[0];
                        string type = trustee_security_values[1];
                        // Non-numeric rights throw; the catch then skips FinishEdit, so no trustee
                        // in the batch is committed.
                        int level = int.Parse(trustee_security_values[2]);

                        if (type.Equals(PERSON_TYPE_ID, StringComparison.CurrentCultureIgnoreCase))
                        {
                            _logger.LogDebugMessage(LogLevel.Debug, "Applying person trustee name = {0}, rights = {1}", name, level);
                            trustees_collection.AddPerson(name, level);
                        }
                        else
                        {
                            _logger.LogDebugMessage(LogLevel.Debug, "Applying group trustee name = {0}, rights = {1}", name, level);
                            trustees_collection.AddGroup(name, level);
                        }

                        _logger.LogDebugMessage(LogLevel.Debug, "Processing next trustee");
                    }
                    else
                    {
                        // Entries arrive already split, so "|||" separators never reach this
                        // method; the example shows the joined form that ShowTrusteesLookup
                        // produces.
                        _logger.LogDebugMessage(LogLevel.Error, "Invalid document security parameters, should be in format DMADMIN||P||1|||TEST GROUP||G|3");
                    }
                }

                _logger.LogDebugMessage(LogLevel.Debug, "Finish up editing the trustees object");
                // Trustee changes apply only through FinishEdit after BeginEdit.
                trustees_collection.FinishEdit(true);
            }
            catch (Exception ex)
            {
                _logger.LogException(LogLevel.Error, ex);
            }
        }

#endregion Document Upload

#region Library Actions  

        /// <summary>
        /// Clears the current library first, so a failed lookup leaves none selected. An empty name
        /// selects the primary library, and the stored name then stays empty.
        /// </summary>
        public bool SetCurrentLibrary(string library_name, out string error_message)
        {
            _currentLibrary = null;
            _currentLibraryName = null;
            error_message = null;
            try
            {
                if (string.IsNullOrEmpty(library_name))
                {
                    _logger.LogDebugMessage(LogLevel.Debug, 
                        $"Using primary library {_eDocsApplication.PrimaryLibrary?.Name.ToUpper()}");
                    // PrimaryLibrary may be null, in which case the check below reports the
                    // library as not found.
                    _currentLibrary = _eDocsApplication.PrimaryLibrary;
                }
                else
                {
                    _logger.LogDebugMessage(LogLevel.Debug, 
                        $"Selecting library {library_name?.ToUpper()}");
                    // The libraries are enumerated in order and logged at trace level until the
                    // first case-insensitive name match, which ends the enumeration.
                    _currentLibrary = _eDocsApplication.Libraries.Cast<ILibrary>().FirstOrDefault(
                        i => {
                            _logger.LogDebugMessage(LogLevel.Trace, 
                                $"Library Name = {i.Name}"); 
                            return i.Name.Equals(library_name, StringComparison.CurrentCultureIgnoreCase);
                        });
                }

                if (_currentLibrary == null)
                {
                    _logger.LogDebugMessage(LogLevel.Error, $"Could not find library {library_name?.ToUpper()}");
                    error_message = "Could not find library " + library_name?.ToUpper();
                    return false;
                }
                // The name is stored exactly as passed, which Connect later compares
                // case-insensitively to decide whether the session can be reused.
                _currentLibraryName = library_name;
                return true;
            }
            catch (Exception ex)
            {
                _logger.LogException(LogLevel.Error, ex);
                // The exception text is appended, for example when this is called before an
                // application object exists.
                error_message = "Set current library failed - " + ex.Message;
                return false;
            }
        }

#endregion Library Actions

#region Document Relationships

        /// <summary>
        /// Neither profile is checked for null; a missing document surfaces as an exception and a
        /// false result.
        /// </summary>
        public bool AddDocumentRelationship(int document_number, int related_to)
        {
            DocProfiles dpProfiles = null;
            IProfile i_document_profile;
            IProfile i_related_to_profile;

            try
            {
                // Create a DocProfiles object.
                _logger.LogDebugMessage(LogLevel.Debug,
                    "Creating new document profiles");
                // The relationship is made through a DocProfiles collection: the target profile is
                // added to it, and then AddToRelated is called with the other profile.
                dpProfiles = new DocProfiles();

                // Get the document profile and related document profile (we assume they exist!).
                _logger.LogDebugMessage(LogLevel.Debug, "Fetching target profile {0}", document_number);
                i_document_profile = _currentLibrary.GetProfile(document_number);
                _logger.LogDebugMessage(LogLevel.Debug, "Fetching related profile {0}", related_to);
                i_related_to_profile = _currentLibrary.GetProfile(related_to);
                _logger.LogDebugMessage(LogLevel.Debug, "Adding related document: {0}", related_to);
                dpProfiles.Add(i_document_profile);

                _logger.LogDebugMessage(LogLevel.Debug, "Creating new document profiles");
                dpProfiles.AddToRelated(i_related_to_profile);
                return true;
            }
            catch (Exception ex)
            {
                _logger.LogException(LogLevel.Error, ex);
                return false;
            }
            finally
            {
                // Clearing the locals only drops the references to the COM objects; nothing done
                // above is rolled back.
                dpProfiles = null;
                i_document_profile = null;
                i_related_to_profile = null;
            }
        }

#endregion Document Relationships

#region Open Document

        /// <summary>
        /// Lets the user pick a document in the quick retrieve dialog and then pick a version. The
        /// chosen version is downloaded and copied into import_folder. The out values are filled
        /// only after a version has been chosen and downloaded.
        /// </summary>
        public EdocsResult OpenFile(string import_folder, out string file_name, out string record_id, out string document_name)
        {
            file_name = "";
            record_id = "";
            document_name = "";
            try
            {
                _logger.LogDebugMessage(LogLevel.Debug, "Intialising Quick Retrieve form");
                // A new dialog object is created on each call, so no selection carries over
                // between calls.
                QuickRetrieve docsQuickRetrieve = new QuickRetrieve();

                _logger.LogDebugMessage(LogLevel.Debug, "Displaying Quick Retrieve form");
                // The result is cast to FormsResults; anything other than OK or Cancel is treated
                // as an error.
                FormsResults quickRetrieveResult = (FormsResults)docsQuickRetrieve.DisplayModal((short)QuickRetrieveOptions.QR_DOCS_ONLY_MULTI_LINE);

                if (quickRetrieveResult == FormsResults.FR_OK)
                {
                    // An OK result with nothing selected is reported as a cancel.
                    if (docsQuickRetrieve.SelectedDocuments.Count > 0)
                    {
                        _logger.LogDebugMessage(LogLevel.Debug, "Selecting document profile");
                        // SelectedDocuments is 1-based, so index 1 is the first selection; any
                        // further selections are ignored.
                        IProfile document_profile = docsQuickRetrieve.SelectedDocuments[1];

                        // Get a version.
                        _logger.LogDebugMessage(LogLevel.Debug, "Attempting to get document version.");
                        // A null version from the chooser is reported as Cancelled rather than
                        // Error.
                        IVersion document_version = document_profile.ShowVersionChooserForm();
                        if (document_version != null)
                        {
                            _logger.LogDebugMessage(LogLevel.Debug, "Attempting to download file from eDocs");
                            // DownloadFile makes the version available at its FilePath, which is
                            // then used as the copy source.
                            document_version.DownloadFile();
                            _logger.LogDebugMessage(LogLevel.Trace, "Download completed");
                            // The file keeps its DM-side file name inside import_folder and
                            // overwrites any existing file with that name.
                            file_name = System.IO.Path.Combine(import_folder, System.IO.Path.GetFileName(document_version.FilePath));
                            System.IO.File.Copy(document_version.FilePath, file_name, true);
                            document_name = document_profile.Name;
                            record_id = document_profile.DocNumber.ToString();
                            _logger.LogDebugMessage(LogLevel.Debug, "eDocs DM file imported to {0}", import_folder);
                            return EdocsResult.Success;
                        }
                        else
                        {
                            _logger.LogDebugMessage(LogLevel.Debug, "User cancelled version form");
                            return EdocsResult.Cancelled;
                        }
                    }
                    else
                    {
                        _logger.LogDebugMessage(LogLevel.Debug, "User cancelled Quick Retrieve form");
                        return EdocsResult.Cancelled;
                    }
                }
                else if (quickRetrieveResult == FormsResults.FR_CANCEL)
                {
                    _logger.LogDebugMessage(LogLevel.Debug, "Quick retrieve form cancelled");
                    return EdocsResult.Cancelled;
                }
                _logger.LogDebugMessage(LogLevel.Error, "Quick retrieve open file error: {0}", docsQuickRetrieve.ErrText);
                LogUserErrorMessage("Quick retrieve open file error: {0}", docsQuickRetrieve.ErrText);
                return EdocsResult.Error;
            }
            catch (Exception ex)
            {
                _logger.LogException(LogLevel.Error, ex);
                LogUserErrorMessage("OpenFile() - " + ex.Message);
                return EdocsResult.Error;
            }
        }

        /// <summary>
        /// Adds a version to the existing document numbered record_id, without the profile form
        /// when hide_form is true and with it otherwise. The outcome maps to Success, Cancelled or
        /// Error. application_id is only checked for a value.
        /// </summary>
        public EdocsResult SaveVersionUsingProfileForm(string document_path, bool hide_form, string record_id
            , string docname, string profile_form, string application_id, string author_id, string typist_id)
        {
            EdocsResult result;
            // 32 is passed to SelectForEdit as the access mode for this edit.
            const short AUTH_MODIFY_DOC = 32;
            try
            {
                // The check runs before any profile is fetched, so a missing id is reported
                // without touching the library.
                if (string.IsNullOrEmpty(application_id))
                {
                    LogUserErrorMessage("Unable to upload document, {0} parameter must have a value (e.g. ACROBAT).", PROPERTY_APP_ID);
                    return EdocsResult.Error;
                }

                _logger.LogDebugMessage(LogLevel.Debug, "Retrieving Profile");
                // int.Parse on a blank or non-numeric record id throws and the method returns
                // Error.
                IProfile current_profile = _currentLibrary.GetProfile(int.Parse(record_id.Trim()));

                if (current_profile == null)
                {
                    LogUserErrorMessage("Profile Form was not selected. Please ensure the PROFILE_NAME and APP_ID parameters have valid values.");
                    return EdocsResult.Error;
                }
                else
                    _logger.LogDebugMessage(LogLevel.Debug, "Retrieved profile form of document id {0}", current_profile.DocNumber);

                // The profile is opened for edit before either version call, using the access mode
                // defined above.
                current_profile.SelectForEdit(AUTH_MODIFY_DOC);
                _logger.LogDebugMessage(LogLevel.Debug, "Document profile form has been selected for edit");
                IVersion new_version = null;
                if (hide_form)
                {
                    _logger.LogDebugMessage(LogLevel.Debug, "Creating new version of document - not showing profile form");
                    // System.Type.Missing fills the two trailing optional COM arguments, leaving
                    // them at the library's defaults.
                    new_version = current_profile.CreateVersionFromFile((short)VersionOptions.VO_USE_FILE_AND_PROP, document_path, author_id, typist_id, System.Type.Missing, System.Type.Missing);
                }
                else
                {
                    _logger.LogDebugMessage(LogLevel.Debug, "Creating new version of document - showing profile form");
                    new_version = current_profile.CreateVersionFromFile((short)VersionOptions.VO_USE_FILE_NEW_PROP, document_path, author_id, typist_id, System.Type.Missing, System.Type.Missing);
                }
                current_profile.ReleaseDoc();

                if (new_version != null)
                {
                    _logger.LogDebugMessage(LogLevel.Debug, "Create version from file successful");
                    result = EdocsResult.Success;
                }
                else
                {
                    // A null version with no error code means the user closed the version form.
                    if (current_profile.ErrCode != ERROR_CODE_SUCCESS)
                    {
                        LogUserErrorMessage("Create new version from file failed! Error = {0}", current_profile.ErrText);
                        result = EdocsResult.Error;
                    }
                    else
                    {
                        _logger.LogDebugMessage(LogLevel.Debug, "User cancelled New Version form");
                        result = EdocsResult.Cancelled;
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                // Exceptions are only logged here, so the user callback gets no text, unlike in
                // SaveDocumentUsingProfileForm.
                _logger.LogException(LogLevel.Error, ex);
            }
            return EdocsResult.Error;
        }

        /// <summary>
        /// Creates a new profile from a form name or an application id and fills its fixed and user
        /// columns. It can show the profile form, then saves and uploads the file in the same order
        /// as UploadDocument. On Success, profiled_record_id is the saved document number.
        /// </summary>
        public EdocsResult SaveDocumentUsingProfileForm(string document_path, bool hide_form, string parent_id, string docname
            , string profile_form, string application_id, string author_id, string type_id, string typist_id, string storage
            , IEnumerable<(string name, string value)> user_defined_fields, out string profiled_record_id)
        {
            profiled_record_id = "";
            try
            {
                if (string.IsNullOrEmpty(application_id))
                {
                    LogUserErrorMessage($"Unable to upload document, {PROPERTY_APP_ID} parameter must have a value (e.g. ACROBAT).");
                    return EdocsResult.Error;
                }

                IProfile divisionProfile = null;
                if (string.IsNullOrEmpty(profile_form))
                {
                    _logger.LogDebugMessage(LogLevel.Debug,
                       "Selecting Profile Form for DOCS Application_ID = {0}", application_id);
                    // Without a form name, the form is chosen for an electronic document from
                    // application_id.
                    divisionProfile = _currentLibrary.SelectProfileForm((short)ScanProfileForms.SPF_ELEC_DOCUMENT, application_id);
                }
                else
                {
                    _logger.LogDebugMessage(LogLevel.Debug,
                       "Creating Profile Form using DOCS Profile_Form = {0}", profile_form);
                    divisionProfile = _currentLibrary.CreateProfile(profile_form);
                }

                if (divisionProfile == null)
                {
                    LogUserErrorMessage("Profile Form was not selected. Please ensure the PROFILE_NAME and APP_ID parameters have valid values.");
                    return EdocsResult.Error;
                }

                if (!string.IsNullOrEmpty(parent_id))
                {
                    _logger.LogDebugMessage(LogLevel.Debug, 
                        "Creating a project (i.e.Folder) object for Folder ID = {0}", parent_id);
                    // int.Parse throws on a non-numeric parent id, which ends in Error through the
                    // outer catch.
                    IProject divisionFolder = _currentLibrary.GetProject(int.Parse(parent_id));
                    _logger.LogDebugMessage(LogLevel.Debug, "Setting parent project/folder. Name = {0}", divisionFolder.Name);
                    divisionProfile.ParentProjects.Add(divisionFolder);
                }

                _logger.LogDebugMessage(LogLevel.Debug, "Profile form has been selected okay");
                // Defaults are applied before the caller's values, so every value the caller
                // supplies replaces the form default.
                divisionProfile.Columns.SetColumnDefaults();
                _logger.LogDebugMessage(LogLevel.Debug, "Profile form defaults applied");


                // When the form was chosen by application id, that id is already set, so APP_ID is
                // written only when a named form was used.
                if (!string.IsNullOrEmpty(profile_form) && !string.IsNullOrEmpty(application_id))
                {
                    _logger.LogDebugMessage(LogLevel.Debug, 
                        "{0} = {1}", PROPERTY_APP_ID, application_id);
                    divisionProfile.Columns[PROPERTY_APP_ID].Value = application_id;
                }

                _logger.LogDebugMessage(LogLevel.Debug, 
                    "{0} = {1}", PROPERTY_DOCNAME, docname);
                // DOCNAME is always written, even when docname is empty or null, so it replaces
                // any default the form set.
                divisionProfile.Columns[PROPERTY_DOCNAME].Value = docname;

                if (!string.IsNullOrEmpty(author_id))
                {
                    _logger.LogDebugMessage(LogLevel.Debug, 
                        "{0} = {1}", PROPERTY_AUTHOR_ID, author_id);
                    divisionProfile.Columns[PROPERTY_AUTHOR_ID].Value = author_id;
                }
                if (!string.IsNullOrEmpty(typist_id))
                {
                    _logger.LogDebugMessage(LogLevel.Debug, 
                        "{0} = {1}", PROPERTY_TYPIST_ID, typist_id);
                    divisionProfile.Columns[PROPERTY_TYPIST_ID].Value = typist_id;
                }
                if (!string.IsNullOrEmpty(type_id))
                {
                    _logger.LogDebugMessage(LogLevel.Debug, 
                        "{0} = {1}", PROPERTY_TYPE_ID, type_id);
                    divisionProfile.Columns[PROPERTY_TYPE_ID].Value = type_id;
                }

                if (!string.IsNullOrEmpty(storage))
                {
                    _logger.LogDebugMessage(LogLevel.Debug, 
                        "{0} = {1}", PROPERTY_STORAGE, storage);
                    divisionProfile.Columns[PROPERTY_STORAGE].Value = storage;
                }

                // Pairs with an empty name or an empty value are skipped, so a user field can be
                // set here but never cleared.
                foreach (var column in user_defined_fields)
                {
                    if (!string.IsNullOrEmpty(column.name) && !string.IsNullOrEmpty(column.value))
                    {
                        _logger.LogDebugMessage(LogLevel.Debug,
                            "{0} = {1}", column.name, column.value);
                        divisionProfile.Columns[column.name].Value = column.value;
                    }
                }

                FormsResults formResult;
                if (!hide_form)
                {
                    _logger.LogDebugMessage(LogLevel.Debug, "Displaying Profile Form");
                    formResult = (FormsResults)divisionProfile.ShowProfile((short)ProfileFormTypes.PT_SINGLE_FORM);
                }
                else
                {
                    _logger.LogDebugMessage(LogLevel.Debug, "Hiding Profile Form");
                    // With the form hidden, the flow continues as if the user had pressed OK.
                    formResult = FormsResults.FR_OK;
                }

                // Item type is set after the form is shown, so the user's form cannot override it.
                divisionProfile.Columns[PROPERTY_ITEM_TYPE].Value = DOCUMENT_TYPE;

                _logger.LogDebugMessage(LogLevel.Debug, $"Profile Form return value = {formResult}");
                // The form result is tested as a bit flag, so FR_OK with other flags set is
                // accepted; a negative error code is not.
                if ((int)formResult > 0 && (formResult & FormsResults.FR_OK) == FormsResults.FR_OK)
                {
                    _logger.LogDebugMessage(LogLevel.Debug, "Saving Profile");
                    // A Save that returns false is reported as Cancelled, not Error.
                    if (!divisionProfile.Save())
                    {
                        _logger.LogDebugMessage(LogLevel.Debug, "Profile was aborted");
                        profiled_record_id = "";
                        return EdocsResult.Cancelled;
                    }

                    // Get the current version.
                    _logger.LogDebugMessage(LogLevel.Debug, "Attempting to get current version as IVersion3");
                    // The same save, lock, copy, upload, unlock and release order as
                    // UploadDocument follows; the lock result is logged but does not stop the
                    // copy.
                    IVersion3 current_version = (IVersion3)divisionProfile.CurrentVersion;

                    _logger.LogDebugMessage(LogLevel.Debug, "Version: ID={0}, FilePath='{1}', LocalFile='{2}'"
                        , current_version.VersionID, current_version.FilePath, current_version.get_FilePath());

                    _logger.LogDebugMessage(LogLevel.Debug, "Attempting to lock the version for edit");
                    if (!current_version.LockVersionForEdit())
                    {
                        _logger.LogDebugMessage(LogLevel.Error, "Failed to lock version for edit");
                    }

                    // Copy the source file to the local file name.
                    try
                    {
                        _logger.LogDebugMessage(LogLevel.Debug, 
                            $"Copying source file '{document_path}' to local file '{current_version.get_FilePath()}' for upload");
                        System.IO.File.Copy(document_path, current_version.get_FilePath(), true);
                    }
                    catch(Exception ex)
                    {
                        _logger.LogException(LogLevel.Error, ex);
                        _logger.LogDebugMessage(LogLevel.Warning, $"File Copy Failed. The Hummingbird NFS Maestro Server may not be started on the DM Server.");
                        current_version.UnlockVersion();
                        divisionProfile.ReleaseDoc();
                        return EdocsResult.Error; // We are in trouble.
                    }

                    // Upload the local documents file.
                    _logger.LogDebugMessage(LogLevel.Debug, "Uploading local file");
                    current_version.UploadFile();

                    // Unlock the version.
                    _logger.LogDebugMessage(LogLevel.Debug, "Unlocking version");
                    current_version.UnlockVersion();

                    // Release the profile.
                    _logger.LogDebugMessage(LogLevel.Debug, "Releasing document");
                    divisionProfile.ReleaseDoc();
                    _logger.LogDebugMessage(LogLevel.Debug, "Saved Document Number = {0}", divisionProfile.DocNumber);
                    profiled_record_id = divisionProfile.DocNumber.ToString();
                    return EdocsResult.Success;
                }
                else if (formResult == FormsResults.FR_CANCEL)
                {
                    _logger.LogDebugMessage(LogLevel.Debug, "User cancelled profile form");
                    return EdocsResult.Cancelled;
                }
            }
            catch (Exception ex)
            {
                _logger.LogException(LogLevel.Error, ex);
                LogUserErrorMessage("SaveDocumentUsingProfileForm() - " + ex.Message);
            }
            return EdocsResult.Error;
        }

        #endregion

        #region LookupForms

        /// <summary>
        /// Lists the library's forms of the two accepted types, optionally filtered by a
        /// case-sensitive substring of the name. Duplicates are removed, and null is returned if
        /// anything throws.
        /// </summary>
        public string[] GetProfileFormNames(string filter = "")
        {
            string formName;
            int formType;
            List<string> names = new List<string>(0);
            try
            {
                // Forms is 1-based, and its Count is read again on each pass of the loop.
                for (int i = 1; i <= _currentLibrary.Forms.Count; i++)
                {
                    formName = _currentLibrary.Forms[i].Name;
                    formType = _currentLibrary.Forms[i].Type;
                    //entry and profile form only
                    if ((formType == 33 || formType == 1)
                        && (string.IsNullOrEmpty(filter) || (!string.IsNullOrEmpty(filter) && formName.Contains(filter))))
                    {
                        // A name is added only once, even when several forms share it.
                        if (!names.Contains(formName))
                        {
                            names.Add(formName);
                        }
                    }
                }

                // Returns an empty array, not null, when no form matches the filter.
                return names.ToArray();
            }
            catch (Exception ex)
            {
                _logger.LogException(LogLevel.Error, ex);
                return null;
            }
        }

        /// <summary>
        /// Builds a profile from the named form only to run the DM lookup for one column.
        /// selected_item is changed only when the lookup returns a non-empty value.
        /// </summary>
        public EdocsResult ShowProfileFormColumnValueLookup(string profile_form_name, string column_name, ref string selected_item)
        {
            try
            {
                if (string.IsNullOrEmpty(profile_form_name))
                {
                    _logger.LogDebugMessage(LogLevel.Debug, 
                        "No profile form specified.");
                    return EdocsResult.Error;
                }
                _logger.LogDebugMessage(LogLevel.Debug, 
                    "Selecting Profile Form = {0}", profile_form_name);

                IProfile divisionProfile = _currentLibrary.CreateProfile(profile_form_name);

                if (divisionProfile == null)
                {
                    _logger.LogDebugMessage(LogLevel.Debug, 
                        "Failed to select profile form name = {0}", profile_form_name);
                    return EdocsResult.Error;
                }

                _logger.LogDebugMessage(LogLevel.Debug, 
                    "Successfully selected profile form name = {0}", profile_form_name);
                // DoLookup shows the lookup; a null context means the column has no lookup.
                IBCCoreCtx divisionLookup = divisionProfile.Columns[column_name].DoLookup(0, 0);

                if (divisionLookup == null)
                {
                    _logger.LogDebugMessage(LogLevel.Debug, 
                        "No lookup available for column '{0}'", column_name);
                    return EdocsResult.Cancelled;
                }

                // The chosen value is read back from the lookup context under the column's own
                // name.
                string str = (string)divisionLookup.GetVariantParam(column_name);

                if (!string.IsNullOrEmpty(str))
                {
                    selected_item = (string)str;
                    return EdocsResult.Success;
                }
                else
                    return EdocsResult.Cancelled;
            }
            catch (Exception ex)
            {
                _logger.LogException(LogLevel.Error, ex);
            }
            return EdocsResult.Error;
        }

        /// <summary>
        /// Offers the writable columns of the chosen form in the host's choose-from-list form and
        /// returns the chosen column name.
        /// </summary>
        public EdocsResult ShowProfileFormColumnsLookup(IContext context, IWin32Window owner, string profile_form, string application_id, ref string selected_text)
        {
            try
            {
                // A false result from the column query returns Error and leaves selected_text
                // unchanged.
                if (GetProfileFormColumns(profile_form, application_id, out List<FieldDetails> field_details))
                {
                    List<string> column_names_list = field_details.NonNull()
                        .Where(f => !f.ColumnReadOnly)
                        .Select(f => f.ColumnName)
                        .ToList();

                    _logger.LogDebugMessage(LogLevel.Debug, "Showing Choose From List Form");
                    // The list form writes the chosen text straight into selected_text through the
                    // out argument.
                    var result = context.FormTools.ShowChooseFromListForm("Choose Profile Form Column", ""
                        , column_names_list, "", out selected_text, "", owner);
                    _logger.LogDebugMessage(LogLevel.Debug, "Choose From List Form closed");
                    if (result == ActionResult.Success)
                    {
                        _logger.LogDebugMessage(LogLevel.Debug, "User selected item: '" + selected_text + "'");
                        return EdocsResult.Success;
                    }
                    else
                    {
                        selected_text = "";
                        return EdocsResult.Cancelled;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogException(LogLevel.Error, ex);
            }
            return EdocsResult.Error;
        }        

        /// <summary>
        /// Shows the quick retrieve dialog for folders and file containers, or for documents when
        /// show_documents is true. It returns the number and name of the first selected item.
        /// location_id keeps its incoming value unless a selection is made.
        /// </summary>
        public EdocsResult ShowFolderLookup(bool show_documents, out string location_name, ref string location_id)
        {
            location_name = "";
            try
            {
                // Need to get the win32 parent handle in here.
                _eDocsApplication.DefParentWindow = Win32.GetForegroundWindow().ToInt32();
                _logger.LogDebugMessage(LogLevel.Debug, "Calling Docs Quick Retrieve Object");
                // The container and file-type flags are ORed with the folders-only option; the
                // cast to short must hold all of these bits.
                short SHOW_FOLDERS = (short)(
                                              (short)QuickRetrieveOptions.QR_DOCS_ONLY_MULTI_LINE
                                              | (short)QuickRetrieveOptions.QR_SHOW_FOLDERS_ONLY
                                              | QR_ONLY_CONTAINERS
                                              | QR_ONLY_PHYS_FILES
                                              | QR_ONLY_ELEC_FILES
                                              | QR_ONLY_HYB_FILES
                                            );
                short SHOW_DOCUMENTS = (short)QuickRetrieveOptions.QR_DOCS_ONLY_MULTI_LINE;


                // Default to folders only, show any others.
                short quick_retrieve_type = SHOW_FOLDERS;
                _logger.LogDebugMessage(LogLevel.Debug, "Show Documents = {0}", show_documents);
                if (show_documents)
                {
                    // Documents mode drops the folder and container bits and keeps only the
                    // multi-line documents option.
                    quick_retrieve_type = SHOW_DOCUMENTS;
                }

                QuickRetrieve docsQuickRetrieve = new QuickRetrieve();
                // DisplayModal is compared with 1 here, not with FormsResults as in OpenFile.
                if (docsQuickRetrieve.DisplayModal(quick_retrieve_type) == RETURN_CODE_SUCCESS)
                {
                    _logger.LogDebugMessage(LogLevel.Debug, 
                        "Selected Document Count = {0}", docsQuickRetrieve.SelectedDocuments.Count); 
                    if (docsQuickRetrieve.SelectedDocuments.Count > 0)
                    {
                        // Only the first selected item is used, even though the multi-line option
                        // allows several.
                        location_id = docsQuickRetrieve.SelectedDocuments[1].DocNumber.ToString();
                        location_name = docsQuickRetrieve.SelectedDocuments[1].Name;
                        _logger.LogDebugMessage(LogLevel.Debug, 
                            "User selected item '{0}', No = {1}", location_name, location_id);
                        return EdocsResult.Success;
                    }
                }
                return EdocsResult.Cancelled;
            }
            catch (Exception ex)
            {
                _logger.LogException(LogLevel.Error, ex);
                return EdocsResult.Error;
            }
        }

        /// <summary>
        /// Both ref values keep whatever the caller passed unless the user selects an item.
        /// </summary>
        public EdocsResult ShowFilePartLookup(ref string location_name, ref string location_id)
        {
            try
            {
                _logger.LogDebugMessage(LogLevel.Debug, "Calling Docs Quick Retrieve Object for File Parts");

                // Unlike the folder lookup, this option set includes neither the folders-only
                // option nor QR_ONLY_CONTAINERS, so only the three file kinds are added.
                short quick_retrieve_type = (short)(
                                                (short)QuickRetrieveOptions.QR_DOCS_ONLY_MULTI_LINE
                                               | QR_ONLY_PHYS_FILES
                                               | QR_ONLY_ELEC_FILES
                                               | QR_ONLY_HYB_FILES
                                              );

                QuickRetrieve docsQuickRetrieve = new QuickRetrieve();

                if (docsQuickRetrieve.DisplayModal(quick_retrieve_type) == RETURN_CODE_SUCCESS)
                {
                    if (docsQuickRetrieve.SelectedDocuments.Count > 0)
                    {
                        location_id = docsQuickRetrieve.SelectedDocuments[1].DocNumber.ToString();
                        location_name = docsQuickRetrieve.SelectedDocuments[1].Name;
                        _logger.LogDebugMessage(LogLevel.Debug, 
                            "User selected item '{0}', No = {1}", location_name, location_id);
                        return EdocsResult.Success;
                    }
                }
                return EdocsResult.Cancelled;
            }
            catch (Exception ex)
            {
                _logger.LogException(LogLevel.Error, ex);
                return EdocsResult.Error;
            }
        }

        /// <summary>
        /// Lets the user edit trustees on a temporary profile built from the named form. The result
        /// is encoded as a trustee string in the format SetDocumentTrustees reads.
        /// </summary>
        public EdocsResult ShowTrusteesLookup(string profile_form_name, ref string document_security)
        {
            IProfile dummyProfile;
            try
            {
                if (string.IsNullOrEmpty(profile_form_name))
                {
                    _logger.LogDebugMessage(LogLevel.Error, "Profile form name is required");
                    return EdocsResult.Error;
                }

                _logger.LogDebugMessage(LogLevel.Debug, 
                    "Selecting Profile Form = {0}", profile_form_name);
                dummyProfile = _currentLibrary.CreateProfile(profile_form_name);

                if (dummyProfile == null)
                {
                    _logger.LogDebugMessage(LogLevel.Error, 
                        "Failed to select profile form name = {0}", profile_form_name);
                    return EdocsResult.Error;
                }
                else
                    _logger.LogDebugMessage(LogLevel.Debug, "Successfully selected profile form name = {0}", profile_form_name);

                // Enable restricted security.
                _logger.LogDebugMessage(LogLevel.Debug, "Enabling Restricted Security on this profile");
                // A throwaway profile with restricted rights, a name and an item type is built
                // only to host the access form; it is never saved.
                dummyProfile.Columns[PROPERTY_DEFAULT_RIGHTS].Value = "1";
                dummyProfile.Columns[PROPERTY_DOCNAME_2].Value = "Dummy";
                dummyProfile.Columns[PROPERTY_ITEM_TYPE].Value = DOCUMENT_TYPE;

                _logger.LogDebugMessage(LogLevel.Debug, "Displaying Access Form");
                // ShowAccessForm is passed true, and its result is compared only with PR_CANCEL.
                short profileResult = dummyProfile.ShowAccessForm(true);
                _logger.LogDebugMessage(LogLevel.Debug, "Form Return Value = {0}", profileResult);

                // Any result other than Cancel counts as accepted; with no trustees collection,
                // Success is returned and document_security is unchanged.
                if (profileResult == (short)ProfileResults.PR_CANCEL)
                {
                    _logger.LogDebugMessage(LogLevel.Debug, "ShowAccessForm cancelled");
                    return EdocsResult.Cancelled;
                }
                else
                {

                    _logger.LogDebugMessage(LogLevel.Debug, "Instantiating Trustee Object from profile");
                    TrusteeCollection div_trustees = dummyProfile.Trustees;

                    if (div_trustees != null)
                    {
                        _logger.LogDebugMessage(LogLevel.Debug, "Trustee indexes = {0}", div_trustees.Count);
                        List<string> trustee_details = new List<string>();
                        // The Trustees collection is 1-based, so the loop runs from 1 through
                        // Count inclusive.
                        for (int i = 1; i <= div_trustees.Count; i++)
                        {
                            _logger.LogDebugMessage(LogLevel.Debug, "Trustee index = {0}", i);
                            // Rights start at zero for each trustee, so a trustee with no granted
                            // rights is encoded as 0.
                            int trustee_rights = 0;
                            string trustee_name = div_trustees[i].Name;
                            // IsGroup decides the type letter, which matches SetDocumentTrustees,
                            // where any type other than P is added as a group.
                            string trustee_type = div_trustees[i].IsGroup() ? GROUP_TYPE_ID : PERSON_TYPE_ID;
                            _logger.LogDebugMessage(LogLevel.Debug, 
                                "Trustee Name = {0}, Trustee Type = {1}", trustee_name, trustee_type);
                            
                            if(div_trustees[i].CanControlAccess)
                            {
                                _logger.LogDebugMessage(LogLevel.Debug, "Can Control Access = Y");
                                // Rights are summed from flag values, so the total is the combined
                                // rights mask read by SetDocumentTrustees.
                                trustee_rights += (int)TrusteeRights.TR_CONTROLACCESS;
                            }
                            if (div_trustees[i].CanCopy)
                            {
                                _logger.LogDebugMessage(LogLevel.Debug, "Can Copy = Y");
                                trustee_rights += (int)TrusteeRights.TR_COPY;
                            }
                            if (div_trustees[i].CanDelete)
                            {
                                _logger.LogDebugMessage(LogLevel.Debug, "Can Delete = Y");
                                trustee_rights += (int)TrusteeRights.TR_DELETE;
                            }
                            if (div_trustees[i].CanEditDocument)
                            {
                                _logger.LogDebugMessage(LogLevel.Debug, "Can Edit Document = Y");
                                trustee_rights += (int)TrusteeRights.TR_EDITDOCUMENT;
                            }
                            if (div_trustees[i].CanEditProfile)
                            {
                                _logger.LogDebugMessage(LogLevel.Debug, "Can Edit Profile = Y");
                                trustee_rights += (int)TrusteeRights.TR_EDITPROFILE;
                            }
                            if (div_trustees[i].CanRetrieve)
                            {
                                _logger.LogDebugMessage(LogLevel.Debug, "Can Retrieve = Y");
                                trustee_rights += (int)TrusteeRights.TR_RETRIEVE;
                            }
                            if (div_trustees[i].CanViewDocument)
                            {
                                _logger.LogDebugMessage(LogLevel.Debug, "Can View Document = Y");
                                trustee_rights += (int)TrusteeRights.TR_VIEWDOCUMENT;
                            }
                            if (div_trustees[i].CanViewProfile)
                            {
                                _logger.LogDebugMessage(LogLevel.Debug, "Can View Profile = Y");
                                trustee_rights += (int)TrusteeRights.TR_VIEWPROFILE;
                            }
                            // Builds "name||type||rights", with entries joined by "|||", which is
                            // the format SetDocumentTrustees expects once the list is split into
                            // entries.
                            trustee_details.Add(string.Format("{0}||{1}||{2}", trustee_name, trustee_type, trustee_rights));
                        }

                        // Example: a person A with rights r1 and a group B with rights r2 give
                        // A||P||r1|||B||G||r2.
                        document_security = string.Join("|||", trustee_details.ToArray());
                        _logger.LogDebugMessage(LogLevel.Debug, "Trustees = {0}", document_security);
                    }
                }

                return EdocsResult.Success;
            }
            catch (Exception ex)
            {
                _logger.LogException(LogLevel.Error, ex);
                return EdocsResult.Error;
            }
        }

        /// <summary>
        /// Shows every entry and profile form name, passing selected_text as the starting value,
        /// and writes the user's choice back into it.
        /// </summary>
        public EdocsResult ShowProfileFormLookup(IContext context, IWin32Window owner, ref string selected_text)
        {
            try
            {
                var formList = GetProfileFormNames().NonNull();
                ActionResult dialog_result = context.FormTools.ShowChooseFromListForm("Choose Profile Form", "", formList, selected_text, out selected_text, "", owner);
                if (dialog_result == ActionResult.Success)
                {
                    _logger.LogDebugMessage(LogLevel.Debug, 
                        "User selected text = '" + selected_text + "'");
                    return EdocsResult.Success;
                }
                else
                {
                    _logger.LogDebugMessage(LogLevel.Warning, "User cancelled");
                    return EdocsResult.Cancelled;
                }
            }
            catch (Exception ex)
            {
                _logger.LogException(LogLevel.Error, ex);
                return EdocsResult.Error;
            }
        }
        #endregion
    }
}

/*
 * Wraps the eDocs DM COM client objects behind IEdocsClient: the application, BC session,
 * libraries, profiles and versions. Through them it logs in to a library, lists libraries and
 * profile forms, uploads new documents and versions, checks whether a file part is closed, relates
 * documents and shows the DM retrieve and lookup dialogs. Connect must succeed first, because it
 * creates the COM objects, logs in and sets _currentLibrary, which the profile and upload methods
 * dereference. Uploads run a fixed order: build or fetch a profile, set columns, save, lock the
 * current version, copy the source file to its local path, upload, unlock and release. Columns
 * that must wait for the first save go to a separately connected PCDClient5. User-facing messages
 * go to LogUserErrorCallback and diagnostics to the injected logger, and the public methods catch
 * exceptions and report them as false, null or EdocsResult.Error.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.AlraVia.eDocs.Legacy.UI.WinForms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;

namespace PriraTor.Connectors.AlraVia.eDocs.Legacy
{
    using DECoreLibV5 = Interop.DECoreLibV5;
    using DOCSObjectsV5 = Interop.DOCSObjectsV5;
    using PCDClientV5 = Interop.PCDClientV5;

    /// <summary>
    /// One instance holds one login at a time. Connect fills the private fields, Disconnect clears
    /// them and the operations read them. No member takes a lock around this shared state.
    /// </summary>
    internal class DMClient5 : IEdocsClient
    {
        #region Private Constants

        /// <summary>
        /// Compared against the ErrCode of application and profile objects and against the return
        /// values of the PCD calls SetObjectType, Fetch and Execute; any other value is treated as
        /// failure.
        /// </summary>
        private const int ERROR_CODE_SUCCESS = 0;

        /// <summary>
        /// NextRow keeps reading while it returns this value, and the post-save typist edit in
        /// UploadDocument runs only when SelectForEdit returns it.
        /// </summary>
        private const int RETURN_CODE_SUCCESS = 1;

        /// <summary>
        /// ShowTrusteesLookup treats an access-form result equal to this as a cancel; every other
        /// value is taken as acceptance.
        /// </summary>
        private const int RETURN_CODE_CANCEL = 0;

        private const int RETURN_CODE_ERROR = -1;

        private const int RETURN_CODE_ABORT = 2;

        /// <summary>
        /// When the application id equals this, ignoring case, AddVersion and UploadDocument refuse
        /// any source file whose extension is not EXTENSION_PDF. For example scan.tif with ACROBAT
        /// is rejected, while scan.pdf passes.
        /// </summary>
        private const string ACROBAT_FORMAT_NAME = "ACROBAT";

        /// <summary>
        /// Compared ignoring case with Path.GetExtension, which includes the dot, so a.pdf matches.
        /// A file with no extension gives an empty string, which does not match.
        /// </summary>
        private const string EXTENSION_PDF = ".PDF";

        // Standard property
        private const string PROPERTY_DOCNAME = "DOCNAME";

        // Property that bypasses Profile Form visibility settings
        private const string PROPERTY_DOCNAME_2 = "$DOCNAME";

        // Standard property
        private const string PROPERTY_APP_ID = "APP_ID";

        private const string PROPERTY_ITEM_TYPE = "ITEM_TYPE";

        /// <summary>
        /// Profile column names written by the upload methods. Each is written only when the
        /// matching option is non-empty, so otherwise the form's default stays in place.
        /// </summary>
        private const string PROPERTY_AUTHOR_ID = "AUTHOR_ID";

        private const string PROPERTY_TYPE_ID = "TYPE_ID";

        private const string PROPERTY_TYPIST_ID = "TYPIST_ID";

        private const string PROPERTY_STORAGE = "STORAGE";

        private const string PROPERTY_PROFILE_FORM = "PROFILE_FORM";

        /// <summary>
        /// Writing "1" to this column turns on restricted security for a profile. UploadDocument
        /// and ShowTrusteesLookup both do this before trustees are added or read.
        /// </summary>
        private const string PROPERTY_DEFAULT_RIGHTS = "$DEFAULT_RIGHTS";

        /// <summary>
        /// Property names on the PCD document object, used by IsClosedFilePart to name the library
        /// and the profile number to fetch.
        /// </summary>
        private const string PROPERTY_TARGET_LIBRARY = "%TARGET_LIBRARY";

        private const string PROPERTY_OBJECT_IDENTIFIER = "%OBJECT_IDENTIFIER";

        /// <summary>
        /// APP_ID value that AddVersion checks on the parent; a parent carrying it gets no new
        /// version.
        /// </summary>
        private const string FOLDER_TYPE = "FOLDER";

        private const string DOCUMENT_TYPE = "D";

        /// <summary>
        /// Type codes in a trustee entry of the form name||type||rights. ShowTrusteesLookup writes
        /// P or G, and SetDocumentTrustees treats P in any case as a person and every other code as
        /// a group.
        /// </summary>
        private const string PERSON_TYPE_ID = "P";

        private const string GROUP_TYPE_ID = "G";

        private const int TRUSTEE_GROUP_FLAG = 1;

        private const int TRUSTEE_PERSON_FLAG = 2;

        /// <summary>
        /// Compared after ToUpper in SetProfileColumns. Values of these two types are converted
        /// before being written; values of any other type are written as given.
        /// </summary>
        private const string FIELD_TYPE_BOOLEAN = "BOOLEAN";

        private const string FIELD_TYPE_DATE = "DATE";

        #endregion

        #region Private Members

        /// <summary>
        /// Injected by the public constructor; every method logs through it directly.
        /// </summary>
        private readonly ILogger _logger;

        /// <summary>
        /// A second client, used only for columns that must be written after the first save.
        /// GetServiceConnector creates it lazily, and it is kept across Disconnect, which only
        /// disconnects it.
        /// </summary>
        private PCDClient5 _serviceConnector;

        /// <summary>
        /// Created by CreateConnectionObjects, logged in by Connect and set to null by Disconnect,
        /// so each new login gets a fresh application object.
        /// </summary>
        private DOCSObjectsV5.Application _eDocsApplication;

        /// <summary>
        /// Logged on next to the application in Connect. After both logins, Connect checks only the
        /// application's ErrCode.
        /// </summary>
        private DECoreLibV5.BCSession _eDocsBCSession;

        /// <summary>
        /// Set by SetCurrentLibrary. Profile creation, profile fetches, forms and PCD DST lookups
        /// all go through it, so they need a successful Connect first.
        /// </summary>
        private DOCSObjectsV5.ILibrary _currentLibrary;

        /// <summary>
        /// Holds the library name exactly as passed to SetCurrentLibrary, so it is empty or null
        /// when the primary library was chosen. Connect's reuse check and the PCD search and fetch
        /// use this value, while the CurrentLibrary property reports the library object's own name.
        /// </summary>
        private string _currentLibraryName;

        /// <summary>
        /// User and password of the last successful login. They let Connect skip a repeated login
        /// and let the service connector log in with the same credentials.
        /// </summary>
        private string _currentUser;

        private string _currentPassword;

        /// <summary>
        /// Handle that DM dialogs use as their parent. It is pushed to the application object
        /// whenever one exists.
        /// </summary>
        private IntPtr _parentWindowHandle;

        /// <summary>
        /// Set to true only after login and library selection both succeed; Disconnect clears it
        /// before anything else.
        /// </summary>
        private bool _isConnected;

        #endregion

        /// <summary>
        /// Optional sink for messages meant for the user; when it is unset, LogUserErrorMessage
        /// drops them.
        /// </summary>
        public LogUserErrorCallback LogUserErrorCallback { get; set; }

        /// <summary>
        /// Passes the message and its arguments to the callback unformatted, so any {0}
        /// placeholders are filled by the callback rather than here.
        /// </summary>
        private void LogUserErrorMessage(string message, params string[] args)
        {
            LogUserErrorCallback?.Invoke(message, args);
        }

        #region Constructors

        /// <summary>
        /// Leaves _logger null; being private, it cannot be called from outside the class.
        /// </summary>
        private DMClient5()
        {
            // do nothing
        }

        /// <summary>
        /// The constructor callers use. No COM object is created until Connect runs.
        /// </summary>
        public DMClient5(ILogger logger)
        {
            _logger = logger;
        }

        #endregion

        #region Public Properties

        public string CurrentUser
        {
            get
            {
                return _currentUser;
            }
        }

        /// <summary>
        /// Returns the library object's name, not _currentLibraryName. It therefore shows the real
        /// name even when Connect chose the primary library with an empty name, and it is null
        /// before any library is set.
        /// </summary>
        public string CurrentLibrary
        {
            get
            {
                return _currentLibrary?.Name;
            }
        }

        public string CurrentPassword
        {
            get
            {
                return _currentPassword;
            }
        }

        /// <summary>
        /// Reports the stored flag only; it does not check whether the DM client is still running.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                return _isConnected;
            }
        }

        /// <summary>
        /// Setting the value stores the handle and, if an application object exists, applies it at
        /// once. Otherwise CreateConnectionObjects applies it when it creates the application.
        /// </summary>
        public IntPtr ParentWindow
        {
            get
            {
                return _parentWindowHandle;
            }
            set
            {
                _parentWindowHandle = value;
                SetParentWindow();
            }
        }

        /// <summary>
        /// IntPtr.ToInt32 throws OverflowException in a 64-bit process when the handle does not fit
        /// in 32 bits; the ParentWindow setter passes that exception on to its caller.
        /// </summary>
        private void SetParentWindow()
        {
            if (_eDocsApplication != null)
            {
                _logger.LogDebugMessage(LogLevel.Information, $"Setting DefParentWindow = {_parentWindowHandle}");
                _eDocsApplication.DefParentWindow = _parentWindowHandle.ToInt32();
            }
        }

        #endregion

        #region IEdocsClient Implementation

        /// <summary>
        /// Establishes a link to the Windows Service that runs the DMScan connector
        /// </summary>
        /// <param name="library"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="error_message"></param>
        /// <returns></returns>
        public bool Connect(string library, string username, string password, out string error_message)
        {
            // The steps run in order: reuse an existing login if it matches, reset, create the COM
            // objects, obtain credentials (by form if none were given), log in both objects, check
            // the application error code, select the library and store the credentials. Each
            // failure after the reset calls Disconnect, so IsConnected stays false.
            error_message = "";

            try
            {
                // An existing login is reused only for the same library name, ignoring case. For
                // example, connected to LIB1: Connect("lib1", ...) may reuse, while
                // Connect("LIB2", ...) always disconnects and logs in again.
                if (_isConnected && string.Equals(_currentLibraryName, library, StringComparison.CurrentCultureIgnoreCase))
                {
                    // A blank user and password count as a match, so a caller passing no
                    // credentials keeps the current login without seeing the login form. The user
                    // name is compared ignoring case and the password exactly. For example, when
                    // logged in as user1 with Pw, ("USER1", "Pw") reuses the login and ("user1",
                    // "pw") logs in again.
                    if (
                        (string.IsNullOrEmpty(username) && string.IsNullOrEmpty(password)) ||
                        (string.Equals(_currentUser, username, StringComparison.CurrentCultureIgnoreCase) && string.Equals(_currentPassword, password))
                        )
                    {
                        if (string.IsNullOrEmpty(library))
                        {
                            _logger.LogDebugMessage(LogLevel.Information, "Reusing default library, UserId = " + _currentUser);
                        }
                        else
                        {
                            _logger.LogDebugMessage(LogLevel.Information, $"Reusing library {library}, UserId = {_currentUser}");
                        }

                        return true;
                    }
                }

                // Ensure connection is terminated before re-instantiating objects
                Disconnect();

                #region Instantiate Connection Objects

                // CreateConnectionObjects catches its own errors and returns false, which ends
                // Connect with the install message. Only an exception escaping from it leads to
                // the second creation attempt in the catch below.
                try
                {
                    _logger.LogDebugMessage(LogLevel.Information, "Instantiating eDocs connection objects.");

                    if (!CreateConnectionObjects())
                    {
                        error_message = @"Unable to initialize eDocs plugin! Please ensure DM Extensions is installed on this PC.";
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    _logger.LogDebugMessage(LogLevel.Error, $"Error in Connect: eDocs Session or Application error detected. Maybe DM client has shut down. Error: {ex.Message}");
                    error_message = $"eDocs Session or Application error detected. Maybe DM client has shut down. Error: {ex.Message}";
                    _logger.LogDebugMessage(LogLevel.Information, "Attempting to re-intialise Application and Session objects.");

                    // Re-initialise connections
                    if (!CreateConnectionObjects())
                    {
                        return false;
                    }

                }

                #endregion

                #region Authenticate Library User

                // Only a blank user together with a blank password opens the login dialog. A user
                // name with a blank password, or the reverse, goes straight to Login with what was
                // given.
                if (string.IsNullOrEmpty(username) && string.IsNullOrEmpty(password))
                {
                    _logger.LogDebugMessage(LogLevel.Information, "UserId and Password is blank. Showing Login form.");

                    using (Login_Form userLogin = new Login_Form(_logger))
                    {
                        username = "";
                        password = "";

                        // ShowLoginForm fills both values through ref. The outcome is read from
                        // DialogResult afterwards, and anything other than OK ends Connect with
                        // false.
                        userLogin.ShowLoginForm("Enter eDocs DM login & password", ref username, ref password);

                        if (userLogin.DialogResult == DialogResult.OK)
                        {
                            _logger.LogDebugMessage(LogLevel.Information, "Login form returned UserId = " + username);
                        }
                        else
                        {
                            _logger.LogDebugMessage(LogLevel.Information, "User canceled Login form.");
                            error_message = "eDocs Login/Password were not specified";
                            return false;
                        }
                    }
                }

                if (string.IsNullOrEmpty(library))
                {
                    _logger.LogDebugMessage(LogLevel.Information, "Attempting login to default library, Userid = {0}", username);
                }
                else
                {
                    _logger.LogDebugMessage(LogLevel.Information, "Attempting login to library = {0}, Userid = {1}", library, username);
                }

                _logger.LogDebugMessage(LogLevel.Information, "Logging in to Application");
                ((DOCSObjectsV5.IApplication5)_eDocsApplication).Login(library, username, password, System.Type.Missing);
                _logger.LogDebugMessage(LogLevel.Information, "Logging in to BC Session");
                // Both objects log on before any check. Only the application's ErrCode is then
                // examined, and a non-zero code returns its ErrText and tears everything down.
                _eDocsBCSession.LogonEx();

                if (_eDocsApplication.ErrCode != ERROR_CODE_SUCCESS)
                {
                    _logger.LogDebugMessage(LogLevel.Information, "Logging in to Application Failed");

                    // Get the DM client error message
                    error_message = _eDocsApplication.ErrText;

                    // Log error
                    _logger.LogDebugMessage(LogLevel.Critical, error_message);

                    Disconnect();
                    return false;
                }

                _logger.LogDebugMessage(LogLevel.Information, "Logging in to Application Successful");

                #endregion

                // Set the library context (i.e. switch databases/dsns)
                if (!SetCurrentLibrary(library, out error_message))
                {
                    // A library that cannot be found also disconnects, so the next Connect starts
                    // from scratch rather than reusing a half-built login.
                    Disconnect();
                    return false;
                }

                // Credentials are stored only at this point, after login and library selection
                // succeeded, so a failed attempt never becomes the target of the reuse check.
                _currentUser = username;
                _currentPassword = password;

                _isConnected = true;

                return true;
            }
            catch (System.Exception db)
            {
                // The message returned to the caller comes from the application's ErrText, not
                // from the exception; the exception itself goes to the log.
                error_message = _eDocsApplication.ErrText;

                // Log sdk error
                _logger.LogDebugMessage(LogLevel.Critical, error_message);

                // log stack trace
                _logger.LogException(LogLevel.Critical, db);

                Disconnect();
                return false;
            }
        }

        /// <summary>
        /// Clears the flags and strings, then drops the COM references without logging them off.
        /// The service connector object is kept and only disconnected, so GetServiceConnector
        /// reuses it later. Returns false only when something in this sequence throws.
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
                _eDocsApplication = null;
                _eDocsBCSession = null;

                // Disconnect service connector
                if (_serviceConnector != null)
                {
                    _serviceConnector.Disconnect();
                }

                return true;
            }
            catch (System.Exception db)
            {
                _logger.LogException(LogLevel.Critical, db);
                return false;
            }
        }

        /// <summary>
        /// Creates each COM object only when its field is null; because Connect calls Disconnect
        /// first, both are new on every real login. The two flags record which creations finished,
        /// so a failure log shows how far it got. Any exception is logged and turned into false.
        /// </summary>
        private bool CreateConnectionObjects()
        {
            bool eDocsBCSessionInstantiated = false;
            bool eDocsApplicationInstantiated = false;

            try
            {
                #region Instantiate BCSession object

                // Instantiate/reinstantiate the Session object
                if (_eDocsBCSession == null)
                {
                    _logger.LogDebugMessage(LogLevel.Information, "Initialising IBCSession session object");

                    _eDocsBCSession = new DECoreLibV5.BCSession() as DECoreLibV5.BCSession;

                    eDocsBCSessionInstantiated = true;
                }

                #endregion

                #region Instantiate Application object

                // Instantiate/reinstantiate the Application object
                if (_eDocsApplication == null)
                {
                    _logger.LogDebugMessage(LogLevel.Information, "Initialising Application session object");

                    _eDocsApplication = new DOCSObjectsV5.Application() as DOCSObjectsV5.Application;

                    eDocsApplicationInstantiated = true;
                }

                // Runs after creation so that a ParentWindow set before Connect reaches the new
                // application object.
                SetParentWindow();

                #endregion

                return true;
            }
            catch (Exception db)
            {
                _logger.LogException(LogLevel.Critical, db);
                _logger.LogDebugMessage(LogLevel.Information, "DECoreLib.BCSession object instantiated = {0}", eDocsBCSessionInstantiated);
                _logger.LogDebugMessage(LogLevel.Information, "DOCSObjects.application object instantiated = {0}", eDocsApplicationInstantiated);

                return false;
            }
        }

        /// <summary>
        /// Reads the list from the application object, so it works after login even without a
        /// current library. It returns null rather than an empty list on any error, for example
        /// when called before Connect while the application is null.
        /// </summary>
        public IList<string> GetLibraryNames()
        {
            try
            {
                int library_count = _eDocsApplication.Libraries.Count;

                List<string> library_names = new List<string>();

                _logger.LogDebugMessage(LogLevel.Information, "No of libraries = {0}", library_count);

                // The Libraries collection is indexed from 1 to Count inclusive, so a count of 3
                // reads items 1, 2 and 3.
                for (int iLoop = 1; iLoop <= library_count; iLoop++)
                {
                    string library_name = _eDocsApplication.Libraries[iLoop].Name;

                    _logger.LogDebugMessage(LogLevel.Information, "Library Name = {0}", library_name);

                    library_names.Add(library_name);
                }

                return library_names;
            }
            catch (System.Exception db)
            {
                _logger.LogException(LogLevel.Critical, db);
                return null;
            }
        }

        /// <summary>
        /// Resolves the profile in the same order as UploadDocument: an explicit form name wins,
        /// otherwise the application id selects the form, and with neither it returns false.
        /// field_details starts as an empty list, so callers get a list even when the method fails.
        /// </summary>
        public bool GetProfileFormColumns(string profile_form, string application_id, out List<FieldDetails> field_details)
        {
            field_details = new List<FieldDetails>();

            try
            {

                DOCSObjectsV5.IProfile sessionDocumentProfile = null;

                // Select Profile Form
                if (!string.IsNullOrEmpty(profile_form))
                {
                    _logger.LogDebugMessage(LogLevel.Information, "Selecting Profile Form for DOCS Profile_Form = {0}", profile_form);

                    sessionDocumentProfile = _currentLibrary.CreateProfile(profile_form);

                    if (sessionDocumentProfile == null)
                    {
                        _logger.LogDebugMessage(LogLevel.Information, "Invalid Profile Name = {0}", profile_form);
                        return false;
                    }

                }
                else if (!string.IsNullOrEmpty(application_id))
                {
                    _logger.LogDebugMessage(LogLevel.Information, "Selecting Profile Form for DOCS Application_ID = {0}", application_id);

                    sessionDocumentProfile = _currentLibrary.SelectProfileForm(0, application_id);
                    if (sessionDocumentProfile == null)
                    {
                        _logger.LogDebugMessage(LogLevel.Information, "Unable To Select Profile Form From DOCS Application ID =  {0}", application_id);

                        return false;
                    }
                }
                else
                {
                    _logger.LogDebugMessage(LogLevel.Critical, "Unable to resolve which Profile or Application ID to use. No fields have been auto populated.");

                    return false;
                }

                _logger.LogDebugMessage(LogLevel.Information, "Selected Profile name = {0}", sessionDocumentProfile.FormName);

                _logger.LogDebugMessage(LogLevel.Information, "Profile column count = {0}", sessionDocumentProfile.Columns.Count);

                _logger.LogDebugMessage(LogLevel.Information, "Getting list of Profile specific columns");

                foreach (DOCSObjectsV5.IColumn item in sessionDocumentProfile.Columns)
                {
                    FieldTypes fieldType;

                    // Only varchar, date and integer columns get their own field types; every
                    // other column type is reported as a string.
                    switch ((DOCSObjectsV5.ColumnTypes)item.Type)
                    {
                        case DOCSObjectsV5.ColumnTypes.CT_VARCHAR:
                            fieldType = FieldTypes.StringType;
                            break;
                        case DOCSObjectsV5.ColumnTypes.CT_DATE:
                            fieldType = FieldTypes.DateType;
                            break;
                        case DOCSObjectsV5.ColumnTypes.CT_INTEGER:
                            fieldType = FieldTypes.IntegerType;
                            break;
                        default:
                            fieldType = FieldTypes.StringType;
                            break;
                    }

                    // ColumnMaxLength is always 0 here, because no length is read from the column.
                    FieldDetails fieldDetails = new FieldDetails
                    {
                        ColumnName = item.Name,
                        ColumnMaxLength = 0,
                        ColumnReadOnly = item.ReadOnly,
                        ColumnType = fieldType
                    };

                    _logger.LogDebugMessage(LogLevel.Information, "Found field {0} ({1},{2},{3})", fieldDetails.ColumnName, fieldDetails.ColumnType, fieldDetails.ColumnMaxLength, fieldDetails.ColumnReadOnly);

                    field_details.Add(fieldDetails);
                }

                return true;
            }
            catch (Exception db)
            {
                _logger.LogException(LogLevel.Critical, db);
                return false;
            }
        }

        /// <summary>
        /// Adds the file as a new version of an existing document; with replace_document set, it
        /// also deletes the older versions. Validation runs in order: the file must exist, an
        /// ACROBAT id needs a PDF, and the parent number must not be blank. The first check that
        /// fails reports to the user and returns false. A parent number that is not an integer, or
        /// a null application id, throws, and the catch returns false.
        /// </summary>
        public bool AddVersion(string document_path, string parent_document, string docname, string application_id,
            string author_id, string type_id, string typeist_id, string version_comments, out string profiled_record_id, bool replace_document)
        {
            // Sucess flag
            bool success = false;

            // Flag to process additions to profile
            bool continueProcessing = true;

            // Error message
            string errorMessage = "";

            DOCSObjectsV5.IVersion newVersion = null;

            profiled_record_id = "";

            try
            {
               
                #region Validate

                _logger.LogDebugMessage(LogLevel.Information, "Verifying the upload file exists");

                if (!File.Exists(document_path))
                {
                    LogUserErrorMessage("Missing upload file {0}", document_path);
                    success = false;
                    continueProcessing = false;
                }


                if (continueProcessing)
                {
                    if (application_id.Equals(ACROBAT_FORMAT_NAME, StringComparison.CurrentCultureIgnoreCase) &&
                        !Path.GetExtension(document_path).Equals(EXTENSION_PDF, StringComparison.CurrentCultureIgnoreCase))
                    {
                        LogUserErrorMessage("{0} is not a PDF and Application ID is set to '{1}'", document_path, application_id);
                        success = false;
                        continueProcessing = false;
                    }

                    if (continueProcessing && string.IsNullOrEmpty(parent_document))
                    {
                        LogUserErrorMessage("Parent Document Number Must Not Be Blank");
 
                        success = false;
                        continueProcessing = false;
                    }

                    if (continueProcessing)
                    {

                        // Retrieve the profile of the parent document
                        DOCSObjectsV5.IProfile parentProfile = _currentLibrary.GetProfile(int.Parse(parent_document));
                        // The parent is opened for edit before its DOCNAME may change. ReleaseDoc
                        // below closes it on every path that gets there without an exception.
                        parentProfile.SelectForEdit(1);

                        if (!string.IsNullOrEmpty(docname))
                        {
                            _logger.LogDebugMessage(LogLevel.Information, "Setting {0} = {1}", PROPERTY_DOCNAME, docname);
                            parentProfile.Columns[PROPERTY_DOCNAME].Value = docname;
                        }

                        // No version is created for a parent whose APP_ID is FOLDER. newVersion
                        // stays null, so the message set here is what the user callback receives.
                        if (parentProfile.Columns[PROPERTY_APP_ID].Value.ToString().Equals(FOLDER_TYPE, StringComparison.CurrentCultureIgnoreCase))
                        {
                            errorMessage = "attaching versions to Paper Docs is not currently supported.";
                        }
                        else
                        {
                            // Replace mode adds the new version first, then deletes from the front
                            // of the version list until one remains. For example, with [v1, v2,
                            // new] and a count of 3, v1 is deleted (count 2), then v2 (count 1),
                            // and the loop ends with only the new version.
                            if (replace_document)
                            {
                                _logger.LogDebugMessage(LogLevel.Information, "Replacing existing document {0} with file", parent_document);

                                newVersion = parentProfile.CreateVersionFromFile(1,
                                    document_path, author_id, typeist_id, "", version_comments);

                                if (newVersion != null)
                                {
                                    while (parentProfile.Versions.Count > 1)
                                    {
                                        int originalVersionCount = parentProfile.Versions.Count;
                                        int Ver_ID = parentProfile.Versions[1].VersionID;
                                        string Ver_label = parentProfile.Versions[1].VersionLabel;

                                        if (Ver_ID != newVersion.VersionID)
                                        {
                                            _logger.LogDebugMessage(LogLevel.Information,"Removing version ID = {0}, Label = {1}", Ver_ID, Ver_label);
                                            parentProfile.Versions[1].Delete();
                                        }

                                        // If the count has not dropped since the start of this
                                        // pass, nothing was deleted on it. This also happens when the
                                        // first entry is the new version itself, which is skipped.
                                        // Breaking here is what stops the loop from spinning
                                        // forever on the same entry.
                                        if (originalVersionCount == parentProfile.Versions.Count)
                                        {
                                            _logger.LogDebugMessage(LogLevel.Error, "Unable to delete previous version ({0}:{1}) of document {2}",
                                                Ver_ID, Ver_label, parent_document);
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                _logger.LogDebugMessage(LogLevel.Information,"Attaching document as new version to document {0}", parent_document);

                                // Makes the same call as replace mode, but here no earlier version
                                // is touched.
                                newVersion = parentProfile.CreateVersionFromFile(1,
                                   document_path, author_id, typeist_id, "", version_comments);
                            }

                            // A non-zero error code sets the message in both modes, including
                            // replace mode, where deletions may already have run.
                            if (parentProfile.ErrCode != ERROR_CODE_SUCCESS)
                            {
                                errorMessage = parentProfile.ErrText;
                            }
                        }

                        // The profile is released before the result is examined, so the DocNumber
                        // read below comes from a released profile.
                        parentProfile.ReleaseDoc();

                        if (newVersion != null)
                        {
                            // The record id is the parent's document number, trimmed and
                            // lower-cased, not the new version's id. For example, DocNumber 12345
                            // gives "12345".
                            profiled_record_id = parentProfile.DocNumber.ToString().Trim().ToLower();
                            success = true;
                        }
                        else
                        {
                            LogUserErrorMessage(errorMessage);
                            success = false;
                        }

                    }
                }

                #endregion

                return success;
            }
            catch (Exception db)
            {
                _logger.LogException(LogLevel.Critical, db);
                return false;
            }
        }

        /// <summary>
        /// Fetches a folder or file part by profile number through the PCD document interface and
        /// reads its PD_ACTIVE_STATUS. A failed fetch or any exception returns false, which
        /// UploadDocument reads as not closed, so the upload continues.
        /// </summary>
        private bool IsClosedFilePart(int profile_number)
        {
            try
            {
                PCDClientV5.PCDDocObject fileObject = new PCDClientV5.PCDDocObject();
                // The DST copied from the library's application ties this PCD object to the
                // current login.
                fileObject.SetDST(_currentLibrary.Application.DST);

                // An unknown object type is only logged. The fetch is still attempted, and if it
                // fails, that failure returns false.
                if (fileObject.SetObjectType("PD_FILE_PART_PROF") != ERROR_CODE_SUCCESS)
                {
                    _logger.LogDebugMessage(LogLevel.Warning, "Skipping file part closed check, object type 'PD_FILE_PART_PROF' does not exist");
                }

                fileObject.SetProperty(PROPERTY_TARGET_LIBRARY, _currentLibraryName);
                fileObject.SetProperty(PROPERTY_OBJECT_IDENTIFIER, profile_number);
                // PD_ACTIVE_STATUS is set to "[Return]" before Fetch, and its value is read back
                // with GetReturnProperty afterwards.
                fileObject.SetProperty("PD_ACTIVE_STATUS", "[Return]");

                _logger.LogDebugMessage(LogLevel.Information, $"Fetching folder profile {profile_number}");


                if (fileObject.Fetch() != ERROR_CODE_SUCCESS)
                {
                    _logger.LogDebugMessage(LogLevel.Critical, 
                        $"Fetch profile failed. Error = [{fileObject.ErrNumber}] {fileObject.ErrDescription}");
                    return false;
                }


                object status = fileObject.GetReturnProperty("PD_ACTIVE_STATUS");

                _logger.LogDebugMessage(LogLevel.Information, $"{"PD_ACTIVE_STATUS"} = '{status}'");

                // RecordsManagementUtil decides which status values mean closed; this method only
                // passes it the raw value.
                if (RecordsManagementUtil.IsFilePartStatusClosed(status))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                _logger.LogException(LogLevel.Critical, ex);
            }

            return false;
        }

        /// <summary>
        /// Looks up a file part by its file part number with an RMSEARCH search in the current
        /// library, rather than by profile number. Only the file-part-number field is searched, and
        /// closed files are included. No matching row, a failed Execute or an exception gives
        /// false.
        /// </summary>
        public bool IsClosedFilePart(string file_part_number)
        {
            try
            {
                PCDClientV5.PCDSearch search = new PCDClientV5.PCDSearch()
                {
                    // Handle DST for Login
                    // Set the DST value on the object
                };

                search.SetDST(_currentLibrary.Application.DST);

                if (search.SetSearchObject("RMSEARCH") != ERROR_CODE_SUCCESS)
                {
                    _logger.LogDebugMessage(LogLevel.Warning, "Skipping file part closed check, object type 'RMSEARCH' does not exist");
                }

                search.AddSearchLib(_currentLibraryName);
                search.AddSearchCriteria("%FILE_SEARCH_VALUE", file_part_number);
                search.AddSearchCriteria("%FIND_IN_FILEPTNO", "Y");
                search.AddSearchCriteria("%FIND_IN_FILENAME", "N");
                search.AddSearchCriteria("%FIND_IN_PARTNAME", "N");
                search.AddSearchCriteria("%FIND_IN_CATEGORY", "N");
                search.AddSearchCriteria("%CLOSED_FILES", "Y");
                search.AddReturnProperty("PD_ACTIVE_STATUS");

                _logger.LogDebugMessage(LogLevel.Information, "Searching for file part " + file_part_number);


                if (search.Execute() != ERROR_CODE_SUCCESS)
                {
                    _logger.LogDebugMessage(LogLevel.Critical, $"Fetch profile failed. Error = [{search.ErrNumber}] {search.ErrDescription}");

                    return false;
                }

                // The finally block releases the result set even when the loop returns on its
                // first row, so at most one row is ever read.
                try
                {
                    while (search.NextRow() == RETURN_CODE_SUCCESS)
                    {
                        object status = search.GetPropertyValue("PD_ACTIVE_STATUS");

                        _logger.LogDebugMessage(LogLevel.Information, $"{"PD_ACTIVE_STATUS"} = '{status}'");

                        // Only process the first match
                        return RecordsManagementUtil.IsFilePartStatusClosed(status);
                    }
                }
                finally
                {
                    search.ReleaseResults();
                }
            }
            catch (Exception ex)
            {
                _logger.LogException(LogLevel.Critical, ex);
            }

            return false;
        }

        /// <summary>
        /// Uploads the supplied file as the specified document into eDocs DM
        /// </summary>
        /// <param name="document_path"></param>
        /// <param name="upload_options"></param>
        /// <returns></returns>
        public bool UploadDocument(string document_path, UploadDocumentOptions upload_options, out string profiled_record_id)
        {
            // Declared outside the try so that the finally block can drop the reference on every
            // exit.
            DOCSObjectsV5.IProfile sessionDocumentProfile = null;
            DOCSObjectsV5.TrusteeCollection trustees;

            // Note that the destination can be a file part (project) or paper doc record (folder)
            DOCSObjectsV5.IProject csProject;

            // A value of 0 means no parent folder; ParentFolder is parsed into it only when given.
            int parentDocumentNo = 0;

            // Each failed validation clears this flag, and once it is false every later stage is
            // skipped and the method returns false.
            bool importFile = true;

            profiled_record_id = "";

            try
            {
                _logger.LogDebugMessage(LogLevel.Information, "Uploading document");

                // Validate to make sure a application ID of ACROBAT does not upload a image file
                if (upload_options.ApplicationId.Equals(ACROBAT_FORMAT_NAME, StringComparison.CurrentCultureIgnoreCase) &&
                            !Path.GetExtension(document_path).Equals(EXTENSION_PDF, StringComparison.CurrentCultureIgnoreCase))
                {
                    // The message names ACROBAT_FORMAT_NAME rather than the value passed. A null
                    // ApplicationId throws NullReferenceException in Equals above, and the outer
                    // catch then returns false.
                    LogUserErrorMessage("{0} is not a PDF and Application ID is set to '{1}'", document_path, ACROBAT_FORMAT_NAME);
                    importFile = false;
                }

                // Stays null when neither ProfileForm nor ApplicationId is given, so in that case
                // the user callback receives a null message.
                string errorMessage = null;

                if (importFile)
                {
                    #region Get Profile

                    // Select Profile Form
                    if (!string.IsNullOrEmpty(upload_options.ProfileForm))
                    {
                        _logger.LogDebugMessage(LogLevel.Information, "Selecting Profile Form for DOCS Profile_Form = {0}", upload_options.ProfileForm);

                        // A named profile form takes precedence over the application id, in the
                        // same order GetProfileFormColumns uses.
                        sessionDocumentProfile = _currentLibrary.CreateProfile(upload_options.ProfileForm);

                        if (sessionDocumentProfile == null)
                        {
                            errorMessage = string.Format("Invalid Profile Name = {0}", upload_options.ProfileForm);
                        }
                    }
                    else if (!string.IsNullOrEmpty(upload_options.ApplicationId))
                    {
                        _logger.LogDebugMessage(LogLevel.Information, "Selecting Profile Form for DOCS Application_ID = {0}", upload_options.ApplicationId);

                        sessionDocumentProfile = _currentLibrary.SelectProfileForm(0, upload_options.ApplicationId);

                        if (sessionDocumentProfile == null)
                        {
                            errorMessage = string.Format("Unable To Select Profile Form From DOCS Application ID = {0}", upload_options.ApplicationId);
                        }
                    }

                    if (sessionDocumentProfile == null)
                    {
                        LogUserErrorMessage(errorMessage);
                        importFile = false;
                    }

                    #endregion

                    if (importFile)
                    {
                        #region Setup Profile

                        // Defaults are applied in their own try, so a failure here is logged and
                        // the upload continues with whatever values the profile already holds.
                        try
                        {
                            _logger.LogDebugMessage(LogLevel.Information, "Selected Profile name = {0}", sessionDocumentProfile.FormName);

                            sessionDocumentProfile.Columns.SetColumnDefaults();


                            _logger.LogDebugMessage(LogLevel.Information, "Profile form defaults applied");

                            _logger.LogDebugMessage(LogLevel.Information, "Profile column count = {0}", sessionDocumentProfile.Columns.Count);
                        }
                        catch (Exception ex)
                        {
                            _logger.LogException(LogLevel.Critical, ex);
                            
                        }

                        _logger.LogDebugMessage(LogLevel.Information, "Setting profile form system and user defined attributes");

                        #region System Attributes

                        // Writes into the caller's options object, so the caller sees the default
                        // afterwards. For example, C:\scan\inv-42.pdf gives the DocumentName
                        // inv-42.
                        if (string.IsNullOrEmpty(upload_options.DocumentName))
                        {
                            upload_options.DocumentName = Path.GetFileNameWithoutExtension(document_path);
                        }


                        _logger.LogDebugMessage(LogLevel.Information, "Setting {0} = {1}", PROPERTY_DOCNAME, upload_options.DocumentName);
                        sessionDocumentProfile.Columns[PROPERTY_DOCNAME].Value = upload_options.DocumentName;

                        // A blank author falls back to the logged-in user and is written back into
                        // the options. The column is skipped only when both are blank.
                        upload_options.AuthorId = string.IsNullOrEmpty(upload_options.AuthorId) ? _currentUser : upload_options.AuthorId;

                        if (!string.IsNullOrEmpty(upload_options.AuthorId))
                        {
                            _logger.LogDebugMessage(LogLevel.Information, "Setting profile column {0} = {1}", PROPERTY_AUTHOR_ID, upload_options.AuthorId);
                            sessionDocumentProfile.Columns[PROPERTY_AUTHOR_ID].Value = upload_options.AuthorId;
                        }

                        if (!string.IsNullOrEmpty(upload_options.ApplicationId))
                        {
                            _logger.LogDebugMessage(LogLevel.Information, "Setting profile column {0} = {1}", PROPERTY_APP_ID, upload_options.ApplicationId);
                            sessionDocumentProfile.Columns[PROPERTY_APP_ID].Value = upload_options.ApplicationId;
                        }

                        if (!string.IsNullOrEmpty(upload_options.TypeId))
                        {
                            _logger.LogDebugMessage(LogLevel.Information, "Setting profile column {0} = {1}", PROPERTY_TYPE_ID, upload_options.TypeId);
                            sessionDocumentProfile.Columns[PROPERTY_TYPE_ID].Value = upload_options.TypeId;
                        }

                        if (!string.IsNullOrEmpty(upload_options.TypistId))
                        {
                            _logger.LogDebugMessage(LogLevel.Information, "Setting profile column {0} = {1}", PROPERTY_TYPIST_ID, upload_options.TypistId);
                            sessionDocumentProfile.Columns[PROPERTY_TYPIST_ID].Value = upload_options.TypistId;
                        }

                        if (!string.IsNullOrEmpty(upload_options.StorageId))
                        {
                            _logger.LogDebugMessage(LogLevel.Information, "Setting profile column {0} = {1}", PROPERTY_STORAGE, upload_options.StorageId);
                            sessionDocumentProfile.Columns[PROPERTY_STORAGE].Value = upload_options.StorageId;
                        }

                        #endregion

                        #region User Defined Attributes

                        // Filter out profile columns that will be processed after first save
                        var preSaveProfileColumns = upload_options.ColumnValues.Where(field => !POST_SAVE_COLUMNS.Any(i => string.Equals(field.Name, i, StringComparison.CurrentCultureIgnoreCase)));

                        // Names listed in POST_SAVE_COLUMNS, matched ignoring case, are held back
                        // until the document exists; a value for pd_barcode lands in this set, and
                        // any other name lands in the pre-save set. Both are deferred LINQ queries
                        // that are re-evaluated each time they are enumerated.
                        var postSaveProfileColumns = upload_options.ColumnValues.Where(field => POST_SAVE_COLUMNS.Any(i => string.Equals(field.Name, i, StringComparison.CurrentCultureIgnoreCase)));

                        if (preSaveProfileColumns.Any())
                        {
                            _logger.LogDebugMessage(LogLevel.Information, "Setting profile columns before save");

                            SetProfileColumns(sessionDocumentProfile, preSaveProfileColumns);
                        }

                        #endregion

                        #region Set Parent Folder

                        // ParentFolder must be an integer string. Anything else throws
                        // FormatException, and the outer catch ends the upload with false.
                        if (!string.IsNullOrEmpty(upload_options.ParentFolder))
                        {
                            parentDocumentNo = int.Parse(upload_options.ParentFolder);
                        }

                        if (parentDocumentNo != 0)
                        {
                            _logger.LogDebugMessage(LogLevel.Information, "Creating a project (i.e.Folder) object for Parent Folder Number = {0}", parentDocumentNo);

                            // The project is fetched before the closed check. A closed part stops
                            // the upload before anything is saved, so there is nothing to release.
                            csProject = _currentLibrary.GetProject(parentDocumentNo);

                            if (IsClosedFilePart(parentDocumentNo))
                            {
                                _logger.LogDebugMessage(LogLevel.Critical,"Cannot add document to a closed file part.");
                                LogUserErrorMessage("Cannot add document to a closed file part.");
                                return false;
                            }

                            _logger.LogDebugMessage(LogLevel.Information, "Setting parent as project/folder name = ", csProject.Name);

                            // The folder goes into ParentProjects before Save, so the link is part
                            // of the first save.
                            sessionDocumentProfile.ParentProjects.Add(csProject);
                        }

                        #endregion

                        #region Set Security

                        // Restricted security is switched on when defaults are inherited or
                        // explicit trustees are given. With neither, DEFAULT_RIGHTS keeps the form
                        // default.
                        if (upload_options.InheritDefaultTrustees || upload_options.DocumentTrustees.Any())
                        {
                            /* 
                                From Help:
                                By default, newly created documents in eDOCS will not have restricted visibility
                                set - anyone will be able to see them. It is possible to override the default 
                                visibility settings, and the document specific permissions will overrule any
                                container specific permissions that may be applied later.
                                See also: 
                                Tutorial: Setup Dynamic Visibility For A New Document
                                Define_-_Set_Dynamic_Visibility_3838130
                             */

                            _logger.LogDebugMessage(LogLevel.Information, "Enabling restricted security on this document profile");

                            sessionDocumentProfile.Columns[PROPERTY_DEFAULT_RIGHTS].Value = "1";

                            if (upload_options.DocumentTrustees.Any())
                            {
                                _logger.LogDebugMessage(LogLevel.Information, "Instantiating trustees object from profile");

                                trustees = sessionDocumentProfile.Trustees;

                                // Each entry must use the name||type||rights layout.
                                // SetDocumentTrustees logs and skips malformed entries and
                                // swallows its own exceptions, so a bad entry does not stop the
                                // upload.
                                SetDocumentTrustees(trustees, upload_options.DocumentTrustees.ToArray());
                            }
                        }

                        #endregion

                        #endregion

                        #region Save Profile

                        _logger.LogDebugMessage(LogLevel.Information, "Saving Profile");

                        // When Save(0) returns true, the version steps below run. When it returns
                        // false they are skipped, and the CurrentVersion check further down
                        // decides the outcome.
                        if (sessionDocumentProfile.Save(0))
                        {
                            // Get current version
                            _logger.LogDebugMessage(LogLevel.Information, "Attempting to get current version as IVersion3");
                            // The IVersion3 indexer called with Type.Missing gives the version's
                            // local file path. The source file is copied over that path and then
                            // uploaded.
                            DOCSObjectsV5.IVersion3 versionBin = (DOCSObjectsV5.IVersion3)sessionDocumentProfile.CurrentVersion;
                            _logger.LogDebugMessage(LogLevel.Information, $"Version: ID={versionBin.VersionID}, FilePath='{versionBin.FilePath}', LocalFile='{versionBin[System.Type.Missing]}'");

                            // Abort if lock failed
                            _logger.LogDebugMessage(LogLevel.Information, "Attempting to lock the version for edit");
                            // A failed lock is only logged; the copy and upload still go ahead.
                            if (!versionBin.LockVersionForEdit(0))
                            {
                                _logger.LogDebugMessage(LogLevel.Critical, "Failed to lock version for edit");
                            }

                            // Copy file
                            try
                            {
                            
                                _logger.LogDebugMessage(LogLevel.Information, "Copying source file '" + document_path + "' to local file '" + versionBin[System.Type.Missing] + "' for upload");
                                // Overwrite is true, so any file already at the version's local
                                // path is replaced.
                                File.Copy(document_path, versionBin[System.Type.Missing], true);
                            }
                            catch (Exception db)
                            {
                                _logger.LogException(LogLevel.Critical, db);
                                _logger.LogDebugMessage(LogLevel.Error, "File Copy Failed. The Hummingbird NFS Maestro Server may not be started on the DM Server.");

                                errorMessage = "File Copy Failed. The Hummingbird NFS Maestro Server may not be started on the DM Server.";

                                // The version is unlocked and the document released before
                                // returning. The error message set above is not returned to the
                                // caller.
                                versionBin.UnlockVersion(0);
                                sessionDocumentProfile.ReleaseDoc();
                                return false;
                            }

                            // Upload file          
                            _logger.LogDebugMessage(LogLevel.Information, "Uploading local file");
                            // The upload runs while the version is locked, and the unlock follows
                            // straight after it.
                            versionBin.UploadFile(null);

                            // Ensure version is unlocked
                            _logger.LogDebugMessage(LogLevel.Information, "Unlocking version");
                            versionBin.UnlockVersion(0);

                            // Set any pre-save columns flagged as post-save, eg TYPIST
                            if (postSaveProfileColumns.Any() && !SetProfileColumnsAfterSave(upload_options.ProfileForm, sessionDocumentProfile.DocNumber, postSaveProfileColumns, out errorMessage))
                            {
                                // A failed post-save update ends the upload with false, even
                                // though the document was already saved and its file uploaded.
                                return false;
                            }

                            // TYPIST_ID is written a second time after the save, in a new edit
                            // that is saved only when SelectForEdit returns RETURN_CODE_SUCCESS.
                            if (!string.IsNullOrEmpty(upload_options.TypistId))
                            {
                                _logger.LogDebugMessage(LogLevel.Information, "Selecting for edit");

                                if (sessionDocumentProfile.SelectForEdit(32) == RETURN_CODE_SUCCESS)
                                {
                                    _logger.LogDebugMessage(LogLevel.Information, "Setting profile column {0} = {1}", PROPERTY_TYPIST_ID, upload_options.TypistId);
                                    sessionDocumentProfile.Columns[PROPERTY_TYPIST_ID].Value = upload_options.TypistId;

                                    _logger.LogDebugMessage(LogLevel.Information, "Saving changes to profile");

                                    sessionDocumentProfile.Save(0);
                                }
                            }

                            // Release document in clean manner
                            _logger.LogDebugMessage(LogLevel.Information, "Releasing Document");
                            sessionDocumentProfile.ReleaseDoc();
                        }

                        // Get the appropiate error message from the eDOCS DM client on failure (if any)
                        if (sessionDocumentProfile.CurrentVersion == null)
                        {
                            // A null CurrentVersion is taken as a failed save. The profile's
                            // ErrText is logged and the method ends with false.
                            errorMessage = sessionDocumentProfile.ErrText;

                            _logger.LogDebugMessage(LogLevel.Error, "Error in UploadDocument: {0}", errorMessage);
                        }
                        else
                        {
                            // Return the profile DOC_ID
                            profiled_record_id = sessionDocumentProfile.DocNumber.ToString();
                            // The id is the raw DocNumber text, without the trimming and
                            // lower-casing that AddVersion applies.
                            return true;
                        }

                        #endregion
                    }
                }
                return false;
            }
            catch (Exception db)
            {
                _logger.LogException(LogLevel.Critical, db);

                profiled_record_id = "";

                return false;
            }
            finally
            {
                sessionDocumentProfile = null;
            }
       }

        /// <summary>
        /// Set the profile's column values
        /// </summary>
        /// <param name="document_profile"></param>
        /// <param name="profile_columns"></param>
        private void SetProfileColumns(DOCSObjectsV5.IProfile document_profile, IEnumerable<ProfileColumnValue> profile_columns)
        {
            // Writes each non-empty value to the column of the same name; null or empty values are
            // skipped, leaving the form default. Exceptions are not caught here, so a value that
            // cannot be converted ends UploadDocument in its outer catch.
            foreach (ProfileColumnValue columnValue in profile_columns)
            {
                string value = columnValue.Value;

                // Only set column with a value
                if (!string.IsNullOrEmpty(value))
                {
                    // Check boolean fields and convert to 0 or 1
                    switch (columnValue.Type.ToUpper())
                    {
                        // Convert.ToBoolean accepts only True or False, in any case and with
                        // surrounding spaces. For example, "true" becomes "1", while "1" or "yes"
                        // throws FormatException.
                        case FIELD_TYPE_BOOLEAN:
                            value = Convert.ToBoolean(value) ? "1" : "0";
                            break;

                        case FIELD_TYPE_DATE:
                            _logger.LogDebugMessage(LogLevel.Information, "Date before formatting: {0}", value);

                            // SDK API requires date to be like : mm-dd-yyyy OR dd-mm-yyyy depending on what is set
                            // in DM Enterprise Studio:
                            // date format setting
                            if (CommonFunctions.StringContainsRegex(value, @"^\d{2}/\d{2}/(\d{4}|\d{2})$", true))
                            {
                                // A value of two digits, slash, two digits, slash, then four or
                                // two digits is reordered so the last group comes first. For
                                // example, AA/BB/CCCC becomes CCCC-BB-AA. Values of any other
                                // shape reach Convert.ToDateTime unchanged.
                                value = CommonFunctions.ReplaceRegEx(value, @"^(\d{2})/(\d{2})/(\d{4}|\d{2})$", "$3-$2-$1", true);
                            }

                            // Parsing uses the current culture, and ToString() writes the date
                            // back in that culture's general format with a time part, so the text
                            // stored in the column depends on the culture.
                            value = Convert.ToDateTime(value).ToString();
                            break;
                    }

                    _logger.LogDebugMessage(LogLevel.Information, "Setting profile column '" + columnValue.Name + "' = '" + value + "'");

                    document_profile.Columns[columnValue.Name].Value = value;
                }
            }
        }

        /// <summary>
        /// Passes the columns to the service connector, identified by the profile form name and the
        /// new document number. If the connector is not connected, it first connects with the
        /// stored library name, user and password. Returns false with the connector's message if
        /// connecting fails, and with the exception text if anything throws.
        /// </summary>
        private bool SetProfileColumnsAfterSave(string profile_name, int doc_number, IEnumerable<ProfileColumnValue> profile_columns, out string error_message)
        {
            error_message = "";

            try
            {
                PCDClient5 serviceConnector = GetServiceConnector();

                // Connect if not coonected
                if (!serviceConnector.IsConnected &&
                    !serviceConnector.Connect(_currentLibraryName, _currentUser, _currentPassword, out error_message))
                {
                    return false;
                }

                serviceConnector.SetProfileColumnsAfterSave(profile_name, doc_number, profile_columns);

                return true;

            }
            catch (Exception db)
            {
                _logger.LogException(LogLevel.Critical, db);

                error_message = db.Message;

                return false;
            }
        }

        /// <summary>
        /// Creates the connector once per instance and returns the same object afterwards;
        /// Disconnect does not clear it.
        /// </summary>
        private PCDClient5 GetServiceConnector()
        {
            if (_serviceConnector == null)
            {
                _logger.LogDebugMessage(LogLevel.Information, "Creating PCDClient5");

                _serviceConnector = new PCDClient5(_logger);
            }

            return _serviceConnector;
        }

        /// <summary>
        /// Parses entries of the form name||type||rights inside one BeginEdit and FinishEdit(true)
        /// pair. For example, "TEAM||G||13" adds group TEAM with rights 13, and "USER1||p||1" adds
        /// a person because the type is compared ignoring case. An exception such as non-numeric
        /// rights is logged and swallowed, skipping the remaining entries and FinishEdit.
        /// </summary>
        private void SetDocumentTrustees(DOCSObjectsV5.TrusteeCollection trustees_collection, string[] document_trustees)
        {
            try
            {
                _logger.LogDebugMessage(LogLevel.Information, "Begin editing trustees object");

                trustees_collection.BeginEdit();

                _logger.LogDebugMessage(LogLevel.Information, "Parsing document security values");

                for (int iLoop = 0; iLoop < document_trustees.Length; iLoop++)
                {
                    _logger.LogDebugMessage(LogLevel.Information, "Trustee index = {0}", iLoop + 1);

                    // Splitting on "||" with no options keeps empty parts, so an entry needs
                    // exactly two separators. "A||P" and "A||P||1||x" are logged and skipped. A
                    // joined string "A||P||1|||B||G||3" splits into six parts and is skipped too.
                    string[] trusteeSettings = document_trustees[iLoop].Split(new string[] { "||" }, StringSplitOptions.None);

                    if (trusteeSettings.Length == 3)
                    {
                        string trusteeName = trusteeSettings[0];
                        string trusteeType = trusteeSettings[1];
                        int trusteeSecurity = int.Parse(trusteeSettings[2]);

                        if (trusteeType.Equals(PERSON_TYPE_ID, StringComparison.CurrentCultureIgnoreCase))
                        {
                            _logger.LogDebugMessage(LogLevel.Information, "Applying person trustee name = {0}, rights = {1}", trusteeName, trusteeSecurity);
                            trustees_collection.AddPerson(trusteeName, trusteeSecurity);
                        }
                        else
                        {
                            _logger.LogDebugMessage(LogLevel.Information, "Applying group trustee name = {0}, rights = {1}", trusteeName, trusteeSecurity);
                            trustees_collection.AddGroup(trusteeName, trusteeSecurity);
                        }

                        _logger.LogDebugMessage(LogLevel.Information, "Processing next trustee");
                    }
                    else
                    {
                        _logger.LogDebugMessage(LogLevel.Critical, "Invalid document security parameters, should be in format DMADMIN||P||1|||TEST GROUP||G|3");
                    }
                }

                _logger.LogDebugMessage(LogLevel.Information, "Finish up editing the trustees object");

                trustees_collection.FinishEdit(true);

            }
            catch (Exception db)
            {
                _logger.LogException(LogLevel.Critical, db);
            }
        }

        /// <summary>
        /// Allows the user to change the eDocs DM Library (which is like a hard switch of the database)
        /// </summary>
        /// <param name="library_name"></param>
        /// <param name="error_message"></param>
        /// <returns></returns>
        public bool SetCurrentLibrary(string library_name, out string error_message)
        {
            // Both library fields are cleared first, so after a failure the client has no current
            // library even if it had one before. An empty name selects the application's primary
            // library; otherwise the first library whose name matches, ignoring case, is used.
            _currentLibrary = null;
            _currentLibraryName = null;

            error_message = null;

            try
            {
                // If no specific library passed then use the logged in default
                if (string.IsNullOrEmpty(library_name))
                {
                    _logger.LogDebugMessage(LogLevel.Information, "Using primary library " + _eDocsApplication.PrimaryLibrary?.Name.ToUpper());
                    _currentLibrary = _eDocsApplication.PrimaryLibrary;
                }
                else
                {
                    _logger.LogDebugMessage(LogLevel.Information, "Selecting library " + library_name?.ToUpper());

                    // FirstOrDefault stops at the first match, so the warning-level log inside
                    // lists only the libraries examined up to and including the match.
                    _currentLibrary = _eDocsApplication.Libraries
                        .Cast<DOCSObjectsV5.ILibrary>()
                        .FirstOrDefault(i =>
                        {
                            _logger.LogDebugMessage(LogLevel.Warning, "Library Name = " + i.Name);

                            return i.Name.Equals(library_name, StringComparison.CurrentCultureIgnoreCase);
                        });
                }

                if (_currentLibrary == null)
                {
                    _logger.LogDebugMessage(LogLevel.Critical, "Could not find library " + library_name?.ToUpper());
                    error_message = "Could not find library " + library_name?.ToUpper();
                    return false;
                }

                // Stores the name as passed. After a primary-library selection this is the empty
                // or null input, not the primary library's name.
                _currentLibraryName = library_name;

                return true;
            }
            catch (Exception db)
            {
                _logger.LogException(LogLevel.Critical, db);
                error_message = "Set current library failed - " + db.Message;

                return false;
            }
        }

        /// <summary>
        /// Add relationship from the given docNo to the related_to docNo
        /// </summary>
        /// <param name="document_number"></param>
        /// <param name="related_to"></param>
        /// <returns></returns>
        public bool AddDocumentRelationship(int document_number, int related_to)
        {
            // Loads both profiles by number, puts the target into a new DocProfiles collection and
            // calls AddToRelated with the related profile. Any exception returns false, and the
            // finally block only drops the local references.
            DOCSObjectsV5.DocProfiles documentProfiles;
            DOCSObjectsV5.IProfile targetProfile, relatedProfile;

            try
            {
                _logger.LogDebugMessage(LogLevel.Information, "Creating new document profiles");

                documentProfiles = new DOCSObjectsV5.DocProfiles() as DOCSObjectsV5.DocProfiles;

                // Get the target profile
                _logger.LogDebugMessage(LogLevel.Information, "Fetching target profile {0}", document_number);

                targetProfile = _currentLibrary.GetProfile(document_number);

                // Get the related (to) profile
                _logger.LogDebugMessage(LogLevel.Information,"Fetching related profile {0}", related_to);

                relatedProfile = _currentLibrary.GetProfile(related_to);

                _logger.LogDebugMessage(LogLevel.Information, "Adding related document: {0}", related_to);

                // Add targets as related to the source
                documentProfiles.Add(targetProfile);

                _logger.LogDebugMessage(LogLevel.Information,"Creating new document profiles");
                documentProfiles.AddToRelated(relatedProfile);

                return true;
            }
            catch (Exception db)
            {
                _logger.LogException(LogLevel.Critical, db);
                return false;
            }
            finally
            {
                documentProfiles = null;
                targetProfile = null;
                relatedProfile = null;
            }
        }

        /// <summary>
        /// Shows Quick Retrieve, then the version chooser for the first selected document,
        /// downloads that version and copies its file into import_folder under the same file name.
        /// All three out values stay empty unless the whole chain succeeds.
        /// </summary>
        public EdocsResult OpenFile(string import_folder, out string file_name, out string record_id, out string document_name)
        {
            file_name = "";
            record_id = "";
            document_name = "";

            try
            {
                _logger.LogDebugMessage(LogLevel.Information, "Intialising Quick Retrieve form");

                // Intialise the Quick Retrieve Form
                DOCSObjectsV5.QuickRetrieve csQuickRetrieve = new DOCSObjectsV5.QuickRetrieve() as DOCSObjectsV5.QuickRetrieve;

                _logger.LogDebugMessage(LogLevel.Information, "Displaying Quick Retrieve form");
                // A result of 0 is treated as cancel and FR_OK continues. Any other non-zero
                // result falls through to the error report at the end of the try.
                DOCSObjectsV5.FormsResults formResult = (DOCSObjectsV5.FormsResults)((DOCSObjectsV5.IQuickRetrieve)csQuickRetrieve).DisplayModal(1);

                // Return of 0 = result unknown for some reason
                if (formResult != 0)
                {
                    // Iff form was selected
                    if (formResult == DOCSObjectsV5.FormsResults.FR_OK)
                    {
                        // Check that form was actually selected
                        if (csQuickRetrieve.SelectedDocuments.Count > 0)
                        {
                            _logger.LogDebugMessage(LogLevel.Information, "Selecting document profile");

                            // SelectedDocuments is indexed from 1, so this is the first selection;
                            // any further selections are ignored.
                            DOCSObjectsV5.IProfile sessionDocumentProfile = csQuickRetrieve.SelectedDocuments[1];

                            _logger.LogDebugMessage(LogLevel.Information, "Attempting to get document version.");

                            DOCSObjectsV5.IVersion docVersion = sessionDocumentProfile.ShowVersionChooserForm(0, "Versions");

                            // Check a document version was selected
                            if (docVersion != null)
                            {
                                _logger.LogDebugMessage(LogLevel.Information,"Attempting to download file from eDocs");

                                // file_name keeps only the file-name part of the version's
                                // FilePath, placed under import_folder. File.Copy overwrites an
                                // existing file of that name.
                                docVersion.DownloadFile(null);

                                _logger.LogDebugMessage(LogLevel.Warning, "Download completed");

                                file_name = Path.Combine(import_folder, Path.GetFileName(docVersion.FilePath));

                                File.Copy(docVersion.FilePath, file_name, true);


                                document_name = sessionDocumentProfile.Name;
                                record_id = sessionDocumentProfile.DocNumber.ToString();
                                _logger.LogDebugMessage(LogLevel.Information,"eDocs DM file imported to {0}", import_folder);

                                return EdocsResult.Success;

                            }
                            else
                            {
                                // User cancelled
                                _logger.LogDebugMessage(LogLevel.Information,"User cancelled version form");
                                return EdocsResult.Cancelled;
                            }

                        }
                        else
                        {
                            // User cancelled
                            _logger.LogDebugMessage(LogLevel.Information,"User cancelled Quick Retrieve form");
                            return EdocsResult.Cancelled;
                        }
                    }
                }
                else
                {
                    // User cancelled
                    _logger.LogDebugMessage(LogLevel.Information,"Quick retrieve form cancelled");
                    return EdocsResult.Cancelled;
                }

                _logger.LogDebugMessage(LogLevel.Critical, "Quick retrieve open file error: ", csQuickRetrieve.ErrText);
                LogUserErrorMessage("Quick retrieve open file error: ", csQuickRetrieve.ErrText);

                return EdocsResult.Error;
            }
            catch (Exception db)
            {
                _logger.LogException(LogLevel.Critical, db);
                LogUserErrorMessage("OpenFile() - " + db.Message);
                return EdocsResult.Error;
            }
        }

        /// <summary>
        /// Adds document_path as a new version of the existing document record_id, either silently
        /// or through the DM new-version form, depending on hide_form. record_id is trimmed and
        /// must parse as an integer; a null or non-numeric value throws and the method returns
        /// Error. It returns Success when a version is made, Error when the profile reports an
        /// error code, and Cancelled when there is neither a version nor an error.
        /// </summary>
        public EdocsResult SaveVersionUsingProfileForm(string document_path, bool hide_form, string record_id, string docname, string profile_form, string application_id, string author_id, string typist_id)
        {
            try
            {
                // Check that the application ID was passed
                if (string.IsNullOrEmpty(application_id))
                {
                    LogUserErrorMessage("Unable to upload document, {0} parameter must have a value (e.g. ACROBAT).", PROPERTY_APP_ID);
                    return EdocsResult.Error;
                }

                // Instantiate new document profile
                _logger.LogDebugMessage(LogLevel.Information, "Retrieving Profile");

                DOCSObjectsV5.IProfile profile = _currentLibrary.GetProfile(int.Parse(record_id.Trim()));

                if (profile == null)
                {
                    LogUserErrorMessage("Profile Form was not selected. Please ensure the PROFILE_NAME and APP_ID parameters have valid values.");
                    return EdocsResult.Error;
                }

                _logger.LogDebugMessage(LogLevel.Information, "Retrieved profile form of document id " , profile.DocNumber);

                // Opens the profile for edit with mode 32, the same mode UploadDocument uses for
                // its post-save typist edit.
                profile.SelectForEdit(32);

                _logger.LogDebugMessage(LogLevel.Information,"Document profile form has been selected for edit");


                DOCSObjectsV5.IVersion version = null;

                // Hide the profile form if set to do so
                if (hide_form)
                {
                    // Hide profile form
                    _logger.LogDebugMessage(LogLevel.Information, 
                        "Creating new version of document - not showing profile form");

                    // hide_form chooses between two CreateVersionFromFile modes; every other
                    // argument is the same in both calls.
                    version = profile.CreateVersionFromFile(3,
                        document_path, author_id, typist_id, System.Type.Missing, System.Type.Missing);
                }
                else
                {
                    // Show profile form
                    _logger.LogDebugMessage(LogLevel.Information, "Creating new version of document - showing profile form");

                    version = profile.CreateVersionFromFile(4,
                        document_path, author_id, typist_id, System.Type.Missing, System.Type.Missing);
                }

                // The profile is released before the result is checked; ErrCode and ErrText are
                // read from it afterwards.
                profile.ReleaseDoc();

                // Check that a version was created succesfully
                if (version != null)
                {
                    _logger.LogDebugMessage(LogLevel.Information, "Create version from file successful");

                    return EdocsResult.Success;
                }
                else
                {
                    // Check for and return any error returned from version create
                    if (profile.ErrCode != ERROR_CODE_SUCCESS)
                    {
                        LogUserErrorMessage("Create new version from file failed! Error = ", profile.ErrText);
                        return EdocsResult.Error;
                    }
                    else
                    {
                        // User cancelled new version form
                        _logger.LogDebugMessage(LogLevel.Information,"User cancelled New Version form");
                        return EdocsResult.Cancelled;
                    }
                }
            }
            catch (Exception db)
            {
                _logger.LogException(LogLevel.Critical, db);
            }

            return EdocsResult.Error;
        }

        /// <summary>
        /// Creates a new document. It picks the form, attaches the parent folder, applies form
        /// defaults, writes system and user-defined columns and optionally shows the profile form.
        /// On OK it saves, copies the file to the version's local path and uploads it. Unlike
        /// UploadDocument it runs no closed-file-part check, adds no trustees and writes no
        /// post-save columns.
        /// </summary>
        public EdocsResult SaveDocumentUsingProfileForm(
            string document_path, bool hide_form, string parent_id, string docname, string profile_form, string application_id, string author_id, 
            string type_id, string typist_id, string storage, IEnumerable<(string, string)> user_defined_fields, out string profiled_record_id)
        {
            profiled_record_id = "";

            try
            {
                // Check that the application id was passed
                if (string.IsNullOrEmpty(application_id))
                {
                    LogUserErrorMessage("Unable to upload document, {0} parameter must have a value (e.g. ACROBAT).", PROPERTY_APP_ID);
                    return EdocsResult.Error;
                }

                // Instantiate new document profile
                DOCSObjectsV5.IProfile sessionDocumentProfile = null;

                // Create from profile form specified
                if (string.IsNullOrEmpty(profile_form))
                {
                    // Select the profile form
                    _logger.LogDebugMessage(LogLevel.Information, "Selecting Profile Form for DOCS Application_ID = {0}", application_id);

                    // Without a form name, the form is selected from the application id with mode
                    // 4; with a name, CreateProfile is used directly.
                    sessionDocumentProfile = _currentLibrary.SelectProfileForm(4, application_id);
                }
                else
                {
                    // Use the profile form specified
                    _logger.LogDebugMessage(LogLevel.Information, "Creating Profile Form using DOCS Profile_Form = {0}", profile_form);

                    sessionDocumentProfile = _currentLibrary.CreateProfile(profile_form);
                }

                if (sessionDocumentProfile == null)
                {
                    LogUserErrorMessage("Profile Form was not selected. Please ensure the PROFILE_NAME and APP_ID parameters have valid values.");
                    return EdocsResult.Error;
                }

                if (!string.IsNullOrEmpty(parent_id))
                {
                    _logger.LogDebugMessage(LogLevel.Information,"Creating a project (i.e.Folder) object for Folder ID = {0}", parent_id);

                    DOCSObjectsV5.IProject csProject = _currentLibrary.GetProject(int.Parse(parent_id));

                    _logger.LogDebugMessage(LogLevel.Information,"Setting parent project/folder. Name = {0}", csProject.Name);

                    // The parent is attached before SetColumnDefaults runs.
                    sessionDocumentProfile.ParentProjects.Add(csProject);
                }

                _logger.LogDebugMessage(LogLevel.Information,"Profile form has been selected okay");

                // Defaults are applied before the explicit values below, so each value that is set
                // overrides its default.
                sessionDocumentProfile.Columns.SetColumnDefaults();

                _logger.LogDebugMessage(LogLevel.Information,"Profile form defaults applied");

                //
                // Set System Defined Attributes
                //

                if (!string.IsNullOrEmpty(profile_form) && !string.IsNullOrEmpty(application_id))
                {
                    _logger.LogDebugMessage(LogLevel.Information, "{0} = {1}", PROPERTY_APP_ID, application_id);
                    // APP_ID is written here only when a form name was given; a form chosen from
                    // the application id does not get this write.
                    sessionDocumentProfile.Columns[PROPERTY_APP_ID].Value = application_id;
                }

                _logger.LogDebugMessage(LogLevel.Information, "{0} = {1}", PROPERTY_DOCNAME, docname);
                // DOCNAME is written even when docname is null or empty.
                sessionDocumentProfile.Columns[PROPERTY_DOCNAME].Value = docname;

                if (!string.IsNullOrEmpty(author_id))
                {
                    _logger.LogDebugMessage(LogLevel.Information, "{0} = {1}", PROPERTY_AUTHOR_ID, author_id);
                    sessionDocumentProfile.Columns[PROPERTY_AUTHOR_ID].Value = author_id;
                }

                if (!string.IsNullOrEmpty(typist_id))
                {
                    _logger.LogDebugMessage(LogLevel.Information, "{0} = {1}", PROPERTY_TYPIST_ID, typist_id);
                    sessionDocumentProfile.Columns[PROPERTY_TYPIST_ID].Value = typist_id;
                }

                if (!string.IsNullOrEmpty(type_id))
                {
                    _logger.LogDebugMessage(LogLevel.Information, "{0} = {1}", PROPERTY_TYPE_ID, type_id);
                    sessionDocumentProfile.Columns[PROPERTY_TYPE_ID].Value = type_id;
                }

                if (!string.IsNullOrEmpty(storage))
                {
                    _logger.LogDebugMessage(LogLevel.Information, "{0} = {1}", PROPERTY_STORAGE, storage);
                    sessionDocumentProfile.Columns[PROPERTY_STORAGE].Value = storage;
                }

                // Set User Defined Attributes
                foreach ((string profileFormField, string index) in user_defined_fields)
                {
                    // Each tuple is (column name, value), and pairs with either part empty are
                    // skipped. Values go in as text, without the boolean or date conversion that
                    // SetProfileColumns applies.
                    if (!string.IsNullOrEmpty(profileFormField) && !string.IsNullOrEmpty(index))
                    {
                        _logger.LogDebugMessage(LogLevel.Information, "{0} = {1}", profileFormField, index);
                        sessionDocumentProfile.Columns[profileFormField].Value = index;
                    }
                }

                // Get the forms result
                DOCSObjectsV5.FormsResults formResult;

                // Show profile form if user has chosen to
                if (!hide_form)
                {
                    _logger.LogDebugMessage(LogLevel.Information, "Displaying Profile Form");
                    formResult = (DOCSObjectsV5.FormsResults)sessionDocumentProfile.ShowProfile(1);
                }
                else
                {
                    _logger.LogDebugMessage(LogLevel.Information, "Hiding Profile Form");
                    // Hiding the form counts as an OK press, so the save path runs directly.
                    formResult = DOCSObjectsV5.FormsResults.FR_OK;
                }

                // Saving needs a positive result with the FR_OK bit set. A result of 0 returns
                // Cancelled, and any other result, such as a negative one, falls through to Error
                // at the end.
                _logger.LogDebugMessage(LogLevel.Information, $"Profile Form return value = {formResult}");

                // Save profile only when user selects OK
                if ((int)formResult > 0 && (formResult & DOCSObjectsV5.FormsResults.FR_OK) == DOCSObjectsV5.FormsResults.FR_OK)
                {
                    _logger.LogDebugMessage(LogLevel.Information, "Saving Profile");

                    // A Save that returns false is reported as Cancelled, not as Error.
                    if (!sessionDocumentProfile.Save(0))
                    {
                        _logger.LogDebugMessage(LogLevel.Information,"Profile was aborted");

                        profiled_record_id = "";

                        return EdocsResult.Cancelled;
                    }

                    // Get current version
                    _logger.LogDebugMessage(LogLevel.Information, "Attempting to get current version as IVersion3");
                    DOCSObjectsV5.IVersion3 versionBin = (DOCSObjectsV5.IVersion3)sessionDocumentProfile.CurrentVersion;
                    _logger.LogDebugMessage(LogLevel.Information, $"Version: ID={versionBin.VersionID}, FilePath='{versionBin.FilePath}', LocalFile='{versionBin[System.Type.Missing]}'");

                    // Abort if lock failed
                    _logger.LogDebugMessage(LogLevel.Information, "Attempting to lock the version for edit");
                    // As in UploadDocument, a failed lock is only logged and the copy goes ahead.
                    if (!versionBin.LockVersionForEdit(0))
                    {
                        _logger.LogDebugMessage(LogLevel.Critical, "Failed to lock version for edit");
                    }

                    // Copy file
                    try
                    {
                        _logger.LogDebugMessage(LogLevel.Information, "Copying source file '" + document_path + "' to local file '" + versionBin[System.Type.Missing] + "' for upload");
                        File.Copy(document_path, versionBin[System.Type.Missing], true);
                    }
                    catch (Exception db)
                    {
                        _logger.LogException(LogLevel.Critical, db);
                        _logger.LogDebugMessage(LogLevel.Error, "File Copy Failed. The Hummingbird NFS Maestro Server may not be started on the DM Server.");
                        // The version is unlocked and the document released before returning.
                        versionBin.UnlockVersion(0);
                        sessionDocumentProfile.ReleaseDoc();
                        return EdocsResult.Error;
                    }

                    // Upload file          
                    _logger.LogDebugMessage(LogLevel.Information, "Uploading local file");
                    versionBin.UploadFile(null);

                    // Ensure version is unlocked
                    _logger.LogDebugMessage(LogLevel.Information, "Unlocking version");
                    versionBin.UnlockVersion(0);

                    // Release document in clean manner
                    _logger.LogDebugMessage(LogLevel.Information, "Releasing document");
                    sessionDocumentProfile.ReleaseDoc();

                    _logger.LogDebugMessage(LogLevel.Information, "Saved Document Number = {0}", sessionDocumentProfile.DocNumber);
                    // DocNumber is read after ReleaseDoc, and the id is the raw number as text.
                    profiled_record_id = sessionDocumentProfile.DocNumber.ToString();

                    return EdocsResult.Success;
                }
                else
                {
                    // User cancelled profile form
                    if (formResult == 0)
                    {
                        _logger.LogDebugMessage(LogLevel.Information,"User cancelled profile form");
                        return EdocsResult.Cancelled;
                    }
                }

            }
            catch (Exception db)
            {
                _logger.LogException(LogLevel.Critical, db);
                LogUserErrorMessage("SaveDocumentUsingProfileForm() - " + db.Message);
            }

            return EdocsResult.Error;
        }

        /// <summary>
        /// Lists the names of forms whose Type is 33 or 1, with duplicates removed and order of
        /// first appearance kept. The filter is a case-sensitive substring test: "DEF" keeps
        /// DEF_PROFILE and MY_DEF but not def_profile. Forms are indexed from 1, and the method
        /// returns null on any error.
        /// </summary>
        public string[] GetProfileFormNames(string filter = "")
        {
            string profile_name;
            int profile_type, i;

            List<string> profile_names = new List<string>(0);


            try
            {

                // Get the forms
                for (i = 1; i <= _currentLibrary.Forms.Count; i++)
                {
                    profile_name = _currentLibrary.Forms[i].Name;
                    profile_type = _currentLibrary.Forms[i].Type;

                    if (profile_type == 33 ||
                        profile_type == 1)
                    {
                        // eDOCS DM permissions are not supported

                        // Add the profile form name if... No filter, or no form, or has valid filter
                        if (string.IsNullOrEmpty(filter) ||
                            (!string.IsNullOrEmpty(filter) && profile_name.Contains(filter)))
                        {
                            // Names that differ only in case are kept as separate entries.
                            if (!profile_names.Contains(profile_name))
                            {
                                profile_names.Add(profile_name);
                            }
                        }
                    }
                }

                return profile_names.ToArray();
            }
            catch (Exception db)
            {
                _logger.LogException(LogLevel.Critical, db);
                return null;
            }
        }

        /// <summary>
        /// Opens a fresh profile from the form, runs DoLookup on the named column and reads the
        /// chosen value back from the returned context under the column name. selected_item changes
        /// only on Success. No lookup or an empty choice gives Cancelled, and a missing form name
        /// or unknown form gives Error.
        /// </summary>
        public EdocsResult ShowProfileFormColumnValueLookup(string profile_form_name, string column_name, ref string selected_item)
        {
            try
            {
                if (string.IsNullOrEmpty(profile_form_name))
                {
                    _logger.LogDebugMessage(LogLevel.Information, "No profile form specified.");
                    return EdocsResult.Error;
                }

                // Select the oreivously chosen profile form
                _logger.LogDebugMessage(LogLevel.Information, "Selecting Profile Form = {0}", profile_form_name);

                DOCSObjectsV5.IProfile profile = _currentLibrary.CreateProfile(profile_form_name);

                // Abort if the requested profile form is not available
                if (profile == null)
                {
                    _logger.LogDebugMessage(LogLevel.Information, "Failed to select profile form name = {0}", profile_form_name);
                    return EdocsResult.Error;
                }
                else
                {
                    _logger.LogDebugMessage(LogLevel.Information, "Successfully selected profile form name = {0}", profile_form_name);

                    // get the associated column or null
                    DOCSObjectsV5.IBCCoreCtx documentCoreContext = profile.Columns[column_name].DoLookup(0, 0);

                    if (documentCoreContext == null)
                    {
                        _logger.LogDebugMessage(LogLevel.Information, "No lookup available for column '{0}'", column_name);
                        return EdocsResult.Cancelled;
                    }

                    // The string cast lets null through but throws for a non-string value, which
                    // the catch turns into Error.
                    string lookup = (string)documentCoreContext.GetVariantParam(column_name);

                    if (!string.IsNullOrEmpty(lookup))
                    {
                        selected_item = lookup;
                        return EdocsResult.Success;
                    }
                    else
                    {
                        return EdocsResult.Cancelled;
                    }
                }
            }
            catch (Exception db)
            {
                _logger.LogException(LogLevel.Critical, db);
            }

            return EdocsResult.Error;
        }

        /// <summary>
        /// Offers only the writable columns of the resolved profile, in profile order, in a
        /// choose-from-list dialog. If GetProfileFormColumns fails, the method returns Error
        /// without showing anything; on cancel, selected_text is cleared.
        /// </summary>
        public EdocsResult ShowProfileFormColumnsLookup(Sdk.Client.IContext context, IWin32Window owner, string profile_form, string application_id, ref string selected_text)
        {
            try
            {
                if (GetProfileFormColumns(profile_form, application_id, out List<FieldDetails> profileFormFields))
                {
                    var columnNames = profileFormFields
                        .NonNull()
                        .Where(f => !f.ColumnReadOnly)
                        .Select(f => f.ColumnName)
                        .ToList();

                    _logger.LogDebugMessage(LogLevel.Information, "Showing Choose From List Form");

                    var result = context.FormTools.ShowChooseFromListForm("Choose Profile Form Column", "",
                            columnNames, "", out selected_text, "", owner);

                    _logger.LogDebugMessage(LogLevel.Information, "Choose From List Form closed");

                    if (result == ActionResult.ITEM_SELECTED)
                    {
                        _logger.LogDebugMessage(LogLevel.Information, "User selected item: '" + selected_text + "'");
                        return EdocsResult.Success;
                    }
                    else
                    {
                        selected_text = "";
                        return EdocsResult.Cancelled;
                    }
                }
            }
            catch (Exception db)
            {
                _logger.LogException(LogLevel.Critical, db);
            }

            return EdocsResult.Error;
        }

        /// <summary>
        /// Parents the dialog to the current foreground window by overwriting DefParentWindow,
        /// which then stays in effect until ParentWindow is set again or a new application object
        /// is created. location_name starts empty, and location_id changes only on Success.
        /// </summary>
        public EdocsResult ShowFolderLookup(bool show_documents, out string location_name, ref string location_id)
        {
            location_name = "";

            try
            {
                // Set the parent of the modal
                _eDocsApplication.DefParentWindow = Win32.GetForegroundWindow().ToInt32();

                _logger.LogDebugMessage(LogLevel.Information, "Calling Docs Quick Retrieve Object");

                // Decide folder options
                short docOptions = 1381;

                _logger.LogDebugMessage(LogLevel.Information, "Show Documents = {0}", show_documents);

                if (show_documents)
                {
                    docOptions = 1;
                }

                DOCSObjectsV5.QuickRetrieve docSearch = new DOCSObjectsV5.QuickRetrieve() as DOCSObjectsV5.QuickRetrieve;

                // Success needs FR_OK and at least one selection. FR_OK with nothing selected is
                // reported as Cancelled, the same as closing the dialog.
                if (((DOCSObjectsV5.IQuickRetrieve)docSearch).DisplayModal(docOptions) == (int)DOCSObjectsV5.FormsResults.FR_OK)
                {
                    _logger.LogDebugMessage(LogLevel.Information, "Selected Document Count = {0}", docSearch.SelectedDocuments.Count);

                    if (docSearch.SelectedDocuments.Count > 0)
                    {
                        location_id = docSearch.SelectedDocuments[1].DocNumber.ToString();
                        location_name = docSearch.SelectedDocuments[1].Name;
                        _logger.LogDebugMessage(LogLevel.Information, "User selected item '{0}', No = {1}", location_name, location_id);

                        return EdocsResult.Success;
                    }
                }

                // User cancelled
                return EdocsResult.Cancelled;
            }
            catch (Exception db)
            {
                _logger.LogException(LogLevel.Critical, db);
                return EdocsResult.Error;
            }
        }

        /// <summary>
        /// Shows the Quick Retrieve dialog with its own option value. Both ref values are left as
        /// passed unless the user selects something.
        /// </summary>
        public EdocsResult ShowFilePartLookup(ref string location_name, ref string location_id)
        {
            try
            {
                _logger.LogDebugMessage(LogLevel.Information, "Calling Docs Quick Retrieve Object for File Parts");

                // Allow file parts
                short docOptions = 1345;

                DOCSObjectsV5.QuickRetrieve quickRetrieve = new DOCSObjectsV5.QuickRetrieve() as DOCSObjectsV5.QuickRetrieve;

                // Display form
                if (((DOCSObjectsV5.IQuickRetrieve)quickRetrieve).DisplayModal(docOptions) == (int)DOCSObjectsV5.FormsResults.FR_OK && quickRetrieve.SelectedDocuments.Count > 0)
                {
                    location_id = quickRetrieve.SelectedDocuments[1].DocNumber.ToString();
                    location_name = quickRetrieve.SelectedDocuments[1].Name;

                    _logger.LogDebugMessage(LogLevel.Information, "User selected item '{0}', No = {1}", location_name, location_id);

                    return EdocsResult.Success;
                }

                // User cancelled
                return EdocsResult.Cancelled;
            }
            catch (Exception db)
            {
                _logger.LogException(LogLevel.Critical, db);
                return EdocsResult.Error;
            }
        }

        public EdocsResult ShowTrusteesLookup(string profile_form_name, ref string document_security)
        {
            try
            {
                if (string.IsNullOrEmpty(profile_form_name))
                {
                    _logger.LogDebugMessage(LogLevel.Critical, "Profile form name is required");
                    return EdocsResult.Error;
                }
                else
                {
                    // Select the oreivously chosen profile form                   
                    _logger.LogDebugMessage(LogLevel.Information, "Selecting Profile Form = {0}", profile_form_name);
                    DOCSObjectsV5.IProfile profile = _currentLibrary.CreateProfile(profile_form_name);

                    // Abort if the requested profile form is not available
                    if (profile == null)
                    {
                        _logger.LogDebugMessage(LogLevel.Critical, "Failed to select profile form name = {0}", profile_form_name);
                        return EdocsResult.Error;
                    }
                    else
                    {
                        _logger.LogDebugMessage(LogLevel.Information, "Successfully selected profile form name = {0}", profile_form_name);


                        _logger.LogDebugMessage(LogLevel.Information, "Enabling Restricted Security on this profile");

                        profile.Columns[PROPERTY_DEFAULT_RIGHTS].Value = "1";


                        _logger.LogDebugMessage(LogLevel.Information, "Displaying Access Form");
                        // Only RETURN_CODE_CANCEL counts as cancel; any other return, including a
                        // negative one, goes on to read the trustees.
                        short formResult = profile.ShowAccessForm(true);

                        _logger.LogDebugMessage(LogLevel.Information, "Form Return Value = {0}", formResult);

                        if (formResult == RETURN_CODE_CANCEL)
                        {
                            _logger.LogDebugMessage(LogLevel.Information, "ShowAccessForm cancelled");
                            return EdocsResult.Cancelled;
                        }

                        _logger.LogDebugMessage(LogLevel.Information, "Instantiating Trustee Object from profile");
                        DOCSObjectsV5.TrusteeCollection trustees = profile.Trustees;

                        // A null collection still returns Success, with document_security left
                        // unchanged.
                        if (trustees != null)
                        {
                            _logger.LogDebugMessage(LogLevel.Information, "Trustee indexes = {0}", trustees.Count);

                            List<string> security = new List<string>();

                            for (int i = 1; i <= trustees.Count; i++)
                            {
                                _logger.LogDebugMessage(LogLevel.Information, "Trustee index = {0}", i);

                                string trusteeName = trustees[i].Name;

                                // The rights sum one value per permission: view profile 1, edit
                                // profile 2, view document 4, retrieve 8, edit document 16, copy
                                // 32, delete 64 and control access 128. For example, view profile,
                                // view document and retrieve give 1+4+8 = 13, and all eight give
                                // 255.
                                int trusteeSecurity = 0;
                                string trusteeType;


                                if (trustees[i].IsGroup)
                                {
                                    trusteeType = GROUP_TYPE_ID;
                                }
                                else
                                {
                                    trusteeType = PERSON_TYPE_ID;
                                }

                                _logger.LogDebugMessage(LogLevel.Information, "Trustee Name = {0}, Trustee Type = {1}", trusteeName, trusteeType);

                                if (trustees[i].CanControlAccess)
                                {
                                    _logger.LogDebugMessage(LogLevel.Information, "Can Control Access = Y");
                                    trusteeSecurity = trusteeSecurity + 128;
                                }

                                if (trustees[i].CanCopy)
                                {
                                    _logger.LogDebugMessage(LogLevel.Information, "Can Copy = Y");
                                    trusteeSecurity = trusteeSecurity + 32;
                                }

                                if (trustees[i].CanDelete)
                                {
                                    _logger.LogDebugMessage(LogLevel.Information, "Can Delete = Y");
                                    trusteeSecurity = trusteeSecurity + 64;
                                }

                                if (trustees[i].CanEditDocument)
                                {
                                    _logger.LogDebugMessage(LogLevel.Information, "Can Edit Document = Y");
                                    trusteeSecurity = trusteeSecurity + 16;
                                }

                                if (trustees[i].CanEditProfile)
                                {
                                    _logger.LogDebugMessage(LogLevel.Information, "Can Edit Profile = Y");
                                    trusteeSecurity = trusteeSecurity + 2;
                                }

                                if (trustees[i].CanRetrieve)
                                {
                                    _logger.LogDebugMessage(LogLevel.Information, "Can Retrieve = Y");
                                    trusteeSecurity = trusteeSecurity + 8;
                                }

                                if (trustees[i].CanViewDocument)
                                {
                                    _logger.LogDebugMessage(LogLevel.Information, "Can View Document = Y");
                                    trusteeSecurity = trusteeSecurity + 4;
                                }

                                if (trustees[i].CanViewProfile)
                                {
                                    _logger.LogDebugMessage(LogLevel.Information, "Can View Profile = Y");
                                    trusteeSecurity++;
                                }

                                security.Add($"{trusteeName}||{trusteeType}||{trusteeSecurity}");
                            }

                            // For example, person USER1 with 13 and group TEAM with 255 give
                            // "USER1||P||13|||TEAM||G||255". SetDocumentTrustees parses one
                            // name||type||rights entry at a time, so this string has to be split
                            // on "|||" before it gets there.
                            document_security = string.Join("|||", security.ToArray());

                            _logger.LogDebugMessage(LogLevel.Information, "Trustees = {0}", document_security);
                        }
                    }
                }

                return EdocsResult.Success;
            }
            catch (Exception db)
            {
                _logger.LogException(LogLevel.Critical, db);
                return EdocsResult.Error;
            }
        }

        /// <summary>
        /// Displays a lookup form that allows user to select from available Profile Form templates on current library
        /// </summary>
        /// <param name="context"></param>
        /// <param name="owner"></param>
        /// <param name="selected_text"></param>
        /// <returns></returns>
        public EdocsResult ShowProfileFormLookup(Sdk.Client.IContext context, IWin32Window owner, ref string selected_text)
        {
            // Shows all profile form names with no filter. The current selected_text is passed as
            // the preselected item and then overwritten by the dialog's out value. A cancel is
            // logged at Error level but returned as Cancelled.
            try
            {
                string[] profileForms = GetProfileFormNames().NonNull();

                if (context.FormTools.ShowChooseFromListForm("Choose Profile Form", "", profileForms, selected_text,
                        out selected_text, "", owner) == ActionResult.ITEM_SELECTED)
                {
                    _logger.LogDebugMessage(LogLevel.Information, "User selected text = '" + selected_text + "'");

                    return EdocsResult.Success;
                }
                else
                {
                    _logger.LogDebugMessage(LogLevel.Error, "User cancelled");
                    return EdocsResult.Cancelled;
                }
            }
            catch (Exception db)
            {
                _logger.LogException(LogLevel.Critical, db);
                return EdocsResult.Error;
            }
        }

        #endregion

        #region Private Methods

        private const short
            QR_ONLY_CONTAINERS = 0x20,
            QR_ONLY_PHYS_FILES = 0x100,
            QR_ONLY_ELEC_FILES = 0x40,
            QR_ONLY_HYB_FILES = 0x400;

        /// <summary>
        /// Column names held back from the first save in UploadDocument and written afterwards
        /// through the service connector; matched ignoring case.
        /// </summary>
        private readonly string[] POST_SAVE_COLUMNS = { "PD_BARCODE", "PD_DOC_BARCODE" };

        #endregion
    }
}

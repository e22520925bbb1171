using PriraTor.Connectors.AlraVia.eDocs.Legacy.UI.WinForms;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.UI;
using Interop.DECoreLibV6;
using Interop.DOCSObjectsV6;
using Interop.PCDClientV6;
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.Extensions.Logging;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Application = Interop.DOCSObjectsV6.Application;

namespace PriraTor.Connectors.AlraVia.eDocs.Legacy
{
    /// <summary>
    /// <para>This object exposes the features of the Document Management Object Model (DM OM) so that AlraVia eDOCS DM documents can be added.</para>
    /// <para>The Document Management Object Model (DM OM) allows applications to be built with the ability to manage, retrieve, store, and route documents through an enterprise. Browse the following topics for further Document Management Object Model information:</para>
    /// <ul>
    /// <li>ISE Solutions Component Object Model Information</li>
    /// <li>DM OM Basics</li>
    /// <li>Foundation Objects</li>
    /// </ul>
    /// </summary>
    internal class DMClient6 : IEdocsClient
    {
        #region Object Constants

        private const int ERROR_CODE_SUCCESS = 0;

        private const int RETURN_CODE_SUCCESS = 1;
        private const int RETURN_CODE_CANCEL = 0;
        private const int RETURN_CODE_ERROR = -1;
        private const int RETURN_CODE_ABORT = 2;

        private const string ACROBAT_FORMAT_NAME = "ACROBAT";
        private const string EXTENSION_PDF = ".PDF";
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
        private const string FOLDER_TYPE = "FOLDER";

        private const string DOCUMENT_TYPE = "D";
        private const string PERSON_TYPE_ID = "P";
        private const string GROUP_TYPE_ID = "G";
        private const int TRUSTEE_GROUP_FLAG = 1;
        private const int TRUSTEE_PERSON_FLAG = 2;

        private const string FIELD_TYPE_BOOLEAN = "Boolean";
        private const string FIELD_TYPE_DATE = "Date";

        private const int SELECT_PROFILE_FORM_DEFAULT = 0;
        private const int SELECT_PROFILE_FORM_NEW_PROFILE = 4;

        private const int SELECT_FOR_EDIT_ADD_VERSION = 1;
        private const int SELECT_FOR_EDIT_SAVE_VERSION = 32;

        private const int CREATE_VERSION_FILE_AS_LATEST = 1;
        private const int CREATE_VERSION_USE_SESSION_INFO = 3;
        private const int CREATE_VERSION_OPEN_OPTIONS = 4;

        #endregion

        #region Private data members

        private readonly ILogger _logger;

        private PCDClient6 _serviceConnector;

        private Application _eDocsApplication;

        private BCSession _eDocsBCSession;

        private ILibrary _currentLibrary;
        private string _currentLibraryName;

        private string _currentUser;

        private string _currentPassword;

        private IntPtr _parentWindowHandle;

        private bool _isConnected;

        #endregion

        public LogUserErrorCallback LogUserErrorCallback { get; set; }

        /// <summary>
        /// Nothing happens when no callback is set, so user-facing errors are then lost.
        /// </summary>
        private void LogUserErrorMessage(string message, params string[] args)
        {
            LogUserErrorCallback?.Invoke(message, args);
        }

        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern IntPtr GetForegroundWindow();

        #region Quick retrieve selection flags

        /// <summary>
        /// These selection flags are OR-ed onto the Quick Retrieve mode to narrow which file types
        /// can be picked.
        /// </summary>
        private const short QR_ONLY_CONTAINERS = 0x0020;
        private const short QR_ONLY_PHYS_FILES = 0x0100;
        private const short QR_ONLY_ELEC_FILES = 0x0040;
        private const short QR_ONLY_HYB_FILES = 0x0400;

        #endregion

        #region CONSTRUCTOR

        /// <summary>
        /// Barcode columns can only be written after the save has created the document, so they are
        /// split off from the pre-save fields.
        /// </summary>
        private readonly string[] POST_SAVE_COLUMNS = new string[] { "PD_BARCODE", "PD_DOC_BARCODE" };

        private DMClient6()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DMClient6"/> class.
        /// </summary>
        /// <param name="logger"></param>
        public DMClient6(ILogger logger)
        {
            _logger = logger;
        }

        #endregion

        #region PUBLIC PROPERTIES

        /// <summary>
        /// Property Current User
        /// </summary>
        public string CurrentUser
        {
            get
            {
                return _currentUser;
            }
        }

        /// <summary>
        /// Property Current Library
        /// </summary>
        public string CurrentLibrary
        {
            get
            {
                return _currentLibrary?.Name;
            }
        }

        /// <summary>
        /// Property Current Password
        /// </summary>
        public string CurrentPassword
        {
            get
            {
                return _currentPassword;
            }
        }

        /// <summary>
        /// Property IsConnected
        /// </summary>
        public bool IsConnected
        {
            get
            {
                return _isConnected;
            }
        }

        public IntPtr ParentWindow
        {
            get { return _parentWindowHandle; }
            set
            {
                _parentWindowHandle = value;
                SetParentWindow();
            }
        }

        private void SetParentWindow()
        {
            if (_eDocsApplication != null)
            {
                _logger.LogInformation("Setting DefParentWindow = {handle}", _parentWindowHandle);

                // ToInt32 throws OverflowException on a 64-bit process when the handle does not
                // fit in 32 bits.
                _eDocsApplication.DefParentWindow = _parentWindowHandle.ToInt32();
            }
        }

        #endregion

        #region PUBLIC FUNCTIONS

        /// <summary>
        /// Function Connect
        /// This initiates a connection to the eDOCS DM
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="library"></param>
        /// <param name="error_message"></param>
        /// <returns></returns>
        public bool Connect(string library, string username, string password, out string error_message)
        {
            error_message = "";

            try
            {
                // A connection is reused only when the library matches ignoring case and either
                // both credentials are blank or the user matches ignoring case and the password
                // matches exactly. Any other call drops the session and logs in again.
                if (_isConnected && string.Equals(_currentLibraryName, library, StringComparison.CurrentCultureIgnoreCase))
                {
                    // && binds tighter than ||, so this reads as (both blank) or (same user and
                    // same password).
                    if (string.IsNullOrEmpty(username) && string.IsNullOrEmpty(password) ||
                        string.Equals(_currentUser, username, StringComparison.CurrentCultureIgnoreCase) && string.Equals(_currentPassword, password))
                    {
                        if (string.IsNullOrEmpty(library))
                        {
                            _logger.LogInformation("Reusing default library, UserId = {username}", _currentUser);
                        }
                        else
                        {
                            _logger.LogInformation("Reusing library {library}, UserId = {username}", library, _currentUser);
                        }

                        return true;
                    }
                }

                //disconnect before reconnecting 
                Disconnect();

                //initialise DM object model variables
                try
                {
                    _logger.LogInformation("Instantiating eDocs connection objects.");
                    if (!CreateConnectionObjects())
                    {
                        //instantiation failed
                        error_message = "Unable to initialize eDocs plugin! Please ensure DM Extensions is installed on this PC.";
                        return false;
                    }
                }
                catch (Exception e)
                {
                    _logger.LogWarning(@"Error in Connect: eDocs Session or Application error detected. Maybe DM client has shut down. Error: " + e.Message);
                    error_message = @"eDocs Session or Application error detected. Maybe DM client has shut down. Error: " + e.Message;
                    _logger.LogInformation("Attempting to re-intialise Application and Session objects.");

                    //most likely DM client shutdown, try again
                    if (!CreateConnectionObjects())
                    {
                        //instantiation failed
                        return false;
                    }
                }

                // The login form is shown only when both user and password are blank. Giving just
                // one of them passes it straight to Login.
                if (string.IsNullOrEmpty(username) && string.IsNullOrEmpty(password))
                {
                    _logger.LogInformation("UserId and Password is blank. Showing Login form.");

                    using (var sl = new Login_Form(_logger))
                    {
                        username = "";
                        password = "";
                        sl.ShowLoginForm("Enter eDocs DM login & password", ref username, ref password);

                        if (sl.DialogResult == DialogResult.OK)
                        {
                            _logger.LogInformation("Login form returned UserId = {username}", username);
                        }
                        else
                        {
                            _logger.LogInformation("User canceled Login form.");
                            error_message = "eDocs Login/Password were not specified";
                            return false;
                        }
                    }
                }

                //at this point, login credentials will either be provided or be blank (meaning user cancelled the login prompt)
                //login using provided credentials
                if (string.IsNullOrEmpty(library))
                {
                    _logger.LogInformation("Attempting login to default library, Userid = {username}", username);
                }
                else
                {
                    _logger.LogInformation("Attempting login to library = {library}, Userid = {username}", library, username);
                }

                _logger.LogInformation("Logging in to Application");
                // Application.Login does not throw on bad credentials. Failure is read from
                // ErrCode below, after the BC session logon has also run.
                _eDocsApplication.Login(library, username, password, Type.Missing);

                _logger.LogInformation("Logging in to BC Session");
                _eDocsBCSession.LogonEx();

                if (_eDocsApplication.ErrCode != ERROR_CODE_SUCCESS)
                {
                    _logger.LogInformation("Logging in to Application Failed");

                    error_message = _eDocsApplication.ErrText;

                    _logger.LogWarning(error_message);

                    Disconnect();

                    return false;
                }
                _logger.LogInformation("Logging in to Application Successful");

                //by default the primary library will be used
                if (!SetCurrentLibrary(library, out error_message))
                {
                    Disconnect();

                    return false;
                }

                // Credentials are stored only after the library is resolved, so a partial failure
                // never leaves a stale user recorded as connected.
                _currentUser = username;
                _currentPassword = password;
                _isConnected = true;

                return true;
            }
            catch (Exception ex)
            {
                // If CreateConnectionObjects left _eDocsApplication null, this line throws a
                // NullReferenceException from inside the catch itself.
                error_message = _eDocsApplication.ErrText;

                _logger.LogWarning(error_message);
                _logger.LogWarning(ex, ex.ToString());

                Disconnect();

                return false;
            }
        }

        /// <summary>
        /// Function Disconnect
        /// This disconnects from the eDOCS DM
        /// </summary>
        /// <returns></returns>
        public bool Disconnect()
        {
            try
            {
                // State is cleared before the service connector is touched, so the flags read as
                // disconnected even when the connector's Disconnect throws.
                _isConnected = false;
                _currentLibraryName = "";
                _currentUser = "";
                _currentPassword = "";
                _currentLibrary = null;
                _eDocsApplication = null;
                _eDocsBCSession = null;

                if (_serviceConnector != null)
                {
                    // Any connections currently open in the underlying services will quietly will fail.
                    _serviceConnector.Disconnect();
                }

                return true;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Function CreateConnectionObjects
        /// Instantiates new Session and Application objects, which should only need to be performed once in a given application instance.
        /// </summary>
        /// <returns></returns>
        private bool CreateConnectionObjects()
        {
            bool eDocsBCSessionObjectCreated = false;
            bool eDocsApplicationObjectCreated = false;

            try
            {
                // Only missing objects are created, so an existing session or application is
                // reused. After Disconnect both are null and both are rebuilt.
                if (_eDocsBCSession == null)
                {
                    _logger.LogInformation("Initialising IBCSession session object");
                    _eDocsBCSession = new BCSession();
                    eDocsBCSessionObjectCreated = true;
                }

                if (_eDocsApplication == null)
                {
                    _logger.LogInformation("Initialising Application session object");
                    _eDocsApplication = new Application();
                    eDocsApplicationObjectCreated = true;
                }

                // The parent window is re-applied to every newly created Application, because
                // ParentWindow may have been set while no Application existed.
                SetParentWindow();

                return true;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());

                _logger.LogInformation("DECoreLib.BCSession object instantiated = {eDocsBCSessionObjectCreated}", eDocsBCSessionObjectCreated);

                _logger.LogInformation("DOCSObjects.application object instantiated = {eDocsApplicationObjectCreated}", eDocsApplicationObjectCreated);

                return false;
            }
        }

        /// <summary>
        /// Function GetLibraryNames:
        /// This gets the list of libraries available to current user
        /// </summary>
        /// <returns></returns>
        public IList<string> GetLibraryNames()
        {
            try
            {
                int libraryCount = _eDocsApplication.Libraries.Count;

                var libraries = new List<string>();

                _logger.LogInformation("No of libraries = {libraryCount}", libraryCount);

                // The library collection is 1-based, so the loop runs 1 to Count inclusive.
                for (int index = 1; index <= libraryCount; index++)
                {
                    string libraryName = _eDocsApplication.Libraries[index].Name;

                    _logger.LogInformation("Library Name = {libraryName}", libraryName);

                    libraries.Add(libraryName);
                }

                return libraries;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Function GetProfileFormColumns
        /// Retrieve the columns from an optionally selected profile form
        /// </summary>
        /// <param name="ProfileForm"></param>
        /// <param name="field_details"></param>
        /// <returns></returns>
        public bool GetProfileFormColumns(string profile_form, string application_id, out List<FieldDetails> field_details)
        {
            field_details = new List<FieldDetails>();

            try
            {
                IProfile profile = null;

                // A profile form name takes precedence over an application ID. With neither one,
                // the method returns false with an empty list.
                if (!string.IsNullOrEmpty(profile_form))
                {
                    //try and select the profile form type using a profile name
                    _logger.LogInformation("Selecting Profile Form for DOCS Profile_Form = {Profile_Form}", profile_form);

                    profile = _currentLibrary.CreateProfile(profile_form);

                    if (profile == null)
                    {
                        _logger.LogInformation("Invalid Profile Name = {Profile_Form}", profile_form);
                        return false;
                    }
                }
                else if (!string.IsNullOrEmpty(application_id))
                {
                    //create the profile form type using the applcation ID, e.g. ACROBAT or MS WORD
                    _logger.LogInformation("Selecting Profile Form for DOCS Application_ID = {Application_ID}", application_id);

                    profile = _currentLibrary.SelectProfileForm(SELECT_PROFILE_FORM_DEFAULT, application_id);

                    if (profile == null)
                    {
                        _logger.LogInformation("Unable To Select Profile Form From DOCS Application ID =  {Application_ID}", application_id);
                        return false;
                    }
                }
                else
                {
                    //no profile form or application ID is provided, so cant return any table columns
                    _logger.LogWarning("Unable to resolve which Profile or Application ID to use. No fields have been auto populated.");
                    return false;
                }

                _logger.LogInformation("Selected Profile name = {@profile.FormName}", profile.FormName);
                _logger.LogInformation("Profile column count = {number}", profile.Columns.Count);
                _logger.LogInformation("Getting list of Profile specific columns");

                //read the profile form column names and populate the columns to the field ades table, and the lookup columns
                foreach (IColumn col in profile.Columns)
                {
                    FieldTypes fieldType;
                    switch ((ColumnTypes)col.Type)
                    {
                        case ColumnTypes.CT_VARCHAR:
                            fieldType = FieldTypes.StringType;
                            break;

                        case ColumnTypes.CT_DATE:
                            fieldType = FieldTypes.DateType;
                            break;

                        case ColumnTypes.CT_INTEGER:
                            fieldType = FieldTypes.IntegerType;
                            break;

                        default:
                            fieldType = FieldTypes.StringType;
                            break;
                    }

                    var fieldDetail = new FieldDetails
                    {
                        ColumnName = col.Name,
                        ColumnMaxLength = 0,
                        ColumnReadOnly = col.ReadOnly,
                        ColumnType = fieldType
                    };

                    _logger.LogInformation("Found field {ColumnName} ({Type},{Length},{Read-Only})",
                        fieldDetail.ColumnName,
                        fieldDetail.ColumnType,
                        fieldDetail.ColumnMaxLength,
                        fieldDetail.ColumnReadOnly);

                    field_details.Add(fieldDetail);
                }

                return true;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return false;
            }
        }

        public bool AddVersion(string document_path, string parent_document, string docname, string application_id, string author_id, string type_id, string typeist_id, string version_comments, out string profiled_record_id, bool replace_document)
        {
            bool returnValue = false;
            bool continue_process = true;
            string message = "";

            profiled_record_id = "";

            try
            {
                _logger.LogInformation("Verifying the upload file exists");

                // A missing file only clears continue_process. Later checks are skipped and the
                // method returns false after showing the message.
                if (!File.Exists(document_path))
                {
                    LogUserErrorMessage("Missing upload file {0}", document_path);
                    returnValue = false;
                    continue_process = false;
                }

                // Do some basic input validation before we start trying to connect to eDOCs
                if (continue_process)
                {
                    // Ensure that a PDF is always uploaded for Acrobat documents
                    if (application_id.Equals(ACROBAT_FORMAT_NAME, StringComparison.CurrentCultureIgnoreCase)
                        && !Path.GetExtension(document_path).Equals(EXTENSION_PDF, StringComparison.CurrentCultureIgnoreCase))
                    {
                        LogUserErrorMessage("{0} is not a PDF and Application ID is set to '{1}'", document_path, application_id);
                        returnValue = false;
                        continue_process = false;
                    }

                    // Ensure we have a Parent Document Id
                    if (continue_process && string.IsNullOrEmpty(parent_document))
                    {
                        LogUserErrorMessage("Parent Document Number Must Not Be Blank");

                        returnValue = false;
                        continue_process = false;
                    }
                }

                if (continue_process)
                {
                    //create a new profile object
                    var ediDocProfile = _currentLibrary.GetProfile(int.Parse(parent_document));

                    ediDocProfile.SelectForEdit(SELECT_FOR_EDIT_ADD_VERSION);

                    //set document name, if provided
                    if (!string.IsNullOrEmpty(docname))
                    {
                        //set DM doc name
                        _logger.LogInformation("Setting {Property} = {DocName}", PROPERTY_DOCNAME, docname);
                        ediDocProfile.Columns[PROPERTY_DOCNAME].Value = docname;
                    }

                    IVersion doc_ver = null;

                    // A profile whose APP_ID is FOLDER gets no version. doc_ver stays null and the
                    // call falls through to the error branch with this message.
                    if (ediDocProfile.Columns[PROPERTY_APP_ID].Value.ToString().Equals(FOLDER_TYPE, StringComparison.CurrentCultureIgnoreCase))
                    {
                        /* "Attach" versions to Paper Docs is not supported. */
                        message = "attaching versions to Paper Docs is not currently supported.";
                    }
                    else
                    {
                        // ITEM_TYPE is forced to "D" before the new version is created, so the
                        // profile is always filed as an electronic document whatever the parent's
                        // current item type is.
                        ediDocProfile.Columns[PROPERTY_ITEM_TYPE].Value = DOCUMENT_TYPE;

                        //The author argument specifies the AUTHOR_ID of the DM author, and must correspond to an existing DM user profile.It defaults to the current user.The only exception to this is when a paper document is checked into the DM (by applying the Document Information template to a logical document). In this case, the author argument must refer to a folder or * DEFAULT and may correspond to a nonexistent user profile.
                        //Note that <Type ID> and the <Typist ID> arguments may correspond to nonexistent user profiles.

                        if (replace_document)
                        {
                            _logger.LogInformation("Replacing existing document {parent_document} with file", parent_document);
                            doc_ver = ediDocProfile.CreateVersionFromFile(CREATE_VERSION_FILE_AS_LATEST, document_path, author_id, typeist_id, "", version_comments);
                            if (doc_ver != null)
                            {
                                // Versions[1] is read on every pass, so each pass works on
                                // whatever version is first in the collection at that moment, and
                                // the loop keeps going until only one version is left.
                                while (ediDocProfile.Versions.Count > 1)
                                {
                                    // The version count is taken before each pass's deletion, so a pass
                                    // that removes nothing can be told apart from one that does.
                                    var currVerCount = ediDocProfile.Versions.Count;
                                    var currVerID = ediDocProfile.Versions[1].VersionID;
                                    var currVerLabel = ediDocProfile.Versions[1].VersionLabel;
                                    if (currVerID != doc_ver.VersionID)
                                    {
                                        _logger.LogInformation("Removing version ID = {currVerID}, Label = {currVerLabel}", currVerID, currVerLabel);
                                        ediDocProfile.Versions[1].Delete();
                                    }

                                    //check to see if the deletion failed and exit loop
                                    if(currVerCount == ediDocProfile.Versions.Count)
                                    {
                                        _logger.LogWarning("Unable to delete previous version ({currVerID}:{currVerLabel}) of document {parent_document}", currVerID, currVerLabel, parent_document);
                                        break;
                                    }
                                    
                                }
                            }
                        }
                        else
                        {
                            _logger.LogInformation("Attaching document as new version to document {parent_document}", parent_document);
                            doc_ver = ediDocProfile.CreateVersionFromFile(CREATE_VERSION_FILE_AS_LATEST, document_path, author_id, typeist_id, "", version_comments);
                        }



                        //if successful, read back new values and set the return vars
                        if (ediDocProfile.ErrCode != ERROR_CODE_SUCCESS)
                        {
                            message = ediDocProfile.ErrText;
                        }
                    }

                    // always release, whether operation succeeded or failed
                    ediDocProfile.ReleaseDoc();

                    if (doc_ver != null)
                    {
                        // The returned record id is trimmed and lower-cased, unlike
                        // UploadDocument, which returns DocNumber as is.
                        profiled_record_id = ediDocProfile.DocNumber.ToString().Trim().ToLower();
                        returnValue = true;
                    }
                    else
                    {
                        LogUserErrorMessage(message);
                        returnValue = false;
                    }
                }

                return returnValue;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return false;
            }
        }

        private bool IsClosedFilePart(int profile_number)
        {
            try
            {
                var pcdDocumentOpener = new PCDDocObject();

                pcdDocumentOpener.SetDST(_currentLibrary.Application.DST);
                var res = pcdDocumentOpener.SetObjectType("PD_FILE_PART_PROF");

                // A non-zero result means the library has no file-part profile type. The part is
                // then treated as not closed, so uploads are allowed.
                if (res != ERROR_CODE_SUCCESS)
                {
                    _logger.LogDebug("Skipping file part closed check, object type 'PD_FILE_PART_PROF' does not exist");   
                    return false;
                }

                pcdDocumentOpener.SetProperty(PROPERTY_TARGET_LIBRARY, _currentLibraryName);
                // The number is passed as an int while the search overload passes a string. Both
                // go through SetProperty and GetReturnProperty or GetPropertyValue as COM
                // variants.
                pcdDocumentOpener.SetProperty(PROPERTY_OBJECT_IDENTIFIER, profile_number);
                pcdDocumentOpener.SetProperty("PD_ACTIVE_STATUS", "[Return]");

                _logger.LogInformation("Fetching folder profile {profileNumber}", profile_number);
                if (pcdDocumentOpener.Fetch() != ERROR_CODE_SUCCESS)
                {
                    _logger.LogWarning("Fetch profile failed. Error = [{errorNumber}] {desc}", pcdDocumentOpener.ErrNumber, pcdDocumentOpener.ErrDescription);
                    // Any fetch failure, including a profile that is not a file part, reads as not
                    // closed.
                    return false;
                }

                var propertyVal = pcdDocumentOpener.GetReturnProperty("PD_ACTIVE_STATUS");
                _logger.LogInformation("{property} = '{value}'", "PD_ACTIVE_STATUS", propertyVal);

                // Pass the status value dynamically to the records management helper
                return RecordsManagementUtil.IsFilePartStatusClosed((dynamic)propertyVal);
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
            }

            return false;
        }

        public bool IsClosedFilePart(string file_part_number)
        {
            try
            {
                // Get the document properties using the Search Service
                var pcdSearch = new PCDSearch();

                pcdSearch.SetDST(_currentLibrary.Application.DST);
                var res = pcdSearch.SetSearchObject("RMSEARCH");

                if (res != ERROR_CODE_SUCCESS)
                {
                    _logger.LogDebug("Skipping file part closed check, object type 'RMSEARCH' does not exist");
                    return false;
                }

                pcdSearch.AddSearchLib(_currentLibraryName);

                pcdSearch.AddSearchCriteria("%FILE_SEARCH_VALUE", file_part_number);
                pcdSearch.AddSearchCriteria("%FIND_IN_FILEPTNO", "Y");
                pcdSearch.AddSearchCriteria("%FIND_IN_FILENAME", "N");
                pcdSearch.AddSearchCriteria("%FIND_IN_PARTNAME", "N");
                pcdSearch.AddSearchCriteria("%FIND_IN_CATEGORY", "N");
                // %CLOSED_FILES is set to Y so closed parts are included in the results. Otherwise
                // a closed part would never be found and would always read as open.
                pcdSearch.AddSearchCriteria("%CLOSED_FILES", "Y");

                pcdSearch.AddReturnProperty("PD_ACTIVE_STATUS");

                _logger.LogInformation("Searching for file part {FilePartNo} ", file_part_number);
                if (pcdSearch.Execute() != ERROR_CODE_SUCCESS)
                {
                    _logger.LogWarning("Fetch profile failed. Error = [{error_number}] {errror_desc}", pcdSearch.ErrNumber, pcdSearch.ErrDescription);
                    return false;
                }

                try
                {
                    // Get the propeties - there should just be one result
                    while (pcdSearch.NextRow() == RETURN_CODE_SUCCESS)
                    {
                        var propertyVal = pcdSearch.GetPropertyValue("PD_ACTIVE_STATUS");
                        _logger.LogInformation("{property} = '{value}'", "PD_ACTIVE_STATUS", propertyVal);

                        // Pass the status value dynamically to the records management helper
                        return RecordsManagementUtil.IsFilePartStatusClosed((dynamic)propertyVal);
                    }
                }
                finally
                {
                    pcdSearch.ReleaseResults();
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
            }

            return false;
        }

        /// <summary>
        /// Function UploadDocument
        /// This uploads a document into eDOCS DM
        /// </summary>
        /// <param name="document_path"></param>
        /// <param name="upload_options"></param>
        /// <param name="profiled_record_id"></param>
        /// <returns></returns>
        public bool UploadDocument(string document_path, UploadDocumentOptions upload_options, out string profiled_record_id)
        {
            IProfile document_profile = null;
            TrusteeCollection trustees_collection;
            IProject project_folder;
            int parentFolderNumber = 0;
            bool continue_process = true;
            profiled_record_id = "";

            try
            {
                _logger.LogInformation("Uploading document");

                // Ensure that a PDF is always uploaded for Acrobat documents
                if (upload_options.ApplicationId.Equals(ACROBAT_FORMAT_NAME, StringComparison.CurrentCultureIgnoreCase)
                    && !Path.GetExtension(document_path).Equals(EXTENSION_PDF, StringComparison.CurrentCultureIgnoreCase))
                {
                    LogUserErrorMessage("{0} is not a PDF and Application ID is set to '{1}'", document_path, ACROBAT_FORMAT_NAME);
                    continue_process = false;
                }

                string error_message = null;

                if (continue_process)
                {
                    //Create the document profile
                    if (!string.IsNullOrEmpty(upload_options.ProfileForm))
                    {
                        _logger.LogInformation("Selecting Profile Form for DOCS Profile_Form = {form}", upload_options.ProfileForm);
                        document_profile = _currentLibrary.CreateProfile(upload_options.ProfileForm);

                        if (document_profile == null)
                        {
                            error_message = $"Invalid Profile Name = {upload_options.ProfileForm}";
                        }
                    }
                    else if (!string.IsNullOrEmpty(upload_options.ApplicationId))
                    {
                        _logger.LogInformation("Selecting Profile Form for DOCS Application_ID = {application}", upload_options.ApplicationId);
                        document_profile = _currentLibrary.SelectProfileForm(SELECT_PROFILE_FORM_DEFAULT, upload_options.ApplicationId);

                        if (document_profile == null)
                        {
                            error_message = $"Unable To Select Profile Form From DOCS Application ID = {upload_options.ApplicationId}";
                        }
                    }

                    if (document_profile == null)
                    {
                        LogUserErrorMessage(error_message);
                        continue_process = false;
                    }
                }

                if (continue_process)
                {
                    //set columns to default values
                    try
                    {
                        _logger.LogInformation("Selected Profile name = {name}", document_profile.FormName);    
                        document_profile.Columns.SetColumnDefaults();
                        _logger.LogInformation("Profile form defaults applied");
                        _logger.LogInformation("Profile column count = {count}", document_profile.Columns.Count);
                    }
                    catch (Exception e)
                    {
                        _logger.LogWarning(e, e.ToString());
                    }


                    //set DM doc name
                    _logger.LogInformation("Setting profile form system and user defined attributes");

                    if (string.IsNullOrEmpty(upload_options.DocumentName))
                    {
                        upload_options.DocumentName = Path.GetFileNameWithoutExtension(document_path);
                    }

                    _logger.LogInformation("Setting {Property} = {DocName}", PROPERTY_DOCNAME, upload_options.DocumentName);
                    document_profile.Columns[PROPERTY_DOCNAME].Value = upload_options.DocumentName;

                    upload_options.AuthorId = string.IsNullOrEmpty(upload_options.AuthorId) ? _currentUser : upload_options.AuthorId;

                    if (!string.IsNullOrEmpty(upload_options.AuthorId))
                    {
                        _logger.LogInformation("Setting profile column {Property} = {AuthorId}", PROPERTY_AUTHOR_ID, upload_options.AuthorId);
                        document_profile.Columns[PROPERTY_AUTHOR_ID].Value = upload_options.AuthorId;
                    }

                    if (!string.IsNullOrEmpty(upload_options.ApplicationId))
                    {
                        _logger.LogInformation("Setting profile column {Property} = {ApplicationId}", PROPERTY_APP_ID, upload_options.ApplicationId);
                        document_profile.Columns[PROPERTY_APP_ID].Value = upload_options.ApplicationId;
                    }

                    if (!string.IsNullOrEmpty(upload_options.TypeId))
                    {
                        _logger.LogInformation("Setting profile column {Property} = {TypeId}", PROPERTY_TYPE_ID, upload_options.TypeId);
                        document_profile.Columns[PROPERTY_TYPE_ID].Value = upload_options.TypeId;
                    }

                    if (!string.IsNullOrEmpty(upload_options.TypistId))
                    {
                        _logger.LogInformation("Setting profile column {Property} = {TypistId}", PROPERTY_TYPIST_ID, upload_options.TypistId);
                        document_profile.Columns[PROPERTY_TYPIST_ID].Value = upload_options.TypistId;
                    }

                    if (!string.IsNullOrEmpty(upload_options.StorageId))
                    {
                        _logger.LogInformation("Setting profile column {Property} = {StorageId}", PROPERTY_STORAGE, upload_options.StorageId);
                        document_profile.Columns[PROPERTY_STORAGE].Value = upload_options.StorageId;
                    }

                    document_profile.Columns[PROPERTY_ITEM_TYPE].Value = DOCUMENT_TYPE;

                    // Columns named in POST_SAVE_COLUMNS are held back because they are written
                    // only after the profile has a document number. Every other column is set on
                    // the unsaved profile.
                    var preSaveFields = upload_options.ColumnValues.Where(field => !POST_SAVE_COLUMNS.Any(i => string.Equals(field.Name, i, StringComparison.CurrentCultureIgnoreCase)));
                    // Both sequences are lazy LINQ queries over ColumnValues, so they are
                    // evaluated again at each Any() and each enumeration. Changing ColumnValues
                    // between these points changes what gets applied.
                    var postSaveFields = upload_options.ColumnValues.Where(field => POST_SAVE_COLUMNS.Any(i => string.Equals(field.Name, i, StringComparison.CurrentCultureIgnoreCase)));

                    // Apply the fields that must be applied BEFORE the document is saved
                    if (preSaveFields.Any())
                    {
                        _logger.LogInformation("Setting profile columns before save");
                        SetProfileColumns(document_profile, preSaveFields);
                    }

                    if (!string.IsNullOrEmpty(upload_options.ParentFolder))
                    {
                        // int.Parse throws on a non-numeric folder value and the outer catch
                        // returns false. An empty value leaves parentFolderNumber at 0, which
                        // means no parent.
                        parentFolderNumber = int.Parse(upload_options.ParentFolder);
                    }

                    //set parent folder number
                    if (parentFolderNumber != 0)
                    {
                        _logger.LogInformation("Creating a project (i.e.Folder) object for Parent Folder Number = {folderNumber}", parentFolderNumber);
                        //for info on projects(folders), see:
                        //https://support.alravia.com/csm?id=kb_article_view&sysparm_article=KB0950047
                        project_folder = _currentLibrary.GetProject(parentFolderNumber);

                        // The closed-file-part check runs after GetProject has already been
                        // called. A closed part stops the upload before anything is saved, so no
                        // orphan profile is created.
                        if (IsClosedFilePart(parentFolderNumber))
                        {
                            _logger.LogWarning("Cannot add document to a closed file part.");
                            LogUserErrorMessage("Cannot add document to a closed file part.");
                            return false;
                        }

                        _logger.LogInformation("Setting parent as project/folder name = {folderName}", project_folder.Name);
                        document_profile.ParentProjects.Add(project_folder);
                    }

                    //-Restricted-Security----------------------------------------//
                    //check if we need to assign trustees, and set document to restricted security, otherwise leave it as default security
                    if (upload_options.InheritDefaultTrustees || upload_options.DocumentTrustees.Any())
                    {
                        _logger.LogInformation("Enabling restricted security on this document profile");
                        document_profile.Columns[PROPERTY_DEFAULT_RIGHTS].Value = 1;

                        if (upload_options.DocumentTrustees.Any())
                        {
                            _logger.LogInformation("Instantiating trustees object from profile");
                            trustees_collection = document_profile.Trustees;
                            SetDocumentTrustees(trustees_collection, upload_options.DocumentTrustees.ToArray());
                        }
                    }

                    //save profile
                    _logger.LogInformation("Saving Profile");

                    // The profile is saved with release-after-save before any file content exists.
                    // The file is then pushed into the version that the save produced.
                    if (document_profile.Save((int)ProfileSaveTypes.FS_RELEASE_AFTER_SAVE))
                    {
                        #region upload file from file system

                        // When auto-naming is on as a document type property, the version will come back null
                        _logger.LogInformation("Attempting to get current version as IVersion3");
                        // The cast assumes CurrentVersion is non-null. With auto-naming it can be
                        // null, and the property access on the next line then throws into the
                        // outer catch.
                        var current_version = (IVersion3)document_profile.CurrentVersion;
                        _logger.LogInformation("Version: ID={versionId}, FilePath='{filePath}', LocalFile='{localFile}'", current_version.VersionID, current_version.FilePath, current_version[Type.Missing]);

                        // Lock the version object so that no other DM users can modify the file
                        _logger.LogInformation("Attempting to lock the version for edit");
                        // A failed lock is only logged, and the copy and upload still go ahead.
                        if (!current_version.LockVersionForEdit((int)LockForEditTypes.LOCK_NOOPTIONS))
                        {
                            _logger.LogWarning("Failed to lock version for edit");
                        }

                        try
                        {
                            // Copy the file to the destination
                            _logger.LogInformation("Copying source file '{path}' to local file '{localFile}' for upload", document_path, current_version[Type.Missing]);
                            // current_version[Type.Missing] is the local path the DM client
                            // expects the file at. Overwriting it with the source is what gives
                            // the upload its content.
                            File.Copy(document_path, current_version[Type.Missing], true);
                        }
                        catch (Exception e)
                        {
                            _logger.LogWarning(e, e.ToString());
                            _logger.LogWarning("File Copy Failed. The Hummingbird NFS Maestro Server may not be started on the DM Server.");
                            LogUserErrorMessage("File Copy Failed. The Hummingbird NFS Maestro Server may not be started on the DM Server.");
                            // Returning here leaves the saved profile with no content. The version
                            // is unlocked and the document released first.
                            current_version.UnlockVersion((int)LockForEditTypes.UNLOCK_SAVE);
                            document_profile.ReleaseDoc();
                            return false;
                        }

                        //upload the file, use null to avoid 'Specified argument was out of the range of valid values' error on some systems
                        _logger.LogInformation("Uploading local file");
                        // UploadFile is called with null rather than a path, so the file already
                        // copied to the version's local path is what gets sent.
                        current_version.UploadFile(null);

                        //unlock the version so its available to other users
                        _logger.LogInformation("Unlocking version");
                        current_version.UnlockVersion((int)LockForEditTypes.UNLOCK_SAVE);

                        // Post-save columns go through a separate service connection using the
                        // saved DocNumber. A failure returns false even though the document and
                        // its file already exist.
                        if (postSaveFields.Any() && !SetProfileColumnsAfterSave(upload_options.ProfileForm, document_profile.DocNumber, postSaveFields, out error_message))
                        {
                            return false;
                        }

                        _logger.LogInformation("Releasing Document");
                        document_profile.ReleaseDoc();

                        #endregion                       
                    }

                    //check document was actually created - any native app profile will set Doc Number, whether creation failed or not, so need to check CurrentVersion obj instead
                    if (document_profile.CurrentVersion == null)
                    {
                        _logger.LogWarning("Error in UploadDocument: {A}", document_profile.ErrText);
                        continue_process = false;
                    }
                    else
                    {
                        profiled_record_id = document_profile.DocNumber.ToString();
                        continue_process = true;
                        return true;
                    }
                }

                return continue_process;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                profiled_record_id = "";
                return false;
            }
            finally
            {
                // Clearing the local reference only drops this method's hold on the COM object and
                // does not release the document.
                document_profile = null;
            }
        }

        private void SetProfileColumns(IProfile document_profile, IEnumerable<ProfileColumnValue> profile_columns)
        {
            foreach (var field in profile_columns)
            {
                string tableValue = field.Value;

                // Null or empty values are skipped, so a profile default cannot be cleared through
                // this path.
                if (!string.IsNullOrEmpty(tableValue))
                {
                    // Convert boolean values to 1 or 0 and normalise dates
                    if (field.Type.ToUpper() == FIELD_TYPE_BOOLEAN.ToUpper())
                    {
                        // Convert.ToBoolean accepts only "True" or "False" in any case, so "1",
                        // "yes" or "Y" throw out of this method and abort the upload.
                        tableValue = Convert.ToBoolean(tableValue) ? "1" : "0";
                    }
                    else if (field.Type.ToUpper() == FIELD_TYPE_DATE.ToUpper())
                    {
                        _logger.LogInformation("Date before formatting: {Date}", tableValue);

                        //this code converts a string date in DD/MM/YY or DD/MM/YYYY format to a string that can be parsed as a date in ISO 8601 format, e.g. YYYY-MM-DD
                        if (Regex.IsMatch(tableValue, @"^\d{2}/\d{2}/(\d{4}|\d{2})$", RegexOptions.IgnoreCase))
                        {
                            tableValue = Regex.Replace(tableValue, @"^(\d{2})/(\d{2})/(\d{4}|\d{2})$", "$3-$2-$1", RegexOptions.IgnoreCase);
                        }

                        // The parsed date is written back with the current culture's default
                        // format, so the stored text depends on the machine's regional settings.
                        tableValue = Convert.ToDateTime(tableValue).ToString();
                    }

                    _logger.LogInformation("Setting profile column '" + field.Name + "' = '" + tableValue + "'");
                    document_profile.Columns[field.Name].Value = tableValue;
                }
            }
        }

        /// <summary>
        /// Opens or reuses a separate service connection to write columns that require an existing
        /// document number. Returns false with error_message filled on any connect or write
        /// failure.
        /// </summary>
        private bool SetProfileColumnsAfterSave(string profile_name, int doc_number, IEnumerable<ProfileColumnValue> profile_columns, out string error_message)
        {
            error_message = "";

            try
            {
                var serviceConnector = GetServiceConnector();

                // The service connector is connected lazily with the same library, user and
                // password held by this client. Its connection is reused across uploads until
                // Disconnect tears it down.
                if (!serviceConnector.IsConnected)
                {
                    // _currentLibraryName is null when the primary library was chosen through an
                    // empty name, so the service connector is asked for its own default library in
                    // that case.
                    var result = serviceConnector.Connect(_currentLibraryName, _currentUser, _currentPassword, out error_message);

                    if (result == false)
                    {
                        return false;
                    }
                }

                serviceConnector.SetProfileColumnsAfterSave(profile_name, doc_number, profile_columns);
                return true;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());

                error_message = ex.Message;

                return false;
            }
        }

        /// <summary>
        /// Creates the service connector once and reuses it afterwards. Disconnect closes it but
        /// keeps the instance.
        /// </summary>
        private PCDClient6 GetServiceConnector()
        {
            if (_serviceConnector == null)
            {
                _logger.LogInformation("Creating PCDClient6");
                _serviceConnector = new PCDClient6(_logger);
            }

            return _serviceConnector;
        }

        /// <summary>
        /// Function SetDocumentTrustees
        /// This sets the document security with person groups
        /// </summary>
        /// <param name="trustees_collection"></param>
        /// <param name="document_trustees"></param>
        private void SetDocumentTrustees(TrusteeCollection trustees_collection, string[] document_trustees)
        {
            try
            {
                _logger.LogInformation("Begin editing trustees object");
                trustees_collection.BeginEdit();

                //assign trustees according to value(s) provided - format of "||" separated values
                //example: DMADMIN||P||1|||TEST GROUP||G||3
                _logger.LogInformation("Parsing document security values");
                for (int index = 0; index < document_trustees.Length; index++)
                {
                    _logger.LogInformation("Trustee index = {index}", index + 1);

                    // Each entry is "name||type||rights", for example "DMADMIN||P||1". Anything
                    // other than exactly three parts is logged and skipped. A non-numeric rights
                    // value throws and aborts all remaining trustees, and FinishEdit is then never
                    // reached.
                    string[] trustee_params = document_trustees[index].Split(new string[] { "||" }, StringSplitOptions.None);

                    if (trustee_params.Length == 3)
                    {
                        string entity_name = trustee_params[0];
                        string entity_type = trustee_params[1];
                        int permissions = int.Parse(trustee_params[2]);

                        // Only "P" counts as a person. Every other type code, not just "G", is
                        // added as a group.
                        if (entity_type.Equals(PERSON_TYPE_ID, StringComparison.CurrentCultureIgnoreCase))
                        {
                            _logger.LogInformation("Applying person trustee name = {entityName}, rights = {rights}", entity_name, permissions);
                            trustees_collection.AddPerson(entity_name, permissions);
                        }
                        else
                        {
                            _logger.LogInformation("Applying group trustee name = {entityName}, rights = {rights}", entity_name, permissions);
                            trustees_collection.AddGroup(entity_name, permissions);
                        }

                        _logger.LogInformation("Processing next trustee");
                    }
                    else
                    {
                        _logger.LogWarning("Invalid document security parameters, should be in format DMADMIN||P||1|||TEST GROUP||G|3");
                    }
                }

                _logger.LogInformation("Finish up editing the trustees object");
                // The trustee changes are committed only here, after every entry has been
                // processed.
                trustees_collection.FinishEdit(true);
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
            }
        }

        /// <summary>
        /// Function SetCurrentLibrary:
        /// This sets the current library
        /// </summary>
        /// <param name="library_name"></param>
        /// <returns></returns>
        public bool SetCurrentLibrary(string library_name, out string error_message)
        {
            // Library state is cleared up front, so a failed lookup leaves the client with no
            // current library rather than the previous one.
            _currentLibrary = null;
            _currentLibraryName = null;
            error_message = null;

            try
            {
                if (string.IsNullOrEmpty(library_name))
                {
                    // ?. guards only PrimaryLibrary. A null library name would still throw from
                    // ToUpper before the null check below.
                    _logger.LogInformation("Using primary library " + _eDocsApplication.PrimaryLibrary?.Name.ToUpper());
                    _currentLibrary = _eDocsApplication.PrimaryLibrary;
                }
                else
                {
                    _logger.LogInformation("Selecting library " + library_name?.ToUpper());
                    _currentLibrary = _eDocsApplication.Libraries.Cast<ILibrary>().FirstOrDefault(i =>
                    {
                        _logger.LogDebug("Library Name = " + i.Name);

                        return i.Name.Equals(library_name, StringComparison.CurrentCultureIgnoreCase);
                    });
                }

                if (_currentLibrary == null)
                {
                    _logger.LogWarning("Could not find library " + library_name?.ToUpper());
                    error_message = "Could not find library " + library_name?.ToUpper();
                    return false;
                }

                // The name stored is the one passed in, so choosing the primary library through an
                // empty name leaves _currentLibraryName empty rather than the library's real name.
                _currentLibraryName = library_name;

                return true;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                error_message = "Set current library failed - " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Function AddDocumentRelationship
        /// This adds a relationship between two documents
        /// </summary>
        /// <param name="documentNumber"></param>
        /// <param name="relatedTo"></param>
        /// <returns></returns>
        public bool AddDocumentRelationship(int document_number, int related_to)
        {
            DocProfiles new_related_collection = null;
            IProfile document = null;
            IProfile related_document = null;

            try
            {
                _logger.LogInformation("Creating new document profiles");
                new_related_collection = new DocProfiles();

                _logger.LogInformation("Fetching target profile {documentNumber}", document_number);
                document = _currentLibrary.GetProfile(document_number);

                _logger.LogInformation("Fetching related profile {documentNumber}", related_to);
                related_document = _currentLibrary.GetProfile(related_to);

                _logger.LogInformation("Adding related document: {relatedTo}", related_to);
                new_related_collection.Add(document);

                _logger.LogInformation("Creating new document profiles");
                new_related_collection.AddToRelated(related_document);

                return true;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return false;
            }
            finally
            {
                new_related_collection = null;
                document = null;
                related_document = null;
            }
        }

        /// <summary>
        /// Function OpenFile
        /// This shows the quick retrieve form for the user to pick a file then saves the file to disk
        /// </summary>
        /// <param name="import_folder"></param>
        /// <param name="file_name"></param>
        /// <param name="record_id"></param>
        /// <returns></returns>
        public EdocsResult OpenFile(string import_folder, out string file_name, out string record_id, out string document_name)
        {
            file_name = "";
            record_id = "";
            document_name = "";

            try
            {
                _logger.LogInformation("Intialising Quick Retrieve form");
                var quickRetrieve = new QuickRetrieve();

                _logger.LogInformation("Displaying Quick Retrieve form");
                var result = (FormsResults)quickRetrieve.DisplayModal((short)CompoundSelectionTypes.CS_DEFAULT_MODE);

                // Zero is checked before FR_OK, so a cancelled dialog is told apart from other
                // non-OK results, which are reported as errors.
                if (result == FormsResults.FR_CANCELLED)
                {
                    _logger.LogInformation("Quick retrieve form cancelled");
                    return EdocsResult.Cancelled;
                }

                if (result == FormsResults.FR_OK)
                {
                    if (quickRetrieve.SelectedDocuments.Count > 0)
                    {
                        _logger.LogInformation("Selecting document profile");
                        // SelectedDocuments is 1-based, and only the first selection is used.
                        var docProfile = quickRetrieve.SelectedDocuments[1];

                        _logger.LogInformation("Attempting to get document version.");
                        var version = docProfile.ShowVersionChooserForm(0, "Versions");

                        if (version != null)
                        {
                            _logger.LogInformation("Attempting to download file from eDocs");
                            // DownloadFile with null places the file at version.FilePath. That
                            // path is then copied into the import folder, overwriting any file of
                            // the same name.
                            version.DownloadFile(null);

                            _logger.LogDebug("Download completed");

                            file_name = Path.Combine(import_folder, Path.GetFileName(version.FilePath));
                            File.Copy(version.FilePath, file_name, true);
                            document_name = docProfile.Name;
                            record_id = docProfile.DocNumber.ToString();

                            _logger.LogInformation("eDocs DM file imported to {importFolder}", import_folder);

                            return EdocsResult.Success;
                        }

                        _logger.LogInformation("User cancelled version form");
                        return EdocsResult.Cancelled;
                    }

                    _logger.LogInformation("User cancelled Quick Retrieve form");
                    return EdocsResult.Cancelled;
                }

                _logger.LogWarning("Quick retrieve open file error: {error}", quickRetrieve.ErrText);
                LogUserErrorMessage("Quick retrieve open file error: ", quickRetrieve.ErrText);
                return EdocsResult.Error;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                LogUserErrorMessage("OpenFile() - " + ex.Message);
                return EdocsResult.Error;
            }
        }

        /// <summary>
        /// Function SaveVersionUsingProfileForm
        /// new method to save versions using a profile form
        /// </summary>
        /// <param name="documentPath"></param>
        /// <param name="show_prof_form"></param>
        /// <param name="record_id"></param>
        /// <param name="docname"></param>
        /// <param name="profile_form"></param>
        /// <param name="app_id"></param>
        /// <param name="author_id"></param>
        /// <param name="typist_id"></param>
        /// <returns></returns>
        public EdocsResult SaveVersionUsingProfileForm(string document_path, bool hide_form, string record_id, string docname, string profile_form, string application_id, string author_id, string typist_id)
        {
            try
            {
                if (string.IsNullOrEmpty(application_id))
                {
                    LogUserErrorMessage("Unable to upload document, {0} parameter must have a value (e.g. ACROBAT).", PROPERTY_APP_ID);
                    return EdocsResult.Error;
                }

                _logger.LogInformation("Retrieving Profile");
                // record_id is trimmed before parsing. A null or non-numeric value throws and
                // returns Error.
                var profile = _currentLibrary.GetProfile(int.Parse(record_id.Trim()));

                if (profile == null)
                {
                    LogUserErrorMessage("Profile Form was not selected. Please ensure the PROFILE_NAME and APP_ID parameters have valid values.");
                    return EdocsResult.Error;
                }

                _logger.LogInformation("Retrieved profile form of document id {docNumber}", profile.DocNumber);

                // The profile must be selected for edit before CreateVersionFromFile will accept a
                // new version.
                profile.SelectForEdit(SELECT_FOR_EDIT_SAVE_VERSION);

                _logger.LogInformation("Document profile form has been selected for edit");

                IVersion version = null;

                if (hide_form)
                {
                    _logger.LogInformation("Creating new version of document - not showing profile form");

                    /* Option Values Description: 
                    *    0     Default action
                    *      DM_COUtil @FILE_AS_LATEST   File As Latest  Specifies FILE_AS_LATEST
                    *      DM_COUtil @REPLACE_CURRENT  Replace Current  Specifies REPLACE_CURRENT
                    *      DM_COUtil @USE_SESSION_INFO Use Session Info Specifies USE_SESSION_INFO
                    * Array Index Description:
                    *      If left blank, the current profile and the version being checked in will be checked, however, the Current Profile and Other Profiles might also need to be checked.
                    *      DM_COUtil @VERSION_OTHERS   Locks the version and all other profiles.
                    *      DM_COUtil @VERSION_PROFILES Locks the version and its attached profile.
                    *      DM_COUtil @VERSION_ONLY     Locks the version onlyfor
                    * Author ID Description:
                    *      The author argument specifies the AUTHOR_ID of the DM author, and must correspond to an existing DM user profile.It defaults to the current user. The only exception to this is when a paper document is checked into the DM (by applying the Document Information template to a logical document). In this case, the author argument must refer to a folder or * DEFAULT and may correspond to a nonexistent user profile.
                    * Type ID Description:
                    *      Specifies the Type ID of the version being attached to the Document. The argument must correspond to an existing DM User Profile.
                    * Validity Stamp Description:
                    *      Specifies the Validity Stamp being added to the profile. A null-string argument returns an empty string if this version has no validity stamp.
                    * Comments Description:
                    *      Corresponds to the comments associated with the version being created.
                    * Permanent Rendition Description: R
                    *      eturns a reference to a Version object that corresponds to the new version created by the operation or NULL if either one of the following conditions occurs:
                    *      The same version information exists in the profile field (which causes a warning), such as Author ID, Type ID, Edit date, and Edit time should not be identical to the previous version.
                    *      Another exception condition is experienced.
                    */

                    version = profile.CreateVersionFromFile(CREATE_VERSION_USE_SESSION_INFO, document_path, author_id, typist_id, Type.Missing, Type.Missing);
                }
                else
                {
                    _logger.LogInformation("Creating new version of document - showing profile form");

                    /* Option Values Description: 
                    *   1     Doesn't display the New Version form dialog box.
                    *   4     Displays New Version form dialog box and cancels version check - in.
                    *   16    Displays New Version form dialogbox.If the user chooses the Lock Options button, the Completed Check -out dialog box appears
                     */
                    version = profile.CreateVersionFromFile(CREATE_VERSION_OPEN_OPTIONS, document_path, author_id, typist_id, Type.Missing, Type.Missing);
                }

                // always release, whether operation succeeded or failed
                profile.ReleaseDoc();

                if (version != null)
                {
                    _logger.LogInformation("Create version from file successful");
                    return EdocsResult.Success;
                }

                // A null version with no error code means the user dismissed the New Version form.
                if (profile.ErrCode != ERROR_CODE_SUCCESS)
                {
                    LogUserErrorMessage("Create new version from file failed! Error = ", profile.ErrText);
                    return EdocsResult.Error;
                }

                _logger.LogInformation("User cancelled New Version form");
                return EdocsResult.Cancelled;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return EdocsResult.Error;
            }
        }

        /// <summary>
        /// Function SaveDocumentUsingProfileForm
        /// This sets profile form properties and uploads a document into eDOCS DM
        /// </summary>
        /// <param name="document_path"></param>
        /// <param name="hide_form"></param>
        /// <param name="parent_id"></param>
        /// <param name="docname"></param>
        /// <param name="profile_form"></param>
        /// <param name="application_id"></param>
        /// <param name="author_id"></param>
        /// <param name="type_id"></param>
        /// <param name="profiled_record_id"></param>
        /// <returns></returns>
        public EdocsResult SaveDocumentUsingProfileForm(string document_path, bool hide_form, string parent_id, string docname, string profile_form, string application_id, string author_id, string type_id, string typist_id, string storage, IEnumerable<(string Name, string Value)> user_defined_fields, out string profiled_record_id)
        {
            profiled_record_id = "";

            try
            {
                if (string.IsNullOrEmpty(application_id))
                {
                    LogUserErrorMessage("Unable to upload document, {0} parameter must have a value (e.g. ACROBAT).", PROPERTY_APP_ID);
                    return EdocsResult.Error;
                }

                IProfile document_profile = null;

                // An empty profile_form falls back to choosing the form by application ID.
                if (string.IsNullOrEmpty(profile_form))
                {
                    _logger.LogInformation("Selecting Profile Form for DOCS Application_ID = {application}", application_id);
                    // when the type of profile form needed is specified using the app_id, a generic profile is created with no indication of where it should be placed
                    document_profile = _currentLibrary.SelectProfileForm(SELECT_PROFILE_FORM_NEW_PROFILE, application_id);
                }
                else
                {
                    _logger.LogInformation("Creating Profile Form using DOCS Profile_Form = {form}", profile_form);
                    document_profile = _currentLibrary.CreateProfile(profile_form);
                }

                if (document_profile == null)
                {
                    LogUserErrorMessage("Profile Form was not selected. Please ensure the PROFILE_NAME and APP_ID parameters have valid values.");
                    return EdocsResult.Error;
                }

                if (!string.IsNullOrEmpty(parent_id))
                {
                    // Upload the file and assign the parent folder selected but user, the user for now is not allowed to change the parent.

                    //if parent_id exists, do file upload, no envelope
                    //create a project folder object to use as the parent folder for the document
                    _logger.LogInformation("Creating a project (i.e.Folder) object for Folder ID = {folderId}", parent_id);
                    var project_folder = _currentLibrary.GetProject(int.Parse(parent_id));

                    //set the parent folder
                    _logger.LogInformation("Setting parent project/folder. Name = {folderName}", project_folder.Name);
                    document_profile.ParentProjects.Add(project_folder);
                }

                _logger.LogInformation("Profile form has been selected okay");

                //set columns to default values
                document_profile.Columns.SetColumnDefaults();
                _logger.LogInformation("Profile form defaults applied");

                //set other user-defined properties
                if (!string.IsNullOrEmpty(profile_form) && !string.IsNullOrEmpty(application_id))
                {
                    _logger.LogInformation("{property} = {value}", PROPERTY_APP_ID, application_id);
                    document_profile.Columns[PROPERTY_APP_ID].Value = application_id;
                }

                _logger.LogInformation("{property} = {value}", PROPERTY_DOCNAME, docname);
                document_profile.Columns[PROPERTY_DOCNAME].Value = docname;

                if (!string.IsNullOrEmpty(author_id))
                {
                    _logger.LogInformation("{property} = {value}", PROPERTY_AUTHOR_ID, author_id);
                    document_profile.Columns[PROPERTY_AUTHOR_ID].Value = author_id;
                }

                if (!string.IsNullOrEmpty(typist_id))
                {
                    _logger.LogInformation("{property} = {value}", PROPERTY_TYPIST_ID, typist_id);
                    document_profile.Columns[PROPERTY_TYPIST_ID].Value = typist_id;
                }

                if (!string.IsNullOrEmpty(type_id))
                {
                    _logger.LogInformation("{property} = {value}", PROPERTY_TYPE_ID, type_id);
                    document_profile.Columns[PROPERTY_TYPE_ID].Value = type_id;
                }

                if (!string.IsNullOrEmpty(storage))
                {
                    _logger.LogInformation("{property} = {value}", PROPERTY_STORAGE, storage);
                    document_profile.Columns[PROPERTY_STORAGE].Value = storage;
                }

                //set user-defined fields
                foreach (var field in user_defined_fields)
                {
                    if (!string.IsNullOrEmpty(field.Name) && !string.IsNullOrEmpty(field.Value))
                    {
                        _logger.LogInformation("{property} = {value}", field.Name, field.Value);
                        document_profile.Columns[field.Name].Value = field.Value;
                    }
                }

                FormsResults profile_form_results;

                if (!hide_form)
                {
                    _logger.LogInformation("Displaying Profile Form");
                    profile_form_results = (FormsResults)document_profile.ShowProfile((int)ShowProfileTypes.SP_DM);
                }
                else
                {
                    _logger.LogInformation("Hiding Profile Form");
                    profile_form_results = FormsResults.FR_OK;
                }

                // ITEM_TYPE is forced after the form closes, so a user's choice on the form is
                // overridden.
                document_profile.Columns[PROPERTY_ITEM_TYPE].Value = DOCUMENT_TYPE;

                _logger.LogInformation($"Profile Form return value = {profile_form_results}");

                //check user didnt cancel the profile form
                if ((int)profile_form_results > 0 && (profile_form_results & FormsResults.FR_OK) == FormsResults.FR_OK)
                {
                    _logger.LogInformation("Saving Profile");
                    // A false Save is reported as a cancel, not an error.
                    if (!document_profile.Save((int)ProfileSaveTypes.FS_RELEASE_AFTER_SAVE))
                    {
                        _logger.LogInformation("Profile was aborted");
                        profiled_record_id = "";
                        return EdocsResult.Cancelled;
                    }

                    #region upload file from file system

                    // When auto-naming is on as a document type property, the version will come back null
                    _logger.LogInformation("Attempting to get current version as IVersion3");
                    var current_version = (IVersion3)document_profile.CurrentVersion;
                    _logger.LogInformation("Version: ID={versionId}, FilePath='{filePath}', LocalFile='{localFile}'", current_version.VersionID, current_version.FilePath, current_version[Type.Missing]);


                    // Lock the version object so that no other DM users can modify the file
                    _logger.LogInformation("Attempting to lock the version for edit");
                    if (!current_version.LockVersionForEdit((int)LockForEditTypes.LOCK_NOOPTIONS))
                    {
                        _logger.LogWarning("Failed to lock version for edit");
                    }

                    try
                    {
                        // Copy the file to the destination specified by the DM server
                        _logger.LogInformation("Copying source file '{path}' to local file '{localFile}' for upload", document_path, current_version[Type.Missing]);
                        File.Copy(document_path, current_version[Type.Missing], true);
                    }
                    catch (Exception e)
                    {
                        _logger.LogWarning(e, e.ToString());
                        _logger.LogWarning("File Copy Failed. The Hummingbird NFS Maestro Server may not be started on the DM Server.");
                        current_version.UnlockVersion((int)LockForEditTypes.UNLOCK_SAVE);
                        document_profile.ReleaseDoc();
                        return EdocsResult.Error;
                    }

                    //upload the file, use null to avoid 'Specified argument was out of the range of valid values' error on some systems
                    _logger.LogInformation("Uploading local file");
                    current_version.UploadFile(null);

                    //unlock the version so its available to other users
                    _logger.LogInformation("Unlocking version");
                    current_version.UnlockVersion((int)LockForEditTypes.UNLOCK_SAVE);

                    #endregion upload file from file system

                    _logger.LogInformation("Releasing document");
                    document_profile.ReleaseDoc();
                    _logger.LogInformation("Saved Document Number = {docNumber}", document_profile.DocNumber);
                    profiled_record_id = document_profile.DocNumber.ToString();

                    return EdocsResult.Success;
                }
                else if (profile_form_results == FormsResults.FR_CANCELLED)
                {
                    _logger.LogInformation("User cancelled profile form");
                    return EdocsResult.Cancelled;
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                LogUserErrorMessage("SaveDocumentUsingProfileForm() - " + ex.Message);
            }

            return EdocsResult.Error;
        }

        /// <summary>
        /// Function GetProfileFormNames
        /// This gets a list of profile forms available in the current library
        /// </summary>
        /// <returns></returns>
        public string[] GetProfileFormNames(string filter = "")
        {
            string form_name;
            int form_type;

            var form_names_list = new List<string>(0);
            try
            {
                // Forms is indexed from 1 here, so the loop runs 1 to Count inclusive.
                for (int index = 1; index <= _currentLibrary.Forms.Count; index++)
                {
                    form_name = _currentLibrary.Forms[index].Name;
                    form_type = _currentLibrary.Forms[index].Type;

                    if (form_type == (int)FormType.DeclaredForm || form_type == (int)FormType.DocumentForm)
                    {
                        // The filter match is case-sensitive Contains. The name list is
                        // de-duplicated because several forms can share a name.
                        if (string.IsNullOrEmpty(filter) || (!string.IsNullOrEmpty(filter) && form_name.Contains(filter)))
                        {
                            if (!form_names_list.Contains(form_name))
                            {
                                form_names_list.Add(form_name);
                            }
                        }
                    }
                }

                return form_names_list.ToArray();
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Function ShowProfileFormColumnValueLookup
        /// This renders the Lookup column form for the specific column on the specified profile form.
        /// </summary>
        /// <param name="profile_form_name"></param>
        /// <param name="column_name"></param>
        /// <param name="selected_item"></param>
        /// <returns></returns>
        public EdocsResult ShowProfileFormColumnValueLookup(string profile_form_name, string column_name, ref string selected_item)
        {
            try
            {
                if (string.IsNullOrEmpty(profile_form_name))
                {
                    _logger.LogInformation("No profile form specified.");
                    return EdocsResult.Error;
                }

                _logger.LogInformation("Selecting Profile Form = {name}", profile_form_name);
                var profile_form = _currentLibrary.CreateProfile(profile_form_name);

                if (profile_form == null)
                {
                    _logger.LogInformation("Failed to select profile form name = {name}", profile_form_name);
                    return EdocsResult.Error;
                }

                _logger.LogInformation("Successfully selected profile form name = {name}", profile_form_name);

                // COI_LOOKUP_CAN_TYPE lets the user type into the lookup. A null context means the
                // column has no lookup.
                var lookup = profile_form.Columns[column_name].DoLookup((int)ColumnLookupFlags.COI_LOOKUP_CAN_TYPE, 0);

                if (lookup == null)
                {
                    _logger.LogInformation("No lookup available for column '{column}'", column_name);
                    return EdocsResult.Cancelled;
                }

                // The chosen value is read back from the context under the column's own name.
                // Empty means the user cancelled.
                var returnValue = (string)lookup.GetVariantParam(column_name);

                if (!string.IsNullOrEmpty(returnValue))
                {
                    selected_item = returnValue;
                    return EdocsResult.Success;
                }

                //User cancelled lookup
                return EdocsResult.Cancelled;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
            }

            return EdocsResult.Error;
        }

        /// <summary>
        /// Function ShowProfileFormColumnsLookup
        /// This renders the lookup form for available profile columns on the specific profile form.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="profile_form"></param>
        /// <param name="application_id"></param>
        /// <param name="selected_text"></param>
        /// <returns></returns>
        public EdocsResult ShowProfileFormColumnsLookup(IContext context, nint owner_handle, string profile_form, string application_id, ref string selected_text)
        {
            try
            {
                //get profile form columns
                if (GetProfileFormColumns(profile_form, application_id, out var field_details))
                {
                    // Read-only columns are left out because the user cannot set them.
                    var columns = field_details?.Where(f => !f.ColumnReadOnly).Select(f => f.ColumnName).ToList() ?? new List<string>();

                    _logger.LogInformation("Showing Choose From List Form");
                    var result = context.GetService<IFormTools>().ShowChooseFromListForm("Choose Profile Form Column", "", columns, "", out selected_text, "", owner_handle);
                    _logger.LogInformation("Choose From List Form closed");

                    if (result == ActionResult.OK)
                    {
                        _logger.LogInformation("User selected item: '" + selected_text + "'");
                        return EdocsResult.Success;
                    }

                    selected_text = "";
                    return EdocsResult.Cancelled;
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
            }

            return EdocsResult.Error;
        }


        /// <summary>
        /// Function ShowFolderLookup
        /// This renders the folder and document lookup form and returns the selected item
        /// </summary>
        /// <param name="show_documents"></param>
        /// <param name="location_name"></param>
        /// <param name="location_id"></param>
        /// <returns></returns>
        /// <remarks>
        /// The DM O/M Form Codes are here:
        /// https://knowledge.alravia.com/knowledge/llisapi.dll/Knowledge/manuals/5th_gen_DM/LR130400DE/pgs/APPH_DOMForms.htm#XREF_81790_Form
        /// </remarks>
        public EdocsResult ShowFolderLookup(bool show_documents, out string location_name, ref string location_id)
        {
            location_name = "";

            try
            {
                // The lookup is parented to whichever window is in the foreground. This overwrites
                // DefParentWindow and does not restore ParentWindow afterwards.
                _eDocsApplication.DefParentWindow = GetForegroundWindow().ToInt32();
                _logger.LogInformation("Calling Docs Quick Retrieve Object");

                // Locations-only mode limits the picker to containers, while the default mode also
                // lists documents.
                var flags = (short)(CompoundSelectionTypes.CS_LOCATIONS_1);

                _logger.LogInformation("Show Documents = {showDoc}", show_documents);
                if (show_documents)
                {
                    flags = (short)CompoundSelectionTypes.CS_DEFAULT_MODE;
                }

                var quickRetrieve = new QuickRetrieve();

                var quick_retrieve_res = (FormsResults)quickRetrieve.DisplayModal(flags);

                if (quick_retrieve_res == FormsResults.FR_OK)
                {
                    _logger.LogInformation("Selected Document Count = {documentCount}", quickRetrieve.SelectedDocuments.Count);

                    if (quickRetrieve.SelectedDocuments.Count > 0)
                    {
                        location_id = quickRetrieve.SelectedDocuments[1].DocNumber.ToString();
                        location_name = quickRetrieve.SelectedDocuments[1].Name;

                        _logger.LogInformation("User selected item '{location}', No = {locationId}", location_name, location_id);

                        return EdocsResult.Success;
                    }
                }

                return EdocsResult.Cancelled;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return EdocsResult.Error;
            }
        }

        /// <summary>
        /// Function ShowFilePartLookup
        /// This renders the file parts lookup form and returns the selected item
        /// </summary>
        /// <param name="location_name"></param>
        /// <param name="location_id"></param>
        /// <returns></returns>
        public EdocsResult ShowFilePartLookup(ref string location_name, ref string location_id)
        {
            try
            {
                _logger.LogInformation("Calling Docs Quick Retrieve Object for File Parts");

                // The file-type flags are OR-ed onto the default mode, so the picker is limited to
                // electronic, physical and hybrid file parts.
                const short FLAGS = (short)((short)CompoundSelectionTypes.CS_DEFAULT_MODE |
                                        QR_ONLY_ELEC_FILES |
                                        QR_ONLY_PHYS_FILES |
                                        QR_ONLY_HYB_FILES);

                var quickRetrieve = new QuickRetrieve();

                var quick_retrieve_res = (FormsResults)quickRetrieve.DisplayModal(FLAGS);

                if (quick_retrieve_res == FormsResults.FR_OK && quickRetrieve.SelectedDocuments.Count > 0)
                {
                    location_id = quickRetrieve.SelectedDocuments[1].DocNumber.ToString();
                    location_name = quickRetrieve.SelectedDocuments[1].Name;

                    _logger.LogInformation("User selected item '{location}', No = {locationId}", location_name, location_id);

                    return EdocsResult.Success;
                }

                return EdocsResult.Cancelled;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return EdocsResult.Error;
            }
        }

        /// <summary>
        /// Function ShowTrustees
        /// This renders the Trustee lookup form for specified profile form, then returns the value of all trustees assigned to that profile.
        /// </summary>
        /// <param name="profile_form_name"></param>
        /// <param name="document_securit"></param>
        /// <returns></returns>
        public EdocsResult ShowTrusteesLookup(string profile_form_name, ref string document_security)
        {
            try
            {
                if (string.IsNullOrEmpty(profile_form_name))
                {
                    _logger.LogWarning("Profile form name is required");
                    return EdocsResult.Error;
                }

                _logger.LogInformation("Selecting Profile Form = {name}", profile_form_name);
                var profile_form = _currentLibrary.CreateProfile(profile_form_name);

                if (profile_form == null)
                {
                    _logger.LogWarning("Failed to select profile form name = {profile}", profile_form_name);
                    return EdocsResult.Error;
                }

                _logger.LogInformation("Successfully selected profile form name = {name}", profile_form_name);

                //then show access form
                _logger.LogInformation("Enabling Restricted Security on this profile");
                // Restricted security must be on before the access form, or there is no trustee
                // list to edit.
                profile_form.Columns[PROPERTY_DEFAULT_RIGHTS].Value = "1";

                //no matter what value the user selects for item type on the profile form it's forced to document
                profile_form.Columns[PROPERTY_DOCNAME_2].Value = "Dummy";
                profile_form.Columns[PROPERTY_ITEM_TYPE].Value = DOCUMENT_TYPE;

                _logger.LogInformation("Displaying Access Form");
                short form_result = profile_form.ShowAccessForm(true);

                _logger.LogInformation("Form Return Value = {value}", form_result);

                //check if user has set trustees, if so, get trustees properties that will show on ps output
                if (form_result == RETURN_CODE_CANCEL)
                {
                    _logger.LogInformation("ShowAccessForm cancelled");
                    return EdocsResult.Cancelled;
                }

                _logger.LogInformation("Instantiating Trustee Object from profile");
                var trustees_col = profile_form.Trustees;

                // A null trustee collection still returns Success and leaves document_security
                // unchanged.
                if (trustees_col != null)
                {
                    _logger.LogInformation("Trustee indexes = {count}", trustees_col.Count);
                    //seperate each record with "|||", each value with "||"
                    //example: DMADMIN||P||1|||TEST GROUP||G||3

                    var trustees = new List<string>();

                    for (int index = 1; index <= trustees_col.Count; index++)
                    {
                        _logger.LogInformation("Trustee index = {index}", index);

                        // The rights are built by adding flags, for example administer plus
                        // view-profile. This assumes every privilege value is a distinct bit, so
                        // the sum matches the number that SetDocumentTrustees passes to AddPerson
                        // or AddGroup.
                        int rights = 0;

                        string trustee_name = trustees_col[index].Name;
                        string trustee_type = trustees_col[index].IsGroup ? GROUP_TYPE_ID : PERSON_TYPE_ID;

                        _logger.LogInformation("Trustee Name = {name}, Trustee Type = {type}", trustee_name, trustee_type);

                        if (trustees_col[index].CanControlAccess)
                        {
                            _logger.LogInformation("Can Control Access = Y");
                            rights += (int)PrivilegesTypes.PRIVILEGE_ADMINISTER;
                        }

                        if (trustees_col[index].CanCopy)
                        {
                            _logger.LogInformation("Can Copy = Y");

                            rights += (int)PrivilegesTypes.PRIVILEGE_COPY;
                        }

                        if (trustees_col[index].CanDelete)
                        {
                            _logger.LogInformation("Can Delete = Y");
                            rights += (int)PrivilegesTypes.PRIVILEGE_DELETE;
                        }

                        if (trustees_col[index].CanEditDocument)
                        {
                            _logger.LogInformation("Can Edit Document = Y");
                            rights += (int)PrivilegesTypes.PRIVILEGE_EDIT_DOCUMENT;
                        }

                        if (trustees_col[index].CanEditProfile)
                        {
                            _logger.LogInformation("Can Edit Profile = Y");
                            rights += (int)PrivilegesTypes.PRIVILEGE_EDIT_PROFILE;
                        }

                        if (trustees_col[index].CanRetrieve)
                        {
                            _logger.LogInformation("Can Retrieve = Y");
                            rights += (int)PrivilegesTypes.PRIVILEGE_RETRIEVE;
                        }

                        if (trustees_col[index].CanViewDocument)
                        {
                            _logger.LogInformation("Can View Document = Y");
                            rights += (int)PrivilegesTypes.PRIVILEGE_VIEW_DOCUMENT;
                        }

                        if (trustees_col[index].CanViewProfile)
                        {
                            _logger.LogInformation("Can View Profile = Y");
                            rights += (int)PrivilegesTypes.PRIVILEGE_VIEW_PROFILE;
                        }

                        // The output uses the same "name||type||rights" entries joined by "|||"
                        // that SetDocumentTrustees reads. Each caller splits its input into the
                        // individual entries before passing them in.
                        trustees.Add(string.Format("{0}||{1}||{2}", trustee_name, trustee_type, rights));
                    }

                    document_security = string.Join("|||", trustees.ToArray());
                    _logger.LogInformation("Trustees = {documentSecurity}", document_security);
                }

                return EdocsResult.Success;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return EdocsResult.Error;
            }
        }

        /// <summary>
        /// Function ShowProfileFormLookup
        /// This renders the profile form lookup form and returns the selected item
        /// </summary>
        /// <param name="context"></param>
        /// <param name="selected_text"></param>
        /// <returns></returns>
        public EdocsResult ShowProfileFormLookup(IContext context, nint owner_handle, ref string selected_text)
        {
            try
            {
                // The current selection is offered as the default, and the out parameter replaces
                // it even on cancel.
                var document_profile_forms = GetProfileFormNames("") ?? Array.Empty<string>();
                var result = context.GetService<IFormTools>().ShowChooseFromListForm("Choose Profile Form", "", document_profile_forms, selected_text, out selected_text, "", owner_handle);
                if (result == ActionResult.OK)
                {
                    _logger.LogInformation("User selected text = '" + selected_text + "'");
                    return EdocsResult.Success;
                }

                _logger.LogWarning("User cancelled");
                return EdocsResult.Cancelled;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return EdocsResult.Error;
            }
        }

        private bool IsPreSaveColumn(ProfileColumnValue field)
        {
            return !POST_SAVE_COLUMNS.Any(i => string.Equals(field.Name, i, StringComparison.CurrentCultureIgnoreCase));
        }

        private bool IsPostSaveColumn(ProfileColumnValue field)
        {
            return POST_SAVE_COLUMNS.Any(i => string.Equals(field.Name, i, StringComparison.CurrentCultureIgnoreCase));
        }

        #endregion
    }
}

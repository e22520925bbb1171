using System;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Linq;

using Microsoft.Extensions.Logging;

using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.UI;

using PriraTor.Connectors.AlraVia.eDocs.Legacy.UI.WinForms;
using System.Runtime.InteropServices;
using Interop.PCDClientV5;

namespace PriraTor.Connectors.AlraVia.eDocs.Legacy
{
    /// <summary>
    /// Implements the DM Client COM API for oepration on version 5 and greater of the eDOCS DM application dataset.
    /// </summary>
    internal class DMClient5 : IEdocsClient
    {
        private const int ERROR_CODE_SUCCESS = 0; //PCDErrorCode constant for store, retrieve success
        private const int RETURN_CODE_SUCCESS = 1; //Form or request return value of success
        private const int RETURN_CODE_CANCEL = 0;  //Form or request return value of cancel
        private const int RETURN_CODE_ERROR = -1;  //Form or request return value of Error
        private const int RETURN_CODE_ABORT = 2;   //Form or request return value of Error

        private const string ACROBAT_FORMAT_NAME = "ACROBAT";
        private const string EXTENSION_PDF = ".PDF";

        private const string PROPERTY_DOCNAME = "DOCNAME";
        private const string PROPERTY_DOCNAME_2 = "$DOCNAME";// PROPERTY_DOCNAME + "2"; //for backward compatibility with 4.5 connector, $DOCNAME instead of DOCNAME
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

        private const string FIELD_TYPE_BOOLEAN = "BOOLEAN";
        private const string FIELD_TYPE_DATE = "DATE";

        private readonly string[] POST_SAVE_COLUMNS = new string[] { "PD_BARCODE", "PD_DOC_BARCODE"};

        private readonly ILogger _logger;

        private PCDClient5 _serviceConnector;

        private Interop.DOCSObjectsV5.Application _eDocsApplication;
        private Interop.DECoreLibV5.BCSession _eDocsBCSession;

        private Interop.DOCSObjectsV5.ILibrary _currentLibrary;
        private string _currentLibraryName;
        private string _currentUser;
        private string _currentPassword;
        private IntPtr _parentWindowHandle;
        private bool _isConnected;

        // Quick retrieve flags from quickret.h
        private const short QR_ONLY_CONTAINERS = 32;
        private const short QR_ONLY_PHYS_FILES = 256;
        private const short QR_ONLY_ELEC_FILES = 64;
        private const short QR_ONLY_HYB_FILES = 1024;

        /// <summary>
        /// The callback to be used for logging user errors, i.e. error conditions that the user should see in the logs (not just the connector/service log)
        /// </summary>
        public LogUserErrorCallback LogUserErrorCallback { get; set; }

        private void LogUserErrorMessage(string message, params string[] args)
        {
            LogUserErrorCallback?.Invoke(message, args);
        }

#pragma warning disable PC002 // Unexpected voilation code
        private DMClient5()
#pragma warning restore PC002 // Unexpected voilation code
        {
            //Do not use, logger cannot be null keep this contructor private
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="logger"></param>
        public DMClient5(ILogger logger)
        {
            this._logger = logger;
        }

        /// <summary>
        /// Gets the current user name that has successfully logged into the eDOCS DM library.
        /// </summary>
        public string CurrentUser
        {
            get
            {
                return _currentUser;
            }
        }

        /// <summary>
        /// Gets the name of the current library that has been successfully connected to.
        /// Returns null if no library is currrently speciifed.
        /// </summary>
        public string CurrentLibrary
        {
            get
            {
                return _currentLibrary?.Name;
            }
        }

        /// <summary>
        /// Gets the current password that has successfully been used to login into the eDOCS DM library.
        /// </summary>
        public string CurrentPassword
        {
            get
            {
                return _currentPassword;
            }
        }

        /// <summary>
        /// Gets whether or not the connector is currently connected to the eDOCS DM application/library.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                return _isConnected;
            }
        }

        /// <summary>
        /// Gets or sets the parent window handle being used to display eDOCS dialogs.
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


        private void SetParentWindow()
        {
            //Tell eDOCS DM the handle of the owner window for any eDOCS DM Windows that are displayed.
            if (_eDocsApplication != null)
            {
                _logger.LogInformation($"Setting DefParentWindow = {_parentWindowHandle}");
                _eDocsApplication.DefParentWindow = _parentWindowHandle.ToInt32();
            }
        }

        #region Connection Methods

        /// <summary>
        /// Connects to the specified eDOCS DM library.
        /// </summary>
        /// <param name="library"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="error_message"></param>
        /// <returns></returns>
        public bool Connect(string library, string username, string password, out string error_message)
        {
            error_message = "";

            // Keep the DM connection open to improve performance
            // And prompts user for login only once per session

            try
            {
                // If we have already logged in previously, just reuse the existing connection,
                // given that no other user is trying to connect
                if (_isConnected && string.Equals(_currentLibraryName, library, StringComparison.CurrentCultureIgnoreCase))
                {
                    // The open session is reused when both credentials are blank, or when the user
                    // name matches (case-insensitive) and the password matches exactly. Any other
                    // combination falls through to a full disconnect and a new login.
                    if ((string.IsNullOrEmpty(username) && string.IsNullOrEmpty(password)) ||
                        (string.Equals(_currentUser, username, StringComparison.CurrentCultureIgnoreCase) &&
                        string.Equals(_currentPassword, password)))
                    {
                        if (string.IsNullOrEmpty(library))
                        { 
                            _logger.LogInformation("Reusing default library, UserId = " + _currentUser);
                        }
                        else
                        {
                            _logger.LogInformation("Reusing library " + library + ", UserId = " + _currentUser);
                        }
                        return true;
                    }
                }

                //Disconnect previous connections to prevent duplicates
                Disconnect();

                try
                {
                    // Allow both below to be invoked each time
                    // As eDOCS crashes if somehow it gets left open
                    // and recreate them each time as well, but DM service cannot see previous logged in user

                    _logger.LogInformation("Instantiating eDocs connection objects.");
                    if (!CreateConnectionObjects())
                    {
                        error_message =
                            "Unable to initialize eDocs plugin! " +
                            "Please ensure DM Extensions is installed on this PC.";
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    _logger.LogWarning($"Error in Connect: eDocs Session or Application error detected. Maybe DM client has shut down. Error: {ex.Message}");

                    error_message = $"eDocs Session or Application error detected. Maybe DM client has shut down. Error: {ex.Message}";

                    _logger.LogInformation("Attempting to re-intialise Application and Session objects.");
                    // This is the single retry after an exception during creation. If it also
                    // fails, the method returns false with error_message already set from the
                    // first exception.
                    if (!CreateConnectionObjects())
                    {
                        return false;
                    }
                }

                // Use blank login credentials to show the DM Login Form.
                if (string.IsNullOrEmpty(username) && string.IsNullOrEmpty(password))
                {
                    _logger.LogInformation("UserId and Password is blank. Showing Login form.");

                    using (var frm = new Login_Form(_logger))
                    {
                        username = "";
                        password = "";
                        frm.ShowLoginForm("Enter eDocs DM login & password", ref username, ref password);
                        if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                        {
                            _logger.LogInformation("Login form returned UserId = " + username);
                        }
                        else
                        {
                            _logger.LogInformation("User canceled Login form.");

                            error_message = "eDocs Login/Password were not specified";
                            return false;
                        }
                    }
                }

                if (string.IsNullOrEmpty(library)) {
                    _logger.LogInformation($"Attempting login to default library, Userid = {username}");
                } else {
                    _logger.LogInformation($"Attempting login to library = {library}, Userid = {username}");
                }
                //Login    
                _logger.LogInformation("Logging in to Application");
                ((Interop.DOCSObjectsV5.IApplication5)_eDocsApplication).Login(library, username, password, Type.Missing);
                
                _logger.LogInformation("Logging in to BC Session");
                _eDocsBCSession.LogonEx();

                //Validate successful login and acquisition of the library object
                if (_eDocsApplication.ErrCode != ERROR_CODE_SUCCESS)
                {
                    _logger.LogInformation("Logging in to Application Failed");
                    error_message = _eDocsApplication.ErrText;
                    _logger.LogWarning(error_message);

                    //Disconnect down if not successfully connected
                    Disconnect();
                    return false;
                }

                _logger.LogInformation("Logging in to Application Successful");

                // Now set library
                if (!SetCurrentLibrary(library, out error_message))
                {
                    Disconnect();
                    return false;
                }

                //Success!
                _currentUser = username;
                _currentPassword = password;
                _isConnected = true;
                return true;
            }
            catch (Exception ex1)
            {
                // This reads ErrText from the application object. If the exception came from
                // before the object was created, _eDocsApplication may still be null at this
                // point.
                error_message = _eDocsApplication.ErrText;
                _logger.LogWarning(error_message);

                _logger.LogWarning(ex1, ex1.ToString());

                Disconnect();
                return false;
            }
        }

        /// <summary>
        /// Disconnect and release all connector resources
        /// </summary>
        /// <returns></returns>
        public bool Disconnect()
        {
            try
            {
                // Fields are cleared before the service connector is disconnected, so state is
                // reset even if that call throws and false is returned.
                _isConnected = false;
                _currentLibraryName = "";
                _currentUser = "";
                _currentPassword = "";
                _currentLibrary = null;
                _eDocsApplication = null;
                _eDocsBCSession = null;
                if (_serviceConnector != null) {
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
        #endregion


        /// <summary>
        /// Creates the necessary eDocs objects to create a session with eDOCS. Ensuring a desktop DM service is running.
        /// </summary>
        /// <returns></returns>
        private bool CreateConnectionObjects()
        {
            var app_created = false;
            var session_created = false;
            try
            {
                // Each COM object is created only when its field is null. Connect calls Disconnect
                // first, which nulls both fields, so creation there always yields new instances.
                if (_eDocsBCSession == null)
                {
                    _logger.LogInformation("Initialising IBCSession session object");
                    var clsBCSession = Type.GetTypeFromCLSID(new Guid("5C8B2042-55C0-11D1-BE36-00A02479BD73"));
                    _eDocsBCSession = (Interop.DECoreLibV5.BCSession)Activator.CreateInstance(clsBCSession);
                    app_created = true;
                }

                if (_eDocsApplication == null)
                {
                    _logger.LogInformation("Initialising Application session object");
                    var clsApp = Type.GetTypeFromCLSID(new Guid("1CF0DE77-8CAE-11D1-82A2-0060083F9B01"));
                    _eDocsApplication = (Interop.DOCSObjectsV5.Application)Activator.CreateInstance(clsApp);
                    app_created = true;
                }

                // This reapplies the stored owner window to the newly created application object.
                // A handle set before connecting would otherwise be lost.
                SetParentWindow();

                return true;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());

                _logger.LogInformation($"DECoreLib.BCSession object instantiated = {app_created}");
                _logger.LogInformation($"DOCSObjects.application object instantiated = {session_created}");
                return false;
            }
        }
        
        /// <summary>
        /// Gets all library names (database names) available on the currently connected eDOCS DM system.
        /// </summary>
        /// <returns></returns>
        public IList<string> GetLibraryNames()
        {
            try
            {
                // Iterate libraries to check if any matches current library name specified in config
                var lib_count = _eDocsApplication.Libraries.Count;
                var library_names = new List<string>();
                _logger.LogInformation("No of libraries = {0}", lib_count);
                // The Libraries collection is indexed from 1, so the loop runs from 1 to Count
                // inclusive.
                for (var x = 1; x <= lib_count; x++)
                {
                    var db_name = _eDocsApplication.Libraries[x].Name;
                    _logger.LogInformation("Library Name = {0}", db_name);
                    library_names.Add(db_name);
                }
                return library_names;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Gets the profile form columns given the specified profile name or application id .
        /// </summary>
        /// <param name="profile_form"></param>
        /// <param name="application_id"></param>
        /// <param name="field_details"></param>
        /// <returns></returns>
        public bool GetProfileFormColumns(string profile_form, string application_id, out List<FieldDetails> field_details)
        {
            field_details = new List<FieldDetails>();

            try
            {
                Interop.DOCSObjectsV5.IProfile profile = null;
                if (!string.IsNullOrEmpty(profile_form))
                {
                    _logger.LogInformation("Selecting Profile Form for DOCS Profile_Form = {0}", profile_form);
                    // Instantiate requested Profile Form
                    profile = _currentLibrary.CreateProfile(profile_form);
                    if (profile == null) {
                        _logger.LogInformation("Invalid Profile Name = {0}", profile_form);
                        return false;
                    }
                }
                else if (!string.IsNullOrEmpty(application_id))
                {
                    // This message logs profile_form, which is empty on this branch; the
                    // application id is the value actually used.
                    _logger.LogInformation("Selecting Profile Form for DOCS Application_ID = {0}", profile_form);
                    // Instantiate the Item_Types object and choose one from the available list
                    profile = _currentLibrary.SelectProfileForm((int)Interop.DOCSObjectsV5.ProfileFormSelector.PF_SEL_Default, application_id);
                    if (profile == null) {
                        _logger.LogInformation("Unable To Select Profile Form From DOCS Application ID =  {0}", application_id);
                        return false;
                    }
                }
                else {
                    _logger.LogWarning("Unable to resolve which Profile or Application ID to use. No fields have been auto populated.");
                    return false;
                }

                // Profile Form Selected Okay
                _logger.LogInformation("Selected Profile name = {0}", profile.FormName);
                _logger.LogInformation("Profile column count = {0}", profile.Columns.Count);
                _logger.LogInformation("Getting list of Profile specific columns");
                foreach (Interop.DOCSObjectsV5.IColumn col in profile.Columns)
                {

                    FieldTypes type;
                    switch ((Interop.DOCSObjectsV5.ColumnTypes)col.Type)
                    {
                        case Interop.DOCSObjectsV5.ColumnTypes.CT_VARCHAR:
                            type = FieldTypes.StringType;
                            break;
                        case Interop.DOCSObjectsV5.ColumnTypes.CT_DATE:
                            type = FieldTypes.DateType;
                            break;
                        case Interop.DOCSObjectsV5.ColumnTypes.CT_INTEGER:
                            type = FieldTypes.IntegerType;
                            break;
                        // Column types other than varchar, date and integer are reported as
                        // strings.
                        default:
                            type = FieldTypes.StringType;
                            break;
                    }

                    var field = new FieldDetails
                    {
                        // Set values from eDOCS
                        ColumnName = col.Name,
                        ColumnMaxLength = 0,
                        ColumnReadOnly = col.ReadOnly,
                        ColumnType = type
                    };

                    _logger.LogInformation(
                            $"Found field {field.ColumnName} ({field.ColumnType},{field.ColumnMaxLength},{field.ColumnReadOnly})");

                    field_details.Add(field);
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
        /// Attaches the specified file as a new version of an existing document, optionally removing its previous versions.
        /// </summary>
        /// <param name="document_path"></param>
        /// <param name="parent_document"></param>
        /// <param name="docname"></param>
        /// <param name="application_id"></param>
        /// <param name="author_id"></param>
        /// <param name="type_id"></param>
        /// <param name="typeist_id"></param>
        /// <param name="version_comments"></param>
        /// <param name="profiled_record_id"></param>
        /// <param name="replace_document"></param>
        /// <returns></returns>
        public bool AddVersion(string document_path, string parent_document, string docname, string application_id, string author_id, string type_id, string typeist_id, string version_comments, out string profiled_record_id, bool replace_document)
        {
            var return_code = false;
            var can_continue = true;
            var error_message = "";
            int version_id;
            string version_label;
            Interop.DOCSObjectsV5.IProfile document_profile;
            Interop.DOCSObjectsV5.IVersion new_version = null;

            profiled_record_id = "";

            try
            {
                _logger.LogInformation("Verifying the upload file exists");
                if (!File.Exists(document_path))
                {
                    LogUserErrorMessage("Missing upload file {0}", document_path);
                    return_code = false;
                    can_continue = false;
                }

                if (can_continue)
                {
                    // An ACROBAT application id requires a .PDF extension, compared
                    // case-insensitively. For example, "scan.tif" with ACROBAT is rejected before
                    // anything is sent to eDOCS.
                    if (application_id.Equals(ACROBAT_FORMAT_NAME, StringComparison.CurrentCultureIgnoreCase) &&
                        !Path.GetExtension(document_path).Equals(EXTENSION_PDF, StringComparison.CurrentCultureIgnoreCase))
                    {
                        LogUserErrorMessage(
                            "{0} is not a PDF and Application ID is set to '{1}'",
                            document_path, application_id);
                        return_code = false;
                        can_continue = false;
                    }

                    if (can_continue && string.IsNullOrEmpty(parent_document))
                    {
                        LogUserErrorMessage("Parent Document Number Must Not Be Blank");
                        return_code = false;
                        can_continue = false;
                    }

                    if (can_continue)
                    {
                        // parent_document must parse as an int. Text such as "12a" throws
                        // FormatException, which ends in the catch and returns false.
                        document_profile = _currentLibrary.GetProfile(int.Parse(parent_document));
                        document_profile.SelectForEdit(1);

                        if (!string.IsNullOrEmpty(docname))
                        {
                            _logger.LogInformation("Setting {0} = {1}", PROPERTY_DOCNAME, docname);
                            document_profile.Columns[PROPERTY_DOCNAME].Value = docname;
                        }

                        // Folder-type profiles cannot take versions. error_message is set,
                        // new_version stays null, and the failure is reported after ReleaseDoc.
                        if (document_profile.Columns[PROPERTY_APP_ID].Value.ToString().Equals(FOLDER_TYPE, StringComparison.CurrentCultureIgnoreCase))
                        {
                            error_message = "attaching versions to Paper Docs is not currently supported.";
                        }
                        else
                        {
                            if (replace_document)
                            {
                                _logger.LogInformation("Replacing existing document {0} with file", parent_document);
                                new_version = document_profile.CreateVersionFromFile(1, document_path, author_id, typeist_id, "", version_comments);
                                if (new_version != null)
                                {
                                    // Remove all previous versions, keeping only the new one
                                    var version_count = document_profile.Versions.Count;
                                    // Versions are deleted from index 1 until only one remains,
                                    // skipping the new version's ID. If nothing is deleted, the
                                    // count stays the same and the loop stops with a warning, so
                                    // it cannot spin forever. For example, with 3 versions where
                                    // the new one is at index 1, the loop exits after the first
                                    // pass.
                                    while (document_profile.Versions.Count > 1)
                                    {
                                        version_count = document_profile.Versions.Count;
                                        version_id = document_profile.Versions[1].VersionID;
                                        version_label = document_profile.Versions[1].VersionLabel;
                                        if (version_id != new_version.VersionID)
                                        {
                                            _logger.LogInformation("Removing version ID = {0}, Label = {1}", version_id, version_label);
                                            document_profile.Versions[1].Delete();
                                        }

                                        // This check also catches the case where index 1 is the
                                        // new version itself. No delete happens there, so the loop
                                        // breaks and any older versions after it are kept.
                                        if (version_count == document_profile.Versions.Count)
                                        {
                                            _logger.LogWarning("Unable to delete previous version ({0}:{1}) of document {2}", version_id, version_label, parent_document);
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                _logger.LogInformation("Attaching document as new version to document {0}", parent_document);
                                new_version = document_profile.CreateVersionFromFile(1, document_path, author_id, typeist_id, "", version_comments);
                            }

                            if (document_profile.ErrCode != ERROR_CODE_SUCCESS)
                            {
                                error_message = document_profile.ErrText;
                            }
                        }

                        // The document is released on every path that reached GetProfile,
                        // including the folder-type case, before the outcome is decided.
                        document_profile.ReleaseDoc();

                        if (new_version != null)
                        {
                            // The returned record id is trimmed and lowercased. UploadDocument
                            // returns DocNumber without this normalisation.
                            profiled_record_id = document_profile.DocNumber.ToString().Trim().ToLower();
                            return_code = true;
                        }
                        else
                        {
                            LogUserErrorMessage(error_message);
                            return_code = false;
                        }
                    }
                }
                return return_code;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Checks whether or not the specified file part is in the CLOSED status.
        /// </summary>
        /// <param name="profile_number"></param>
        /// <returns></returns>
        private bool IsClosedFilePart(int profile_number)
        {
            try
            {
                Interop.PCDClientV5.PCDDocObject fetch_obj = new Interop.PCDClientV5.PCDDocObject();
                fetch_obj.SetDST(_currentLibrary.Application.DST);

                // Set the object type 
                if (fetch_obj.SetObjectType(RecordsManagementUtil.OBJECT_TYPE_FILE_PART_PROFILE) != (int)PCDErrorCode.PCD_ERROR_CODE_SUCCESS)
                {
                    _logger.LogDebug($"Skipping file part closed check, object type '{RecordsManagementUtil.OBJECT_TYPE_FILE_PART_PROFILE}' does not exist");
                }

                fetch_obj.SetProperty(PROPERTY_TARGET_LIBRARY, _currentLibraryName);
                fetch_obj.SetProperty(PROPERTY_OBJECT_IDENTIFIER, profile_number);
                // Setting the property to "[Return]" asks the fetch to return ACTIVE_STATUS rather
                // than filter on it, so GetReturnProperty can read it below.
                fetch_obj.SetProperty(RecordsManagementUtil.DOBJ_PROPERTY_ACTIVE_STATUS, "[Return]");

                _logger.LogInformation($"Fetching folder profile {profile_number}");
                if (fetch_obj.Fetch() != (int)PCDErrorCode.PCD_ERROR_CODE_NO_ERROR)
                {
                    _logger.LogWarning($"Fetch profile failed. Error = [{fetch_obj.ErrNumber}] {fetch_obj.ErrDescription}");
                    // Any fetch failure counts as "not closed", so an upload into that folder is
                    // allowed to proceed.
                    return false;
                }


                var value = fetch_obj.GetReturnProperty(RecordsManagementUtil.DOBJ_PROPERTY_ACTIVE_STATUS);

                _logger.LogInformation($"{RecordsManagementUtil.DOBJ_PROPERTY_ACTIVE_STATUS} = '{value}'");

                return RecordsManagementUtil.IsFilePartStatusClosed(value);
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());

            }
            // Exceptions also end up here and return false, which means "not closed". Callers
            // cannot tell a failure apart from an open file part.
            return false;
        }

        /// <summary>
        /// Checks whether or not the specified file part is in the CLOSED status.
        /// </summary>
        /// <param name="file_part_number"></param>
        /// <returns></returns>
        public bool IsClosedFilePart(string file_part_number)
        {
            try
            {
                // Ref: http://support.alravia.com/websupport/KnowledgeBase/Public/Backup_Copy_of_eDOCS_Knowledge_Base/191190001457
                // Search Programmer's Guide.doc
                // Note: searching via profile number did not actually fetch the result, maybe because PROPERTY_OBJECT_IDENTIFIER is not part of search
                // PROPERTY_OBJECT_IDENTIFIER is not a property available on each search object to search for the value


                Interop.PCDClientV5.PCDSearch fetch_obj = new Interop.PCDClientV5.PCDSearch();
                fetch_obj.SetDST(_currentLibrary.Application.DST);


                // Set the object type 
                if (fetch_obj.SetSearchObject(RecordsManagementUtil.OBJECT_TYPE_RM_SEARCH) != (int)PCDErrorCode.PCD_ERROR_CODE_SUCCESS)
                {
                    _logger.LogDebug($"Skipping file part closed check, object type '{RecordsManagementUtil.OBJECT_TYPE_RM_SEARCH}' does not exist");
                }


                //Add the library to search (default is Current Library)
                fetch_obj.AddSearchLib(_currentLibraryName);
                //Add search criteria
                fetch_obj.AddSearchCriteria("%FILE_SEARCH_VALUE", file_part_number);
                // Only the file part number field is searched, and closed files are included, so a
                // closed part can be found and reported as closed.
                fetch_obj.AddSearchCriteria("%FIND_IN_FILEPTNO", "Y");
                fetch_obj.AddSearchCriteria("%FIND_IN_FILENAME", "N");
                fetch_obj.AddSearchCriteria("%FIND_IN_PARTNAME", "N");
                fetch_obj.AddSearchCriteria("%FIND_IN_CATEGORY", "N");
                fetch_obj.AddSearchCriteria("%CLOSED_FILES", "Y");

                // Define return properties
                fetch_obj.AddReturnProperty(RecordsManagementUtil.DOBJ_PROPERTY_ACTIVE_STATUS);

                _logger.LogInformation($"Searching for file part {file_part_number}");
                if (fetch_obj.Execute() != (int)PCDErrorCode.PCD_ERROR_CODE_NO_ERROR)
                {
                    _logger.LogWarning($"Fetch profile failed. Error = [{fetch_obj.ErrNumber}] {fetch_obj.ErrDescription}");
                    return false;
                }
                try
                {
                    // Only the first row is examined; the return exits the loop. An empty result
                    // falls through to false. The finally block still releases the results when
                    // returning from inside the loop.
                    while (fetch_obj.NextRow() == RETURN_CODE_SUCCESS)
                    {
                        var value = fetch_obj.GetPropertyValue(RecordsManagementUtil.DOBJ_PROPERTY_ACTIVE_STATUS);

                        _logger.LogInformation($"{RecordsManagementUtil.DOBJ_PROPERTY_ACTIVE_STATUS} = '{value}'");

                        return RecordsManagementUtil.IsFilePartStatusClosed(value);
                    }
                }
                finally
                {
                    fetch_obj.ReleaseResults();
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());

            }
            return false;
        }


        /// <summary>
        /// Uploads the specific document file via automation using the specified ProfileName and Document Attributes.
        /// </summary>
        /// <param name="document_path"></param>
        /// <param name="upload_options"></param>
        /// <param name="profiled_record_id"></param>
        /// <returns></returns>
        public bool UploadDocument(
           string document_path,
           UploadDocumentOptions upload_options,
            out string profiled_record_id
        )
        {
            Interop.DOCSObjectsV5.IProfile document_profile = null;
            Interop.DOCSObjectsV5.TrusteeCollection document_security;
            Interop.DOCSObjectsV5.IProject parent_folder;
            var folder_number = 0;
            var return_code = true;
            var error_message = "";

            profiled_record_id = "";

            // Get the file name
            try
            {
                _logger.LogInformation("Uploading document");

                // This is the same PDF rule as AddVersion. ApplicationId must not be null, or the
                // catch returns false.
                if (upload_options.ApplicationId.Equals(ACROBAT_FORMAT_NAME, StringComparison.CurrentCultureIgnoreCase) &&
                    !Path.GetExtension(document_path).Equals(EXTENSION_PDF, StringComparison.CurrentCultureIgnoreCase))
                {
                    LogUserErrorMessage(
                        "{0} is not a PDF and Application ID is set to '{1}'",
                        document_path, ACROBAT_FORMAT_NAME);

                    return_code = false;
                }

                // Create a Profile object with Profile Name
                if (return_code)
                {
                    if (!string.IsNullOrEmpty(upload_options.ProfileForm))
                    {
                        _logger.LogInformation("Selecting Profile Form for DOCS Profile_Form = {0}", upload_options.ProfileForm);
                        // Instantiate Profile Form
                        document_profile = _currentLibrary.CreateProfile(upload_options.ProfileForm);
                        if (document_profile == null) {
                            error_message = $"Invalid Profile Name = {upload_options.ProfileForm}";
                        }
                    }
                    else if (!string.IsNullOrEmpty(upload_options.ApplicationId))
                    {
                        _logger.LogInformation("Selecting Profile Form for DOCS Application_ID = {0}", upload_options.ApplicationId);
                        // Instantiate the Item_Types object and choose one from the available list
                        document_profile = _currentLibrary.SelectProfileForm((int)Interop.DOCSObjectsV5.ProfileFormSelector.PF_SEL_Default, upload_options.ApplicationId);
                        if (document_profile == null) {
                            error_message = $"Unable To Select Profile Form From DOCS Application ID = {upload_options.ApplicationId}";
                        }
                    }

                    // When neither ProfileForm nor ApplicationId is given, error_message stays
                    // empty and an empty user error is logged.
                    if (document_profile == null)
                    {
                        LogUserErrorMessage(error_message);
                        return_code = false;
                    }
                    #region Set Profile Form Columns
                    else    // Profile Form Selected Okay
                    {
                        try
                        {
                            _logger.LogInformation("Selected Profile name = {0}", document_profile.FormName);
                            // Defaults are applied before any explicit column is set, so every
                            // value set below overrides the form default. A failure here is only
                            // logged and the upload continues.
                            document_profile.Columns.SetColumnDefaults();
                            _logger.LogInformation("Profile form defaults applied");
                            _logger.LogInformation("Profile column count = {0}", document_profile.Columns.Count);
                        }
                        catch (Exception ex)
                        {
                            _logger.LogWarning(ex, ex.ToString());
                        }

                        _logger.LogInformation("Setting profile form system and user defined attributes");

                        // Explicitly set PROPERTY_DOCNAME columns in the profile form if supplied
                        // or else EFS $ name will be used in DM
                        if (string.IsNullOrEmpty(upload_options.DocumentName)) {
                            // This writes the fallback name back into upload_options, so the
                            // caller's options object changes. For example, "C:\in\inv_01.pdf"
                            // gives "inv_01".
                            upload_options.DocumentName = Path.GetFileNameWithoutExtension(document_path);
                        }
                        _logger.LogInformation($"Setting {PROPERTY_DOCNAME} = {upload_options.DocumentName}");
                        document_profile.Columns[PROPERTY_DOCNAME].Value = upload_options.DocumentName;

                        // Only set if there is a value supplied
                        // Fallback to current DM user if profile supplies no value
                        upload_options.AuthorId = string.IsNullOrEmpty(upload_options.AuthorId) ? _currentUser : upload_options.AuthorId; 
                        if (!string.IsNullOrEmpty(upload_options.AuthorId))
                        {
                            _logger.LogInformation($"Setting profile column {PROPERTY_AUTHOR_ID} = {upload_options.AuthorId}");
                            document_profile.Columns[PROPERTY_AUTHOR_ID].Value = upload_options.AuthorId;
                        }

                        if (!string.IsNullOrEmpty(upload_options.ApplicationId))
                        {
                        _logger.LogInformation($"Setting profile column {PROPERTY_APP_ID} = {upload_options.ApplicationId}");
                            document_profile.Columns[PROPERTY_APP_ID].Value = upload_options.ApplicationId;
                        }

                        if (!string.IsNullOrEmpty(upload_options.TypeId))
                        {
                        _logger.LogInformation($"Setting profile column {PROPERTY_TYPE_ID} = {upload_options.TypeId}");
                            document_profile.Columns[PROPERTY_TYPE_ID].Value = upload_options.TypeId;
                        }

                        if (!string.IsNullOrEmpty(upload_options.TypistId))
                        {
                        _logger.LogInformation($"Setting profile column {PROPERTY_TYPIST_ID} = {upload_options.TypistId}");
                            document_profile.Columns[PROPERTY_TYPIST_ID].Value = upload_options.TypistId;
                        }

                        if (!string.IsNullOrEmpty(upload_options.StorageId))
                        {
                        _logger.LogInformation($"Setting profile column {PROPERTY_STORAGE} = {upload_options.StorageId}");
                            document_profile.Columns[PROPERTY_STORAGE].Value = upload_options.StorageId;
                        }

                        // But column values that were specified by scan user
                        var fields_to_set_before_save =
                            upload_options.ColumnValues.Where(
                            field => !POST_SAVE_COLUMNS.Any(i => string.Equals(field.Name, i, StringComparison.CurrentCultureIgnoreCase))
                            );

                        // Set the columns we can before saving profile
                        if (fields_to_set_before_save.Any())
                        {
                            _logger.LogInformation($"Setting profile columns before save");
                            SetProfileColumns(document_profile, fields_to_set_before_save);
                        }

                        // These columns are only settable after save, so set these later
                        var fields_to_set_after_save =
                            upload_options.ColumnValues.Where(field => POST_SAVE_COLUMNS.Any(i => string.Equals(field.Name, i, StringComparison.CurrentCultureIgnoreCase)));

                        // Check if the document is being attached to any parent containers

                        if (!string.IsNullOrEmpty(upload_options.ParentFolder))
                        {
                            // ParentFolder must be numeric, or Convert throws and the upload fails
                            // in the catch. A value of "0" means no parent folder.
                            folder_number = Convert.ToInt32(upload_options.ParentFolder);
                        }

                        if (folder_number != 0)
                        {
                            _logger.LogInformation("Creating a project (i.e.Folder) object for Parent Folder Number = {0}", folder_number);
                            // Fetch existing project folder
                            parent_folder = _currentLibrary.GetProject(folder_number);

                            // Workaround with own method (supports both profile ID and file part number)
                            if (IsClosedFilePart(folder_number))
                            {
                                _logger.LogWarning($"Cannot add document to a closed file part.");
                                LogUserErrorMessage("Cannot add document to a closed file part.");
                                return false;
                            }

                            // The name is passed as a log argument, but the template has no
                            // placeholder, so it is not shown in the message.
                            _logger.LogInformation("Setting parent as project/folder name = ", parent_folder.Name);
                            document_profile.ParentProjects.Add(parent_folder);
                        }

                        // Set the document Trustees to add security to the document if set
                        // Note this is disjoint to the Store Items to a File Security fields for spliting to sections
                        if (upload_options.InheritDefaultTrustees || upload_options.DocumentTrustees.Any())
                        {
                            _logger.LogInformation("Enabling restricted security on this document profile");
                            document_profile.Columns[PROPERTY_DEFAULT_RIGHTS].Value = "1";
                            if (upload_options.DocumentTrustees.Any())
                            {
                                _logger.LogInformation("Instantiating trustees object from profile");

                                document_security = document_profile.Trustees;
                                SetDocumentTrustees(document_security, upload_options.DocumentTrustees.ToArray());
                            }
                        }

                        _logger.LogInformation("Saving Profile");
                        // Save the document Profile
                        if (document_profile.Save((int)Interop.DOCSObjectsV5.SaveOptions.SV_CheckIn_DoNotAttachVersion))
                        {
                            _logger.LogInformation("Attempting to get current version as IVersion3");
                            // Get the current version of the document as the IVersion interface
                            // The above interface gives us more control over locks and uploads.
                            // Upload the actual document
                            // Needed for interface overloading to specify the missing parameters
                            Interop.DOCSObjectsV5.IVersion3 version = (Interop.DOCSObjectsV5.IVersion3)document_profile.CurrentVersion;

                            _logger.LogInformation($"Version: ID={version.VersionID}, FilePath='{version.FilePath}', LocalFile='{version[Missing.Value]}'");


                            //It is automatically locked after importing, this is so it doesnt fail if already locked
                            _logger.LogInformation($"Attempting to lock the version for edit");
                            // A failed lock is only logged; the copy and upload are still
                            // attempted.
                            if (!version.LockVersionForEdit((int)Interop.DOCSObjectsV5.LockOptions.LV_DefaultOptions))
                            {
                                _logger.LogWarning($"Failed to lock version for edit");
                            }

                            try
                            {
                                // Cannot use DOCSObjectsV5.Version.UploadFile( )
                                // Here is why: development environment and the eDOCS DM server are often on different machines. 
                                // Also, the import directory may not be the directory under which DM stores it’s documents. 
                                // Use DM’s CVersion3::UploadFile( ) to upload any file document to an open version in eDOCS DM. 
                                // This method handles all potential locations.

                                _logger.LogInformation($"Copying source file '{ document_path}' to local file '{version[Missing.Value]}' for upload");
                                // The source file is copied over the version's local file path,
                                // overwriting it, and UploadFile then sends that local file.
                                // Without the copy, the upload would send whatever file already
                                // sits at that path.
                                File.Copy(document_path, version[Missing.Value], true);
                            }
                            catch (Exception ex)
                            {
                                _logger.LogWarning(ex, ex.ToString());
                                _logger.LogWarning("File Copy Failed. The Hummingbird NFS Maestro Server may not be started on the DM Server.");
                                error_message = "File Copy Failed. The Hummingbird NFS Maestro Server may not be started on the DM Server.";
                                // The version is unlocked and the document released before
                                // returning; error_message is not reported to the user.
                                version.UnlockVersion((int)Interop.DOCSObjectsV5.UnlockOptions.LK_DefaultOptions);
                                document_profile.ReleaseDoc();
                                return false;
                            }

                            _logger.LogInformation("Uploading local file");
                            version.UploadFile(null);

                            _logger.LogInformation("Unlocking version");
                            //And then unlock the version
                            version.UnlockVersion((int)Interop.DOCSObjectsV5.UnlockOptions.LK_DefaultOptions);


                            // Post-save columns need the saved DocNumber, so they are written only
                            // after the upload. A failure returns false even though the document
                            // already exists in eDOCS.
                            if (fields_to_set_after_save.Any()) {
                                if (!SetProfileColumnsAfterSave(upload_options.ProfileForm, document_profile.DocNumber, fields_to_set_after_save, out error_message)) {
                                    return false;
                                }
                            }

                            // TYPIST_ID is written again after saving and persists only when
                            // SelectForEdit returns DM_OK; otherwise the value set before the save
                            // is what remains.
                            if (!string.IsNullOrEmpty(upload_options.TypistId)) {
                                _logger.LogInformation("Selecting for edit");
                                //  Select the docprofile for edit (this needs to happen to persist the changes)
                                if (document_profile.SelectForEdit((int)Interop.DOCSObjectsV5.SelectOptions.SLCT_SaveOptions) == (int)Interop.DOCSObjectsV5.DMSelectionCodes.DM_OK)
                                {
                                    _logger.LogInformation($"Setting profile column {PROPERTY_TYPIST_ID} = {upload_options.TypistId}");
                                    document_profile.Columns[PROPERTY_TYPIST_ID].Value = upload_options.TypistId;
                                    _logger.LogInformation("Saving changes to profile");
                                    document_profile.Save((int)Interop.DOCSObjectsV5.SaveOptions.SV_CheckIn_KeepCheckedOut);
                                }
                            }

                            _logger.LogInformation("Releasing Document");
                            document_profile.ReleaseDoc();
                        }

                        //Confirm we have a valid profile number
                        if (document_profile.CurrentVersion == null)
                        {
                            _logger.LogWarning("Error in UploadDocument: {0}", document_profile.ErrText);
                            return_code = false;
                        }
                        else
                        {
                            profiled_record_id = document_profile.DocNumber.ToString();
                            return_code = true;
                        }
                    }
                    #endregion  // Profile Form Section
                }
                return return_code;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex,ex.ToString());
                profiled_record_id = "";
                return false;
            }
            finally
            {
                // Only the local reference is cleared; nothing is released or disconnected here.
                document_profile = null;
            }
        }

        private void SetProfileColumns(Interop.DOCSObjectsV5.IProfile document_profile, IEnumerable<ProfileColumnValue> profile_columns)
        {
            foreach (var field in profile_columns)
            {
                string new_value = field.Value;
                // Empty values are skipped, so they leave whatever default or earlier value the
                // column already had.
                if (!string.IsNullOrEmpty(new_value))
                {
                    // The type name is uppercased before matching, and the case labels are
                    // uppercase too, so "Boolean" and "Date" match in any letter case.
                    switch (field.Type.ToUpper())
                    {
                        case FIELD_TYPE_BOOLEAN:
                            new_value = Convert.ToBoolean(new_value) ? "1" : "0";
                            break;
                        case FIELD_TYPE_DATE:
                            // Check if date format matches pattern dd/mm/yyyy or dd/mm/yy
                            // Don't use DateTime.TryParseExact due to locale culture differences
                            _logger.LogInformation($"Date before formatting: {new_value}");
                            // The dd/mm/yy or dd/mm/yyyy form is rewritten as year-month-day
                            // before parsing, so Convert.ToDateTime does not depend on the
                            // locale's day/month order. For example, "05/03/2024" becomes
                            // "2024-03-05", and "05/03/24" becomes "24-03-05".
                            if (Regex.IsMatch(
                              new_value,
                                @"^\d{2}/\d{2}/(\d{4}|\d{2})$",
                                RegexOptions.IgnoreCase)
                            )
                            {
                                //Switch from dd/mm/yy(yy) to yyyy-mm-dd format
                                new_value = Regex.Replace(
                                    new_value,
                                    @"^(\d{2})/(\d{2})/(\d{4}|\d{2})$",
                                    "$3-$2-$1",
                                    RegexOptions.IgnoreCase);

                            }
                            // The parsed date is written back using the current culture's default
                            // ToString format. Text that cannot be parsed throws.
                            new_value = Convert.ToDateTime(new_value).ToString();

                            break;

                    }

                    _logger.LogInformation("Setting profile column '" + field.Name + "' = '" + new_value + "'");

                    document_profile.Columns[field.Name].Value = new_value;
                }
            }
        }

        private bool SetProfileColumnsAfterSave(string profile_name, int doc_number, IEnumerable<ProfileColumnValue> profile_columns, out string error_message)
        {
            error_message = "";
            try
            {
                var client = GetServiceConnector();

                // The service connector is signed in with the same library, user and password as
                // this client, and only when it is not already connected.
                if (!client.IsConnected && !client.Connect(_currentLibraryName, _currentUser, _currentPassword, out error_message)) {
                    return false;
                }

                client.SetProfileColumnsAfterSave(profile_name, doc_number, profile_columns);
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
        /// This creates the connector lazily and reuses it. Disconnect calls its Disconnect but
        /// keeps the instance.
        /// </summary>
        private PCDClient5 GetServiceConnector()
        {
            if (this._serviceConnector == null)
            {
                _logger.LogInformation("Creating PCDClient5");
                this._serviceConnector = new PCDClient5(this._logger);
            }
            return this._serviceConnector;
        }

        /// <summary>
        /// Sets the security on the specified trustees collection for the profile being saved.
        /// </summary>
        /// <param name="trustees_collection"></param>
        /// <param name="document_trustees"></param>
        private void SetDocumentTrustees(Interop.DOCSObjectsV5.TrusteeCollection trustees_collection, string[] document_trustees)
        {
            try
            {
                _logger.LogInformation("Begin editing trustees object");
                trustees_collection.BeginEdit();
                // Document_trustees is of form such as.
                // PUBLIC||P||15||testpathp||G||1
                // its a list of trustees with their permission names followed by the permission value, concatenated together by ||
                // add these two fields below

                _logger.LogInformation("Parsing document security values");
                for (var index = 0; index < document_trustees.Length; index++)
                {
                    _logger.LogInformation("Trustee index = {0}", index + 1);
                    var temp = document_trustees[index].Split(new[] { "||" }, StringSplitOptions.None);
                    // An entry must split on "||" into exactly three parts: name, type and rights.
                    // Anything else is logged and skipped. For example, "PUBLIC||G||15" adds the
                    // group PUBLIC with rights 15.
                    if (temp.Length == 3)
                    {
                        var name = temp[0];
                        var type = temp[1];
                        // A non-numeric rights value throws, which abandons the whole edit before
                        // FinishEdit is called.
                        var rights = Convert.ToInt32(temp[2]);

                        // Only "P" (case-insensitive) marks a person. Every other type code is
                        // added as a group.
                        if (type.Equals(PERSON_TYPE_ID, StringComparison.CurrentCultureIgnoreCase))
                        {
                            _logger.LogInformation("Applying person trustee name = {0}, rights = {1}", name, rights);
                            trustees_collection.AddPerson(temp[0], Convert.ToInt32(temp[2]));
                        }
                        else
                        {
                            _logger.LogInformation("Applying group trustee name = {0}, rights = {1}", name, rights);
                            trustees_collection.AddGroup(temp[0], Convert.ToInt32(temp[2]));
                        }

                        _logger.LogInformation("Processing next trustee");
                    }
                    else
                    {
                        _logger.LogWarning("Invalid document security parameters, should be in format DMADMIN||P||1|||TEST GROUP||G|3");
                    }
                }
                _logger.LogInformation("Finish up editing the trustees object");
                //Finish edit
                trustees_collection.FinishEdit(true);
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
            }
        }

        /// <summary>
        /// Gets the handle to the active/foreground window in the current thread.
        /// </summary>
        /// <returns>The return value is the handle of the foreground window.</returns>
        [DllImport("user32.dll", EntryPoint = "GetForegroundWindow", SetLastError = true)] 
        private static extern IntPtr GetForegroundWindow();

        /// <summary>
        /// Sets the DM internal connection to the specified library.
        /// </summary>
        /// <param name="library_name"></param>
        /// <param name="error_message"></param>
        /// <returns></returns>
        public bool SetCurrentLibrary(string library_name, out string error_message)
        {
            // The current library is cleared first, so a failed lookup leaves no library selected
            // rather than the previous one.
            _currentLibrary = null;
            _currentLibraryName = null;
            error_message = null;
            
            try
            {
                if (string.IsNullOrEmpty(library_name))
                {
                    // PrimaryLibrary.Name is uppercased inside the log call; a null Name would
                    // throw here.
                    _logger.LogInformation($"Using primary library {_eDocsApplication.PrimaryLibrary?.Name.ToUpper()}");

                    _currentLibrary = _eDocsApplication.PrimaryLibrary;
                }
                else
                {
                    _logger.LogInformation($"Selecting library {library_name?.ToUpper()}");

                    // Library names are matched case-insensitively, and the first match wins. An
                    // empty name skips this lookup and takes PrimaryLibrary. In that case
                    // _currentLibraryName is stored as the empty or null value that was passed in,
                    // not the primary library's name.
                    _currentLibrary = _eDocsApplication.Libraries.Cast<Interop.DOCSObjectsV5.ILibrary>().FirstOrDefault(i =>
                        {
                            _logger.LogDebug($"Library Name = {i.Name}");
                            return i.Name.Equals(library_name, StringComparison.CurrentCultureIgnoreCase);
                        });

                }
                
                if (_currentLibrary == null)
                {
                    _logger.LogWarning($"Could not find library {library_name?.ToUpper()}");
                    error_message = $"Could not find library {library_name?.ToUpper()}";
                    return false;
                }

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
        #region Methods Above Not Tested

        /// <summary>
        /// Add document to document profile's "related to" field
        /// Only works when new profiles have been created but not saved yet
        /// </summary>
        /// <param name="document_number"></param>
        /// <param name="related_to"></param>
        /// <returns></returns>
        public bool AddDocumentRelationship(int document_number, int related_to)
        {
            Interop.DOCSObjectsV5.DocProfiles doc_profiles;
            Interop.DOCSObjectsV5.IProfile document_profile;
            Interop.DOCSObjectsV5.IProfile related_to_profile;

            try
            {
                _logger.LogInformation("Creating new document profiles");
                doc_profiles = new Interop.DOCSObjectsV5.DocProfiles();
                _logger.LogInformation($"Fetching target profile {document_number}");
                document_profile = _currentLibrary.GetProfile(document_number);
                _logger.LogInformation($"Fetching related profile {related_to}");
                related_to_profile = _currentLibrary.GetProfile(related_to);

                _logger.LogInformation($"Adding related document: {related_to}");
                doc_profiles.Add(document_profile);
                _logger.LogInformation("Creating new document profiles");
                doc_profiles.AddToRelated(related_to_profile);
                return true;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return false;
            }
            finally
            {
                doc_profiles = null;
                document_profile = null;
                related_to_profile = null;
            }
        }

        /// <summary>
        /// Opens a edoc from a DMS using quick search of attached edoc cache location.
        /// </summary>
        /// <param name="import_folder"></param>
        /// <param name="file_name"></param>
        /// <param name="record_id"></param>
        /// <param name="document_name"></param>
        /// <returns></returns>
        public EdocsResult OpenFile(string import_folder, out string file_name, out string record_id, out string document_name)
        {
            file_name = "";
            record_id = "";
            document_name = "";

            try
            {
                _logger.LogInformation("Intialising Quick Retrieve form");
                //Instantiate the quickrerieve object
                var clsQuickRetrieve = Type.GetTypeFromCLSID(new Guid("1CF0DE85-8CAE-11D1-82A2-0060083F9B01"));
                var quick_retrieve =
                    (Interop.DOCSObjectsV5.QuickRetrieve)Activator.CreateInstance(clsQuickRetrieve);
                //Display the quick retrieve form so the user can search for the required document
                _logger.LogInformation("Displaying Quick Retrieve form");
                var result = (Interop.DOCSObjectsV5.FormsResults)quick_retrieve.DisplayModal((short)Interop.DOCSObjectsV5.QuickRetrieveMode.QR_GET_DOCS);

                // FR_OK with no selection, or no version chosen, is treated as a cancel, not an
                // error.
                switch (result)
                {
                    case Interop.DOCSObjectsV5.FormsResults.FR_OK:
                        // The user selected a document on the quick retrieve form
                        // now display all versions of it in the version display form
                        // and see if the user selects one on that form also
                        if (quick_retrieve.SelectedDocuments.Count > 0)
                        {
                            _logger.LogInformation("Selecting document profile");
                            var document_profile =
                                quick_retrieve.SelectedDocuments[1];
                            _logger.LogInformation("Attempting to get document version.");
                            var document_version =
                                (Interop.DOCSObjectsV5.IVersion)
                                document_profile.ShowVersionChooserForm(0, "Versions");


                            if (document_version != null)
                            {
                                _logger.LogInformation("Attempting to download file from eDocs");
                                document_version.DownloadFile(null);

                                _logger.LogDebug("Download completed");
                                //Once download finished we can get the local filename
                                file_name = Path.Combine(import_folder, Path.GetFileName(document_version.FilePath));

                                // The downloaded file is copied into import_folder under its own
                                // file name, overwriting any existing file with that name.
                                File.Copy(document_version.FilePath, file_name, true);


                                document_name = document_profile.Name;
                                record_id = document_profile.DocNumber.ToString();
                                _logger.LogInformation("eDocs DM file imported to {0}", import_folder);

                                return EdocsResult.Success;
                            }
                            _logger.LogInformation("User cancelled version form");
                            return EdocsResult.Cancelled;
                        }
                        else
                        {
                            // The user did not select a document
                            _logger.LogInformation("User cancelled Quick Retrieve form");
                            return EdocsResult.Cancelled;
                        }
                    case 0:
                        //The Close toolbar button was clicked to cancel the form
                        _logger.LogInformation("Quick retrieve form cancelled");
                        return EdocsResult.Cancelled;
                    default:
                        //Some error occurred
                        _logger.LogWarning("Quick retrieve open file error: ", quick_retrieve.ErrText);
                        LogUserErrorMessage("Quick retrieve open file error: ", quick_retrieve.ErrText);
                        return EdocsResult.Error;
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                LogUserErrorMessage($"{nameof(OpenFile)}() - {ex.Message}");
                return EdocsResult.Error;
            }
        }

        /// <summary>
        /// Saves the specified edoc to the DMS with the specified profile form populated with the provided field values.
        /// </summary>
        /// <param name="document_path"></param>
        /// <param name="hide_form"></param>
        /// <param name="record_id"></param>
        /// <param name="docname"></param>
        /// <param name="profile_form"></param>
        /// <param name="application_id"></param>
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
                //Instantiate the profile object
                Interop.DOCSObjectsV5.IProfile profile = _currentLibrary.GetProfile(int.Parse(record_id.Trim()));
                if (profile == null)
                {
                    LogUserErrorMessage("Profile Form was not selected. Please ensure the PROFILE_NAME and APP_ID parameters have valid values.");
                    return EdocsResult.Error;
                }

                _logger.LogInformation("Retrieved profile form of document id ", profile.DocNumber);
                // Select profile for edit to allow adding of properties if needed
                //SaveOptions: SV_CheckIn_KeepCheckedOut, as it is new everytime uploaded, the document is kept checkedout to prevent new version creation after saving profile once
                profile.SelectForEdit((int)Interop.DOCSObjectsV5.SelectOptions.SLCT_SaveOptions);
                _logger.LogInformation("Document profile form has been selected for edit");

                //Create new version of the document
                Interop.DOCSObjectsV5.IVersion new_document_version = null;
                if (hide_form)
                {
                    _logger.LogInformation("Creating new version of document - not showing profile form");
                    new_document_version = profile.CreateVersionFromFile(
                        (int)Interop.DOCSObjectsV5.NewVerOption.NV_ImportCopy,
                        document_path,
                        author_id,
                        typist_id,
                        Type.Missing,
                        Type.Missing);
                }
                else
                {
                    _logger.LogInformation("Creating new version of document - showing profile form");
                    new_document_version = profile.CreateVersionFromFile(
                        (int)Interop.DOCSObjectsV5.NewVerOption.NV_ShowProfileForm,
                        document_path,
                        author_id,
                        typist_id,
                        Type.Missing,
                        Type.Missing);
                }

                profile.ReleaseDoc();

                //Confirm we have a valid profile number
                if (new_document_version != null)
                {
                    _logger.LogInformation("Create version from file successful");
                    return EdocsResult.Success;
                }
                else if (profile.ErrCode != ERROR_CODE_SUCCESS)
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
            }

            return EdocsResult.Error;
        }


        /// <summary>
        /// Saves the specified document using the specified profile form as per the parameters supplied.
        /// </summary>
        /// <param name="document_path"></param>
        /// <param name="hide_form"></param>
        /// <param name="parent_id"></param>
        /// <param name="docname"></param>
        /// <param name="profile_form"></param>
        /// <param name="application_id"></param>
        /// <param name="author_id"></param>
        /// <param name="type_id"></param>
        /// <param name="typist_id"></param>
        /// <param name="storage"></param>
        /// <param name="profiled_record_id"></param>
        /// <param name="user_defined_fields"></param>
        /// <returns></returns>
        public EdocsResult SaveDocumentUsingProfileForm(string document_path, bool hide_form,
            string parent_id, string docname, string profile_form, string application_id, string author_id,
            string type_id, string typist_id, string storage,
            IEnumerable<(string Name, string Value)> user_defined_fields, out string profiled_record_id)
        {
            profiled_record_id = "";

            try
            {
                if (string.IsNullOrEmpty(application_id))
                {
                    LogUserErrorMessage("Unable to upload document, {0} parameter must have a value (e.g. ACROBAT).", PROPERTY_APP_ID);
                    return EdocsResult.Error;
                }

                Interop.DOCSObjectsV5.IProfile profile = null;
                // Create new document profile object and set as pointer there
                if (string.IsNullOrEmpty(profile_form)) {
                    _logger.LogInformation("Selecting Profile Form for DOCS Application_ID = {0}", application_id);
                    // Instantiate the Item_Types object and choose one from the available list
                    profile = _currentLibrary.SelectProfileForm((int)Interop.DOCSObjectsV5.ProfileFormSelector.PF_SEL_New, application_id);
                } else {
                    _logger.LogInformation("Creating Profile Form using DOCS Profile_Form = {0}", profile_form);
                    // Instantiate the document profile object
                    profile = _currentLibrary.CreateProfile(profile_form);
                }

                if (profile == null)
                {
                    LogUserErrorMessage("Profile Form was not selected. Please ensure the PROFILE_NAME and APP_ID parameters have valid values.");
                    return EdocsResult.Error;
                }

                if (!string.IsNullOrEmpty(parent_id))
                {
                    _logger.LogInformation("Creating a project (i.e.Folder) object for Folder ID = {0}", parent_id);
                    // Instantiate project (i.e. folder) object into document profile associated project
                    Interop.DOCSObjectsV5.IProject parent_folder = _currentLibrary.GetProject(int.Parse(parent_id));
                    _logger.LogInformation("Setting parent project/folder. Name = {0}", parent_folder.Name);
                    profile.ParentProjects.Add(parent_folder);
                }
                _logger.LogInformation("Profile form has been selected okay");

                profile.Columns.SetColumnDefaults();       // Apply profile form defaults
                _logger.LogInformation("Profile form defaults applied");

                // If Profile Form selected was ProfileFormSelector.PF_SEL_New,
                // then APP_ID is not set by default,
                // therefore need to set it manually
                if (!string.IsNullOrEmpty(profile_form) && !string.IsNullOrEmpty(application_id))
                {
                    _logger.LogInformation($"{PROPERTY_APP_ID} = {application_id}");
                    profile.Columns[PROPERTY_APP_ID].Value = application_id;
                }
                _logger.LogInformation($"{PROPERTY_DOCNAME} = {docname}");
                profile.Columns[PROPERTY_DOCNAME].Value = docname;



                if (!string.IsNullOrEmpty(author_id))
                {
                    _logger.LogInformation($"{PROPERTY_AUTHOR_ID} = {author_id}");
                    profile.Columns[PROPERTY_AUTHOR_ID].Value = author_id;
                }

                if (!string.IsNullOrEmpty(typist_id))
                {
                    _logger.LogInformation($"{PROPERTY_TYPIST_ID} = {typist_id}");
                    profile.Columns[PROPERTY_TYPIST_ID].Value = typist_id;
                }

                if (!string.IsNullOrEmpty(type_id))
                {
                    _logger.LogInformation($"{PROPERTY_TYPE_ID} = {type_id}");
                    profile.Columns[PROPERTY_TYPE_ID].Value = type_id;
                }

                if (!string.IsNullOrEmpty(storage))
                {
                    _logger.LogInformation($"{PROPERTY_STORAGE} = {storage}");
                    profile.Columns[PROPERTY_STORAGE].Value = storage;
                }

                foreach (var field in user_defined_fields)
                {
                    // Pairs with an empty name or an empty value are skipped.
                    if (!string.IsNullOrEmpty(field.Name) &&
                        !string.IsNullOrEmpty(field.Value))
                    {
                        _logger.LogInformation($"{field.Name} = {field.Value}");
                        profile.Columns[field.Name].Value = field.Value;
                    }
                }
                Interop.DOCSObjectsV5.FormsResults result;

                if (!hide_form)
                {
                    _logger.LogInformation("Displaying Profile Form");
                    result = (Interop.DOCSObjectsV5.FormsResults)profile.ShowProfile(
                        (int)Interop.DOCSObjectsV5.ShowProfileOptions.SP_ShowDocumentProfile);
                }
                else //do not show form
                {
                    _logger.LogInformation("Hiding Profile Form");
                    result = Interop.DOCSObjectsV5.FormsResults.FR_OK;
                }
                _logger.LogInformation($"Profile Form return value = {result}");
                // When the form is hidden, the result is FR_OK, so it always saves. The FR_OK flag
                // is tested with a bitwise AND rather than equality, on a result that is not a
                // negative error code.
                if ((int)result > 0 && (result & Interop.DOCSObjectsV5.FormsResults.FR_OK) == Interop.DOCSObjectsV5.FormsResults.FR_OK)
                {
                    _logger.LogInformation("Saving Profile");
                    // A false from Save with SV_PutAway is reported as a cancel, not an error.
                    if (!profile.Save((int)Interop.DOCSObjectsV5.SaveOptions.SV_PutAway))
                    {
                        // Get return code if failure
                        _logger.LogInformation("Profile was aborted");
                        profiled_record_id = "";
                        return EdocsResult.Cancelled;
                    }

                    _logger.LogInformation("Attempting to get current version as IVersion3");
                    // Get the current version of the document as the IVersion interface
                    // The above interface gives us more control over locks and uploads.
                    // Upload the actual document
                    // Needed for interface overloading to specify the missing parameters
                    Interop.DOCSObjectsV5.IVersion3 version = (Interop.DOCSObjectsV5.IVersion3)profile.CurrentVersion;
                    _logger.LogInformation($"Version: ID={version.VersionID}, FilePath='{version.FilePath}', LocalFile='{version[Missing.Value]}'");

                    //It is automatically locked after importing, this is so it doesnt fail if already locked
                    _logger.LogInformation("Attempting to lock the version for edit");
                    if (!version.LockVersionForEdit((int)Interop.DOCSObjectsV5.LockOptions.LV_DefaultOptions))
                    {
                        _logger.LogWarning("Failed to lock version for edit");
                    }
                    try
                    {
                        // Cannot use DOCSObjectsV5.Version.UploadFile( )
                        // Here is why: development environment and the eDOCS DM server are often on different machines. 
                        // Also, the import directory may not be the directory under which DM stores it’s documents. 
                        // Use DM’s CVersion3::UploadFile( ) to upload any file document to an open version in eDOCS DM. 
                        // This method handles all potential locations.

                        _logger.LogInformation($"Copying source file '{ document_path }' to local file '{version[Missing.Value]}' for upload");
                        File.Copy(
                            document_path,
                            version[Missing.Value],
                            true);
                    }
                    catch (Exception ex)
                    {
                        _logger.LogWarning(ex, ex.ToString());
                        _logger.LogWarning("File Copy Failed. The Hummingbird NFS Maestro Server may not be started on the DM Server.");
                        version.UnlockVersion((int)Interop.DOCSObjectsV5.UnlockOptions.LK_DefaultOptions);
                        profile.ReleaseDoc();
                        return EdocsResult.Error;
                    }

                    _logger.LogInformation("Uploading local file");
                    version.UploadFile(null);

                    _logger.LogInformation("Unlocking version");
                    //And then unlock the version
                    version.UnlockVersion((int)Interop.DOCSObjectsV5.UnlockOptions.LK_DefaultOptions);

                    _logger.LogInformation("Releasing document");
                    profile.ReleaseDoc();
                    _logger.LogInformation($"Saved Document Number = {profile.DocNumber}");
                    profiled_record_id = profile.DocNumber.ToString();
                    return EdocsResult.Success;
                }

                // A result that is neither FR_OK nor FR_ABORT falls through to Error.
                if (result == Interop.DOCSObjectsV5.FormsResults.FR_ABORT)
                {
                    _logger.LogInformation("User cancelled profile form");
                    return EdocsResult.Cancelled;
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                LogUserErrorMessage($"{nameof(SaveDocumentUsingProfileForm)}() - {ex.Message}");
            }

            return EdocsResult.Error;
        }


        /// <summary>
        /// Gets the names of the profile forms in the current library, optionally filtered by the specified text.
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public string[] GetProfileFormNames(string filter = "")
        {
            try
            {
                var names_list = new List<string>(0);
                // The Forms collection is indexed from 1. Only real and virtual form items are
                // kept, without duplicates. The filter is a case-sensitive substring match.
                for (var i = 1; i <= _currentLibrary.Forms.Count; i++)
                {
                    var item_name = _currentLibrary.Forms[i].Name;
                    var item_type = _currentLibrary.Forms[i].Type;
                    if ((item_type == (int)Interop.DOCSObjectsV5.EItemTypes.ITEM_TYPE_FORM) || (item_type == (int)Interop.DOCSObjectsV5.EItemTypes.ITEM_TYPE_FORM_VIRTUAL))
                    {
                        if (string.IsNullOrEmpty(filter) || !string.IsNullOrEmpty(filter) && item_name.Contains(filter)) {
                            if (!names_list.Contains(item_name)) {
                                names_list.Add(item_name);
                            }
                        }
                    }
                }
                return names_list.ToArray();
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Shows profile form field name values from eDocs column name
        /// </summary>
        /// <param name="profile_form_name"></param>
        /// <param name="column_name"></param>
        /// <param name="selected_item"></param>
        /// <returns></returns>
        public EdocsResult ShowProfileFormColumnValueLookup(string profile_form_name , string column_name, ref string selected_item)
        {
            try
            {
                //Instantiate new profile object using the profile form name, then DoLookup call on the column (this should return list of available names)
                if (string.IsNullOrEmpty(profile_form_name)) {
                    _logger.LogInformation("No profile form specified.");
                    return EdocsResult.Error;
                }

                _logger.LogInformation($"Selecting Profile Form = {profile_form_name}");
                // Instantiate new profile form
                Interop.DOCSObjectsV5.IProfile profile = _currentLibrary.CreateProfile(profile_form_name);

                if (profile == null) {
                    _logger.LogInformation($"Failed to select profile form name = {profile_form_name}");
                    return EdocsResult.Error;
                }

                _logger.LogInformation($"Successfully selected profile form name = {profile_form_name}");
                var lookup = profile.Columns[column_name].DoLookup((int)Interop.DOCSObjectsV5.LookupPresentationHints.LPH_Default, 0);
                if (lookup == null)
                {
                    _logger.LogInformation($"No lookup available for column '{column_name}'");
                    return EdocsResult.Cancelled;
                }

                //Extract string value from lookup object
                var lookup_value = (string)lookup.GetVariantParam(column_name);
                if (!string.IsNullOrEmpty(lookup_value))
                {
                    selected_item = lookup_value;
                    return EdocsResult.Success;
                }
                return EdocsResult.Cancelled;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
            }

            return EdocsResult.Error;
        }

        /// <summary>
        /// Pulls the eDOCS profile columns from the specified profile form or application_id
        /// if profile form is not found. This simulates eDOCS quick index form.
        /// </summary>
        /// <returns></returns>
        public EdocsResult ShowProfileFormColumnsLookup(IContext context, IntPtr owner_handle, string profile_form, string application_id, ref string selected_text)
        {
            try
            {
                if (GetProfileFormColumns(profile_form, application_id, out var document_properties_list))
                {
                    // Read-only columns are left out, so the list holds only columns that can be
                    // set.
                    var list_values = document_properties_list?.Where(f => !f.ColumnReadOnly).Select(f => f.ColumnName).ToList()
    ?? new List<string>();

                    _logger.LogInformation("Showing Choose From List Form");

                    var result = context.GetService<IFormTools>().ShowChooseFromListForm(
                        "Choose Profile Form Column", "",
                        list_values, "", out selected_text, "", owner_handle);
                    _logger.LogInformation("Choose From List Form closed");

                    if (result == ActionResult.Success)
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
            // If no profile columns could be resolved, this returns Error without showing the
            // list.
            return EdocsResult.Error;
        }

        /// <summary>
        /// Shows the file/project folder lookup using eDOCS quick index form
        /// </summary>
        /// <param name="show_documents"></param>
        /// <param name="location_name"></param>
        /// <param name="location_id"></param>
        /// <returns></returns>
        public EdocsResult ShowFolderLookup(bool show_documents, out string location_name, ref string location_id)
        {
            location_name = "";
            try
            {
                // The lookup dialog is parented to the current foreground window, and this
                // overwrites the stored DefParentWindow.
                _eDocsApplication.DefParentWindow = GetForegroundWindow().ToInt32();

                _logger.LogInformation("Calling Docs Quick Retrieve Object");
                // Constants from quickret.h file provided MFC project from Alravia
                var proj_flags = (Int16)0x565;

                _logger.LogInformation($"Show Documents = {show_documents}");
                // Showing documents replaces the folder flags entirely rather than combining with
                // them.
                if (show_documents) {
                    proj_flags = (Int16)Interop.DOCSObjectsV5.QuickRetrieveMode.QR_GET_DOCS;
                }

                var quick_retrieve = (Interop.DOCSObjectsV5.QuickRetrieve)Activator.CreateInstance(
                    Marshal.GetTypeFromCLSID(new Guid("1CF0DE85-8CAE-11D1-82A2-0060083F9B01")));


                var result = quick_retrieve.DisplayModal(proj_flags);
                if (result == (int)Interop.DOCSObjectsV5.FormsResults.FR_OK)
                {
                    // The user selected a folder on the quick retrieve form
                    _logger.LogInformation("Selected Document Count = {0}", quick_retrieve.SelectedDocuments.Count);
                    if (quick_retrieve.SelectedDocuments.Count > 0)
                    {
                        // we should only have one selected document since we do not allow multi-selection
                        location_id =
                                    quick_retrieve.SelectedDocuments[1].DocNumber.ToString();
                        location_name =
                                    quick_retrieve.SelectedDocuments[1].Name;
                        _logger.LogInformation("User selected item '{0}', No = {1}", location_name, location_id);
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
        /// Shows the eDOCS quick index form for the lookup and returns that selected file parts provided
        /// only if the user has selected a file part and not any other document type.
        /// </summary>
        /// <param name="location_name"></param>
        /// <param name="location_id"></param>
        /// <returns></returns>
        public EdocsResult ShowFilePartLookup(ref string location_name, ref string location_id)
        {
            try
            {
                _logger.LogInformation("Calling Docs Quick Retrieve Object for File Parts");
                // Constants from quickret.h file provided MFC project from Alravia
                var proj_flags = (Int16)
                    (QR_ONLY_HYB_FILES | QR_ONLY_PHYS_FILES | QR_ONLY_ELEC_FILES | (Int16)Interop.DOCSObjectsV5.QuickRetrieveMode.QR_GET_DOCS);


                var quick_retrieve =
                (Interop.DOCSObjectsV5.QuickRetrieve)Activator.CreateInstance(
                    Marshal.GetTypeFromCLSID(new Guid("1CF0DE85-8CAE-11D1-82A2-0060083F9B01")));
                var result = quick_retrieve.DisplayModal(proj_flags);
                if (result == (int)Interop.DOCSObjectsV5.FormsResults.FR_OK && quick_retrieve.SelectedDocuments.Count > 0)
                {
                    location_id =
                                    quick_retrieve.SelectedDocuments[1].DocNumber.ToString();
                    location_name =
                                    quick_retrieve.SelectedDocuments[1].Name;
                    _logger.LogInformation("User selected item '{0}', No = {1}", location_name, location_id);

                    // getting the fields are not supported/allowed on non-profiled items for the quick retrieve object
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
        /// Shows the trustee/security/permissions lookup box from eDOCS
        /// </summary>
        /// <param name="profile_form_name"></param>
        /// <param name="document_security"></param>
        /// <returns></returns>
        public EdocsResult ShowTrusteesLookup(string profile_form_name, ref string document_security)
        {
            Interop.DOCSObjectsV5.IProfile profile;
            try
            {

                if (string.IsNullOrEmpty(profile_form_name)) {
                    _logger.LogWarning("Profile form name is required");
                    return EdocsResult.Error;
                }

                _logger.LogInformation($"Selecting Profile Form = {profile_form_name}");
                // Instantiate new profile form
                profile = _currentLibrary.CreateProfile(profile_form_name);

                if (profile == null) {
                    _logger.LogWarning($"Failed to select profile form name = {profile_form_name}");
                    return EdocsResult.Error;
                }

                _logger.LogInformation($"Successfully selected profile form name = {profile_form_name}");

                _logger.LogInformation("Enabling Restricted Security on this profile");
                profile.Columns[PROPERTY_DEFAULT_RIGHTS].Value = "1";

                _logger.LogInformation("Displaying Access Form");
                var form_result = profile.ShowAccessForm(true);
                _logger.LogInformation($"Form Return Value = {form_result}");
                // A zero result means the access form was cancelled. Any other value goes on to
                // read the trustees.
                if (form_result == RETURN_CODE_CANCEL)
                {
                    _logger.LogInformation("ShowAccessForm cancelled");
                    return EdocsResult.Cancelled;
                }

                _logger.LogInformation("Instantiating Trustee Object from profile");
                //Instantiate trustee object
                var trustee_collection = profile.Trustees;
                // If there is no trustee collection, document_security keeps its incoming value
                // and Success is still returned.
                if (trustee_collection != null)
                {
                    _logger.LogInformation($"Trustee indexes = {trustee_collection.Count}");
                    // read the trustee's security into a string
                    //,G||15,P||31,
                    //where the number after the separator "||" is the security level (c/m/d/v/p)
                    var trustees = new List<string>();
                    // note index is one based, not zero based
                    for (var x = 1; x <= trustee_collection.Count; x++)
                    {
                        _logger.LogInformation($"Trustee index = {x}");
                        // Each trustee's rights value is the sum of the TrusteeRights constants
                        // for the flags it has set.
                        var rights = 0;

                        var trustee_name = (string)trustee_collection[x].Name;
                        var trustee_type = (bool)trustee_collection[x].IsGroup() ? GROUP_TYPE_ID : PERSON_TYPE_ID;
                        _logger.LogInformation($"Trustee Name = {trustee_name}, Trustee Type = {trustee_type}");

                        if ((bool)trustee_collection[x].CanControlAccess)
                        {
                            _logger.LogInformation("Can Control Access = Y");
                            rights += (int)Interop.DOCSObjectsV5.TrusteeRights.TR_CAN_CONTROL_ACCESS;
                        }

                        if ((bool)trustee_collection[x].CanCopy)
                        {
                            _logger.LogInformation("Can Copy = Y");
                            rights += (int)Interop.DOCSObjectsV5.TrusteeRights.TR_CAN_COPY;
                        }

                        if ((bool)trustee_collection[x].CanDelete)
                        {
                            _logger.LogInformation("Can Delete = Y");
                            rights += (int)Interop.DOCSObjectsV5.TrusteeRights.TR_CAN_DELETE;
                        }

                        if ((bool)trustee_collection[x].CanEditDocument)
                        {
                            _logger.LogInformation("Can Edit Document = Y");
                            rights += (int)Interop.DOCSObjectsV5.TrusteeRights.TR_CAN_EDIT_DOCUMENT;
                        }

                        if ((bool)trustee_collection[x].CanEditProfile)
                        {
                            _logger.LogInformation("Can Edit Profile = Y");
                            rights += (int)Interop.DOCSObjectsV5.TrusteeRights.TR_CAN_EDIT_PROFILE;
                        }

                        if ((bool)trustee_collection[x].CanRetrieve)
                        {
                            _logger.LogInformation("Can Retrieve = Y");
                            rights += (int)Interop.DOCSObjectsV5.TrusteeRights.TR_CAN_RETRIEVE;
                        }

                        if ((bool)trustee_collection[x].CanViewDocument)
                        {
                            _logger.LogInformation("Can View Document = Y");
                            rights += (int)Interop.DOCSObjectsV5.TrusteeRights.TR_CAN_VIEW_DOCUMENT;
                        }

                        if ((bool)trustee_collection[x].CanViewProfile)
                        {
                            _logger.LogInformation("Can View Profile = Y");
                            rights += (int)Interop.DOCSObjectsV5.TrusteeRights.TR_CAN_VIEW_PROFILE;
                        }
                        // Build up a string of the form as outlined above format description
                        trustees.Add($"{trustee_name}||{trustee_type}||{rights}");
                    }
                    // Entries are joined with "|||", while name, type and rights within an entry
                    // use "||". For example: "A||P||31|||B||G||15".
                    document_security = string.Join("|||", trustees.ToArray());
                    _logger.LogInformation($"Trustees = {document_security}");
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
        /// Shows eDOCS profile form lookup list that can be used as preconfigured options in destination configuration.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="owner_handle"></param>
        /// <param name="selected_text"></param>
        /// <returns></returns>
        public EdocsResult ShowProfileFormLookup(IContext context, IntPtr owner_handle, ref string selected_text)
        {
            try
            {
                // A null name list, which GetProfileFormNames returns on an exception, is shown as
                // an empty list.
                var item_list = GetProfileFormNames() ?? Array.Empty<string>();
                var result = context.GetService<IFormTools>().ShowChooseFromListForm("Choose Profile Form", "", item_list, selected_text, out selected_text, "", owner_handle);
                if (result == ActionResult.Success) {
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
        #endregion
    }
}

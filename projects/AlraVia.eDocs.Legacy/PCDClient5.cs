/*
 * Connects to a document library through the PCD COM library and uploads files as new profiled
 * documents. Connect logs in with PCDLogin and stores the session token, the login library and the
 * user. Later calls build their own PCD objects from that stored state, so Connect must succeed
 * first. UploadDocument creates the profile with its columns and trustees, then files it under a
 * folder and writes the deferred columns. It then streams the file content in chunks and finally
 * unlocks the profile. Failures are logged and returned as false rather than thrown, and some
 * messages also go to an optional user-error callback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Linq;
using Interop.PCDClientV5;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.AlraVia.eDocs.Legacy
{
    using PriraTor.Connectors.Sdk.Client;

    /// <summary>
    /// Implementation of the PCDClient v5 library
    /// </summary>
    class PCDClient5 : IEdocsClient
    {
        #region Constants

        /// <summary>
        /// The error number the library reports for success. It is compared against ErrNumber and
        /// against the results of AddLogin, Execute, Fetch, SetObjectType and SetSearchObject.
        /// </summary>
        private const int ERROR_CODE_SUCCESS = 0;
        /// <summary>
        /// The value NextRow returns when a result row is available. The search loop in
        /// IsClosedFilePart runs while NextRow returns this value.
        /// </summary>
        private const int RETURN_CODE_SUCCESS = 1;
        private const int RETURN_CODE_CANCEL = 0;
        private const int RETURN_CODE_ERROR = -1;
        private const int RETURN_CODE_ABORT = 2;
        /// <summary>
        /// Size in bytes of the read buffer PutDocument uses. A 1,200,000-byte file is sent in
        /// three writes of 500000, 500000 and 200000 bytes.
        /// </summary>
        private const int UPLOAD_CHUNK_SIZE = 500000;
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
        private const string PROPERTY_VERSION_ID = "%VERSION_ID";
        private const string PROPERTY_TARGET_LIBRARY = "%TARGET_LIBRARY";
        private const string PROPERTY_CONTENT = "%CONTENT";
        private const string PROPERTY_DOCUMENT_NUMBER = "%DOCUMENT_NUMBER";
        private const string PROPERTY_STATUS = "%STATUS";
        private const string PROPERTY_DOCNUMBER = "DOCNUMBER";
        private const string PROPERTY_FOLDER_ITEM_LIBRARY_NAME = "%FOLDERITEM_LIBRARY_NAME";
        private const string PROPERTY_OBJECT_IDENTIFIER = "%OBJECT_IDENTIFIER";
        private const string PROPERTY_SERVICE_DEFAULT_RIGHTS = "DEFAULT_RIGHTS";
        /// <summary>
        /// Written to PROPERTY_STATUS in ReleaseDocument to unlock the profile once the upload
        /// steps are done.
        /// </summary>
        private const string PROPERTY_VALUE_UNLOCK = "%UNLOCK";
        private const string PROPERTY_VERSION_COMMENT = "VERSION_COMMENT";
        private const string PROPERTY_VERSION_TYPE = "VERSION_TYPE";
        private const string PROPERTY_PARENT = "PARENT";
        private const string PROPERTY_PARENT_VERSION = "PARENT_VERSION";        
        private const string FOLDER_TYPE = "FOLDER";
        private const string DOCUMENT_TYPE = "D";        
        /// <summary>
        /// SetDocumentTrustees compares a trustee's middle field with PERSON_TYPE_ID, ignoring
        /// case. Any other value, not only "G", is sent with TRUSTEE_GROUP_FLAG.
        /// </summary>
        private const string PERSON_TYPE_ID = "P";
        private const string GROUP_TYPE_ID = "G";
        /// <summary>
        /// Passed as the second argument of SetTrustee to mark the trustee as a group (1) or a
        /// person (2).
        /// </summary>
        private const int TRUSTEE_GROUP_FLAG = 1;
        private const int TRUSTEE_PERSON_FLAG = 2;       
        /// <summary>
        /// Type names matched without regard to case in SetProfileColumns to choose how a column
        /// value is converted before it is set.
        /// </summary>
        private const string FIELD_TYPE_BOOLEAN = "Boolean";
        private const string FIELD_TYPE_DATE = "Date";

        private readonly ILogger _logger;
        
        #endregion

        #region Fields

        /// <summary>
        /// Connect sets these fields on success, and every later call reads them. Disconnect clears
        /// the connected flag, the library and the user id.
        /// </summary>
        private string _lastUserID;
        private bool _isConnected = false;
        private string _lastLibrary;
        /// <summary>
        /// Session token returned by the login. Each PCD object created afterwards receives it
        /// through SetDST.
        /// </summary>
        private string _clientDST;
        private string _lastUserPassword;
        
        /// <summary>
        /// Optional sink for messages meant for the end user. When it is null, LogUserErrorMessage
        /// does nothing and the messages appear only in the logger output.
        /// </summary>
        public LogUserErrorCallback LogUserErrorCallback { get; set; }

        private void LogUserErrorMessage(string message, params string[] args)
        {
            LogUserErrorCallback?.Invoke(message, args);
        }

        #endregion
        
        /// <summary>
        /// Columns held back when the profile is created and written afterwards by
        /// SetProfileColumnsAfterSave. They are matched case-insensitively against
        /// ProfileColumnValue.Name.
        /// </summary>
        private readonly string[] POST_SAVE_COLUMNS = { "PD_BARCODE", "PD_DOC_BARCODE" };

        /// <summary>
        /// Default constructor
        /// </summary>
        public PCDClient5(ILogger logger)
        {
            this._logger = logger;
        }

        /// <summary>
        /// Reflects only local state: it becomes true after a successful Connect and false after
        /// Disconnect.
        /// </summary>
        public bool IsConnected => _isConnected;

        public string CurrentLibrary
        {
            get { return _lastLibrary; }
        }

        public string CurrentUser
        {
            get { return _lastUserID; }
        }

        public string CurrentPassword
        {
            get { return _lastUserPassword; }
        }

        public IntPtr ParentWindow
        {
            get; 
            set; 
        }

        public bool AddDocumentRelationship(int document_number , int related_to)
        {
            throw new NotSupportedException();
        }

        public bool AddVersion(string document_path, string parent_document, string docname, string application_id, string author_id, string type_id, string typeist_id, string version_comments, out string profiled_record_id, bool replace_document)
        {
            throw new NotSupportedException();
        }

        public bool SetCurrentLibrary(string library_name , out string error_message)
        {
            throw new NotSupportedException();
        }

        #region Public Methods


        /// <summary>
        /// Connect - handles a connection type of SERVICE
        /// </summary>
        /// <returns>True on success, False on failure</returns>
        public bool Connect(string library, string username, string password, out string error_message)
        {
            // AddLogin registers the credentials for one library, and Execute then performs the
            // login. If library is empty, the first name from GetLibraryNames is used instead.
            int add_login_status;
            bool return_value = false;
            // error_message stays empty on success and holds the library's or the exception's
            // description on failure.
            error_message = "";

            try
            {
                PCDLogin login_object = new PCDLogin();
                if (!String.IsNullOrEmpty(library))
                {
                    _logger.LogInformation("Adding login for library {0}. Username = {1}", library, username);
                    add_login_status = login_object.AddLogin(ERROR_CODE_SUCCESS, library, username, password);
                }
                else
                {
                    IList<string> libraries = GetLibraryNames();
                    if (libraries != null && libraries.Count > 0)
                    {
                        _logger.LogInformation("Adding login for default library {0}. Username = {1}", libraries[0], username);
                        add_login_status = login_object.AddLogin(ERROR_CODE_SUCCESS, libraries[0], username, password);
                    }
                    else
                    {   
                        _logger.LogWarning("Error in ConnectAsService: Unable to detect default library name");
                        return_value = false;
                        // -1 differs from ERROR_CODE_SUCCESS, so this case falls into the
                        // AddLogin-failed branch below, which reports login_object.ErrDescription.
                        add_login_status = -1;
                    }
                }

                if (add_login_status == ERROR_CODE_SUCCESS)
                {
                    _logger.LogInformation("Executing login");
                    int execute_status = login_object.Execute();
                    if (execute_status == ERROR_CODE_SUCCESS)
                    {
                        _logger.LogInformation("Connection established.");
                        // The token and the library are read from the login object after Execute.
                        // _lastLibrary therefore holds the library the login actually used, which
                        // may be the detected default rather than the argument.
                        _clientDST = (string)login_object.GetDST();
                        _lastLibrary = (string)login_object.GetLoginLibrary();
                        _lastUserID = username;
                        _lastUserPassword = password;
                        // The connected flag is set only after all session fields are filled, so
                        // IsConnected is never true with partial state.
                        _isConnected = true;
                        return_value = true;
                    }
                    else
                    {
                        _logger.LogWarning("Execute failed. {0}", login_object.ErrDescription);
                        error_message = login_object.ErrDescription;
                        return_value = false;
                    }
                }
                else
                {
                    _logger.LogWarning("AddLogin failed. {0}", login_object.ErrDescription);
                    error_message = login_object.ErrDescription;
                    return_value = false;
                }
                return return_value;
            }
            catch (Exception ex)
            {
                // Any exception, including a COM failure, ends Connect with false and the
                // exception message, and no fields are changed.
                _logger.LogWarning(ex,ex.ToString());
                error_message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Disconnect
        /// </summary>
        /// <returns>True on success, False on failure</returns>
        public bool Disconnect()
        {
            // Only local fields change here; no call is made to the PCD library.
            try
            {                
                _isConnected = false;
                _lastLibrary = "";                
                _lastUserID = "";
                return true;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// GetLibraryNames
        /// </summary>
        /// <returns></returns>
        public IList<string> GetLibraryNames() 
        {
            // Returns null on an error or an exception rather than an empty list. Connect
            // therefore checks for both null and a zero count.
            try
            {
                PCDGetLoginLibs login_libs = new PCDGetLoginLibs();
                login_libs.Execute();

                if (login_libs.ErrNumber != ERROR_CODE_SUCCESS)
                {
                    _logger.LogWarning("Error in GetLibraryNames: {0}", login_libs.ErrDescription);
                    return null;
                }
                else
                {
                    // Names are read by index from 0 to GetSize() - 1, converted with
                    // Convert.ToString, and kept in server order. Connect relies on index 0 being
                    // the default.
                    int library_count = login_libs.GetSize();
                    List<string> library_list = new List<string>();
                    _logger.LogInformation("No of libraries = {0}", login_libs.GetSize());
                    for (int i = 0; i < library_count; i++)
                    {
                        string sLibraryName = Convert.ToString(login_libs.GetAt(i));
                        _logger.LogInformation("Library Name = {0}", sLibraryName);
                        library_list.Add(sLibraryName);
                    }
                    return library_list;
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return null;
            }
        }

        public bool GetProfileFormColumns(string profile_form, string application_id, out List<FieldDetails> field_details)
        {
            throw new NotSupportedException();
        }

        public string[] GetProfileFormNames(string filter = "")
        {
            throw new NotSupportedException();
        }

        public EdocsResult OpenFile(string import_folder, out string file_name, out string record_id, out string document_name)
        {
            throw new NotSupportedException();
        }

        public EdocsResult SaveDocumentUsingProfileForm(string document_path, bool hide_form, string parent_id, string docname, string profile_form, string application_id, string author_id, string type_id, string typist_id, string storage, IEnumerable<(string Name, string Value)> user_defined_values, out string profiled_record_id)
        {
            throw new NotSupportedException();
        }

        public EdocsResult SaveVersionUsingProfileForm(string document_path, bool hide_form, string record_id, string docname, string profile_form, string application_id, string author_id, string typist_id)
        {
            throw new NotSupportedException();
        }

        public EdocsResult ShowFilePartLookup(ref string location_name, ref string location_id)
        {
            throw new NotSupportedException();
        }

        public EdocsResult ShowFolderLookup(bool show_documents, out string location_name, ref string location_id)
        {
            throw new NotSupportedException();
        }

        public EdocsResult ShowProfileFormColumnsLookup(IContext context, IntPtr owner_handle, string profile_form, string application_id, ref string selected_text)
        {
            throw new NotSupportedException();
        }

        public EdocsResult ShowProfileFormColumnValueLookup(string profile_form_name, string column_name, ref string selected_item)
        {
            throw new NotSupportedException();
        }

        public EdocsResult ShowProfileFormLookup(IContext context, IntPtr owner_handle, ref string selected_text)
        {
            throw new NotSupportedException();
        }

        public EdocsResult ShowTrusteesLookup(string profile_form_name, ref string document_security)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Fetch document properties - for Debugging
        /// </summary>
        /// <param name="doc_number"></param>
        public void FetchDocumentProperties(int doc_number)
        {            
            // Fetches a profile by document number through the "DEF_PROF" object type and logs
            // every returned property name and value. A failed fetch is logged, but the property
            // list is still read.
            PCDDocObject doc_object = new PCDDocObject();
            doc_object.SetDST(_clientDST);
            doc_object.SetObjectType("DEF_PROF");
            doc_object.SetProperty(PROPERTY_TARGET_LIBRARY, _lastLibrary);
            doc_object.SetProperty(PROPERTY_OBJECT_IDENTIFIER, doc_number);            
            _logger.LogInformation("Fetch {0}", doc_number);
            doc_object.Fetch();

            if (doc_object.ErrNumber != ERROR_CODE_SUCCESS)
            {                
                _logger.LogWarning("Fetch failed - {0} [{1}]", doc_object.ErrDescription, doc_object.ErrDescription);
            }
            _logger.LogInformation("Getting properties");
            PCDPropertyList properties = doc_object.GetReturnProperties();
            // The property list is walked with a cursor. NextProperty sits outside the try, so an
            // entry whose logging throws is still skipped over and the loop advances.
            for (int i = 0; i < properties.GetSize(); i++) 
            {
                try
                {                    
                    _logger.LogInformation(string.Format("'{0}' = '{1}'", properties.GetCurrentPropertyName(), properties.GetCurrentPropertyValue()));
                }
                catch (Exception ex)
                {
                    _logger.LogWarning(ex, ex.ToString());
                }
                properties.NextProperty();
            }
        }

        /// <summary>
        /// Checks if the file part is closed
        /// </summary>
        /// <returns>True if the file part is closed, otherwise False</returns>
        private bool IsClosedFilePart(int profile_number)
        {
            // Fetches the folder profile through "PD_FILE_PART_PROF" and reads its
            // PD_ACTIVE_STATUS. RecordsManagementUtil.IsFilePartStatusClosed decides whether that
            // status means closed. A failed fetch or an exception returns false, so
            // SetDocumentParent goes on to file the document.
            try
            {
                PCDDocObject doc_object = new PCDDocObject();
                doc_object.SetDST(_clientDST);

                // Set up the form name                
                if (doc_object.SetObjectType("PD_FILE_PART_PROF") != ERROR_CODE_SUCCESS)
                {
                    _logger.LogDebug("Skipping file part closed check, object type 'PD_FILE_PART_PROF' does not exist");
                }
                doc_object.SetProperty(PROPERTY_TARGET_LIBRARY, _lastLibrary);
                doc_object.SetProperty(PROPERTY_OBJECT_IDENTIFIER, profile_number);
                doc_object.SetProperty("PD_ACTIVE_STATUS", "[Return]");

                // Take some action to retrieve the object                
                _logger.LogInformation(String.Format("Fetching folder profile {0}", profile_number));
                if (doc_object.Fetch() != ERROR_CODE_SUCCESS)
                {
                    _logger.LogWarning(String.Format("Fetch profile failed. Error = [{0}] {1}", doc_object.ErrNumber, doc_object.ErrDescription));
                    return false;
                }
                else
                {
                    object status = doc_object.GetReturnProperty("PD_ACTIVE_STATUS");
                    _logger.LogInformation(String.Format("{0} = '{1}'", "PD_ACTIVE_STATUS", status));
                    // The dynamic cast defers overload resolution of IsFilePartStatusClosed to run
                    // time, based on the actual type of the returned status object.
                    return RecordsManagementUtil.IsFilePartStatusClosed((dynamic)status);
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Checks if the file part is closed
        /// </summary>
        /// <returns>True if the file part is closed, otherwise False</returns>
        public bool IsClosedFilePart(string file_part_number)
        {
            // Runs an RMSEARCH that matches the file part number only, with name, part name and
            // category matching turned off and closed files included. It returns the closed check
            // for the first result row, and false when there are no rows, an error or an
            // exception.
            try
            {
                PCDSearch search = new PCDSearch();
                search.SetDST(_clientDST);

                // Set up the form name                
                if (search.SetSearchObject("RMSEARCH") != ERROR_CODE_SUCCESS)
                {
                    _logger.LogDebug("Skipping file part closed check, object type 'RMSEARCH' does not exist");
                }
                search.AddSearchLib(_lastLibrary);
                search.AddSearchCriteria("%FILE_SEARCH_VALUE", file_part_number);
                search.AddSearchCriteria("%FIND_IN_FILEPTNO", "Y");
                search.AddSearchCriteria("%FIND_IN_FILENAME", "N");
                search.AddSearchCriteria("%FIND_IN_PARTNAME", "N");
                search.AddSearchCriteria("%FIND_IN_CATEGORY", "N");
                search.AddSearchCriteria("%CLOSED_FILES", "Y");


                search.AddReturnProperty("PD_ACTIVE_STATUS");

                // Execute the search 
                _logger.LogInformation("Searching for file part " + file_part_number);
                if (search.Execute() != ERROR_CODE_SUCCESS)
                {
                    _logger.LogWarning(String.Format("Fetch profile failed. Error = [{0}] {1}", search.ErrNumber, search.ErrDescription));
                    return false;
                }

                try
                {
                    // Only the first row is examined, because the return inside the loop exits
                    // after one pass. With no rows the loop ends and the method falls through to
                    // false.
                    while (search.NextRow() == RETURN_CODE_SUCCESS)
                    {
                        object status = search.GetPropertyValue("PD_ACTIVE_STATUS");
                        _logger.LogInformation(String.Format("{0} = '{1}'", "PD_ACTIVE_STATUS", status));
                        return RecordsManagementUtil.IsFilePartStatusClosed((dynamic)status);
                    }
                }
                finally
                {
                    // Runs on every exit after a successful Execute, including the return from
                    // inside the loop and any exception thrown while reading the row.
                    search.ReleaseResults();
                }


            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Upload document - upload the attachements as part of document creation (create)
        /// </summary>
        /// <param name="doc_options"></param>
        /// <returns>Returns true if success, otherwise false</returns>
        public bool UploadDocument(string document_path, UploadDocumentOptions upload_options, out string profiled_record_id)
        {        
            // The steps run in a fixed order: create the profile with its properties and trustees,
            // then read the document number and version. Next come filing under the parent folder,
            // the post-save columns, the content upload and the unlock. profiled_record_id is set
            // only when every step succeeded, so a created profile can still be reported as a
            // failure.
            int profiled_record = 0;
            int version_id = 0;
                        
            bool return_value = true;

            // Initialised empty so the caller receives an empty id on any failure or exception.
            profiled_record_id = "";

            try
            {                               
                _logger.LogInformation("Uploading document as a service");

                PCDDocObject doc_object = new PCDDocObject();

                _logger.LogInformation("Setting {0} = {1}", PROPERTY_TARGET_LIBRARY, _lastLibrary);
                doc_object.SetProperty(PROPERTY_TARGET_LIBRARY, _lastLibrary);

                doc_object.SetDST(_clientDST);
                    
                _logger.LogInformation("Setting ObjectType = {0}", upload_options.ProfileForm);
                doc_object.SetObjectType(upload_options.ProfileForm);

                _logger.LogInformation("Setting {0} = {1}", PROPERTY_DOCNAME, upload_options.DocumentName);
                doc_object.SetProperty(PROPERTY_DOCNAME, upload_options.DocumentName);

                if (!String.IsNullOrEmpty(upload_options.ApplicationId))
                {
                    _logger.LogInformation("Setting {0} = {1}", PROPERTY_APP_ID, upload_options.ApplicationId);
                    doc_object.SetProperty(PROPERTY_APP_ID, upload_options.ApplicationId);
                }
                // A null, empty or whitespace author is replaced with the connected user. This
                // writes back into upload_options, so the caller's object sees the change.
                upload_options.AuthorId = String.IsNullOrWhiteSpace(upload_options.AuthorId) ? CurrentUser : upload_options.AuthorId;
                // Still checked because CurrentUser is null before Connect and empty after
                // Disconnect. In those cases no AUTHOR_ID is sent.
                if (!String.IsNullOrEmpty(upload_options.AuthorId))
                {
                    _logger.LogInformation("Setting {0} = {1}", PROPERTY_AUTHOR_ID, upload_options.AuthorId);
                    doc_object.SetProperty(PROPERTY_AUTHOR_ID, upload_options.AuthorId);
                }
                
                // The typist is set again in ReleaseDocument by a separate update after the
                // content is written.
                if (!String.IsNullOrEmpty(upload_options.TypistId))
                {
                    _logger.LogInformation("Setting {0} = {1}", PROPERTY_TYPIST_ID, upload_options.TypistId);
                    doc_object.SetProperty(PROPERTY_TYPIST_ID, upload_options.TypistId);
                }
                
                if (!String.IsNullOrEmpty(upload_options.TypeId))
                {
                    _logger.LogInformation("Setting {0} = {1}", PROPERTY_TYPE_ID, upload_options.TypeId);
                    doc_object.SetProperty(PROPERTY_TYPE_ID, upload_options.TypeId);
                }
                if (!String.IsNullOrEmpty(upload_options.StorageId))
                {
                    _logger.LogInformation("Setting {0} = {1}", PROPERTY_STORAGE, upload_options.StorageId);
                    doc_object.SetProperty(PROPERTY_STORAGE, upload_options.StorageId);
                }

                // Add the user defined classification and index values - except for those columns that need to be pre-processed after save (due to eDocs UPMP linked list issues)                
                IEnumerable<ProfileColumnValue> beforeSaveFields = upload_options.ColumnValues.Where(field => !POST_SAVE_COLUMNS.Any(i => string.Equals(field.Name, i, StringComparison.CurrentCultureIgnoreCase)));
                // ColumnValues is split by name against POST_SAVE_COLUMNS. For example, columns
                // PD_BARCODE and CLIENT give CLIENT in the before-save set and PD_BARCODE in the
                // after-save set. Both are lazy queries, re-evaluated by each Any and foreach.
                IEnumerable<ProfileColumnValue> afterSaveFields = upload_options.ColumnValues.Where(field => POST_SAVE_COLUMNS.Any(i => string.Equals(field.Name, i, StringComparison.CurrentCultureIgnoreCase)));
                if (beforeSaveFields.Any())
                {
                    _logger.LogInformation("Setting profile columns before save");
                    SetProfileColumns(doc_object, beforeSaveFields);
                }

                // DEFAULT_RIGHTS is set to "1" when default trustees are inherited or explicit
                // trustees are given. Explicit trustees are then applied on top of it.
                if (upload_options.InheritDefaultTrustees || upload_options.DocumentTrustees.Any())
                {
                    _logger.LogInformation("Setting {0} = 1", PROPERTY_SERVICE_DEFAULT_RIGHTS);
                    doc_object.SetProperty(PROPERTY_SERVICE_DEFAULT_RIGHTS, "1");
                    if (upload_options.DocumentTrustees.Any())
                    {
                        _logger.LogInformation("Setting doc trustees");
                        SetDocumentTrustees(doc_object, upload_options.DocumentTrustees.ToArray());
                    }
                }
                
                _logger.LogInformation("Creating document profile");
                // The result of Create is not used directly; success is judged by ErrNumber just
                // below.
                doc_object.Create();

                if (doc_object.ErrNumber != ERROR_CODE_SUCCESS)
                {
                    _logger.LogWarning("ErrNum: {0} ErrDesc: {1}", doc_object.ErrNumber, doc_object.ErrDescription);
                    return_value = false;
                }

                if (return_value)
                {
                    // Convert.ToInt32 throws on a missing or non-numeric return value. The outer
                    // catch then returns false before any folder, content or release step runs.
                    profiled_record = Convert.ToInt32(doc_object.GetReturnProperty(PROPERTY_OBJECT_IDENTIFIER));
                    version_id = Convert.ToInt32(doc_object.GetReturnProperty(PROPERTY_VERSION_ID));

                    // The creation object is no longer needed, because each later step builds its
                    // own PCD object from the document number.
                    doc_object = null;

                    // Assign a document to a paritcular folder
                    if (!String.IsNullOrEmpty(upload_options.ParentFolder) && upload_options.ParentFolder != "0" && !SetDocumentParent(profiled_record, int.Parse(upload_options.ParentFolder)))
                    {
                        // Filing is skipped when ParentFolder is empty or "0". A non-numeric value
                        // makes int.Parse throw, which ends the upload in the catch without
                        // writing content or releasing the profile. A closed file part makes
                        // SetDocumentParent return false.
                        _logger.LogWarning("Error in UploadDocument: Unable to assign document to folder");
                        return_value = false;
                    }

                    // After-save columns are written only if filing succeeded.
                    // SetProfileColumnsAfterSave returns nothing, so its outcome does not affect
                    // return_value.
                    if (return_value && afterSaveFields.Any())
                    {
                        SetProfileColumnsAfterSave(upload_options.ProfileForm, profiled_record, afterSaveFields);
                    }

                    // Set the Document as an attachment  
                    if (return_value && !PutDocument(profiled_record, version_id, document_path))
                    {
                        // The content upload is skipped once an earlier step has failed, because
                        // return_value is checked first.
                        _logger.LogWarning("Error in UploadDocument: Unable to upload document content");
                        return_value = false;
                    }

                    // Release the document
                    if(!ReleaseDocument(upload_options.ProfileForm, profiled_record, version_id, upload_options))
                    {
                        // The unlock runs last, after content is written, and runs even if an
                        // earlier step failed.
                        _logger.LogWarning("Error in UploadDocument: Unable to release document object");
                        // A failed unlock also turns an otherwise successful upload into false,
                        // which leaves profiled_record_id empty.
                        return_value = false;
                    }
                }

                if (return_value)
                {
                    // The document number is returned as a decimal string, for example 12345
                    // becomes "12345".
                    profiled_record_id = profiled_record.ToString();
                }

                return return_value;
            }
            catch (Exception ex)
            {
                // An exception thrown by a step that does not catch its own, such as int.Parse or
                // SetProfileColumnsAfterSave, lands here. It skips every later step, including the
                // unlock.
                _logger.LogWarning(ex, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Columns with a null or empty value get no SetProperty call at all. The others are
        /// converted by type and then set under their own name.
        /// </summary>
        private void SetProfileColumns(PCDDocObject doc_object, IEnumerable<ProfileColumnValue> profile_columns)
        {
            foreach (var profile_column in profile_columns) 
            {
                string value = profile_column.Value;
                if (!String.IsNullOrEmpty(value))
                {
                    if (string.Equals(profile_column.Type, FIELD_TYPE_BOOLEAN, StringComparison.OrdinalIgnoreCase))
                    {
                        // Convert.ToBoolean accepts "true" or "false" in any case. Any other text,
                        // such as "1" or "yes", throws a FormatException that is not caught here
                        // and reaches the caller.
                        value = Convert.ToBoolean(value) ? @"1" : @"0";
                    }
                    else if (string.Equals(profile_column.Type, FIELD_TYPE_DATE, StringComparison.OrdinalIgnoreCase))
                    {
                        _logger.LogInformation("Date before formatting: {0}", value);
                        // Only two digits, a slash, two digits, a slash and then four or two
                        // digits match. The replacement reverses the groups, so DD/MM/YYYY becomes
                        // YYYY-MM-DD and DD/MM/YY becomes YY-MM-DD. Any other shape passes through
                        // unchanged.
                        if (Regex.IsMatch(value, @"^\d{2}/\d{2}/(\d{4}|\d{2})$", RegexOptions.IgnoreCase))
                        {
                            // we have a de facto date format of dd/mm/yyyy - we need to convert the format.
                            value = Regex.Replace(value, @"^(\d{2})/(\d{2})/(\d{4}|\d{2})$", @"$3-$2-$1", RegexOptions.IgnoreCase);
                        }

                        _logger.LogInformation("Date after formatting: {0}", value);
                    }
                    _logger.LogInformation("Setting profile column '{0}' = '{1}'", profile_column.Name, value);
                    // Values of any other type are passed as they are. The column name is used
                    // directly as the property name.
                    doc_object.SetProperty(profile_column.Name, value);
                }
            }
        }

        // Cannot modify linked list via creator/native profile form - so either use post-create update, or use custom object and pass via the custom document action.
        public void SetProfileColumnsAfterSave(string profile_form, int doc_number, IEnumerable<ProfileColumnValue> profile_columns)
        {
            // Addresses the existing profile by form, library and document number, applies the
            // columns with the same conversions as at creation, and then calls Update.
            _logger.LogInformation("Setting profile columns after save");

            PCDDocObject doc_object = new PCDDocObject();
            doc_object.SetDST(_clientDST);
            doc_object.SetObjectType(profile_form);
            doc_object.SetProperty(PROPERTY_TARGET_LIBRARY, _lastLibrary);
            doc_object.SetProperty(PROPERTY_OBJECT_IDENTIFIER, doc_number);

            SetProfileColumns(doc_object, profile_columns);

            _logger.LogInformation("Updating document properties");
            doc_object.Update();
        }

        private bool SetDocumentParent(int doc_number, int folder_id)
        {            
            // Checks that the folder is not a closed file part, then creates a "ContentItem"
            // object that links the document number to the folder. It sets PARENT_VERSION to 0 and
            // VERSION_TYPE to "R".
            PCDDocObject doc_object;
            try
            {       
                // A closed folder is reported both to the log and to the user callback.
                // UploadDocument then skips the after-save columns and the content but still runs
                // the unlock.
                if (IsClosedFilePart(folder_id))
                {
                    _logger.LogWarning("Cannot add document to a closed file part.");
                    LogUserErrorMessage("Cannot add document to a closed file part.");
                    return false;
                }

                _logger.LogInformation("Starting SetDocumentParent");

                doc_object = new PCDDocObject();
                doc_object.SetDST(_clientDST);
                doc_object.SetProperty(PROPERTY_TARGET_LIBRARY, _lastLibrary);
                doc_object.SetObjectType("ContentItem");

                _logger.LogInformation("Setting {0} = {1}", PROPERTY_PARENT, folder_id);
                doc_object.SetProperty(PROPERTY_PARENT, folder_id);
                _logger.LogInformation("Setting {0} = {1}", PROPERTY_PARENT_VERSION, 0);
                doc_object.SetProperty(PROPERTY_PARENT_VERSION, 0);
                _logger.LogInformation("Setting {0} = R", PROPERTY_VERSION_TYPE);
                doc_object.SetProperty(PROPERTY_VERSION_TYPE, "R");
                doc_object.SetProperty(PROPERTY_DOCNUMBER, doc_number);
                doc_object.SetProperty(PROPERTY_FOLDER_ITEM_LIBRARY_NAME, _lastLibrary);
                doc_object.Create();

                // Only ErrNumber after Create decides the outcome. Any exception in this method
                // also yields false.
                if (doc_object.ErrNumber != ERROR_CODE_SUCCESS)
                {
                    _logger.LogWarning("Error in SetDocumentParent: {0}", doc_object.ErrDescription);
                    return false;
                }

                _logger.LogInformation("Finished SetDocumentParent");
                return true;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Release document
        /// </summary>
        /// <param name="doc_number"></param>
        /// <param name="version_id"></param>
        /// <returns></returns>
        private bool ReleaseDocument(string profile_form, int doc_number, int version_id, UploadDocumentOptions upload_options)        
        {
            // Reopens the profile by form, library and document number and sends the typist update
            // when a typist is given. It then sets the status to unlock and updates again.
            bool return_value = true;

            try
            {                
                _logger.LogInformation("Starting ReleaseDocument");

                PCDDocObject pcdDocObject = new PCDDocObject();
                pcdDocObject.SetDST(_clientDST);
                pcdDocObject.SetObjectType(profile_form);
                pcdDocObject.SetProperty(PROPERTY_TARGET_LIBRARY, _lastLibrary);
                pcdDocObject.SetProperty(PROPERTY_OBJECT_IDENTIFIER, doc_number);

                // Update the typist id if needed
                if (!String.IsNullOrEmpty(upload_options.TypistId)) 
                {                                    
                    _logger.LogInformation("Setting {0} = {1}", PROPERTY_TYPIST_ID, upload_options.TypistId);
                    pcdDocObject.SetProperty(PROPERTY_TYPIST_ID, upload_options.TypistId);
                    // This update runs before the unlock. The result is taken only from ErrNumber
                    // after the unlock update below, so an error here is not reported on its own.
                    pcdDocObject.Update();
                }

                // Release the document profile
                _logger.LogInformation("Unlocking document profile");
                pcdDocObject.SetProperty(PROPERTY_STATUS, PROPERTY_VALUE_UNLOCK);
                pcdDocObject.Update();

                // Checked after the unlock update. A non-zero error number makes the release, and
                // so the whole upload, report false.
                if (pcdDocObject.ErrNumber != ERROR_CODE_SUCCESS)
                {
                    _logger.LogWarning("Error in ReleaseDocument: {0}", pcdDocObject.ErrDescription);
                    return_value = false;
                }

                _logger.LogInformation("Finished ReleaseDocument");
                return return_value;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Put document
        /// </summary>
        /// <param name="doc_number"></param>
        /// <param name="version_id"></param>
        /// <param name="file_name"></param>
        /// <returns></returns>
        private bool PutDocument(int doc_number, int version_id, string file_name)
        {           
            // Finds the content slot with a PCDPutDoc search on library, document number and
            // version. It takes the PCDPutStream from the %CONTENT property of the first row and
            // writes the file into it chunk by chunk.
            bool return_value = true;

            try
            {                
                _logger.LogInformation("Starting PutDocument");

                // A missing file returns false before any library call, so no stream is opened or
                // completed.
                if (!File.Exists(file_name))
                {
                    _logger.LogWarning("Error in PutDocument: File not found.");
                    return_value = false;
                }

                if (return_value)
                {
                    PCDPutDoc put_doc = new PCDPutDoc();                   
                    put_doc.SetDST(_clientDST);
                    put_doc.AddSearchCriteria(PROPERTY_TARGET_LIBRARY, _lastLibrary);
                    put_doc.AddSearchCriteria(PROPERTY_DOCUMENT_NUMBER, doc_number);
                    put_doc.AddSearchCriteria(PROPERTY_VERSION_ID, version_id);                    

                    _logger.LogInformation("Executing search for document {0}, version id: {1}", doc_number, version_id);
                    put_doc.Execute();

                    if (put_doc.ErrNumber != ERROR_CODE_SUCCESS)
                    {
                        _logger.LogWarning("Search failed - {0} [{1}]" , put_doc.ErrDescription, put_doc.ErrDescription);
                        return_value = false;
                    }

                    if (return_value)
                    {
                        _logger.LogInformation("Selecting first document row from search results");
                        // The content stream is taken from the first row of the search result.
                        put_doc.NextRow();

                        _logger.LogInformation("Getting document content stream");
                        // The cast throws InvalidCastException if the property is not a
                        // PCDPutStream. The outer catch turns that into false.
                        PCDPutStream doc_content = (PCDPutStream)put_doc.GetPropertyValue(PROPERTY_CONTENT);
                        try
                        {
                            _logger.LogInformation("Opening file for binary access read");
                            using FileStream fstream = new FileStream(file_name, FileMode.Open, FileAccess.Read, FileShare.Read);

                            _logger.LogInformation("File Size = " + PriraTor.Connectors.Shared.Core.Environment.ByteFormatter.FormatValue(fstream.Length, PriraTor.Connectors.Shared.Core.Environment.ByteFormats.Bytes, "#,##0", "#,##0.0"));
                            // One buffer is reused for every chunk. On the final chunk only the
                            // first bytes_to_transfer bytes are valid, and only that count is
                            // passed to Write.
                            byte[] current_chunk = new byte[UPLOAD_CHUNK_SIZE];

                            int bytes_to_transfer = 0;
                            int total_bytes_transferred = 0;

                            // Read the file in chunks and send over to the server
                            while ((bytes_to_transfer = fstream.Read(current_chunk, 0, current_chunk.Length)) > 0)
                            {
                                int bytes_transferred = 0;
                                _logger.LogInformation(String.Format("Writing bytes {0} - {1} to document content stream", total_bytes_transferred, total_bytes_transferred + bytes_to_transfer));
                                // Write reports through bytes_transferred how many bytes it
                                // accepted. That count is compared with the amount read just
                                // below.
                                doc_content.Write(current_chunk, bytes_to_transfer, out bytes_transferred);

                                if (doc_content.ErrNumber != ERROR_CODE_SUCCESS)
                                {
                                    _logger.LogWarning(String.Format("Write to document content stream failed - {0} [{1}]", doc_content.ErrDescription, doc_content.ErrNumber));
                                    LogUserErrorMessage(String.Format("Write to document content stream failed - {0} [{1}]", doc_content.ErrDescription, doc_content.ErrNumber));
                                    return false;
                                }

                                // A short write ends the upload with false. The finally block
                                // still calls SetComplete on the stream.
                                if (bytes_transferred != bytes_to_transfer)
                                {
                                    _logger.LogWarning(String.Format("Write to document content stream did not complete. BytesToWrite={0} BytesWritten={1}", bytes_to_transfer, bytes_transferred));
                                    LogUserErrorMessage(String.Format("Write to document content stream did not complete. BytesToWrite={0} BytesWritten={1}", bytes_to_transfer, bytes_transferred));
                                    return false;
                                }

                                // For a 1,200,000-byte file, the logged ranges are 0 - 500000,
                                // 500000 - 1000000 and 1000000 - 1200000.
                                total_bytes_transferred += bytes_to_transfer;
                            }
                        }
                        finally
                        {
                            _logger.LogInformation("Closing document content stream");
                            // Runs on every exit once the stream is obtained, including the early
                            // returns and exceptions. The file stream has already been disposed by
                            // its using declaration at the end of the try block.
                            doc_content.SetComplete();
                        }
                    }
                }

                _logger.LogInformation("Finished PutDocument");

                return return_value;

            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// SetDocumentTrustees
        /// </summary>
        /// <param name="doc_object"></param>
        /// <param name="document_trustees"></param>
        private void SetDocumentTrustees(PCDDocObject doc_object, string[] document_trustees)
        {
            // Each entry has the form "name||type||rights". "USER1||P||255" calls
            // SetTrustee("USER1", 2, 255), and "TEAM||G||3" calls SetTrustee("TEAM", 1, 3). A
            // rights value that is not numeric makes int.Parse throw. The catch below then stops
            // the remaining trustees without failing the upload.
            try
            {
                _logger.LogInformation("Starting SetDocumentTrustees");
                for (int i = 0; i < document_trustees.Length; i++)
                {
                    _logger.LogInformation("Trustee index = {0}", i + 1);
                    // Splitting with StringSplitOptions.None keeps empty parts. "A||P" gives two
                    // parts and "A||P||1||X" gives four, and both are skipped with a warning.
                    string[] parts = document_trustees[i].Split(new string[] { "||" }, StringSplitOptions.None);
                    if (parts.Length == 3)
                    {
                        string user_name = parts[0];
                        string user_type_id = parts[1];
                        int user_rights = int.Parse(parts[2]);

                        if (user_type_id.Equals(PERSON_TYPE_ID, StringComparison.CurrentCultureIgnoreCase))
                        {
                            _logger.LogInformation("Applying person trustee name = {0}, rights = {1}", user_name, user_rights);
                            doc_object.SetTrustee(user_name, TRUSTEE_PERSON_FLAG, user_rights);
                        }
                        else
                        {
                            _logger.LogInformation("Applying group trustee name = {0}, rights = {1}", user_name, user_rights);
                            doc_object.SetTrustee(user_name, TRUSTEE_GROUP_FLAG, user_rights);
                        }

                        _logger.LogInformation("Processing next trustee");
                    }
                    else
                    {
                        _logger.LogWarning("Invalid document security parameters, should be in format DMADMIN||P||1|||TEST GROUP||G|3");
                    }
                }
                _logger.LogInformation("Finished SetDocumentTrusteesAsService");
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so UploadDocument goes on to create the
                // profile with whatever trustees were applied before the failure.
                _logger.LogWarning(ex, ex.ToString());
            }
        }

        #endregion Public Methods
    }
}

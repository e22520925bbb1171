/*
 * Connects a user to a document library through the PCD interop objects and uploads a local file
 * as a new profiled document. Connect stores a DST session token and the library name in fields
 * that every later request hands to its PCD object, so it must succeed before any other call.
 * UploadDocument runs a fixed sequence keyed on the new document number and version ID: create the
 * profile with its columns and trustees, link it to a folder unless that folder is a closed file
 * part, write the deferred barcode columns, stream the file content in chunks, then unlock the
 * profile. Failures are logged and returned as false rather than thrown, and a few of them are
 * also passed to the user error callback. Many interface members only throw NotSupportedException.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using PriraTor.Connectors.Sdk.Client;
using System.Windows.Forms;
using PriraTor.Connectors.AlraVia.eDocs.Legacy;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using PriraTor.Connectors.Shared.Core.Environment;
using PriraTor.Connectors.AlraVia.eDocs.Legacy.Interop.PCDClientV6;

namespace PriraTor.Connectors.AlraVia.eDocs.Legacy
{
    /// <summary>
    /// One instance holds one session: the fields written by Connect are read by every later
    /// request, and Disconnect only resets part of them.
    /// </summary>
    internal class PCDClient6 : IEdocsClient
    {
        #region Constants

        /// <summary>
        /// Success value for ErrNumber and for the int returned by AddLogin, Execute, Fetch,
        /// SetObjectType and SetSearchObject. This is a different scale from the RETURN_CODE values
        /// below.
        /// </summary>
        private const int ERROR_CODE_SUCCESS = 0;

        /// <summary>
        /// Return-code scale used by row cursors, where NextRow yields 1 while a row is available.
        /// Connect also uses RETURN_CODE_ERROR (-1) as a value that never equals
        /// ERROR_CODE_SUCCESS.
        /// </summary>
        private const int RETURN_CODE_SUCCESS = 1;
        private const int RETURN_CODE_CANCEL = 0;
        private const int RETURN_CODE_ERROR = -1;
        private const int RETURN_CODE_ABORT = 2;

        /// <summary>
        /// PutDocument reads the file in blocks of this many bytes, so a 1,200,000-byte file is
        /// written as 500,000 + 500,000 + 200,000 bytes.
        /// </summary>
        private const int UPLOAD_CHUNK_SIZE = 500000; // Chunk size when uploading document in bytes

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
        
        private const string PROPERTY_VALUE_UNLOCK = "%UNLOCK";

        private const string PROPERTY_VERSION_COMMENT = "VERSION_COMMENT";
        private const string PROPERTY_VERSION_TYPE = "VERSION_TYPE";
        private const string PROPERTY_PARENT = "PARENT";
        private const string PROPERTY_PARENT_VERSION = "PARENT_VERSION";

        private const string FOLDER_TYPE = "FOLDER";
        private const string DOCUMENT_TYPE = "D";
        private const string PERSON_TYPE_ID = "P";
        private const string GROUP_TYPE_ID = "G";

        private const int TRUSTEE_GROUP_FLAG = 1;
        private const int TRUSTEE_PERSON_FLAG = 2;


        private const string FIELD_TYPE_BOOLEAN = "BOOLEAN";
        private const string FIELD_TYPE_DATE = "DATE";

        #endregion
        #region Fields
        
        private readonly ILogger _logger;

        /// <summary>
        /// Set only by a successful Connect. _clientDST is the session token that each PCD object
        /// receives through SetDST, and _lastLibrary becomes %TARGET_LIBRARY on each request.
        /// </summary>
        private string _lastUserID;
        private bool _isConnected;
        private string _lastLibrary;
        private string _clientDST;

        private string _lastUserPassword;

        /// <summary>
        /// Columns held back from the initial Create and written by SetProfileColumnsAfterSave once
        /// the document number exists. Names are compared without regard to case, so "pd_barcode"
        /// is deferred as well.
        /// </summary>
        private readonly string[] POST_SAVE_COLUMNS = new [] {"PD_BARCODE", "PD_DOC_BARCODE"};

        /// <summary>
        /// Receives the closed-file-part and content-write failures so they can be shown to the
        /// user. LogUserErrorMessage calls it with the null-conditional operator, so an unset
        /// callback is skipped.
        /// </summary>
        public LogUserErrorCallback LogUserErrorCallback { get; set; }

        #endregion

        private void LogUserErrorMessage(string message, params string[] args)
        {
            LogUserErrorCallback?.Invoke(message, args);
        }

        public PCDClient6(ILogger logger)
        {
            _logger = logger;
        }

        #region IDM Methods

        /// <summary>
        /// True only after a successful Connect, and false again after Disconnect.
        /// </summary>
        public bool IsConnected { get { return _isConnected; } }

        /// <summary>
        /// Members that only throw NotSupportedException, here and further down, are interface
        /// members this client does not provide. Calling them always throws.
        /// </summary>
        public string CurrentLibrary => throw new NotSupportedException();

        /// <summary>
        /// The user ID from the last successful Connect. It is "" after Disconnect and null before
        /// any connection. UploadDocument falls back to it when no author is given.
        /// </summary>
        public string CurrentUser => _lastUserID;

        public string CurrentPassword => throw new NotSupportedException();

        public IntPtr ParentWindow { get; set; }

        public bool AddDocumentRelationship(int document_number, int related_to)
        {
            throw new NotSupportedException();
        }

        public bool AddVersion(string document_path, string parent_document, string docname, string application_id, string author_id, string type_id, string typeist_id, string version_comments, out string profiled_record_id, bool replace_document)
        {
            throw new NotSupportedException();
        }

        public bool SetCurrentLibrary(string library_name, out string error_message)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Logs in with PCDLogin in two steps, AddLogin then Execute, each of which returns 0 on
        /// success. When library is empty, the first name from GetLibraryNames is used instead. On
        /// success the DST token and the logged-in library are stored for all later calls. On
        /// failure error_message carries the login's error text or the exception message, and the
        /// stored state keeps its previous values.
        /// </summary>
        public bool Connect(string library, string username, string password, out string error_message)
        {
            int ret;

            var isConnected = false;

            error_message = "";
            try
            {
                var login = new PCDLogin();
                if (!string.IsNullOrEmpty(library))
                {
                    _logger.LogInformation("Adding login for library {0}. Username = {1}", library, username);
                    ret = login.AddLogin(0, library, username, password);
                }
                else
                {
                    // GetLibraryNames returns null on error and an empty list when no library is
                    // listed; both lead to the failure branch below.
                    var libraries = GetLibraryNames();
                    if (libraries != null && libraries.Count > 0)
                    {
                        _logger.LogInformation("Adding login for default library {0}. Username = {1}",
                                               libraries[0], username);
                        ret = login.AddLogin(0, libraries[0], username, password);
                    }
                    else
                    {
                        _logger.LogWarning("Error in ConnectAsService: Unable to detect default library name");
                        isConnected = false;
                        // Because -1 is not 0, control falls into the AddLogin-failed branch, so
                        // error_message is taken from login.ErrDescription.
                        ret = RETURN_CODE_ERROR;
                    }
                }

                if (ret == ERROR_CODE_SUCCESS)
                {
                    _logger.LogInformation("Executing login");
                    // Execute runs only after AddLogin succeeded, and its return value alone
                    // decides whether the session state below is stored.
                    ret = login.Execute();

                    if (ret == ERROR_CODE_SUCCESS)
                    {
                        _logger.LogInformation("Connection established.");
                        // The library reported by the login is stored rather than the argument,
                        // which also covers the case where library was empty.
                        _clientDST = login.GetDST();
                        _lastLibrary = login.GetLoginLibrary();
                        _lastUserID = username;
                        _lastUserPassword = password;
                        isConnected = true;
                        _isConnected = true;
                    }
                    else
                    {
                        _logger.LogWarning("Execute failed. {0}", login.ErrDescription);
                        error_message = login.ErrDescription;
                        isConnected = false;
                    }
                }
                else
                {
                    _logger.LogWarning("AddLogin failed. {0}", login.ErrDescription);
                    error_message = login.ErrDescription;
                    isConnected = false;
                }

                return isConnected;
            }
            catch (Exception ex)
            {
                // Exceptions from the interop objects become a false return. error_message gets
                // only the message, while the log gets the full text.
                _logger.LogWarning(ex, ex.ToString());
                error_message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Resets only the flag, library and user ID that IsConnected, CurrentUser and the requests
        /// read. No call is made to the library, and _clientDST keeps its value until the next
        /// successful Connect overwrites it.
        /// </summary>
        public bool Disconnect()
        {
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
        /// Asks PCDGetLoginLibs for the libraries available for login and copies them into a list
        /// by index. Returns null when the request reports an error or throws, and an empty list
        /// when its size is 0.
        /// </summary>
        public IList<string> GetLibraryNames()
        {
            try
            {
                var getLibs = new PCDGetLoginLibs();
                getLibs.Execute();
                if (getLibs.ErrNumber != ERROR_CODE_SUCCESS)
                {
                    _logger.LogWarning("Error in GetLibraryNames: {0}", getLibs.ErrDescription);
                    return null;
                }

                var noRows = getLibs.GetSize();
                var libraryNames = new List<string>();

                _logger.LogInformation("No of libraries = {0}", getLibs.GetSize());
                for (var i = 0; i < noRows; i++)
                {
                    string libraryName = Convert.ToString(getLibs.GetAt(i));
                    _logger.LogInformation("Library Name = {0}", libraryName);
                    libraryNames.Add(libraryName);
                }
                return libraryNames;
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
        /// Fetches the default profile (object type "DEF_PROF") of doc_number and writes each
        /// returned property name and value to the log; nothing is returned. A failed Fetch is only
        /// logged, and the loop still runs over whatever GetReturnProperties yields.
        /// </summary>
        public void FetchDocumentProperties(int doc_number)
        {
            //Fetch the profile properies
            var doc_object = new PCDDocObject();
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
            var returnProperties = doc_object.GetReturnProperties();
            // The property set is walked as a cursor: GetCurrentPropertyName/Value read the
            // current entry, NextProperty advances, and GetSize only bounds the number of steps.
            for (var i = 0; i < returnProperties.GetSize(); i++)
            {
                try
                {
                    _logger.LogInformation(string.Format("'{0}' = '{1}'", returnProperties.GetCurrentPropertyName(), returnProperties.GetCurrentPropertyValue()));
                }
                catch (Exception ex)
                {
                    _logger.LogWarning(ex, ex.ToString());
                }
                // NextProperty sits outside the try, so an entry that fails to read is still
                // stepped over instead of being read again on the next pass.
                returnProperties.NextProperty();
            }
        }

        /// <summary>
        /// Checks a folder by its profile number. Any failure, whether a fetch error or an
        /// exception, returns false, meaning "not closed", so SetDocumentParent then goes ahead
        /// with the link.
        /// </summary>
        private bool IsClosedFilePart(int profile_number)
        {
            try
            {
                var doc_object = new PCDDocObject(); doc_object.SetDST(_clientDST);

                // Some versions do not contain Doc Object Type
                if (doc_object.SetObjectType("PD_FILE_PART_PROF") != ERROR_CODE_SUCCESS)
                {
                    // A failed SetObjectType is only logged. The fetch below still runs, and its
                    // own result decides the outcome.
                    _logger.LogDebug("Skipping file part closed check, object type 'PD_FILE_PART_PROF' does not exist");
                }

                doc_object.SetProperty(PROPERTY_TARGET_LIBRARY, _lastLibrary);
                // Must be Object Identifier
                doc_object.SetProperty(PROPERTY_OBJECT_IDENTIFIER, profile_number);

                // The "[Return]" value is set on PD_ACTIVE_STATUS before Fetch, and the same
                // column is read back with GetReturnProperty afterwards.
                doc_object.SetProperty("PD_ACTIVE_STATUS", "[Return]");

                _logger.LogInformation(string.Format("Fetching folder profile {0}", profile_number));

                if (doc_object.Fetch() != ERROR_CODE_SUCCESS)
                {
                    _logger.LogWarning(string.Format("Fetch profile failed. Error = [{0}] {1}", doc_object.ErrNumber, doc_object.ErrDescription));
                    return false;
                }

                var activeStatus = doc_object.GetReturnProperty("PD_ACTIVE_STATUS");
                _logger.LogInformation(string.Format("{0} = '{1}'", "PD_ACTIVE_STATUS", (object)activeStatus));

                // Which status values count as closed is decided in
                // RecordsManagementUtil.IsFilePartStatusClosed; this method only fetches the
                // value.
                return RecordsManagementUtil.IsFilePartStatusClosed(activeStatus);
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
            }

            return false;
        }

        /// <summary>
        /// Looks up a file part by its file part number with an RMSEARCH search in the current
        /// library that includes closed files, and judges only the first row returned. No rows, a
        /// failed search or an exception all give false.
        /// </summary>
        public bool IsClosedFilePart(string file_part_number)
        {
            try
            {
                PCDSearch search = new PCDSearch();
                search.SetDST(_clientDST);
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

                _logger.LogInformation("Searching for file part " + file_part_number);

                if (search.Execute() != ERROR_CODE_SUCCESS)
                {
                    _logger.LogWarning(string.Format("Fetch profile failed. Error = [{0}] {1}", search.ErrNumber, search.ErrDescription));
                    return false;
                }

                try
                {
                    // The loop returns on its first row, so it acts as a check for whether any row
                    // exists. NextRow signals a row with 1 (RETURN_CODE_SUCCESS), not 0.
                    while (search.NextRow() == RETURN_CODE_SUCCESS)
                    {
                        var activeStatus = search.GetPropertyValue("PD_ACTIVE_STATUS");
                        _logger.LogInformation(string.Format("{0} = '{1}'", "PD_ACTIVE_STATUS", (object)activeStatus));

                        return RecordsManagementUtil.IsFilePartStatusClosed(activeStatus);
                    }
                }
                finally
                {
                    // ReleaseResults runs in the finally block, so it also runs when the return
                    // inside the loop leaves early.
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
        /// Creates a document profile from upload_options and then, keyed on the new document
        /// number and version ID, links it to a folder, writes the deferred columns, streams the
        /// file and unlocks the profile. Returns true only if every step reported success, in which
        /// case profiled_record_id holds the document number as text; otherwise it stays "". A
        /// blank AuthorId on upload_options is overwritten with CurrentUser, a change the caller
        /// can see.
        /// </summary>
        public bool UploadDocument(string document_path, UploadDocumentOptions upload_options, out string profiled_record_id)
        {
            var document_number = 0;
            bool document_ok = true;
            profiled_record_id = "";

            try
            {
                _logger.LogInformation("Uploading document as a service");

                // Create DocObject
                var doc_object = new PCDDocObject();

                _logger.LogInformation("Setting {0} = {1}", PROPERTY_TARGET_LIBRARY, _lastLibrary);
                doc_object.SetProperty(PROPERTY_TARGET_LIBRARY, _lastLibrary);
                doc_object.SetDST(_clientDST);

                _logger.LogInformation("Setting ObjectType = {0}", upload_options.ProfileForm);
                doc_object.SetObjectType(upload_options.ProfileForm);

                _logger.LogInformation("Setting {0} = {1}", PROPERTY_DOCNAME, upload_options.DocumentName);
                doc_object.SetProperty(PROPERTY_DOCNAME, upload_options.DocumentName);
 
                if (!string.IsNullOrEmpty(upload_options.ApplicationId))
                {
                    _logger.LogInformation("Setting {0} = {1}", PROPERTY_APP_ID, upload_options.ApplicationId);
                    doc_object.SetProperty(PROPERTY_APP_ID, upload_options.ApplicationId);
                }

                // A blank or whitespace-only AuthorId falls back to the connected user's ID. The
                // IsNullOrEmpty test after it skips the property only when no user is connected
                // either.
                upload_options.AuthorId = string.IsNullOrWhiteSpace(upload_options.AuthorId) ? CurrentUser : upload_options.AuthorId;
                if (!string.IsNullOrEmpty(upload_options.AuthorId))
                {
                    _logger.LogInformation("Setting {0} = {1}", PROPERTY_AUTHOR_ID, upload_options.AuthorId);
                    doc_object.SetProperty(PROPERTY_AUTHOR_ID, upload_options.AuthorId);
                }

                if (!string.IsNullOrEmpty(upload_options.TypistId))
                {
                    _logger.LogInformation("Setting {0} = {1}", PROPERTY_TYPIST_ID, upload_options.TypistId);
                    doc_object.SetProperty(PROPERTY_TYPIST_ID, upload_options.TypistId);
                }

                if (!string.IsNullOrEmpty(upload_options.TypeId))
                {
                    _logger.LogInformation("Setting {0} = {1}", PROPERTY_TYPE_ID, upload_options.TypeId);
                    doc_object.SetProperty(PROPERTY_TYPE_ID, upload_options.TypeId);
                }

                if (!string.IsNullOrEmpty(upload_options.StorageId))
                {
                    _logger.LogInformation("Setting {0} = {1}", PROPERTY_STORAGE, upload_options.StorageId);
                    doc_object.SetProperty(PROPERTY_STORAGE, upload_options.StorageId);
                }

                _logger.LogInformation("Setting {0} = {1}", PROPERTY_ITEM_TYPE, DOCUMENT_TYPE);
                doc_object.SetProperty(PROPERTY_ITEM_TYPE, DOCUMENT_TYPE);

                // Columns are split by name, ignoring case: for ColumnValues CLIENT, PD_BARCODE
                // and pd_doc_barcode, only CLIENT is set before Create and the other two after it.
                // Both are lazy LINQ queries, evaluated again by each Any and foreach.
                var beforeSaveColumns = upload_options.ColumnValues.Where(field => !POST_SAVE_COLUMNS.Any(i => string.Equals(field.Name, i, StringComparison.CurrentCultureIgnoreCase)));
                
                var afterSaveColumns = upload_options.ColumnValues.Where(field => POST_SAVE_COLUMNS.Any(i => string.Equals(field.Name, i, StringComparison.CurrentCultureIgnoreCase)));

                if (beforeSaveColumns.Any())
                {
                    _logger.LogInformation("Setting profile columns before save");
                    SetProfileColumns(doc_object, beforeSaveColumns);
                }

                // DEFAULT_RIGHTS is set to "1" whenever trustees are inherited or listed
                // explicitly. With neither, the property is left unset and no trustees are
                // applied.
                if (upload_options.InheritDefaultTrustees || upload_options.DocumentTrustees.Any())
                {
                    _logger.LogInformation("Setting {0} = 1", PROPERTY_SERVICE_DEFAULT_RIGHTS);
                    doc_object.SetProperty(PROPERTY_SERVICE_DEFAULT_RIGHTS, "1");

                    if (upload_options.DocumentTrustees.Any())
                    {
                        _logger.LogInformation("Setting doc trustees");
                        // ToArray is needed because SetDocumentTrustees walks the entries by
                        // index.
                        SetDocumentTrustees(doc_object, upload_options.DocumentTrustees.ToArray());
                    }
                }

                _logger.LogInformation("Creating document profile");
                // Create makes the profile and fills the return properties read below. A non-zero
                // ErrNumber skips every later step, including the unlock.
                doc_object.Create();
                if (doc_object.ErrNumber != ERROR_CODE_SUCCESS)
                {
                    _logger.LogWarning("ErrNum: {0} ErrDesc: {1}", doc_object.ErrNumber, doc_object.ErrDescription);
                    document_ok = false;
                }

                int version_id;

                if (document_ok)
                {
                    // Get the object id
                    document_number = Convert.ToInt32(doc_object.GetReturnProperty(PROPERTY_OBJECT_IDENTIFIER));
                    // %OBJECT_IDENTIFIER and %VERSION_ID from the create result are the keys that
                    // the folder link, the deferred columns, the upload and the unlock all use.
                    version_id = Convert.ToInt32(doc_object.GetReturnProperty(PROPERTY_VERSION_ID));
                    doc_object = null;

                    // No folder link is made when ParentFolder is empty or "0". int.Parse throws
                    // on a non-numeric value, which ends the method through the catch with false.
                    if (!string.IsNullOrEmpty(upload_options.ParentFolder) && upload_options.ParentFolder != "0"
                        && !SetDocumentParent(document_number, int.Parse(upload_options.ParentFolder)))
                    {
                        _logger.LogWarning("Error in UploadDocument: Unable to assign document to folder");
                        document_ok = false;
                    }

                    // Deferred columns are written only while every step so far has succeeded.
                    if (document_ok && afterSaveColumns.Any())
                    {
                        SetProfileColumnsAfterSave(upload_options.ProfileForm, document_number, afterSaveColumns);
                    }

                    // The content upload is skipped if the folder link failed.
                    if (document_ok && !PutDocument(document_number, version_id, document_path))
                    {
                        _logger.LogWarning("Error in UploadDocument: Unable to upload document content");
                        document_ok = false;
                    }

                    // Unlocking comes last so that the document stays locked while its content is
                    // written, and it runs even if an earlier step failed.
                    if (!ReleaseDocument(upload_options.ProfileForm, document_number, version_id, upload_options))
                    {
                        _logger.LogWarning("Error in UploadDocument: Unable to release document object");
                        document_ok = false;
                    }
                }

                // For document number 12345 the caller receives "12345". On any failure the out
                // value stays "".
                if (document_ok)
                {
                    profiled_record_id = document_number.ToString();
                }

                return document_ok;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Copies column values onto doc_object, converting two field types first. Empty or null
        /// values are skipped, so this method cannot clear a column. The type is matched after
        /// ToUpper, so "boolean" and "Date" match too; any other type sends the value unchanged.
        /// </summary>
        private void SetProfileColumns(PCDDocObject doc_object, IEnumerable<ProfileColumnValue> profile_columns)
        {
            foreach (var field in profile_columns)
            {
                var value = field.Value;
                if (!string.IsNullOrEmpty(value))
                {
                    switch (field.Type.ToUpper())
                    {
                        case FIELD_TYPE_BOOLEAN:
                            // Convert.ToBoolean accepts "true" or "false" in any case and throws
                            // FormatException for forms like "1" or "yes". That exception ends in
                            // UploadDocument's catch.
                            value = (Convert.ToBoolean(value) ? "1" : "0");
                            break;
                        case FIELD_TYPE_DATE:
                        {
                            _logger.LogInformation("Date before formatting: ", value);

                            // User friendly date format is DD/MM/YYYY, convert to eDocs YYYY-MM-DD
                            if (Regex.IsMatch(value, "^\\d{2}/\\d{2}/(\\d{4}|\\d{2})$", RegexOptions.IgnoreCase))
                            {
                                // Example: "25/12/2024" becomes "2024-12-25", and a two-digit year
                                // turns "25/12/24" into "24-12-25". Strings of any other shape
                                // pass through unchanged.
                                value = Regex.Replace(value, "^(\\d{2})/(\\d{2})/(\\d{4}|\\d{2})$", "$3-$2-$1", RegexOptions.IgnoreCase);
                            }

                            _logger.LogInformation("Date after formatting: ", value);

                            break;
                        }
                    }

                    _logger.LogInformation("Setting profile column '{0}' = '{1}'", field.Name, value);
                    // SetProperty only stages the value; it takes effect with the Create or Update
                    // that the caller runs afterwards.
                    doc_object.SetProperty(field.Name, value);
                }
            }
        }

        /// <summary>
        /// Writes columns that need an existing document. A new object is pointed at doc_number in
        /// the current library and updated with the given values. UploadDocument calls it after the
        /// folder link and before the content upload, while the profile is still locked.
        /// </summary>
        public void SetProfileColumnsAfterSave(string profile_form, int doc_number, IEnumerable<ProfileColumnValue> profile_columns)
        {
            _logger.LogInformation("Setting profile columns after save");

            var doc_object = new PCDDocObject();
            doc_object.SetDST(_clientDST);
            doc_object.SetObjectType(profile_form);
            doc_object.SetProperty(PROPERTY_TARGET_LIBRARY, _lastLibrary);
            doc_object.SetProperty(PROPERTY_OBJECT_IDENTIFIER, doc_number);
            
            SetProfileColumns(doc_object, profile_columns);

            _logger.LogInformation("Updating document properties");
            // Update sends the columns staged by SetProfileColumns in one call.
            doc_object.Update();
        }

        #endregion

        

        /// <summary>
        /// Links document doc_number into folder folder_id by creating a "ContentItem" object that
        /// names both. A closed file part is refused with a user message, and create errors or
        /// exceptions also give false.
        /// </summary>
        private bool SetDocumentParent(int doc_number, int folder_id)
        {
            try
            {
                // Check if the destination is a Closed File Part
                if (IsClosedFilePart(folder_id))
                {
                    _logger.LogWarning("Cannot add document to a closed file part.");
                    LogUserErrorMessage("Cannot add document to a closed file part.");
                    return false;
                }

                _logger.LogInformation("Starting SetDocumentParent");

                var doc_object = new PCDDocObject();
                doc_object.SetDST(_clientDST);

                doc_object.SetProperty(PROPERTY_TARGET_LIBRARY, _lastLibrary);
                doc_object.SetObjectType("ContentItem");

                _logger.LogInformation("Setting {0} = {1}", PROPERTY_PARENT, folder_id);
                doc_object.SetProperty(PROPERTY_PARENT, folder_id);

                _logger.LogInformation("Setting {0} = {1}", PROPERTY_PARENT_VERSION, 0);
                doc_object.SetProperty(PROPERTY_PARENT_VERSION, 0);

                _logger.LogInformation("Setting {0} = {1}", PROPERTY_VERSION_TYPE, "R");
                doc_object.SetProperty(PROPERTY_VERSION_TYPE, "R");

                doc_object.SetProperty(PROPERTY_DOCNUMBER, doc_number);
                doc_object.SetProperty(PROPERTY_FOLDER_ITEM_LIBRARY_NAME, _lastLibrary);

                doc_object.Create();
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
        /// Unlocks the new profile by updating %STATUS to %UNLOCK. A given TypistId is first
        /// written in its own Update, even though the profile was already created with it. Only the
        /// ErrNumber left after the unlock Update decides the result.
        /// </summary>
        private bool ReleaseDocument(string profile_form, int doc_number, int version_id, UploadDocumentOptions upload_options)
        {
            bool document_ok = true;

            try
            {
                _logger.LogInformation("Starting ReleaseDocument");

                // Get the document id
                var doc_object = new PCDDocObject();
                doc_object.SetDST(_clientDST);
                doc_object.SetObjectType(profile_form);
                doc_object.SetProperty(PROPERTY_TARGET_LIBRARY, _lastLibrary);
                doc_object.SetProperty(PROPERTY_OBJECT_IDENTIFIER, doc_number);

                if (!String.IsNullOrEmpty(upload_options.TypistId))
                {
                    _logger.LogInformation("Setting {0} = {1}", PROPERTY_TYPIST_ID, upload_options.TypistId);
                    doc_object.SetProperty(PROPERTY_TYPIST_ID, upload_options.TypistId);
                    doc_object.Update();
                }

                _logger.LogInformation("Unlocking document profile");
                // Setting %STATUS to %UNLOCK and then calling Update releases the lock held since
                // Create.
                doc_object.SetProperty(PROPERTY_STATUS, PROPERTY_VALUE_UNLOCK);
                doc_object.Update();
                if (doc_object.ErrNumber != ERROR_CODE_SUCCESS)
                {
                    _logger.LogWarning("Error in ReleaseDocument: {0}", doc_object.ErrDescription);
                    document_ok = false;
                }

                _logger.LogInformation("Finished ReleaseDocument");
                return document_ok;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Uploads file_name as the content of version version_id of doc_number. A missing file
        /// gives false before any library call. Otherwise a PCDPutDoc search locates the version,
        /// its %CONTENT property yields a write stream, and the file is copied in UPLOAD_CHUNK_SIZE
        /// blocks. A write error or a short write ends the copy with false and a user message.
        /// </summary>
        private bool PutDocument(int doc_number, int version_id, string file_name)
        {
            var document_ok = true;
            try
            {
                _logger.LogInformation("Starting PutDocument");

                if (!File.Exists(file_name))
                {
                    _logger.LogWarning("Error in PutDocument: File not found.");
                    document_ok = false;
                }

                if (document_ok)
                {
                    // Create the PCDPutDoc object
                    var put_doc = new PCDPutDoc();
                    put_doc.SetDST(_clientDST);
                    put_doc.AddSearchCriteria(PROPERTY_TARGET_LIBRARY, _lastLibrary);
                    put_doc.AddSearchCriteria(PROPERTY_DOCUMENT_NUMBER, doc_number);
                    put_doc.AddSearchCriteria(PROPERTY_VERSION_ID, version_id);

                    _logger.LogInformation("Executing search for document {0}, version id: {1}", doc_number, version_id);
                    put_doc.Execute();
                    if (put_doc.ErrNumber != ERROR_CODE_SUCCESS)
                    {
                        _logger.LogWarning("Search failed - {0} [{1}]", put_doc.ErrDescription, put_doc.ErrDescription);
                        document_ok = false;
                    }

                    if (document_ok)
                    {
                        _logger.LogInformation("Selecting first document row from search results");
                        // NextRow positions the cursor on the first result row, from which
                        // %CONTENT is read.
                        put_doc.NextRow();

                        // Query the content of the document
                        _logger.LogInformation("Getting document content stream");
                        var put_stream = (PCDPutStream)(put_doc.GetPropertyValue(PROPERTY_CONTENT));
                        try
                        {
                            _logger.LogInformation("Opening file for binary access read");
                            // FileShare.Read lets other readers open the file during the upload
                            // but blocks writers.
                            using (var fs = new FileStream(file_name, FileMode.Open, FileAccess.Read, FileShare.Read))
                            {
                                // Print the size of the file
                                _logger.LogInformation("File Size = " + ByteFormatter.FormatValue(fs.Length, ByteFormats.Bytes, "#,##0", "#,##0.0"));
                                var byte_buffer = new byte[UPLOAD_CHUNK_SIZE];

                                // Check the number of bytes read to determine when we are at the end of the file.
                                int bytes_read = 0;
                                var totalBytesRead = 0;
                                while ((bytes_read = fs.Read(byte_buffer, 0, byte_buffer.Length)) > 0)
                                {
                                    int bytes_written = 0;
                                    // For a 1,200,000-byte file the log shows 0 - 500000, 500000 -
                                    // 1000000 and 1000000 - 1200000.
                                    _logger.LogInformation(string.Format("Writing bytes {0} - {1} to document content stream", totalBytesRead, totalBytesRead + bytes_read));
                                    // Write takes the buffer together with a count, so only
                                    // bytes_read bytes of the last, partly filled block are sent.
                                    put_stream.Write(byte_buffer, bytes_read, out bytes_written);
                                    if (put_stream.ErrNumber != ERROR_CODE_SUCCESS)
                                    {
                                        _logger.LogWarning(string.Format("Write to document content stream failed - {0} [{1}]", put_stream.ErrDescription, put_stream.ErrNumber));
                                        LogUserErrorMessage(string.Format("Write to document content stream failed - {0} [{1}]", put_stream.ErrDescription, put_stream.ErrNumber));
                                        return false;
                                    }

                                    // A write that accepts fewer bytes than offered counts as a
                                    // failure, and the remainder is not retried.
                                    if (bytes_written != bytes_read)
                                    {
                                        _logger.LogWarning(string.Format("Write to document content stream did not complete. BytesToWrite={0} BytesWritten={1}", bytes_read, bytes_written));
                                        LogUserErrorMessage(string.Format("Write to document content stream did not complete. BytesToWrite={0} BytesWritten={1}", bytes_read, bytes_written));
                                        return false;
                                    }

                                    totalBytesRead += bytes_read;
                                }
                            }
                        }
                        finally
                        {
                            _logger.LogInformation("Closing document content stream");
                            // SetComplete runs in the finally block, so it runs after the early
                            // returns on write failure as well as after a full copy.
                            put_stream.SetComplete();
                        }
                    }
                }
    
                _logger.LogInformation("Finished PutDocument");

                return document_ok;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Applies trustees given as strings of the form id||type||rights; for example,
        /// "DMADMIN||P||1" sets person DMADMIN with rights 1. Entries that do not split into
        /// exactly three parts are logged and skipped.
        /// </summary>
        private void SetDocumentTrustees(PCDDocObject doc_object, string[] document_trustees)
        {
            try
            {
                _logger.LogInformation("Starting SetDocumentTrustees");
                for (var tmp_cnt = 0; tmp_cnt < document_trustees.Length; tmp_cnt++)
                {
                    _logger.LogInformation("Trustee index = {0}", tmp_cnt + 1);
                    var document_security_parameters = document_trustees[tmp_cnt].Split(new[] { "||" }, StringSplitOptions.None);
                    if (document_security_parameters.Length == 3)
                    {
                        var trustee_id = document_security_parameters[0];
                        var trustee_type = document_security_parameters[1];
                        // int.Parse throws on a non-numeric rights part. The catch below then ends
                        // the whole loop, so later trustees are not set, while UploadDocument
                        // still goes on to Create.
                        var trustee_rights = int.Parse(document_security_parameters[2]);

                        // Type "P" in any case selects the person flag (2). Every other type, not
                        // only "G", is applied with the group flag (1).
                        if (trustee_type.Equals(PERSON_TYPE_ID, System.StringComparison.CurrentCultureIgnoreCase))
                        {
                            _logger.LogInformation("Applying person trustee name = {0}, rights = {1}", trustee_id, trustee_rights);
                            doc_object.SetTrustee(trustee_id, TRUSTEE_PERSON_FLAG, trustee_rights);
                        }
                        else
                        {
                            _logger.LogInformation("Applying group trustee name = {0}, rights = {1}", trustee_id, trustee_rights);
                            doc_object.SetTrustee(trustee_id, TRUSTEE_GROUP_FLAG, trustee_rights);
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
                _logger.LogWarning(ex, ex.ToString());
            }
        }
    }
}

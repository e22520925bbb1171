/*
 * Logs in to a document-management COM API and stores, uploads and checks documents through it,
 * creating each COM object by CLSID and calling it late-bound through dynamic. Connect stores the
 * DST string (_clientDST) and library (_lastLibrary), and every later object receives them through
 * SetDST and %TARGET_LIBRARY, so Connect must succeed before any other call. UploadDocument runs
 * the main path: create a profile with columns and trustees, link it to a parent folder unless
 * that folder is a closed file part, write late columns, stream the file in chunks, then unlock
 * the profile. Failures come back mostly as a false result plus log entries rather than
 * exceptions, and user-facing messages go out through LogUserErrorCallback.
 */
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Runtime.InteropServices;

namespace PriraTor.Connectors.AlraVia.eDocs.Legacy
{
    internal partial class PCDClient5 : IEdocsClient
    {
        #region Constants

        /// <summary>
        /// Compared with ErrNumber and with the int returned by SetObjectType, SetSearchObject,
        /// Fetch and Execute; zero means the call succeeded.
        /// </summary>
        private const int ERROR_CODE_SUCCESS = 0;
        /// <summary>
        /// NextRow returns this value while a result row is available; any other value ends the row
        /// loop in IsClosedFilePart.
        /// </summary>
        private const int RETURN_CODE_SUCCESS = 1;
        private const int RETURN_CODE_CANCEL = 0;
        private const int RETURN_CODE_ERROR = -1;
        private const int RETURN_CODE_ABORT = 2;

        /// <summary>
        /// Bytes read from the file and written to the content stream per pass in PutDocument. This
        /// is 500000 bytes, slightly less than 512000.
        /// </summary>
        private const int UPLOAD_CHUNK_SIZE = 500000; //500KB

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

        /// <summary>
        /// Names with a leading % carry the target library, object and version ids, content stream,
        /// document number and status to the COM objects. The unprefixed names are set as profile
        /// values.
        /// </summary>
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

        /// <summary>
        /// Flags passed to SetTrustee. SetDocumentTrustees uses 2 for trustee type P and 1 for
        /// every other type.
        /// </summary>
        private const int TRUSTEE_GROUP_FLAG = 1;
        private const int TRUSTEE_PERSON_FLAG = 2;

        /// <summary>
        /// Matched against column.Type after ToUpper, so "date" and "Date" both take the date
        /// branch in SetProfileColumns.
        /// </summary>
        private const string FIELD_TYPE_BOOLEAN = "BOOLEAN";
        private const string FIELD_TYPE_DATE = "DATE";

        //just for usuability, these columns should be set via post save as they require document rights
        private readonly string[] POST_SAVE_COLUMNS = { "PD_BARCODE", "PD_DOC_BARCODE" };

        #endregion

        /// <summary>
        /// Receives every debug message and every caught exception; most methods report failure
        /// only through this logger and a false return.
        /// </summary>
        private readonly ILogger _logger;
        /// <summary>
        /// Set by a successful Connect and cleared by Disconnect; nothing else in this code reads
        /// it.
        /// </summary>
        private string _lastUserID;
        /// <summary>
        /// True only after Connect's Execute has succeeded, and false again after Disconnect.
        /// </summary>
        private bool _isConnected;
        /// <summary>
        /// Library reported by the login object after Execute, not the library argument itself.
        /// Every later COM object is pointed at it through %TARGET_LIBRARY or AddSearchLib.
        /// </summary>
        private string _lastLibrary;
        /// <summary>
        /// DST string from the login object, passed to every COM object through SetDST. It is null
        /// until Connect succeeds.
        /// </summary>
        private string _clientDST;
        private string _lastUserPassword;

        /// <summary>
        /// Optional sink for messages meant for the user. PutDocument and SetDocumentParent send
        /// through it, and when it is unset the messages are dropped.
        /// </summary>
        public LogUserErrorCallback LogUserErrorCallback { get; set; }

        private void LogUserErrorMessage(string message, params string[] args)
        {
            // The null-conditional call makes a missing callback a no-op instead of a
            // NullReferenceException.
            LogUserErrorCallback?.Invoke(message, args);
        }

        public PCDClient5(ILogger logger)
        {
            _logger = logger;
        }

        public bool IsConnected => _isConnected;
        public IntPtr ParentWindow { get; set; }

        /// <summary>
        /// Returns true only when both AddLogin and Execute return zero. Every other outcome
        /// returns false, with error_message taken from the login object's ErrDescription or from
        /// the caught exception's message.
        /// </summary>
        public bool Connect(string library, string username, string password, out string error_message)
        {
            int errorNumber;
            var returnValue = false;
            error_message = "";

            try
            {
                // If the class is not registered, CreateInstance throws; the catch then returns
                // false with the exception text as error_message.
                var targetType =
                    Type.GetTypeFromCLSID(new Guid("BAE80C14-D2AC-11D0-8384-00A0C92018F4")); //CLSID_PCDLogin

                dynamic loginObject = Activator.CreateInstance(targetType);

                if (!string.IsNullOrEmpty(library))
                {
                    _logger.LogDebugMessage(LogLevel.Debug, "Adding login for library {0}. Username = {1}", library, username);
                    // ERROR_CODE_SUCCESS supplies the value 0 as AddLogin's first argument.
                    errorNumber = loginObject.AddLogin(ERROR_CODE_SUCCESS, library, username, password);
                }
                else
                {
                    //if no default library specified, use the first login library
                    var libs = GetLibraryNames();
                    // GetLibraryNames returns null on failure and can also return an empty list;
                    // both end in the error branch below. Example: with libraries A and B
                    // registered, the login goes to A.
                    if (libs != null && libs.Count > 0)
                    {
                        _logger.LogDebugMessage(LogLevel.Debug, "Adding login for default library {0}. Username = {1}", libs[0], username);
                        errorNumber = loginObject.AddLogin(ERROR_CODE_SUCCESS, libs[0], username, password);
                    }
                    else
                    {
                        _logger.LogDebugMessage(LogLevel.Error, "Error in ConnectAsService: Unable to detect default library name");
                        returnValue = false;
                        // RETURN_CODE_ERROR (-1) makes the check below fail, so control reaches
                        // the AddLogin-failed branch and error_message takes whatever
                        // ErrDescription the login object holds.
                        errorNumber = RETURN_CODE_ERROR;
                    }
                }

                if (errorNumber == ERROR_CODE_SUCCESS)
                {
                    _logger.LogDebugMessage(LogLevel.Debug, "Executing login");
                    // Execute performs the login registered by AddLogin. Only a zero result stores
                    // the session fields that every other method depends on.
                    errorNumber = loginObject.Execute();

                    if (errorNumber == ERROR_CODE_SUCCESS)
                    {
                        _logger.LogDebugMessage(LogLevel.Debug, "Connection established.");
                        // These assignments run only on full success, so a failed Connect leaves
                        // any earlier session's DST and library in place.
                        _clientDST = loginObject.GetDST();
                        _lastLibrary = loginObject.GetLoginLibrary();
                        _lastUserID = username;
                        _lastUserPassword = password;
                        _isConnected = true;
                        returnValue = true;
                    }
                    else
                    {
                        _logger.LogDebugMessage(LogLevel.Warning, "Execute failed. {0}", loginObject.ErrDescription);
                        error_message = loginObject.ErrDescription;
                        returnValue = false;
                    }
                }
                else
                {
                    _logger.LogDebugMessage(LogLevel.Warning, "AddLogin failed. {0}", loginObject.ErrDescription);
                    error_message = loginObject.ErrDescription;
                    returnValue = false;
                }
                return returnValue;
            }
            catch (Exception ex)
            {
                _logger.LogException(LogLevel.Warning, ex);
                error_message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Resets local connection state only and makes no COM call.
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
                _logger.LogException(LogLevel.Warning, ex);
                return false;
            }
        }

        /// <summary>
        /// Returns the library names known to the login-libraries object, in the order GetAt yields
        /// them. Returns null if the object reports an error or anything throws, and an empty list
        /// if it reports zero libraries.
        /// </summary>
        public IList<string> GetLibraryNames()
        {
            try
            {
                var targetType = Type.GetTypeFromCLSID(new Guid("BE9EA641-D07F-11D0-8383-00A0C92018F4")); //CLSID_PCDGetLoginLibs
                dynamic pcdGetLoginLibsRequest = Activator.CreateInstance(targetType);
                pcdGetLoginLibsRequest.Execute();

                if (pcdGetLoginLibsRequest.ErrNumber != ERROR_CODE_SUCCESS)
                {
                    _logger.LogDebugMessage(LogLevel.Error, "Error in GetLibraryNames: {0}", pcdGetLoginLibsRequest.ErrDescription);
                    return null;
                }

                // GetSize gives the count, and GetAt is read for indexes 0 through count-1.
                // Example: a size of 2 reads GetAt(0) and GetAt(1).
                var objSize = pcdGetLoginLibsRequest.GetSize();
                var libs = new List<string>();

                _logger.LogDebugMessage(LogLevel.Debug, "No of libraries = {0}", pcdGetLoginLibsRequest.GetSize());

                for (var i = 0; i < objSize; i++)
                {
                    string strLibName = Convert.ToString(pcdGetLoginLibsRequest.GetAt(i));

                    _logger.LogDebugMessage(LogLevel.Debug, "Library Name = {0}", strLibName);

                    libs.Add(strLibName);
                }
                return libs;
            }
            catch (Exception ex)
            {
                _logger.LogException(LogLevel.Warning, ex);
                return null;
            }
        }

        /// <summary>
        /// Fetches the profile with the given number through the DEF_PROF form and writes every
        /// returned property to the debug log. It returns nothing, and exceptions from object
        /// creation or Fetch reach the caller.
        /// </summary>
        public void FetchDocumentProperties(int doc_number)
        {
            var targetType =
                Type.GetTypeFromCLSID(new Guid("656C9002-E1C1-11D0-B342-0020AF305489")); //CLSID_PCDDocObject

            dynamic getDocObject = Activator.CreateInstance(targetType);

            getDocObject.SetDST(_clientDST);

            //call SetObjectType to set the Profile Form Name
            getDocObject.SetObjectType("DEF_PROF");


            getDocObject.SetProperty(PROPERTY_TARGET_LIBRARY, _lastLibrary);
            getDocObject.SetProperty(PROPERTY_OBJECT_IDENTIFIER, doc_number);

            _logger.LogDebugMessage(LogLevel.Debug, "Fetch {0}", doc_number);
            getDocObject.Fetch();
            // A failed Fetch is only logged; the code still reads GetReturnProperties and walks
            // whatever list it gives.
            if (getDocObject.ErrNumber != ERROR_CODE_SUCCESS)
            {
                _logger.LogDebugMessage(LogLevel.Error, "Fetch failed - {0} [{1}]", getDocObject.ErrDescription, getDocObject.ErrDescription);
            }


            _logger.LogDebugMessage(LogLevel.Debug, "Getting properties");
            var propertyList = getDocObject.GetReturnProperties();

            // The property list works as a cursor: GetCurrentPropertyName and
            // GetCurrentPropertyValue read the current entry, and NextProperty moves on. GetSize
            // is evaluated again on every pass.
            for (int i = 0; i < propertyList.GetSize(); i++)
            {
                try
                {
                    _logger.LogDebugMessage(LogLevel.Debug, $"'{propertyList.GetCurrentPropertyName()}' = '{propertyList.GetCurrentPropertyValue()}'");
                }
                catch (Exception ex)
                {
                    _logger.LogException(LogLevel.Warning, ex);
                }

                // Placed outside the try so that the cursor still advances when reading one
                // property throws. Without this, the loop would read the same entry again.
                propertyList.NextProperty();
            }
        }

        /// <summary>
        /// Looks up a folder profile by number through the PD_FILE_PART_PROF form and reports
        /// whether its PD_ACTIVE_STATUS counts as closed. Every failure path returns false, so a
        /// profile that cannot be read is treated as not closed.
        /// </summary>
        private bool IsClosedFilePart(int profile_number)
        {
            try
            {
                var targetType = Type.GetTypeFromCLSID(new Guid("656C9002-E1C1-11D0-B342-0020AF305489")); //CLSID_PCDDocObject

                dynamic getFilePartProfile = Activator.CreateInstance(targetType);

                getFilePartProfile.SetDST(_clientDST);

                //call SetObjectType to set the Profile Form Name
                if (getFilePartProfile.SetObjectType("PD_FILE_PART_PROF") != ERROR_CODE_SUCCESS) //as service
                {
                    _logger.LogDebugMessage(LogLevel.Trace, "Skipping file part closed check, object type 'PD_FILE_PART_PROF' does not exist");
                }

                getFilePartProfile.SetProperty(PROPERTY_TARGET_LIBRARY, _lastLibrary);
                getFilePartProfile.SetProperty(PROPERTY_OBJECT_IDENTIFIER, profile_number); //as service

                //add extra property to specify status column
                getFilePartProfile.SetProperty("PD_ACTIVE_STATUS", "[Return]");

                _logger.LogDebugMessage(LogLevel.Debug, $"Fetching folder profile {profile_number}");

                // Fetch's own return value is checked here, and a non-zero result gives false
                // before any status is read.
                if (getFilePartProfile.Fetch() != ERROR_CODE_SUCCESS)
                {
                    _logger.LogDebugMessage(LogLevel.Warning, $"Fetch profile failed. Error = [{getFilePartProfile.ErrNumber}] {getFilePartProfile.ErrDescription}");
                    return false;
                }

                //check if return of specified property is required
                dynamic statusObj = getFilePartProfile.GetReturnProperty("PD_ACTIVE_STATUS");
                _logger.LogDebugMessage(LogLevel.Debug, $"{"PD_ACTIVE_STATUS"} = '{statusObj}'");

                // RecordsManagementUtil decides from the raw status value. Exceptions anywhere
                // above are logged and end in the false return after the catch.
                return RecordsManagementUtil.IsFilePartStatusClosed(statusObj);
            }
            catch (Exception ex)
            {
                _logger.LogException(LogLevel.Warning, ex);
            }
            return false;
        }

        /// <summary>
        /// Searches the connected library by file part number and reports whether the first
        /// matching row's PD_ACTIVE_STATUS counts as closed. No match, a failed Execute or any
        /// exception gives false.
        /// </summary>
        public bool IsClosedFilePart(string file_part_number)
        {
            try
            {
                var targetType = Type.GetTypeFromCLSID(new Guid("2F422F62-D11B-11D0-8384-00A0C92018F4")); //CLSID_PCDSearch

                dynamic rmsSearch = Activator.CreateInstance(targetType);

                rmsSearch.SetDST(_clientDST);
                // A non-zero result is only logged; criteria are still added and Execute decides
                // the outcome.
                if (rmsSearch.SetSearchObject("RMSEARCH") != ERROR_CODE_SUCCESS) //as service
                {
                    _logger.LogDebugMessage(LogLevel.Trace, "Skipping file part closed check, object type 'RMSEARCH' does not exist");
                }
                rmsSearch.AddSearchLib(_lastLibrary);
                // Among the %FIND_IN flags, only the file part number flag is Y, and %CLOSED_FILES
                // is Y, so the search matches the given number against the file part number field.
                rmsSearch.AddSearchCriteria("%FILE_SEARCH_VALUE", file_part_number);
                rmsSearch.AddSearchCriteria("%FIND_IN_FILEPTNO", "Y");
                rmsSearch.AddSearchCriteria("%FIND_IN_FILENAME", "N");
                rmsSearch.AddSearchCriteria("%FIND_IN_PARTNAME", "N");
                rmsSearch.AddSearchCriteria("%FIND_IN_CATEGORY", "N");
                rmsSearch.AddSearchCriteria("%CLOSED_FILES", "Y");

                // Without this return property, GetPropertyValue below would have no status column
                // to read for each row.
                rmsSearch.AddReturnProperty("PD_ACTIVE_STATUS");

                _logger.LogDebugMessage(LogLevel.Debug, $"Searching for file part {file_part_number}");

                if (rmsSearch.Execute() != ERROR_CODE_SUCCESS)
                {
                    _logger.LogDebugMessage(LogLevel.Warning, $"Fetch profile failed. Error = [{rmsSearch.ErrNumber}] {rmsSearch.ErrDescription}");
                    return false;
                }

                try
                {
                    // The body returns on its first pass, so only the first row decides the
                    // result. If no row is available, the loop exits and the method returns false.
                    while (rmsSearch.NextRow() == RETURN_CODE_SUCCESS)
                    {
                        //check if return of specified property is required
                        dynamic statusObj = rmsSearch.GetPropertyValue("PD_ACTIVE_STATUS");
                        _logger.LogDebugMessage(LogLevel.Debug, $"{"PD_ACTIVE_STATUS"} = '{statusObj}'");

                        return RecordsManagementUtil.IsFilePartStatusClosed(statusObj);
                    }
                }
                finally
                {
                    // The finally also runs when the loop returns, so results are released on
                    // every path after a successful Execute.
                    rmsSearch.ReleaseResults();
                }
                return false;
            }
            catch (Exception ex)
            {
                _logger.LogException(LogLevel.Warning, ex);
            }
            return false;
        }

        /// <summary>
        /// Creates a profile from upload_options, files it, writes the file at document_path as its
        /// content and unlocks it, in that order. On full success, profiled_record_id gets the new
        /// document number; otherwise the method returns false and the id stays empty.
        /// </summary>
        public bool UploadDocument(string document_path, UploadDocumentOptions upload_options, out string profiled_record_id)
        {
            int newVersionId = 0;
            int returnValue;
            bool success = true;

            profiled_record_id = "";

            try
            {
                _logger.LogDebugMessage(LogLevel.Debug, "Uploading document as a service");
                var targetType = Type.GetTypeFromCLSID(new Guid("656C9002-E1C1-11D0-B342-0020AF305489")); //CLSID_PCDDocObject
                dynamic createDocObject = Activator.CreateInstance(targetType);

                // The target library is set before SetDST and SetObjectType here, while the other
                // methods set it after SetObjectType.
                _logger.LogDebugMessage(LogLevel.Debug, "Setting {0} = {1}", PROPERTY_TARGET_LIBRARY, _lastLibrary);
                createDocObject.SetProperty(PROPERTY_TARGET_LIBRARY, _lastLibrary);

                createDocObject.SetDST(_clientDST);

                _logger.LogDebugMessage(LogLevel.Debug, "Setting ObjectType = {0}", upload_options.ProfileForm);
                //call SetObjectType to set the Profile Form Name
                createDocObject.SetObjectType(upload_options.ProfileForm);

                _logger.LogDebugMessage(LogLevel.Debug, "Setting {0} = {1}", PROPERTY_DOCNAME, upload_options.DocumentName);
                // Set the property value for the profile columns
                createDocObject.SetProperty(PROPERTY_DOCNAME, upload_options.DocumentName);

                // Set the property value for the profile columns
                if (!string.IsNullOrEmpty(upload_options.ApplicationId))
                {
                    _logger.LogDebugMessage(LogLevel.Debug, "Setting {0} = {1}", PROPERTY_APP_ID, upload_options.ApplicationId);
                    createDocObject.SetProperty(PROPERTY_APP_ID, upload_options.ApplicationId);
                }

                // Set the property value for the profile columns
                upload_options.AuthorId = string.IsNullOrWhiteSpace(upload_options.AuthorId) ? CurrentUser : upload_options.AuthorId;

                // AuthorId has just been replaced by CurrentUser when blank or whitespace, and the
                // new value is written back into the caller's options object. This check skips it
                // only if CurrentUser is also empty.
                if (!string.IsNullOrEmpty(upload_options.AuthorId))
                {
                    _logger.LogDebugMessage(LogLevel.Debug, "Setting {0} = {1}", PROPERTY_AUTHOR_ID, upload_options.AuthorId);
                    createDocObject.SetProperty(PROPERTY_AUTHOR_ID, upload_options.AuthorId);
                }

                // set the author, typist and type
                if (!string.IsNullOrEmpty(upload_options.TypistId))
                {
                    _logger.LogDebugMessage(LogLevel.Debug, "Setting {0} = {1}", PROPERTY_TYPIST_ID, upload_options.TypistId);
                    createDocObject.SetProperty(PROPERTY_TYPIST_ID, upload_options.TypistId);
                }

                // set the author, typist and type
                if (!string.IsNullOrEmpty(upload_options.TypeId))
                {
                    _logger.LogDebugMessage(LogLevel.Debug, "Setting {0} = {1}", PROPERTY_TYPE_ID, upload_options.TypeId);
                    createDocObject.SetProperty(PROPERTY_TYPE_ID, upload_options.TypeId);
                }

                // set the storage level
                if (!string.IsNullOrEmpty(upload_options.StorageId))
                {
                    _logger.LogDebugMessage(LogLevel.Debug, "Setting {0} = {1}", PROPERTY_STORAGE, upload_options.StorageId);
                    createDocObject.SetProperty(PROPERTY_STORAGE, upload_options.StorageId);
                }

                // Columns whose names match POST_SAVE_COLUMNS, by current-culture case-insensitive
                // comparison, are held back for the update after Create. For example, pd_barcode
                // goes to the post-save set. Both queries are deferred, so ColumnValues is
                // filtered again each time they are enumerated.
                var profileColumnValuesPreSave = upload_options.ColumnValues.Where(field => !POST_SAVE_COLUMNS.Any(i => string.Equals(field.Name, i, StringComparison.CurrentCultureIgnoreCase)));
                var profileColumnValuesPostSave = upload_options.ColumnValues.Where(field => POST_SAVE_COLUMNS.Any(i => string.Equals(field.Name, i, StringComparison.CurrentCultureIgnoreCase)));

                if (profileColumnValuesPreSave.Any())
                {
                    _logger.LogDebugMessage(LogLevel.Debug, "Setting profile columns before save");
                    SetProfileColumns(createDocObject, profileColumnValuesPreSave);
                }

                // DEFAULT_RIGHTS is set to "1" when defaults are inherited or any trustee is
                // given. Explicit trustees are applied to the same object before Create.
                if (upload_options.InheritDefaultTrustees || upload_options.DocumentTrustees.Any())
                {
                    _logger.LogDebugMessage(LogLevel.Debug, $"Setting {PROPERTY_SERVICE_DEFAULT_RIGHTS} = 1");
                    createDocObject.SetProperty(PROPERTY_SERVICE_DEFAULT_RIGHTS, "1");

                    if (upload_options.DocumentTrustees.Any())
                    {
                        _logger.LogDebugMessage(LogLevel.Debug, "Setting doc trustees");
                        SetDocumentTrustees(createDocObject, upload_options.DocumentTrustees.ToArray());
                    }
                }

                _logger.LogDebugMessage(LogLevel.Debug, "Creating document profile");

                // This will create the record with the specified column values and return.
                createDocObject.Create();

                // Create reports through ErrNumber. On failure, none of the later steps run,
                // including the unlock, and false is returned.
                if (createDocObject.ErrNumber != ERROR_CODE_SUCCESS)
                {
                    _logger.LogDebugMessage(LogLevel.Error, "ErrNum: {0} ErrDesc: {1}", createDocObject.ErrNumber, createDocObject.ErrDescription);
                    success = false;
                }

                if (success)
                {
                    // %OBJECT_IDENTIFIER yields the document number, kept in newVersionId, and
                    // %VERSION_ID the version, kept in returnValue. PutDocument needs both, and
                    // the other steps use the document number.
                    newVersionId = Convert.ToInt32(Convert.ToInt32(createDocObject.GetReturnProperty(PROPERTY_OBJECT_IDENTIFIER)));
                    returnValue = Convert.ToInt32(Convert.ToInt32(createDocObject.GetReturnProperty(PROPERTY_VERSION_ID)));

                    // set the created document object to null
                    createDocObject = null;

                    // An empty ParentFolder or "0" leaves the document unfiled. Any other value
                    // must parse as an int, or int.Parse throws and the outer catch returns false.
                    if (!string.IsNullOrEmpty(upload_options.ParentFolder))
                    {
                        if (upload_options.ParentFolder != "0")
                        {
                            if (!SetDocumentParent(newVersionId, int.Parse(upload_options.ParentFolder)))
                            {
                                _logger.LogDebugMessage(LogLevel.Error, "Error in UploadDocument: Unable to assign document to folder");
                                success = false;
                            }
                        }
                    }

                    // Post-save columns are written only if filing succeeded.
                    // SetProfileColumnsAfterSave reports no result, so it cannot turn success to
                    // false.
                    if (success && profileColumnValuesPostSave.Any())
                    {
                        SetProfileColumnsAfterSave(upload_options.ProfileForm, newVersionId, profileColumnValuesPostSave);
                    }

                    // PutDocument is skipped once an earlier step has failed, and its own failure
                    // also clears success.
                    if (success && !PutDocument(newVersionId, returnValue, document_path))
                    {
                        _logger.LogDebugMessage(LogLevel.Error, "Error in UploadDocument: Unable to upload document content");
                        success = false;
                    }

                    // The unlock runs last, after the content is in place, and runs even if an
                    // earlier step failed. A failure here still fails the upload, even though the
                    // document and its content already exist.
                    if (!ReleaseDocument(upload_options.ProfileForm, newVersionId, returnValue, upload_options))
                    {
                        _logger.LogDebugMessage(LogLevel.Error, "Error in UploadDocument: Unable to release document object");
                        success = false;
                    }
                }

                if (success)
                {
                    // Set only on full success, so a caller gets an empty id whenever any step
                    // failed, even if Create had already produced a profile.
                    profiled_record_id = newVersionId.ToString();
                }

                return success;
            }
            catch (Exception ex)
            {
                _logger.LogException(LogLevel.Warning, ex);
                return false;
            }
        }

        /// <summary>
        /// Sets each column with a non-empty value on doc_object as a string; null or empty values
        /// are skipped entirely. BOOLEAN and DATE types are converted first, and all other types
        /// pass through unchanged.
        /// </summary>
        private void SetProfileColumns(dynamic doc_object, IEnumerable<ProfileColumnValue> profile_columns)
        {
            foreach (var column in profile_columns)
            {
                string value = column.Value;

                if (!string.IsNullOrEmpty(value))
                {
                    switch (column.Type.ToUpper())
                    {
                        case FIELD_TYPE_BOOLEAN:
                            // Convert.ToBoolean accepts only "True" or "False" text, in any case
                            // and with surrounding spaces. A value such as "1" or "yes" throws
                            // FormatException, which propagates to the caller's catch.
                            value = Convert.ToBoolean(value) ?
                                "1" : //True
                                "0";  //False
                            break;
                        case FIELD_TYPE_DATE:
                            _logger.LogDebugMessage(LogLevel.Debug, "Date before formatting: ", value);
                            // Example: "25/12/2023" matches and becomes "2023-12-25", and
                            // "01/02/23" becomes "23-02-01". Values in any other shape, such as
                            // "2023-12-25", are left as given.
                            if (value.StringContainsRegex(@"^\d{2}/\d{2}/(\d{4}|\d{2})$", true))
                            {
                                //Transform to year-first format
                                value = value.ReplaceRegEx(@"^(\d{2})/(\d{2})/(\d{4}|\d{2})$", "$3-$2-$1", true);
                            }
                            _logger.LogDebugMessage(LogLevel.Debug, "Date after formatting: ", value);
                            break;
                        default:
                            //No change
                            break;
                    }

                    _logger.LogDebugMessage(LogLevel.Debug, "Setting profile column '{0}' = '{1}'", column.Name, value);
                    // All values reach SetProperty as strings, including converted booleans and
                    // dates.
                    doc_object.SetProperty(column.Name, value);
                }
            }
        }

        /// <summary>
        /// Opens the saved document by number on a fresh object with the given profile form,
        /// applies the columns through SetProfileColumns, and writes them with one Update. It
        /// returns nothing and has no catch, so exceptions reach the caller.
        /// </summary>
        public void SetProfileColumnsAfterSave(string profile_form, int doc_number, IEnumerable<ProfileColumnValue> profile_columns)
        {
            _logger.LogDebugMessage(LogLevel.Debug, $"Setting profile columns after save");

            var targetType = Type.GetTypeFromCLSID(new Guid("656C9002-E1C1-11D0-B342-0020AF305489")); //CLSID_PCDDocObject
            dynamic docObject = Activator.CreateInstance(targetType);

            docObject.SetDST(_clientDST);

            //call SetObjectType to set the Profile Form Name
            docObject.SetObjectType(profile_form);

            docObject.SetProperty(PROPERTY_TARGET_LIBRARY, _lastLibrary);
            docObject.SetProperty(PROPERTY_OBJECT_IDENTIFIER, doc_number);

            SetProfileColumns(docObject, profile_columns);

            _logger.LogDebugMessage(LogLevel.Debug, $"Updating document properties");
            docObject.Update();
        }

        /// <summary>
        /// Links doc_number into folder_id by creating a ContentItem object, after refusing closed
        /// file parts. Returns false if the folder is closed, Create reports an error, or anything
        /// throws.
        /// </summary>
        private bool SetDocumentParent(int doc_number, int folder_id)
        {
            try
            {
                // Uses the int overload, which fetches the folder's profile. If that fetch fails,
                // the folder is treated as open and linking goes ahead.
                if (IsClosedFilePart(folder_id))
                {
                    _logger.LogDebugMessage(LogLevel.Warning, $"Cannot add document to a closed file part.");
                    // The user-facing message is sent through LogUserErrorCallback in addition to
                    // the log entry.
                    LogUserErrorMessage("Cannot add document to a closed file part.");
                    return false;
                }

                _logger.LogDebugMessage(LogLevel.Debug, "Starting SetDocumentParent");

                var targetType = Type.GetTypeFromCLSID(new Guid("656C9002-E1C1-11D0-B342-0020AF305489")); //CLSID_PCDDocObject
                dynamic setDocParent = Activator.CreateInstance(targetType);

                setDocParent.SetDST(_clientDST);
                setDocParent.SetProperty(PROPERTY_TARGET_LIBRARY, _lastLibrary);
                setDocParent.SetObjectType("ContentItem");

                _logger.LogDebugMessage(LogLevel.Debug, "Setting {0} = {1}", PROPERTY_PARENT, folder_id);
                setDocParent.SetProperty(PROPERTY_PARENT, folder_id);

                _logger.LogDebugMessage(LogLevel.Debug, "Setting {0} = {1}", PROPERTY_PARENT_VERSION, 0);
                // The link is created with PARENT_VERSION 0 and VERSION_TYPE "R" for every folder.
                setDocParent.SetProperty(PROPERTY_PARENT_VERSION, 0);
                _logger.LogDebugMessage(LogLevel.Debug, "Setting {0} = R", PROPERTY_VERSION_TYPE);
                setDocParent.SetProperty(PROPERTY_VERSION_TYPE, "R");

                setDocParent.SetProperty(PROPERTY_DOCNUMBER, doc_number);
                setDocParent.SetProperty(PROPERTY_FOLDER_ITEM_LIBRARY_NAME, _lastLibrary);

                setDocParent.Create();

                if (setDocParent.ErrNumber != ERROR_CODE_SUCCESS)
                {
                    _logger.LogDebugMessage(LogLevel.Error, "Error in SetDocumentParent: {0}", setDocParent.ErrDescription);
                    return false;
                }
                _logger.LogDebugMessage(LogLevel.Debug, "Finished SetDocumentParent");
                return true;
            }
            catch (Exception ex)
            {
                _logger.LogException(LogLevel.Warning, ex);
                return false;
            }
        }

        /// <summary>
        /// Unlocks the new profile by setting %STATUS to %UNLOCK and calling Update. version_id is
        /// accepted but not read. Returns false if the final Update reports an error or anything
        /// throws.
        /// </summary>
        private bool ReleaseDocument(string profile_form, int doc_number, int version_id, UploadDocumentOptions upload_options)
        {
            var returnValue = true;
            try
            {
                _logger.LogDebugMessage(LogLevel.Debug, "Starting ReleaseDocument");

                var targetType = Type.GetTypeFromCLSID(new Guid("656C9002-E1C1-11D0-B342-0020AF305489")); //CLSID_PCDDocObject
                dynamic unlockDocument = Activator.CreateInstance(targetType);

                unlockDocument.SetDST(_clientDST);
                unlockDocument.SetObjectType(profile_form);
                unlockDocument.SetProperty(PROPERTY_TARGET_LIBRARY, _lastLibrary);
                unlockDocument.SetProperty(PROPERTY_OBJECT_IDENTIFIER, doc_number);

                if (!string.IsNullOrEmpty(upload_options.TypistId))
                {
                    //workaround for known ES authentication issue
                    _logger.LogDebugMessage(LogLevel.Debug, "Setting {0} = {1}", PROPERTY_TYPIST_ID, upload_options.TypistId);
                    unlockDocument.SetProperty(PROPERTY_TYPIST_ID, upload_options.TypistId);
                    // This Update's result is not checked; only ErrNumber after the unlock Update
                    // below decides the return value.
                    unlockDocument.Update();
                }

                _logger.LogDebugMessage(LogLevel.Debug, "Unlocking document profile");
                unlockDocument.SetProperty(PROPERTY_STATUS, PROPERTY_VALUE_UNLOCK);
                unlockDocument.Update();

                if (unlockDocument.ErrNumber != ERROR_CODE_SUCCESS)
                {
                    _logger.LogDebugMessage(LogLevel.Error, "Error in ReleaseDocument: {0}", unlockDocument.ErrDescription);
                    returnValue = false;
                }

                _logger.LogDebugMessage(LogLevel.Debug, "Finished ReleaseDocument");
                return returnValue;
            }
            catch (Exception ex)
            {
                _logger.LogException(LogLevel.Warning, ex);
                return false;
            }
        }

        /// <summary>
        /// Writes the file's bytes into the content stream of the given document and version.
        /// Returns false if the file is missing, the search fails, a write fails or is short, or
        /// anything throws.
        /// </summary>
        private bool PutDocument(int doc_number, int version_id, string file_name)
        {
            bool success = true;

            try
            {
                _logger.LogDebugMessage(LogLevel.Debug, "Starting PutDocument");

                // A missing file ends the method before any COM object is created.
                if (!File.Exists(file_name))
                {
                    _logger.LogDebugMessage(LogLevel.Error, "Error in PutDocument: File not found.");
                    success = false;
                }

                if (success)
                {
                    var targetType = Type.GetTypeFromCLSID(new Guid("EADB1892-EE6B-11D0-83A9-00A0C92018F4")); //CLSID_PCDPutDoc
                    dynamic putDocument = Activator.CreateInstance(targetType);

                    putDocument.SetDST(_clientDST);

                    putDocument.AddSearchCriteria(PROPERTY_TARGET_LIBRARY, _lastLibrary);
                    putDocument.AddSearchCriteria(PROPERTY_DOCUMENT_NUMBER, doc_number);
                    // The document number and version id select the exact version whose content
                    // stream is opened.
                    putDocument.AddSearchCriteria(PROPERTY_VERSION_ID, version_id);

                    _logger.LogDebugMessage(LogLevel.Debug, "Executing search for document {0}, version id: {1}", doc_number, version_id);
                    putDocument.Execute();

                    if (putDocument.ErrNumber != ERROR_CODE_SUCCESS)
                    {
                        _logger.LogDebugMessage(LogLevel.Error, "Search failed - {0} [{1}]", putDocument.ErrDescription, putDocument.ErrDescription);
                        success = false;
                    }

                    if (success)
                    {
                        _logger.LogDebugMessage(LogLevel.Debug, "Selecting first document row from search results");
                        // The NextRow result is not checked; GetPropertyValue reads %CONTENT from
                        // whichever row this call makes current.
                        putDocument.NextRow();

                        _logger.LogDebugMessage(LogLevel.Debug, "Getting document content stream");
                        // res returned via NEXTROW call above
                        var putStream = (Interop.PCDClientV5.PCDPutStream)putDocument.GetPropertyValue(PROPERTY_CONTENT);
                        try
                        {
                            _logger.LogDebugMessage(LogLevel.Debug, "Opening file for binary access read");

                            using (var fs = new FileStream(file_name, FileMode.Open, FileAccess.Read, FileShare.Read))
                            {
                                _logger.LogDebugMessage(LogLevel.Debug, "File Size = " + ((decimal)fs.Length).FormatByteValue(ByteFormats.KB));

                                // Example: a 1,200,000-byte file is read in passes of 500000,
                                // 500000 and 200000 bytes, and distance advances 0, 500000,
                                // 1000000, 1200000.
                                byte[] buffer = new byte[UPLOAD_CHUNK_SIZE];
                                int nBytesToWrite = 0;
                                int distance = 0;

                                // Read returns 0 at end of file, which ends the loop. An empty
                                // file therefore writes nothing and still succeeds.
                                while ((nBytesToWrite = fs.Read(buffer, 0, buffer.Length)) > 0)
                                {
                                    int nBytesWritten = 0;
                                    _logger.LogDebugMessage(LogLevel.Debug, $"Writing bytes {distance} - {distance + nBytesToWrite} to document content stream");
                                    putStream.Write(buffer, nBytesToWrite, out nBytesWritten);
                                    if (putStream.ErrNumber != ERROR_CODE_SUCCESS)
                                    {
                                        _logger.LogDebugMessage(LogLevel.Warning, $"Write to document content stream failed - {putStream.ErrDescription} [{putStream.ErrNumber}]");
                                        LogUserErrorMessage($"Write to document content stream failed - {putStream.ErrDescription} [{putStream.ErrNumber}]");
                                        // Returning here still runs the outer finally, so
                                        // SetComplete is called after a failed write too.
                                        return false;
                                    }

                                    // A short write is treated as failure, because the loop has no
                                    // retry for the bytes left over.
                                    if (nBytesWritten != nBytesToWrite)
                                    {
                                        _logger.LogDebugMessage(LogLevel.Warning, $"Write to document content stream did not complete. BytesToWrite={nBytesToWrite} BytesWritten={ nBytesWritten}");
                                        LogUserErrorMessage($"Write to document content stream did not complete. BytesToWrite={nBytesToWrite} BytesWritten={ nBytesWritten}");
                                        return false;
                                    }

                                    distance += nBytesToWrite;
                                }
                            }
                        }
                        finally
                        {
                            // The finally runs on every exit from the write block, including early
                            // returns and exceptions from opening or reading the file, so the
                            // stream is always marked complete once obtained.
                            _logger.LogDebugMessage(LogLevel.Debug, "Closing document content stream");

                            // Marking write stream as complete...
                            putStream.SetComplete();
                        }
                    }
                }

                _logger.LogDebugMessage(LogLevel.Debug, "Finished PutDocument");
                return success;
            }
            catch (Exception ex)
            {
                _logger.LogException(LogLevel.Warning, ex);
                return false;
            }
        }

        /// <summary>
        /// Applies trustees given as "name||type||rights" strings to doc_object through SetTrustee.
        /// Entries that do not split into exactly three parts are logged and skipped. Exceptions
        /// are logged and swallowed, so the caller carries on to Create.
        /// </summary>
        private void SetDocumentTrustees(dynamic doc_object, string[] document_trustees)
        {
            try
            {
                _logger.LogDebugMessage(LogLevel.Debug, "Starting SetDocumentTrustees");

                for (int i = 0; i < document_trustees.Length; i++)
                {
                    _logger.LogDebugMessage(LogLevel.Debug, "Trustee index = {0}", i + 1);

                    // Example: "USER1||P||255" splits into USER1, P and 255. A single | between
                    // entries does not split, so each array element must hold one trustee.
                    var couplet = document_trustees[i].Split(new string[] { "||" }, StringSplitOptions.None);
                    if (couplet.Length == 3)
                    {
                        string username = couplet[0];
                        string type = couplet[1];
                        // A non-numeric rights part makes int.Parse throw. The catch below then
                        // ends the loop, and later trustees are not applied.
                        int rights = int.Parse(couplet[2]);

                        // Only P, in any case, applies a person trustee; G and any other value
                        // fall to the group branch.
                        if (type.Equals(PERSON_TYPE_ID, StringComparison.CurrentCultureIgnoreCase))
                        {
                            _logger.LogDebugMessage(LogLevel.Debug, "Applying person trustee name = {0}, rights = {1}", username, rights);
                            doc_object.SetTrustee(username, TRUSTEE_PERSON_FLAG, rights);
                        }
                        else
                        {
                            _logger.LogDebugMessage(LogLevel.Debug, "Applying group trustee name = {0}, rights = {1}", username, rights);
                            doc_object.SetTrustee(username, TRUSTEE_GROUP_FLAG, rights);
                        }

                        _logger.LogDebugMessage(LogLevel.Debug, "Processing next trustee");
                    }
                    else
                    {
                        _logger.LogDebugMessage(LogLevel.Warning, "Invalid document security parameters, should be in format DMADMIN||P||1|||TEST GROUP||G|3");
                    }
                }

                _logger.LogDebugMessage(LogLevel.Debug, "Finished SetDocumentTrusteesAsService");
            }
            catch (Exception ex)
            {
                _logger.LogException(LogLevel.Warning, ex);
            }
        }
    }
}

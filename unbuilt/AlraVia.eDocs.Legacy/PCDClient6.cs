/*
 * Wraps the Interop.PCDClientV6 COM client to log in to a document library, create document
 * profiles, upload their file content and set their security. Connect keeps the DST token and
 * library from a successful login, and each later call builds a new PCD object that is given that
 * token and library, so Connect must succeed first. UploadDocument drives the main path: it fills
 * in and creates a profile, links it to a folder (refused when the folder is a closed file part),
 * writes the columns listed in POST_SAVE_COLUMNS, streams the file in chunks and then unlocks the
 * profile. Results come back as booleans and logger messages, and some user-facing errors also go
 * to LogUserErrorCallback. Most methods catch and log exceptions rather than rethrow them.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Interop.PCDClientV6;

namespace PriraTor.Connectors.AlraVia.eDocs.Legacy
{
	internal partial class PCDClient6 : IEdocsClient
	{
		/// <summary>
		/// The result code that each ErrNumber and return value is compared against. Zero means
		/// success, and the same constant is also passed as the first AddLogin argument.
		/// </summary>
		private const int ERROR_CODE_SUCCESS = 0;

        /// <summary>
        /// Connect assigns RETURN_CODE_ERROR to err_no when no library can be found. Any value
        /// other than ERROR_CODE_SUCCESS then sends it to the failure branch.
        /// </summary>
        private const int RETURN_CODE_SUCCESS = 1;
        private const int RETURN_CODE_CANCEL = 0;
        private const int RETURN_CODE_ERROR = -1;
        private const int RETURN_CODE_ABORT = 2;

        /// <summary>
        /// The number of bytes read from the file and written to the content stream on each pass in
        /// PutDocument. A 1,200,000-byte file is sent as 500,000, 500,000 and 200,000.
        /// </summary>
        private const int UPLOAD_CHUNK_SIZE = 500000;

		private const string ACROBAT_FORMAT_NAME = "ACROBAT";
		private const string EXTENSION_PDF = ".PDF";

		/// <summary>
		/// Property keys passed to SetProperty, AddSearchCriteria and GetReturnProperty. They are
		/// sent exactly as written, including any leading % or $.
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
		/// <summary>
		/// Written as ITEM_TYPE on every profile that UploadDocument creates.
		/// </summary>
		private const string DOCUMENT_TYPE = "D";
		/// <summary>
		/// The type letter in a "name||type||rights" trustee string picks the flag. "P" gives
		/// TRUSTEE_PERSON_FLAG, and every other letter gives TRUSTEE_GROUP_FLAG.
		/// </summary>
		private const string PERSON_TYPE_ID = "P";
		private const string GROUP_TYPE_ID = "G";
		private const int TRUSTEE_GROUP_FLAG = 1;
		private const int TRUSTEE_PERSON_FLAG = 2;

		/// <summary>
		/// Compared case-insensitively with ProfileColumnValue.Type in SetProfileColumns to choose
		/// how the value is converted.
		/// </summary>
		private const string FIELD_TYPE_BOOLEAN = "Boolean";
		private const string FIELD_TYPE_DATE = "Date";

		private readonly ILogger _logger;
		private string _lastUserID;
		private bool _isConnected;
		/// <summary>
		/// The library returned by the login. Later calls use it as %TARGET_LIBRARY and as the
		/// search library, and Disconnect resets it to an empty string.
		/// </summary>
		private string _lastLibrary;
		/// <summary>
		/// The session token from the last successful login. Each PCD object gets it through
		/// SetDST, and Disconnect leaves it in place.
		/// </summary>
		private string _clientDST;
		private string _lastUserPassword;
        public LogUserErrorCallback LogUserErrorCallback { get; set; }

        #region Required if columns are going to be applied post save (PD_BARCODE and/or PD_DOC_BARCODE)

        /// <summary>
        /// Column names that UploadDocument holds back until the profile exists, then writes with a
        /// separate Update. Names match case-insensitively.
        /// </summary>
        readonly string[] POST_SAVE_COLUMNS = new string[] { "PD_BARCODE", "PD_DOC_BARCODE" };

        #endregion

        /// <summary>
        /// Forwards to LogUserErrorCallback when one is set and does nothing otherwise, so
        /// user-facing messages are dropped if the caller never assigns it.
        /// </summary>
        private void LogUserErrorMessage(string message, params string[] args)
        {
            LogUserErrorCallback?.Invoke(message, args);
        }

        public PCDClient6(ILogger logger)
		{
			_logger = logger;
		}

		/// <summary>
		/// True only after a successful Connect and until Disconnect.
		/// </summary>
		public bool IsConnected => _isConnected;

		public IntPtr ParentWindow { get; set; }

		/// <summary>
		/// When library is null or empty, the first name from GetLibraryNames is used. If that
		/// lookup returns null or an empty list, AddLogin is never called. AddLogin and Execute
		/// must both return zero; only then are the DST, library, user and password stored and
		/// IsConnected set. Any failure, including an exception, returns false with error_message
		/// filled in and leaves the earlier session fields as they were.
		/// </summary>
		public bool Connect(string library, string username, string password, out string error_message)
		{
			int err_no;
			bool result = false;
			error_message = "";

			try
			{
				PCDLogin login = new PCDLogin();

				if (!string.IsNullOrEmpty(library))
				{
					_logger.LogDebugMessage(LogLevel.Trace, "Adding login for library {0}. Username = {1}", library, username);
					err_no = login.AddLogin(ERROR_CODE_SUCCESS, library, username, password);
				}
				else
				{
					var libs = GetLibraryNames();
					if (libs != null && libs.Count > 0)
					{
						_logger.LogDebugMessage(LogLevel.Trace, "Adding login for default library {0}. Username = {1}", libs[0], username);
						err_no = login.AddLogin(ERROR_CODE_SUCCESS, libs[0], username, password);
					}
					else
					{
						// On this path err_no becomes -1, so the AddLogin-failed branch below runs
						// and takes error_message from the login object's ErrDescription.
						_logger.LogDebugMessage(LogLevel.Error, $"Error in ConnectAsService: Unable to detect default library name");
						result = false;
						err_no = RETURN_CODE_ERROR;
					}
				}
				if (err_no == ERROR_CODE_SUCCESS)
				{
					_logger.LogDebugMessage(LogLevel.Trace, $"Executing login");
					err_no = login.Execute();
					if (err_no == ERROR_CODE_SUCCESS)
					{
						_logger.LogDebugMessage(LogLevel.Trace, $"Connection established.");
						// Every later PCD object this class creates is given this DST through
						// SetDST.
						_clientDST = login.GetDST();
						_lastLibrary = login.GetLoginLibrary();
						_lastUserID = username;
						_lastUserPassword = password;
						_isConnected = true;
						result = true;
					}
					else
					{
						_logger.LogDebugMessage(LogLevel.Information, "Execute failed. {0}", login.ErrDescription);
						error_message = login.ErrDescription;
						result = false;
					}
				}
				else
				{
					_logger.LogDebugMessage(LogLevel.Information, "AddLogin failed. {0}", login.ErrDescription);
					error_message = login.ErrDescription;
					result = false;
				}

				return result;
			}
			catch (Exception e)
			{
				_logger.LogException(LogLevel.Information, e, false);
				error_message = e.Message;
				return false;
			}
		}

		/// <summary>
		/// Clears only the local flag, library and user. Nothing is sent to the server, and the
		/// stored DST and password are kept.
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
			catch (Exception e)
			{
				_logger.LogException(LogLevel.Information, e, false);
				return false;
			}
		}

		/// <summary>
		/// Returns the login libraries in the order GetAt yields them. It returns null when the PCD
		/// call reports an error or throws, and an empty list when there are none. Connect uses
		/// element 0 as the default library.
		/// </summary>
		public IList<string> GetLibraryNames()
		{
			try
			{
				var lib_names = new PCDGetLoginLibs();
				lib_names.Execute();

				if (lib_names.ErrNumber != ERROR_CODE_SUCCESS)
				{
					_logger.LogDebugMessage(LogLevel.Error, "Error in GetLibraryNames: {0}", lib_names.ErrDescription);
					return null;
				}

				int count = lib_names.GetSize();

				var list = new List<string>();

				_logger.LogDebugMessage(LogLevel.Trace, "No of libraries = {0}", lib_names.GetSize());

				for (int i = 0; i < count; i++)
				{
					string lib_name = Convert.ToString(lib_names.GetAt(i));
					_logger.LogDebugMessage(LogLevel.Trace, "Library Name = {0}", lib_name);

					list.Add(lib_name);
				}

				return list;
			}
			catch (Exception e)
			{
				_logger.LogException(LogLevel.Information, e, false);
				return null;
			}
		}
		
		/// <summary>
		/// Diagnostic only: fetches a document's DEF_PROF profile and writes each returned property
		/// name and value to the trace log. A failed fetch is logged, but the property walk still
		/// runs. The list behaves as a cursor read through GetCurrentPropertyName and Value.
		/// NextProperty sits outside the try, so it advances even when reading one entry throws.
		/// </summary>
		public void FetchDocumentProperties(int doc_number)
		{
			PCDDocObject doc_object = new PCDDocObject();

			doc_object.SetDST(_clientDST);
			doc_object.SetObjectType("DEF_PROF");
			doc_object.SetProperty(PROPERTY_TARGET_LIBRARY, _lastLibrary);
			doc_object.SetProperty(PROPERTY_OBJECT_IDENTIFIER, doc_number);

			_logger.LogDebugMessage(LogLevel.Trace, "Fetch {0}", doc_number);
			doc_object.Fetch();

			if (doc_object.ErrNumber != ERROR_CODE_SUCCESS)
			{
				_logger.LogDebugMessage(LogLevel.Error, "Fetch failed - {0} [{1}]", doc_object.ErrDescription, doc_object.ErrDescription);
			}

			_logger.LogDebugMessage(LogLevel.Trace, $"Getting properties");
			var list = doc_object.GetReturnProperties();
			for (int i = 0; i < list.GetSize(); i++)
			{
				try
				{
					_logger.LogDebugMessage(LogLevel.Trace, $"'{list.GetCurrentPropertyName()}' = '{list.GetCurrentPropertyValue()}'");
				}
				catch (Exception e)
				{
					_logger.LogException(LogLevel.Information, e, false);
				}
				list.NextProperty();
			}
		}

		/// <summary>
		/// Fetches PD_ACTIVE_STATUS for a file part profile by number and asks
		/// RecordsManagementUtil whether that status counts as closed. A failed fetch or any
		/// exception returns false, so the folder is then treated as open. When SetObjectType
		/// returns nonzero, only a debug message is written and the fetch is still attempted.
		/// </summary>
		private bool IsClosedFilePart(int profile_number)
		{
			try
			{
				PCDDocObject doc_object = new PCDDocObject();

				doc_object.SetDST(_clientDST);

				if (doc_object.SetObjectType("PD_FILE_PART_PROF") != 0)
				{
					_logger.LogDebugMessage(LogLevel.Debug, "Skipping file part closed check, object type 'PD_FILE_PART_PROF' does not exist");
				}

				doc_object.SetProperty(PROPERTY_TARGET_LIBRARY, _lastLibrary);
				doc_object.SetProperty(PROPERTY_OBJECT_IDENTIFIER, profile_number);
				doc_object.SetProperty("PD_ACTIVE_STATUS", "[Return]");

				_logger.LogDebugMessage(LogLevel.Trace, $"Fetching folder profile {profile_number}");
				if (doc_object.Fetch() != ERROR_CODE_SUCCESS)
				{
					_logger.LogDebugMessage(LogLevel.Information, $"Fetch profile failed. Error = [{doc_object.ErrNumber}] {doc_object.ErrDescription}");
					return false;
				}

				// The status is read back from the fetched profile's return properties, which is
				// the column given the "[Return]" value above.
				var status = doc_object.GetReturnProperty("PD_ACTIVE_STATUS");
				_logger.LogDebugMessage(LogLevel.Trace, $"{"PD_ACTIVE_STATUS"} = '{status}'");

				return (bool)RecordsManagementUtil.IsFilePartStatusClosed(status);
			}
			catch (Exception e)
			{
				_logger.LogException(LogLevel.Information, e, false);
			}

			return false;
		}

		/// <summary>
		/// Does the same check by file part number, using an RMSEARCH search in the current
		/// library. It matches only on the file part number field, includes closed files and asks
		/// for PD_ACTIVE_STATUS. Only the first row decides the answer. No rows, a failed Execute
		/// or an exception all give false.
		/// </summary>
		public bool IsClosedFilePart(string file_part_number)
		{
			try
			{
				PCDSearch search = new PCDSearch();

				search.SetDST(_clientDST);
				
				if (search.SetSearchObject("RMSEARCH") != ERROR_CODE_SUCCESS)
				{
					_logger.LogDebugMessage(LogLevel.Debug, "Skipping file part closed check, object type 'RMSEARCH' does not exist");
				}

				search.AddSearchLib(_lastLibrary);
				search.AddSearchCriteria("%FILE_SEARCH_VALUE", file_part_number);
				search.AddSearchCriteria("%FIND_IN_FILEPTNO", "Y");
				search.AddSearchCriteria("%FIND_IN_FILENAME", "N");
				search.AddSearchCriteria("%FIND_IN_PARTNAME", "N");
				search.AddSearchCriteria("%FIND_IN_CATEGORY", "N");
				search.AddSearchCriteria("%CLOSED_FILES", "Y");
                search.AddReturnProperty("PD_ACTIVE_STATUS");
				
				_logger.LogDebugMessage(LogLevel.Trace, "Searching for file part " + file_part_number);
				if (search.Execute() != ERROR_CODE_SUCCESS)
				{
					_logger.LogDebugMessage(LogLevel.Information, $"Fetch profile failed. Error = [{search.ErrNumber}] {search.ErrDescription}");
					return false;
				}

				try
				{
					while (search.NextRow() == 1)
					{
						var status = search.GetPropertyValue("PD_ACTIVE_STATUS");

						_logger.LogDebugMessage(LogLevel.Trace, $"{"PD_ACTIVE_STATUS"} = '{status}'");

						return (bool)RecordsManagementUtil.IsFilePartStatusClosed(status);
					}
				}
				finally
				{
					// Runs even when the loop returns from its first row, so the search results
					// are released on every path after Execute succeeds.
					search.ReleaseResults();
				}
			}
			catch (Exception e)
			{
				_logger.LogException(LogLevel.Information, e, false);
			}

			return false;
		}

		/// <summary>
		/// Upload document as a service
		/// </summary>
		/// <param name="document_path"></param>
		/// <param name="upload_options"></param>
		/// <param name="profiled_record_id"></param>
		/// <returns></returns>
		public bool UploadDocument(string document_path, UploadDocumentOptions upload_options, out string profiled_record_id)
		{
			// The document number and version id come from the created profile and drive every
			// later step. profiled_record_id is set only when every step, including the unlock,
			// has succeeded.
			int doc_number = 0, version_id;
			bool result = true;

			profiled_record_id = "";

			try
			{
				_logger.LogDebugMessage(LogLevel.Trace, "Uploading document as a service");

				var doc_object = new PCDDocObject();

				_logger.LogDebugMessage(LogLevel.Trace, "Setting {0} = {1}", PROPERTY_TARGET_LIBRARY, _lastLibrary);
				doc_object.SetProperty(PROPERTY_TARGET_LIBRARY, _lastLibrary);
				doc_object.SetDST(_clientDST);

				_logger.LogDebugMessage(LogLevel.Trace, "Setting ObjectType = {0}", upload_options.ProfileForm);
				doc_object.SetObjectType(upload_options.ProfileForm);

				_logger.LogDebugMessage(LogLevel.Trace, "Setting {0} = {1}", PROPERTY_DOCNAME, upload_options.DocumentName);
				doc_object.SetProperty(PROPERTY_DOCNAME, upload_options.DocumentName);

				if (!string.IsNullOrEmpty(upload_options.ApplicationId))
				{
					_logger.LogDebugMessage(LogLevel.Trace, "Setting {0} = {1}", PROPERTY_APP_ID, upload_options.ApplicationId);
					doc_object.SetProperty(PROPERTY_APP_ID, upload_options.ApplicationId);
				}

				// A blank AuthorId is replaced with CurrentUser and written back into
				// upload_options, so the caller's options object is changed. The property is set
				// only when the result is non-empty.
				upload_options.AuthorId = string.IsNullOrWhiteSpace(upload_options.AuthorId) ? CurrentUser : upload_options.AuthorId;
				if (!string.IsNullOrEmpty(upload_options.AuthorId))
				{
					_logger.LogDebugMessage(LogLevel.Trace, "Setting {0} = {1}", PROPERTY_AUTHOR_ID, upload_options.AuthorId);
					doc_object.SetProperty(PROPERTY_AUTHOR_ID, upload_options.AuthorId);
				}

				if (!string.IsNullOrEmpty(upload_options.TypistId))
				{
					_logger.LogDebugMessage(LogLevel.Trace, "Setting {0} = {1}", PROPERTY_TYPIST_ID, upload_options.TypistId);
					doc_object.SetProperty(PROPERTY_TYPIST_ID, upload_options.TypistId);
				}

				if (!string.IsNullOrEmpty(upload_options.TypeId))
				{
					_logger.LogDebugMessage(LogLevel.Trace, "Setting {0} = {1}", PROPERTY_TYPE_ID, upload_options.TypeId);
					doc_object.SetProperty(PROPERTY_TYPE_ID, upload_options.TypeId);
				}

				if (!string.IsNullOrEmpty(upload_options.StorageId))
				{
					_logger.LogDebugMessage(LogLevel.Trace, "Setting {0} = {1}", PROPERTY_STORAGE, upload_options.StorageId);
					doc_object.SetProperty(PROPERTY_STORAGE, upload_options.StorageId);
				}

				_logger.LogDebugMessage(LogLevel.Trace, "Setting {0} = D", PROPERTY_ITEM_TYPE);
				doc_object.SetProperty(PROPERTY_ITEM_TYPE, DOCUMENT_TYPE);




                // post_save_profile_columns holds the columns not listed in POST_SAVE_COLUMNS and
                // is applied before Create. pre_save_profile_columns holds the listed ones and is
                // applied after the folder link. For example, with columns PD_BARCODE and CLIENT,
                // CLIENT goes onto the new profile and PD_BARCODE is written by a later Update.
                // Both are lazy queries, so ColumnValues is enumerated again at each Any and each
                // foreach.
                var post_save_profile_columns = upload_options.ColumnValues.Where(field =>
                                        !POST_SAVE_COLUMNS.Any(i => string.Equals(field.Name, i, StringComparison.CurrentCultureIgnoreCase))
                                    );
                var pre_save_profile_columns = upload_options.ColumnValues.Where(field =>
                                        POST_SAVE_COLUMNS.Any(i => string.Equals(field.Name, i, StringComparison.CurrentCultureIgnoreCase))
                                    );





                if (post_save_profile_columns.Any())
                {
                    _logger.LogDebugMessage(LogLevel.Trace, "Setting profile columns before save");
                    SetProfileColumns(doc_object, post_save_profile_columns);
                }

                // DEFAULT_RIGHTS becomes "1" when defaults are inherited or explicit trustees are
                // given. Explicit trustees are then added to the object before Create.
                if (upload_options.InheritDefaultTrustees || upload_options.DocumentTrustees.Any())
				{
					_logger.LogDebugMessage(LogLevel.Trace, "Setting {0} = 1", PROPERTY_SERVICE_DEFAULT_RIGHTS);
					doc_object.SetProperty(PROPERTY_SERVICE_DEFAULT_RIGHTS, "1");

					if (upload_options.DocumentTrustees.Any())
					{
						_logger.LogDebugMessage(LogLevel.Trace, $"Setting doc trustees");
						SetDocumentTrustees(doc_object, upload_options.DocumentTrustees.ToArray());
					}
				}

                _logger.LogDebugMessage(LogLevel.Trace, $"Creating document profile");
				doc_object.Create();

				// If Create reports an error, no later step runs and the method returns false with
				// profiled_record_id left empty.
				if (doc_object.ErrNumber != ERROR_CODE_SUCCESS)
				{
					_logger.LogDebugMessage(LogLevel.Error, "ErrNum: {0} ErrDesc: {1}", doc_object.ErrNumber, doc_object.ErrDescription);
					result = false;
				}

				if (result)
				{
					// Convert.ToInt32 throws if these return properties are not numeric, and the
					// outer catch then returns false.
					doc_number = Convert.ToInt32(doc_object.GetReturnProperty(PROPERTY_OBJECT_IDENTIFIER));
					version_id = Convert.ToInt32(doc_object.GetReturnProperty(PROPERTY_VERSION_ID));
					doc_object = null;

					// An empty ParentFolder or "0" skips the folder link. A non-numeric value
					// makes int.Parse throw, and the outer catch returns false after the profile
					// has already been created.
					if (!string.IsNullOrEmpty(upload_options.ParentFolder) && upload_options.ParentFolder != "0" && !SetDocumentParent(doc_number, int.Parse(upload_options.ParentFolder)))
					{
						_logger.LogDebugMessage(LogLevel.Error, $"Error in UploadDocument: Unable to assign document to folder");
						result = false;
					}

					if (result && pre_save_profile_columns.Any())
					{
						// This Update's outcome is not read, so an error here neither stops the
						// upload nor changes the return value.
						SetProfileColumnsAfterSave(upload_options.ProfileForm, doc_number, pre_save_profile_columns);
					}

					// The steps run in order and stop at the first failure: folder link, then the
					// post-save columns, then the content upload; the unlock runs even after a
					// failure. A failure after Create leaves a profile behind whose number is never
					// returned, because profiled_record_id stays empty.
					if (result && !PutDocument(doc_number, version_id, document_path))
					{
						_logger.LogDebugMessage(LogLevel.Error, $"Error in UploadDocument: Unable to upload document content");
						result = false;
					}

					// The options are passed along so that ReleaseDocument can write TypistId
					// again before unlocking.
					if (!ReleaseDocument(upload_options.ProfileForm, doc_number, version_id, upload_options))
					{
						_logger.LogDebugMessage(LogLevel.Error, $"Error in UploadDocument: Unable to release document object");
						result = false;
					}
				}

				if (result)
				{
					profiled_record_id = doc_number.ToString();
				}

				return result;
			}
			catch (Exception e)
			{
				_logger.LogException(LogLevel.Information, e, false);
				return false;
			}
		}

		/// <summary>
		/// Skips columns with a null or empty value, so such a value never clears an existing
		/// column. Boolean values go through Convert.ToBoolean: "true" becomes "1", "False" becomes
		/// "0", and text that is not a boolean throws to the caller. Date values in dd/mm/yyyy or
		/// dd/mm/yy are reordered with dashes. Other date text and every other type pass through
		/// unchanged.
		/// </summary>
		private void SetProfileColumns(PCDDocObject doc_object, IEnumerable<ProfileColumnValue> profile_columns)
		{
            foreach (var field in profile_columns)
			{
				var value = field.Value;

				if (string.IsNullOrEmpty(value)) continue;

				switch (field.Type)
				{
					case string type when type.Equals(FIELD_TYPE_BOOLEAN, StringComparison.OrdinalIgnoreCase):
						value = Convert.ToBoolean(value) ? "1" : "0";
						break;
					case string type when type.Equals(FIELD_TYPE_DATE, StringComparison.OrdinalIgnoreCase):
						// For example, "25/12/2020" becomes "2020-12-25" and "25/12/20" becomes
						// "20-12-25". "5/12/2020" and "2020-12-25" do not match and are sent as
						// they are.
						_logger.LogDebugMessage(LogLevel.Trace, $"Date before formatting: ", value);
						// i.e. 12/12/2020 = dd/mm/yyyy
						// i.e. 12/12/20 = dd/mm/yy
						if (CommonFunctions.StringContainsRegex(value, @"^\d{2}/\d{2}/(\d{4}|\d{2})$", true))
						{
							// dd/mm/yyyy to yyyy-mm-dd & dd/mm/yy to yy-mm-dd
							value = CommonFunctions.ReplaceRegEx(value, @"^(\d{2})/(\d{2})/(\d{4}|\d{2})$", @"$3-$2-$1", true);
						}
						_logger.LogDebugMessage(LogLevel.Trace, $"Date after formatting: ", value);
						break;
					default:
						break;
				}

				_logger.LogDebugMessage(LogLevel.Trace, "Setting profile column '{0}' = '{1}'", field.Name, value);
				doc_object.SetProperty(field.Name, value);
			}
		}

		/// <summary>
		/// Opens the existing profile by number under the given form, applies the columns through
		/// SetProfileColumns and saves them with one Update. There is no try block, so conversion
		/// errors reach the caller, and Update's error number is not read.
		/// </summary>
		public void SetProfileColumnsAfterSave(string profile_form, int doc_number, IEnumerable<ProfileColumnValue> profile_columns)
		{
			_logger.LogDebugMessage(LogLevel.Trace, "Setting profile columns after save");

			PCDDocObject doc_object = new PCDDocObject();

			doc_object.SetDST(_clientDST);
			doc_object.SetObjectType(profile_form);
			doc_object.SetProperty(PROPERTY_TARGET_LIBRARY, _lastLibrary);
			doc_object.SetProperty(PROPERTY_OBJECT_IDENTIFIER, doc_number);

			SetProfileColumns(doc_object, profile_columns);
		
			_logger.LogDebugMessage(LogLevel.Trace, $"Updating document properties");
			doc_object.Update();
		}

		/// <summary>
		/// Returns false for a closed file part, checked with the numeric IsClosedFilePart
		/// overload, and reports it through the user error callback. Otherwise it creates a
		/// ContentItem in the current library with folder_id as PARENT and the document number as
		/// DOCNUMBER, using parent version 0 and version type "R". It returns false on a Create
		/// error or an exception.
		/// </summary>
		private bool SetDocumentParent(int doc_number, int folder_id)
		{
			try
			{
				if (IsClosedFilePart(folder_id))
				{
					_logger.LogDebugMessage(LogLevel.Information, "Cannot add document to a closed file part.");
                    LogUserErrorMessage("Cannot add document to a closed file part.");
                    return false;
				}

                _logger.LogDebugMessage(LogLevel.Trace, "Starting SetDocumentParent");
				PCDDocObject doc_object = new PCDDocObject();

				doc_object.SetDST(_clientDST);
				doc_object.SetProperty(PROPERTY_TARGET_LIBRARY, _lastLibrary);
				doc_object.SetObjectType("ContentItem");

				_logger.LogDebugMessage(LogLevel.Trace, "Setting {0} = {1}", PROPERTY_PARENT, folder_id);
				doc_object.SetProperty(PROPERTY_PARENT, folder_id);
				_logger.LogDebugMessage(LogLevel.Trace, "Setting {0} = {1}", PROPERTY_PARENT_VERSION, 0);
				doc_object.SetProperty(PROPERTY_PARENT_VERSION, 0);
				_logger.LogDebugMessage(LogLevel.Trace, "Setting {0} = R", PROPERTY_VERSION_TYPE);
				doc_object.SetProperty(PROPERTY_VERSION_TYPE, "R");
				doc_object.SetProperty(PROPERTY_DOCNUMBER, doc_number);
				doc_object.SetProperty(PROPERTY_FOLDER_ITEM_LIBRARY_NAME, _lastLibrary);
				doc_object.Create();

				if (doc_object.ErrNumber != ERROR_CODE_SUCCESS)
				{
					_logger.LogDebugMessage(LogLevel.Error, "Error in SetDocumentParent: {0}", doc_object.ErrDescription);
					return false;
				}

				_logger.LogDebugMessage(LogLevel.Trace, "Finished SetDocumentParent");
				return true;
			}
			catch (Exception e)
			{
				_logger.LogException(LogLevel.Information, e, false);
				return false;
			}
		}

		/// <summary>
		/// Reopens the profile by number. When TypistId is given, it is written with its own Update
		/// first. Then %STATUS is set to %UNLOCK and saved with a second Update. ErrNumber is read
		/// only after that final Update.
		/// </summary>
		private bool ReleaseDocument(string profile_form, int doc_number, int version_id, UploadDocumentOptions upload_options)
		{
			bool result = true;

			try
			{
				_logger.LogDebugMessage(LogLevel.Trace, "Starting ReleaseDocument");
				PCDDocObject doc_object = new PCDDocObject();

				doc_object.SetDST(_clientDST);
				doc_object.SetObjectType(profile_form);
				doc_object.SetProperty(PROPERTY_TARGET_LIBRARY, _lastLibrary);
				doc_object.SetProperty(PROPERTY_OBJECT_IDENTIFIER, doc_number);

				if (!string.IsNullOrEmpty(upload_options.TypistId))
				{
					_logger.LogDebugMessage(LogLevel.Trace, "Setting {0} = {1}", PROPERTY_TYPIST_ID, upload_options.TypistId);
					doc_object.SetProperty(PROPERTY_TYPIST_ID, upload_options.TypistId);
					doc_object.Update();
				}

				_logger.LogDebugMessage(LogLevel.Trace, $"Unlocking document profile");
				doc_object.SetProperty(PROPERTY_STATUS, PROPERTY_VALUE_UNLOCK);
				doc_object.Update();

				if (doc_object.ErrNumber != ERROR_CODE_SUCCESS)
				{
					_logger.LogDebugMessage(LogLevel.Error, "Error in ReleaseDocument: {0}", doc_object.ErrDescription);
					result = false;
				}

				_logger.LogDebugMessage(LogLevel.Trace, "Finished ReleaseDocument");
				return result;
			}
			catch (Exception e)
			{
				_logger.LogException(LogLevel.Information, e, false);
				return false;
			}
		}

		/// <summary>
		/// Returns false before any PCD call if the file does not exist. Otherwise a PCDPutDoc
		/// search by library, document number and version id yields the %CONTENT put stream for
		/// that version, and the file is copied into it chunk by chunk. A write error or a short
		/// write returns false at once. Once the stream is obtained, SetComplete runs in the
		/// finally block on every path, including those early returns.
		/// </summary>
		private bool PutDocument(int doc_number, int version_id, string file_name)
		{
			bool result = true;

			try
			{
				_logger.LogDebugMessage(LogLevel.Trace, "Starting PutDocument");

				if (!File.Exists(file_name))
				{
					_logger.LogDebugMessage(LogLevel.Error, "Error in PutDocument: File not found.");
					result = false;
				}

				if (result)
				{
					PCDPutDoc put_document = new PCDPutDoc();

					put_document.SetDST(_clientDST);
					put_document.AddSearchCriteria(PROPERTY_TARGET_LIBRARY, _lastLibrary);
					put_document.AddSearchCriteria(PROPERTY_DOCUMENT_NUMBER, doc_number);
					put_document.AddSearchCriteria(PROPERTY_VERSION_ID, version_id);

					_logger.LogDebugMessage(LogLevel.Trace, "Executing search for document {0}, version id: {1}", doc_number, version_id);
					put_document.Execute();

					if (put_document.ErrNumber != ERROR_CODE_SUCCESS)
					{
						_logger.LogDebugMessage(LogLevel.Error, "Search failed - {0} [{1}]", put_document.ErrDescription, put_document.ErrDescription);
						result = false;
					}

					if (result)
					{
						_logger.LogDebugMessage(LogLevel.Trace, "Selecting first document row from search results");
						put_document.NextRow();

						_logger.LogDebugMessage(LogLevel.Trace, "Getting document content stream");
						var put_stream = (PCDPutStream)put_document.GetPropertyValue(PROPERTY_CONTENT);

						try
						{
							_logger.LogDebugMessage(LogLevel.Trace, "Opening file for binary access read");
							using (FileStream fs = new FileStream(file_name, FileMode.Open, FileAccess.Read, FileShare.Read))
							{
								string file_size = CommonFunctions.FormatByteValue(fs.Length, ByteFormats.Megabyte, "#,##0", "#,##0.0");
								_logger.LogDebugMessage(LogLevel.Trace, "File Size = " + file_size);
								
								byte[] data_buffer = new byte[UPLOAD_CHUNK_SIZE];

								int bytes_required = 0;
								int offset = 0;

								// Read returns 0 at end of file, which ends the loop. offset only
								// feeds the log. For 1,200,000 bytes the passes log 0 - 500000,
								// 500000 - 1000000 and 1000000 - 1200000.
								while ((bytes_required = fs.Read(data_buffer, 0, data_buffer.Length)) > 0)
								{
									int bytes_written = 0;
									_logger.LogDebugMessage(LogLevel.Trace, $"Writing bytes {offset} - {offset + bytes_required} to document content stream");
									put_stream.Write(data_buffer, bytes_required, out bytes_written);

									if (put_stream.ErrNumber != ERROR_CODE_SUCCESS)
									{
										_logger.LogDebugMessage(LogLevel.Information, $"Write to document content stream failed - {put_stream.ErrDescription} [{put_stream.ErrNumber}]");
                                        LogUserErrorMessage($"Write to document content stream failed - {put_stream.ErrDescription} [{put_stream.ErrNumber}]");
                                        return false;
									}

									// A write that accepts fewer bytes than were read counts as
									// failure and is not retried.
									if (bytes_written != bytes_required)
									{
										_logger.LogDebugMessage(LogLevel.Information, $"Write to document content stream did not complete. BytesToWrite={bytes_required} BytesWritten={bytes_written}");
                                        LogUserErrorMessage($"Write to document content stream did not complete. BytesToWrite={bytes_required} BytesWritten={bytes_written}");
                                        return false;
									}

									offset += bytes_required;
								}
							}
						}
						finally
						{
							_logger.LogDebugMessage(LogLevel.Trace, "Closing document content stream");
							put_stream.SetComplete();
						}
					}
				}

				_logger.LogDebugMessage(LogLevel.Trace, "Finished PutDocument");
				return result;
			}
			catch (Exception e)
			{
				_logger.LogException(LogLevel.Information, e, false);
				return false;
			}
		}

		/// <summary>
		/// Each entry is split on "||" and must give exactly three fields. For example,
		/// "USER1||P||3" sets USER1 as a person with rights 3, and any type other than "P"
		/// (ignoring case) is set as a group. Entries with a different field count are logged and
		/// skipped. A non-numeric rights value makes int.Parse throw, which ends the loop, so the
		/// remaining entries are not applied. The exception is logged and not passed on.
		/// </summary>
		private void SetDocumentTrustees(PCDDocObject doc_object, string[] document_trustees)
		{
			try
			{
				_logger.LogDebugMessage(LogLevel.Trace, "Starting SetDocumentTrustees");
				for (int i = 0; i < document_trustees.Length; i++)
				{
					_logger.LogDebugMessage(LogLevel.Trace, "Trustee index = {0}", i + 1);

					var fields = document_trustees[i].Split(new string[] { "||" }, StringSplitOptions.None);

					if (fields.Length == 3)
					{
						var name = fields[0];
						var type = fields[1];
						var rights = int.Parse(fields[2]);

						if (type.Equals(PERSON_TYPE_ID, StringComparison.CurrentCultureIgnoreCase))
						{
							_logger.LogDebugMessage(LogLevel.Trace, "Applying person trustee name = {0}, rights = {1}", name, rights);
							doc_object.SetTrustee(name, TRUSTEE_PERSON_FLAG, rights);
						}
						else
						{
							_logger.LogDebugMessage(LogLevel.Trace, "Applying group trustee name = {0}, rights = {1}", name, rights);
							doc_object.SetTrustee(name, TRUSTEE_GROUP_FLAG, rights);
						}
						_logger.LogDebugMessage(LogLevel.Trace, "Processing next trustee");
					}
					else
					{
						_logger.LogDebugMessage(LogLevel.Information, "Invalid document security parameters, should be in format DMADMIN||P||1|||TEST GROUP||G|3");
					}
				}
				_logger.LogDebugMessage(LogLevel.Trace, "Finished SetDocumentTrusteesAsService");
			}
			catch (Exception e)
			{
				_logger.LogException(LogLevel.Information, e, false);
			}
		}
	}
}

/*
 * Wraps a COM records-management SDK: it lists the available databases, keeps one open connection
 * in _database, and runs record operations against that connection. Connect must succeed before
 * ReplaceRecord, AttachRendition, AttachVersion, CreateRecord or GetRecordInfoByUri is called,
 * because each of them reads _database directly. The methods that change records share one
 * pattern: a local success flag gates each step, the record's ErrorCode and ErrorMessage are
 * turned into error_message, and a RecordInfo is built only after the final Save succeeds. Every
 * operation from GetDatabases onward catches exceptions and reports them as a false, Error or null
 * result instead of throwing.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Logging;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
	public partial class RecordsManagerClient : IRecordsManagerClient, IDisposable
	{

        const string ACCESS_TYPE_VIEW_DOCUMENT = "VIEWDOCUMENT";
        const string ACCESS_TYPE_VIEW_RECORD = "VIEWRECORD";
        const string ACCESS_TYPE_UPDATE_DOCUMENT = "UPDATEDOCUMENT";
        const string ACCESS_TYPE_UPDATE_METADATA = "UPDATEMETADATA";
        const string ACCESS_TYPE_MODIFY_ACCESS = "MODIFYACCESS";
        const string ACCESS_TYPE_DELETE_RECORD = "DELETERECORD";

        const string ACCESS_SETTING_PUBLIC = "PUBLIC";
        const string ACCESS_SETTING_INHERITED = "INHERITED";
        const string ACCESS_SETTING_PRIVATE = "PRIVATE";


        /// <summary>
        /// Created in the constructor and used by the methods below for their progress, warning and
        /// exception messages.
        /// </summary>
        Logging_Class _debugLog;
		/// <summary>
		/// The live connection, set by Connect and cleared to null by Disconnect or by a failed
		/// Connect. When it is null, the record methods throw NullReferenceException inside their
		/// try blocks and return their error result.
		/// </summary>
		Interop.TRIMSDK.Database _database;
		/// <summary>
		/// Set only when Connect impersonates a login, and reset to an empty string by Disconnect.
		/// </summary>
		string _impersonatedLoginName;

		bool _isDisposed = false;

		public RecordsManagerClient()
		{
            _debugLog = new Logging_Class();
		}

		/// <summary>
		/// Declared virtual with only a getter, so a derived class can supply its own window
		/// handle.
		/// </summary>
		public virtual IntPtr HostWindowHandle
		{
			get;
		}

		/// <summary>
		/// Returns parallel arrays, so names[i] and ids[i] describe the same database. Both arrays
		/// start empty, which lets a caller read them even when false is returned.
		/// </summary>
		public bool GetDatabases(out string[] names, out string[] ids, out string error_message)
		{
			bool res = false;
			ids = new string[0];
			names = new string[0];
			error_message = "";

			try
			{
                _debugLog.LogInfoDetailMessage("Getting database names");

                // Creates the SDK's database collection from its COM class id. Connect uses the
                // same id, so the two methods see the same list.
                Type databasesType = Type.GetTypeFromCLSID(new Guid("8A354542-6BCB-11D3-B273-00A0C9FC3DC0"));

				Interop.TRIMSDK.Databases databases = (Interop.TRIMSDK.Databases)Activator.CreateInstance(databasesType);

				foreach (Interop.TRIMSDK.Database db in databases)
				{
					// Databases that are not valid are skipped and never appear in either array.
					if (db.IsValid == true)
					{
						// Each array grows by one slot per valid database and the new value goes
						// into the last index. For example, with two valid databases, ids goes
						// from length 0 to 1 to 2 and holds the ids in enumeration order.
						Array.Resize(ref ids, ids.Length + 1);
						ids[ids.GetUpperBound(0)] = db.Id;

						Array.Resize(ref names, names.Length + 1);
						names[names.GetUpperBound(0)] = db.Name;
					}
				}

				// Also reached when no valid database exists, in which case the call returns true
				// with two empty arrays.
				res = true;
			}
			catch (Exception ex)
			{
                // If enumeration fails partway, the arrays keep whatever was added before the
                // exception, but the result is false.
                _debugLog.LogErrorSevereMessage(ex.Message);
				error_message = ex.Message;
				res = false;
			}
			return res;
		}

		/// <summary>
		/// Returns true only when the matching database reports IsConnected after Connect. Any
		/// earlier connection is dropped first, so only one database is held at a time.
		/// </summary>
		public bool Connect(string database_id, string impersonate_login, out string error_message)
		{
			error_message = "";
			try
			{
				// reset connection first
				Disconnect();

                // The database objects are enumerated again here rather than reusing GetDatabases,
                // so database_id is matched against the current list.
                Type databasesType = Type.GetTypeFromCLSID(new Guid("8A354542-6BCB-11D3-B273-00A0C9FC3DC0"));
                Interop.TRIMSDK.Databases databases = (Interop.TRIMSDK.Databases)Activator.CreateInstance(databasesType);

                // The ids are compared ignoring case under the current culture, and the first
                // match wins. FirstOrDefault gives null when nothing matches, which the next check
                // reports as an unknown id.
                _database =
					(from Interop.TRIMSDK.Database i in databases
					 where string.Equals(i.Id, database_id, StringComparison.CurrentCultureIgnoreCase) == true
					 select i).FirstOrDefault();

				if (_database == null)
				{
					error_message = "Could not find Database Id " + database_id + ".";
                    _debugLog.LogWarnNormalMessage(error_message);
					return false;
				}

				_debugLog.LogInfoNormalMessage("Found Database ID = " + database_id);

				// With a null or empty login the found database is used as it is. Otherwise
				// _database is replaced by the impersonated database, and that object is the one
				// that gets connected.
				if (string.IsNullOrEmpty(impersonate_login) == false)
				{
					
					_debugLog.LogInfoNormalMessage("Impersonating login '" + impersonate_login + "'");
					_database = _database.SpawnImpersonatedDatabase(impersonate_login);
					_impersonatedLoginName = impersonate_login;
				}

				_debugLog.LogInfoNormalMessage("Attempting connection to database");
				// After Connect there is a fixed 100 ms pause before IsConnected is read.
				_database.Connect();

				Thread.Sleep(100);

				_debugLog.LogInfoDetailMessage("Verifying connection to database");
				// Get the database to test whether our connection has worked.
				if (_database.IsConnected == false)
				{
					// The database is set to null so that IsDatabaseConnected and the record
					// methods do not work with a half-open connection.
					error_message = "Could not connect to the database.";
					_debugLog.LogWarnSevereMessage(error_message);
					_database = null;
					return false;
				}

				return true;
			}
			catch (Exception ex)
			{
                _debugLog.LogException(ex);
				error_message = ex.Message;
				// Any exception from the lookup, impersonation or Connect leaves _database null
				// and returns the exception text.
				_database = null;

				return false;
			}
		}

		/// <summary>
		/// Safe to call repeatedly: once _database is null it does nothing. Exceptions are logged
		/// and swallowed, so callers such as Connect continue regardless.
		/// </summary>
		public void Disconnect()
		{
			try
			{
				if (_database != null)
				{
					// Disconnect is only sent to a database that still reports itself connected,
					// but both fields are cleared in either case.
					if (_database.IsConnected == true)
					{
						_debugLog.LogInfoDetailMessage("Disconnecting Database");
						_database.Disconnect();
					}
					_impersonatedLoginName = "";
					_database = null;
				}
			}
			catch (Exception ex)
			{
                _debugLog.LogException(ex);
            }
		}

		/// <summary>
		/// True only when a connection is held, its Id equals database_id ignoring case, and the
		/// SDK still reports it connected. A different id gives false even if some database is
		/// connected.
		/// </summary>
		public bool IsDatabaseConnected(string database_id)
		{
			bool isConnected = false;
			try
			{
				if ((_database != null) && (string.Compare(database_id, _database.Id, ignoreCase: true) == 0))
				{
                    _debugLog.LogInfoDetailMessage("Checking if database is still connected");
                    isConnected = _database.IsConnected;
				}
			}
			catch (Exception ex)
			{
				_debugLog.LogException(ex);
				isConnected = false;
			}
			return isConnected;
		}

		/// <summary>
		/// Replaces the electronic document of an existing record without keeping earlier
		/// revisions. The record must exist, must not be checked out and must be electronic. Every
		/// failure yields false together with a message, and record_info stays null.
		/// </summary>
		public bool ReplaceRecord(string document_path, int record_uri, ref string error_message, out RecordInfo record_info)
		{
			bool res = false;
			record_info = null;
			error_message = "";

			try
			{
				bool success = true;
				// A null record sets the message and clears success, so every later block, which
				// would dereference rec, is skipped.
				Interop.TRIMSDK.Record rec = _database.GetRecord(record_uri);
				if (rec == null)
				{
					error_message = "Record number not found";
					success = false;
				}

				// A non-empty CheckedOutPath means the record is currently checked out, and
				// replacing it is refused.
				if ((success == true) && (string.IsNullOrEmpty(rec.CheckedOutPath) == false))
				{
					error_message = "This is currently checked out";
					success = false;
				}

				if ((success == true) && (rec.IsElectronic == false))
				{
					error_message = "This option is not allowed for paperdocs";
					success = false;
				}

                // Prior to doing anything further, we must try to GetDocument.
                // This for some reason ensures that the Document object is up to date and we can play around with setting the new Document and merging Rednotes
                if (success == true)
                {
                    // The current revision is fetched into %TEMP% and the copy is deleted straight
                    // away. Only the side effect on the record and its ErrorCode matter here.
                    string dummyfile = rec.GetDocument("%TEMP%", fetchRevision: true);

                    if (System.IO.File.Exists(dummyfile) == true)
                    {
                        _debugLog.LogInfoDetailMessage("Deleting temporary file: " + dummyfile);
                        System.IO.File.Delete(dummyfile);
                    }

                    // An error from the fetch stops the replacement, and the record's own message
                    // is passed back.
                    if (rec.ErrorCode != 0)
                    {
                        error_message = rec.ErrorMessage;
                        success = false;
                    }
                }

                if (success == true)
				{
					// The new file's extension is taken without its dot, e.g. "C:\docs\report.PDF"
					// gives "PDF". It matches a stored Extension of "pdf" because the comparison
					// ignores case.
					string new_file_ext = System.IO.Path.GetExtension(document_path).TrimStart(new char[] { '.' });

					// A change of file type is only logged; it does not stop the replacement.
					if (string.Compare(rec.Extension, new_file_ext, ignoreCase: true) != 0)
					{
						// Trim is warning us that the NEW file is different from the OLD file
						string warnstr = "Your new document is changing the file type from " + rec.Extension.ToUpper() + " to " + new_file_ext.ToUpper();

                        _debugLog.LogInfoNormalMessage(warnstr);
                    }
                }

                _debugLog.LogTodoItemMessage("Add missing Notes/AdhocOCR code here");

                if (success == true)
                {
                    _debugLog.LogInfoNormalMessage("Document.SetAsFile " + document_path);
                    Interop.TRIMSDK.InputDocument inputdoc = (Interop.TRIMSDK.InputDocument)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("8A35454E-6BCB-11D3-B273-00A0C9FC3DC0")));
                    inputdoc.SetAsFile(document_path);

                    _debugLog.LogInfoNormalMessage("Executing Record.SetDocument");

                    // retainRevisions is false, so the new file takes the place of the existing
                    // document rather than being added as a new revision.
                    if (rec.SetDocument(inputdoc, retainRevisions:false, lookForRed:false) == false)
					{
						error_message = rec.ErrorMessage;
						success = false;
					}
				}

                if (success == true)
                {
                    _debugLog.LogInfoNormalMessage("Executing Record.Save");
                    // Save reports failure through ErrorCode, not through an exception, so
                    // ErrorCode is checked after it.
                    rec.Save();
                    if (rec.ErrorCode != 0)
                    {
                        error_message = "Save failed - " + rec.ErrorMessage;
                        success = false;
                    }
                }

				if (success == true)
				{
                    _debugLog.LogInfoNormalMessage("Parsing record info");
                    // Built from the record after the save, so it reflects the replaced document.
                    record_info = RecordInfo.FromRecord(rec);
				}

				res = success;
			}
			catch (Exception ex)
			{
				// This also catches a missing connection or a failure in SetAsFile, and the
				// message is prefixed with the method name.
				error_message = "ReplaceRecord Exception: " + ex.Message;
				res = false;
			}
			return res;
		}

		/// <summary>
		/// Adds a rendition to an existing record through ApplyRecordNotes with is_rendition set to
		/// true, then saves the record. Unlike ReplaceRecord, it does not check whether the record
		/// is electronic and does not fetch the current document first.
		/// </summary>
		public bool AttachRendition(IntPtr parent_handle, string document_path, int record_uri, ApplyRecordNotesOptions notes_options, string rendition_description, ref string error_message, out IRecordInfo record_info)
		{
			bool res = false;
			record_info = null;
			error_message = "";

			try
			{
				bool success = true;

                _debugLog.LogInfoNormalMessage("Getting record by URI = " + record_uri.ToString());
                Interop.TRIMSDK.Record rec = _database.GetRecord(record_uri);
				if (rec == null)
				{
					error_message = "Could not get record with URI = " + record_uri.ToString();
					success = false;
				}

				// A record that is checked out is refused before anything is applied to it.
				if ((success == true) && (string.IsNullOrEmpty(rec.CheckedOutPath) == false))
				{
					error_message = "This is currently checked out";
					success = false;
				}

                if (success == true)
                {
                    _debugLog.LogInfoNormalMessage("Applying record notes with rendition enabled");
                    // Any exception thrown by ApplyRecordNotes is caught below, and the method
                    // then returns false.
                    ApplyRecordNotes(parent_handle, document_path, rec, is_rendition: true, rendition_description: rendition_description, options: notes_options);

                    _debugLog.LogInfoNormalMessage("Saving record changes");
					rec.Save();
					if (rec.ErrorCode != 0)
					{
						error_message = "Save failed - " + rec.ErrorMessage;
						success = false;
					}
				}

                if (success == true)
                {
                    _debugLog.LogInfoNormalMessage("Parsing record info");
                    record_info = RecordInfo.FromRecord(rec);
                }

                res = success;
			}
			catch (Exception ex)
			{
				error_message = "AttachRendition Exception: " + ex.Message;
				res = false;
			}
			return res;
		}

		/// <summary>
		/// Attaches document_path as a new document version. replace_existing decides whether
		/// earlier revisions are dropped. Records that are not electronic skip the fetch and
		/// extension steps but still go through notes, SetDocument and Save.
		/// </summary>
		public bool AttachVersion(IntPtr parent_handle, string document_path, int record_uri, ApplyRecordNotesOptions notes_options, bool replace_existing, ref string error_message, out IRecordInfo record_info)
		{
			bool res = false;
			record_info = null;
			error_message = "";

			try
			{
				bool success = true;

                _debugLog.LogInfoNormalMessage("Getting record by URI = " + record_uri.ToString());
                Interop.TRIMSDK.Record rec = _database.GetRecord(record_uri);
				if (rec == null)
				{
					error_message = "Could not get record with URI = " + record_uri.ToString();
					success = false;
				}

				if ((success == true) && (string.IsNullOrEmpty(rec.CheckedOutPath) == false))
				{
					error_message = "This is currently checked out";
					success = false;
				}

                // The fetch-and-delete step runs only for electronic records; for paper records
                // success stays true and the flow moves on.
                if ((success == true) && (rec.IsElectronic == true))
				{
                    // Prior to doing anything further, we must try to GetDocument.
                    // This for some reason ensures that the Document object is up to date and we can play around with setting the new Document and merging Rednotes
                    string dummyfile = rec.GetDocument("%TEMP%", fetchRevision: true);

                    if (System.IO.File.Exists(dummyfile) == true)
                    {
                        _debugLog.LogInfoDetailMessage("Deleting temporary file: " + dummyfile);
                        System.IO.File.Delete(dummyfile);
                    }

                    if (rec.ErrorCode != 0)
                    {
                        // Unlike ReplaceRecord, a failed fetch here is reported with a "Get
                        // document failed" prefix.
                        error_message = "Get document failed - " + rec.ErrorMessage;
                        success = false;
                    }

                    if (success == true)
                    {
                        string new_file_ext = System.IO.Path.GetExtension(document_path).TrimStart(new char[] { '.' });

                        if (string.Compare(rec.Extension, new_file_ext, ignoreCase: true) != 0)
                        {
                            // Trim is warning us that the NEW file is different from the OLD file
                            string warnstr = "Your new document is changing the file type from " + rec.Extension.ToUpper() + " to " + new_file_ext.ToUpper();

                            _debugLog.LogInfoNormalMessage(warnstr);
                        }
                    }
				}

				if (success == true)
				{
                    _debugLog.LogInfoNormalMessage("Applying record notes");
                    // Record notes are applied before the new file is set as the document, and
                    // with is_rendition false this is treated as a version rather than a
                    // rendition.
                    ApplyRecordNotes(parent_handle, document_path, rec, is_rendition: false, rendition_description: "", options: notes_options);

                    _debugLog.LogInfoNormalMessage("Document.SetAsFile " + document_path);
                    Interop.TRIMSDK.InputDocument inputdoc = (Interop.TRIMSDK.InputDocument)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("8A35454E-6BCB-11D3-B273-00A0C9FC3DC0")));
                    inputdoc.SetAsFile(document_path);

                    _debugLog.LogInfoNormalMessage("Executing Record.SetDocument");

                    // retainRevisions is the inverse of replace_existing: with replace_existing
                    // true, earlier revisions are not kept; with false, the new file is added and
                    // the older ones remain.
                    if (rec.SetDocument(inputdoc, retainRevisions: !replace_existing, lookForRed: false) == false)
					{
						error_message = rec.ErrorMessage;
						success = false;
					}
				}

                if (success == true)
                {
                    _debugLog.LogInfoNormalMessage("Executing Record.Save");
                    rec.Save();
                    if (rec.ErrorCode != 0)
                    {
                        error_message = "Save failed - " + rec.ErrorMessage;
                        success = false;
                    }
                }

                if (success == true)
                {
                    _debugLog.LogInfoNormalMessage("Parsing record info");
                    record_info = RecordInfo.FromRecord(rec);
                }


                res = success;
			}
			catch (Exception ex)
			{
				error_message = "AttachVersion Exception: " + ex.Message;
				res = false;
			}
			return res;
		}

		/// <summary>
		/// Builds a new record step by step from options, and each step runs only if all earlier
		/// ones succeeded. It returns Success, Error with a message, or Cancel when the properties
		/// dialog is dismissed. record_info is set only after the final save works.
		/// </summary>
		public TrimActionResult CreateRecord(IntPtr parent_handle, string document_path, CreateRecordOptions options, bool show_ui, ref string error_message, out IRecordInfo record_info)
		{
			TrimActionResult res = TrimActionResult.Success;
			error_message = null;
			record_info = null;

			try
			{
				bool success = true;
				Interop.TRIMSDK.RecordType rec_type = null;
				Interop.TRIMSDK.Record new_record = null;
				Interop.TRIMSDK.Record parent_record = null;

                _debugLog.LogInfoNormalMessage(string.Format("Getting record type - {0}", options.RecordType));
                // Only record types accepted by the create filter are found; an unknown or
                // disallowed name gives null and ends with Error.
                rec_type = GetRecordType(options.RecordType, Interop.TRIMSDK.rfRecordTypeFilter.rfAllForCreate);

				if (rec_type == null)
				{
					error_message = string.Format("An invalid record type '{0}' was specified.", options.RecordType);
					res = TrimActionResult.Error;
					success = false;
				}

				if (success == true)
				{
					_debugLog.LogInfoNormalMessage("Creating record object");
					new_record = _database.NewRecord(rec_type);

					if (new_record == null)
					{
						error_message = "Unable to create new record object.";
						res = TrimActionResult.Error;
						success = false;
					}
				}

				if (success == true)
				{
					// The title comes from the file name only when that option is on and a path is
					// given, e.g. "C:\in\Budget 2.docx" gives "Budget 2". Otherwise DefaultTitle
					// is used, even when it is null or empty.
					if ((options.DefaultTitleToFileName == true) && (string.IsNullOrEmpty(document_path) == false))
					{
						_debugLog.LogInfoNormalMessage("Setting record title to filename (no ext)");
						new_record.Title = System.IO.Path.GetFileNameWithoutExtension(document_path);
					}
					else
					{
						_debugLog.LogInfoNormalMessage("Setting record title to default value");
						new_record.Title = options.DefaultTitle;
					}
				}

				if ((success == true) && (string.IsNullOrWhiteSpace(options.DefaultContainer) == false))
				{
					_debugLog.LogInfoNormalMessage(string.Format("Getting container - {0}", options.DefaultContainer));
					// The container is looked up through the string overload of GetRecord. If no
					// container is found, the whole creation fails instead of going on without
					// one.
					Interop.TRIMSDK.Record container = _database.GetRecord(options.DefaultContainer);

					if (container != null)
					{
						new_record.SetContainer(container, true);
                        _debugLog.LogInfoNormalMessage("Record Container set to = " + container.Number);
                    }
					else
					{
						error_message = "Failed to set the default container";
						res = TrimActionResult.Error;
						success = false;
					}
				}

				if (success == true)
				{
					// The creation time keeps only the hour and minute, e.g. a call at 14:37:52
					// gives today at 14:37:00. The hour and minute come from two separate reads of
					// DateTime.Now.
					DateTime dt = DateTime.Today;
					dt = dt.AddHours(DateTime.Now.Hour);
					dt = dt.AddMinutes(DateTime.Now.Minute);

					new_record.DateCreated = dt;

					// A custom field is set only when both the field name and the value are
					// non-blank, and a field name that is not defined turns the call into an
					// Error.
					if ((string.IsNullOrWhiteSpace(options.InField) == false) && (string.IsNullOrWhiteSpace(options.UseValue) == false))
					{
						Interop.TRIMSDK.FieldDefinition fd = _database.GetFieldDefinition(options.InField);

						if (fd != null)
						{
                            _debugLog.LogInfoNormalMessage("Settings custom field value");
                            new_record.SetUserField(fd, options.UseValue);
						}
						else
						{
							error_message = "Failed to find the field called " + options.InField;
							res = TrimActionResult.Error;
							success = false;
						}
					}
				}

				// A URI of zero or less means there is no parent. If the lookup returns null, both
				// inheritance blocks and the relationship step are skipped without an error.
				if ((success == true) && (options.ParentRecordUri > 0))
				{
					_debugLog.LogInfoNormalMessage("Getting parent record, uri=" + options.ParentRecordUri.ToString());
					parent_record = _database.GetRecord(options.ParentRecordUri);
				}

				if ((success == true) && (string.IsNullOrWhiteSpace(options.InheritSDFValues) == false) && (parent_record != null))
				{
					_debugLog.LogInfoNormalMessage("Applying Inherited SDF values");
					// Field names are separated by "||" and empty pieces are dropped, e.g.
					// "Author||||Title" gives Author and Title. Matching is done on the
					// upper-cased name.
					foreach (string fieldname in options.InheritSDFValues.Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries))
					{
						string fieldname_upper = fieldname.ToUpper();

						switch (fieldname_upper)
						{
							case "AUTHOR":
								// Inside the switch, continue moves on to the next field name, so
								// a parent with no value leaves that field unchanged on the new
								// record.
								if (parent_record.AuthorLoc == null) continue;
                                _debugLog.LogInfoNormalMessage("Inheriting SDF value " + parent_record.AuthorLoc.FullFormattedName + " for field " + fieldname_upper + " from existing record " + parent_record.Number);
								new_record.AuthorLoc = parent_record.AuthorLoc;
								break;
							case "CONTAINER":
								if (parent_record.Container == null) continue;
                                _debugLog.LogInfoNormalMessage("Inheriting SDF value " + parent_record.Container.Number + " for field " + fieldname_upper + " from existing record " + parent_record.Number);
								new_record.Container = parent_record.Container;
								break;
							// The name must be written with a single space to match, e.g.
							// "Retention Schedule".
							case "RETENTION SCHEDULE":
								if (parent_record.RetSchedule == null) continue;
                                _debugLog.LogInfoNormalMessage("Inheriting SDF value " + parent_record.RetSchedule.Name + " for field " + fieldname_upper + " from existing record " + parent_record.Number);
								new_record.RetSchedule = parent_record.RetSchedule;
								break;
							case "TITLE":
                                _debugLog.LogInfoNormalMessage("Inheriting SDF value " + parent_record.Title + " for field " + fieldname_upper + " from existing record " + parent_record.Number);
								new_record.Title = parent_record.Title;
								break;
							// An unsupported name clears success but the loop keeps going, so
							// error_message ends up naming the last unsupported field in the list.
							default:
								error_message = "Currently unsupported SDF field " + fieldname_upper;
								res = TrimActionResult.Error;
								success = false;
								break;
						}
					}

					_debugLog.LogInfoNormalMessage("Saving inherited SDF values");
					// The inherited values are saved only if every listed SDF name was handled.
					if (success == true)
					{
						new_record.Save();
					}
				}

				if ((success == true) && (string.IsNullOrWhiteSpace(options.InheritUDFValues) == false) && (parent_record != null))
				{
					_debugLog.LogInfoNormalMessage("Applying Inherited UDF values");
					// Each name is upper-cased before the field definition is looked up, so field
					// lookup receives the upper-case form.
					foreach (string fieldname in options.InheritUDFValues.Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries))
					{
						string fieldname_upper = fieldname.ToUpper();
						Interop.TRIMSDK.FieldDefinition fd = _database.GetFieldDefinition(fieldname_upper);

						if (fd != null)
						{
                            _debugLog.LogInfoNormalMessage("Inheriting UDF value " + parent_record.GetUserField(fd, Interop.TRIMSDK.sdStringDisplayType.sdDefault) + " for field " + fieldname_upper + " from existing record " + parent_record.Number);
                            // The parent's value is copied in its default string form.
                            new_record.SetUserField(fd, parent_record.GetUserField(fd, Interop.TRIMSDK.sdStringDisplayType.sdDefault));
						}
						else
						{
							error_message = "Inherit UDF value failed, unable to find the field called " + fieldname_upper;
							res = TrimActionResult.Error;
							success = false;
						}
					}

					_debugLog.LogInfoNormalMessage("Saving inherited UDF values");
					new_record.Save();
				}

				// Notes are applied whenever a path is given, but the file is attached only if it
				// exists on disk. A missing file is not treated as an error, and the record is
				// saved without a document.
				if ((success == true) && (string.IsNullOrEmpty(document_path) == false))
				{
                    _debugLog.LogInfoNormalMessage("Applying record notes");
                    ApplyRecordNotes(parent_handle, document_path, new_record, is_rendition: false, rendition_description: "", options: options.RecordNotesOptions);

                    if (System.IO.File.Exists(document_path) == true)
					{
						_debugLog.LogInfoNormalMessage("Setting document file");
						Interop.TRIMSDK.InputDocument doc = (Interop.TRIMSDK.InputDocument)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("8A35454E-6BCB-11D3-B273-00A0C9FC3DC0")));
						doc.SetAsFile(document_path);

						if (new_record.SetDocument(doc, retainRevisions: false, lookForRed: false) == false)
						{
							error_message = "Set document failed - " + new_record.ErrorMessage;
							res = TrimActionResult.Error;
							success = false;
						}
					}
				}

				if ((success == true) && (parent_record != null))
				{
					// Only RedactionOf and RelatedTo attach a relationship; any other value
					// attaches none. ErrorCode is still checked afterwards.
					switch (options.ParentRelationship)
					{
						case RelationshipType.RedactionOf:
                            _debugLog.LogInfoNormalMessage("Applying Relationship between this redacted record and the original record");
                            new_record.AttachRelationship(parent_record, Interop.TRIMSDK.rrRecordRelationship.rrRedactionOf);
							break;
						case RelationshipType.RelatedTo:
							_debugLog.LogInfoNormalMessage("Applying Relationship between this record and the original record");
                            new_record.AttachRelationship(parent_record, Interop.TRIMSDK.rrRecordRelationship.rrIsRelatedTo);
							break;
					}

					if (new_record.ErrorCode != 0)
					{
						error_message = "Attach Relationship failed - " + new_record.ErrorMessage;
						res = TrimActionResult.Error;
						success = false;
					}
				}

				if ((success == true) && (options.MakeRecord == true))
				{
					_debugLog.LogInfoNormalMessage("Finalising Record, retaining any prior versions");
					// Runs only when MakeRecord is set, and passes false for
					// markedElectronicsAsPaper.
					new_record.SetAsFinal(markedElectronicsAsPaper: false);
					if (new_record.ErrorCode != 0)
					{
						error_message = "Finalising Record failed - " + new_record.ErrorMessage;
						res = TrimActionResult.Error;
						success = false;
					}
				}

				if ((success == true) && (show_ui == true))
				{
					_debugLog.LogInfoNormalMessage("Showing record properties UI");
					// A false result from the properties dialog returns Cancel rather than Error,
					// and the record is not saved.
					Boolean propertiesResults = new_record.PropertiesUI(parent_handle.ToInt32());
					if (!propertiesResults)
					{
						res = TrimActionResult.Cancel;
						success = false;
					}
				}

				if (success == true)
				{
                    _debugLog.LogInfoNormalMessage("Saving record");
                    // This is the save that commits every change made above, including the title,
                    // date, fields, document and relationship.
                    new_record.Save();

                    if (new_record.ErrorCode != 0)
                    {
                        error_message = "Save failed - " + new_record.ErrorMessage;
                        res = TrimActionResult.Error;
                        success = false;
                    }
                }

				if (success == true)
				{
                    _debugLog.LogInfoNormalMessage("Parsing record info");
                    record_info = RecordInfo.FromRecord(new_record);
				}
			}
			catch (Exception ex)
			{
				error_message = "CreateRecord Exception: " + ex.Message;
				res = TrimActionResult.Error;
			}
			return res;
		}

		/// <summary>
		/// Returns null when the lookup or the conversion throws, for example when no database is
		/// connected. The exception is logged but not passed on.
		/// </summary>
		public IRecordInfo GetRecordInfoByUri(int record_uri)
		{
			RecordInfo ret = null;

			try
			{
				ret = RecordInfo.FromRecord(_database.GetRecord(record_uri));
			}
			catch (Exception ex)
			{
                _debugLog.LogException(ex);
            }

			return ret;
		}

	}

}

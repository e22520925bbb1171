/*
 * Creates new containers from upload field values and looks up containers, records, locations and
 * classifications, all through the shared _database handle and _debugLog. CreateNewContainer
 * builds, fills and saves a record in a fixed order of steps. Once one step fails, the steps after
 * it are skipped. The private lookups find a container by title words, by user fields and
 * classification, or by number. The public searches turn SDK objects into info objects or into
 * strings formatted from a template. Many methods catch every exception, log it and report failure
 * through a bool, an error message or a null result rather than throwing.
 */
using PriraTor.Connectors.Sdk.Common;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
	public partial class RecordsManagerClient : IRecordsManagerClient, IDisposable
	{
		/// <summary>
		/// Optionally create a new container before uploading a document to it
		/// </summary>
		/// <param name="upload_fields"></param>
		/// <param name="record_type_name"></param>
		/// <param name="parent_container_number"></param>
		/// <param name="container_title"></param>
		/// <param name="new_container_number"></param>
		/// <param name="container"></param>
		/// <returns></returns>
		private bool CreateNewContainer(IUploadFieldDictionary upload_fields, string record_type_name, string parent_container_number, string container_title, string new_container_number, ref Interop.TRIMSDK.Record container, ref string error_message)
		{
			// ok is only changed by the catch and by the final copy from failed. Each step below
			// checks !failed, so every step after the first failure is skipped.
			var ok = true;
			error_message = "";
			try
			{
				// failed marks the first step that went wrong; error_message then holds that
				// step's message, prefixed with its upload field label.
				var failed = false;
				Interop.TRIMSDK.Record parent_container = null;
				//check container number exists
				if (!string.IsNullOrEmpty(parent_container_number))
				{
					// A parent number that does not resolve stops creation before any record is
					// made, so container is left as it was passed in.
					parent_container = _database.GetRecord(parent_container_number);
					if (parent_container == null)
					{
						error_message = "Invalid parent container specified " + parent_container_number;
						_debugLog.LogWarnSevereMessage(error_message);
						failed = true;
					}
				}
				
				if(!failed)
				{
					//create it
					var record_type = GetRecordType(record_type_name, Interop.TRIMSDK.rfRecordTypeFilter.rfFolderToCreate);
					// The record type is looked up with the folder-to-create filter, and the new
					// record goes straight into the ref parameter, so the caller holds it even if
					// a later step fails and it is never saved.
					container = _database.NewRecord(record_type);
					container.Title = container_title;
				}

				//create quick list of container fields to set 'container_' prefix
				var remaining_fields = new List<NewContainerField>();
				if (!failed)
				{
					if (!string.IsNullOrEmpty(upload_fields["Container New Field"].Value))
					{
						// The value is a flat list of triplets joined by "||" as
						// Name||Type||Value. For example "Ref||String||A1||Owner||Location||Jo"
						// splits into 6 parts and gives two fields, Ref and Owner; 5 parts would
						// fail the length check.
						string[] s = upload_fields["Container New Field"].Value.Split(new[] { "||" }, StringSplitOptions.None);
						if (s.Length % 3 != 0)
						{
							error_message = String.Format("{0}: {1}", "Container New Field", "Argument is invalid - requires format 'Field name||Field Type||Field value'");
							_debugLog.LogWarnSevereMessage(error_message);
							failed = true;
						}
						for (var i = 0; i < s.Length; i += 3)
						{
							remaining_fields.Add(new NewContainerField() { Name = s[i], Type = s[i + 1], Value = s[i + 2], Processed = false });
						}
						//try set standard fields first
						if (!failed)
						{
							// Standard fields are tried first. After each successful step, fields
							// marked Processed are dropped, so the custom step, and later the
							// after-save step, only see what is still unhandled.
							if (!SetContainerStandardFields(remaining_fields, container, ref error_message))
							{
								error_message = String.Format("{0}: {1}", "Container New Field", error_message);
								_debugLog.LogWarnSevereMessage(error_message);
								failed = true;
							}
							else
							{
								remaining_fields = remaining_fields.Where(field => !field.Processed).ToList();
							}
						}
						//custom fields
						if (!failed)
						{
							if (!SetContainerCustomFields(remaining_fields, container, ref error_message))
							{
								error_message = String.Format("{0}: {1}", "Container New Field", error_message);
								_debugLog.LogWarnSevereMessage(error_message);
								failed = true;
							}
							else
							{
								remaining_fields = remaining_fields.Where(field => !field.Processed).ToList();
							}
						}
					}
				}


				if (!failed)
				{
					// Classification and retention schedule are applied before the first save,
					// each only when its upload field is non-empty.
					if (!string.IsNullOrEmpty(upload_fields["Container New Classification"].Value))
					{
						var classification_name = upload_fields["Container New Classification"].Value;
						_debugLog.LogInfoNormalMessage("Attempting to set Container Classification = " + classification_name);
						if (!ApplyClassificationType("Container New Classification", classification_name, container, ref error_message))
						{
							error_message = String.Format("{0}: {1}", "Container New Classification", error_message);
							_debugLog.LogWarnSevereMessage(error_message);
							failed = true;
						}
					}
				}

				if (!failed)
				{
					if (!string.IsNullOrEmpty(upload_fields["Container New Retention Schedule"].Value))
					{
						var retention_schedule = upload_fields["Container New Retention Schedule"].Value;
						if (!ApplyRetentionSchedule("Container New Retention Schedule", retention_schedule, container, ref error_message))
						{
							error_message = String.Format("{0}: {1}", "Container New Retention Schedule", error_message);
							_debugLog.LogWarnSevereMessage(error_message);
							failed = true;
						}
					}
				}


				if (!failed)
				{
					// First save. The record gets its number here, which the log line and the
					// number override below rely on.
					container.Save();
					_debugLog.LogInfoNormalMessage(string.Format("Created new container {0} ({1})", container.Title, container.Number));
				}


				//wire container to the new parent
				// must be !after! the container is saved to be assigned a number
				if (!failed)
				{
					// When a fixed number is requested, LongNumber is overwritten on the saved
					// record and saved again; the log reads container.Number back to show the
					// outcome.
					if (!string.IsNullOrEmpty(new_container_number))
					{
						var current_number = container.Number;
						_debugLog.LogInfoNormalMessage("Forcing record long number = " + new_container_number);
						container.LongNumber = new_container_number;
						container.Save();
						//confirm
						_debugLog.LogInfoNormalMessage(string.Format("Container {0} record number has been changed to {1}", new_container_number, container.Number));

					}
				}
				// Tracks changes made after the first save. The parent link and access controls
				// set it, and the after-save field setter may set it, so one final save commits
				// them together.
				var needed_another_save = false;
				if (!failed)
				{
					// The parent record resolved at the start is reused here; the link only
					// persists through the final save below.
					if (parent_container != null)
					{
						_debugLog.LogInfoNormalMessage("Setting parent container to " + parent_container_number);

						container.SetContainer(parent_container, true);
						needed_another_save = true;
						parent_container = null;
					}
				}

				//those fields which were not standard or custom, default to Record type
				if (!failed)
				{
					// Fields that neither the standard nor the custom step handled go to the
					// after-save setter, which can raise needed_another_save through its ref
					// argument.
					if (remaining_fields.Any() )
					{
						if (!SetContainerStandardFieldsAfterSave(remaining_fields, container, ref needed_another_save, ref error_message))
						{
							error_message = String.Format("{0}: {1}", "Container New Field", error_message);
							_debugLog.LogWarnSevereMessage(error_message);
							failed = true;
						}
					}
				}

				if (!failed)
				{
					if (!string.IsNullOrEmpty(upload_fields["Container New Access Controls"].Value))
					{
						var new_access_controls_value = upload_fields["Container New Access Controls"].Value;
						//otherwise no effect
						needed_another_save = true; 
						// A failure here is reported under the "Container New Field" label, like
						// the field steps.
						if (!SetAccessControls(new_access_controls_value, container, ref error_message))
						{
							error_message = String.Format("{0}: {1}", "Container New Field", error_message);
							_debugLog.LogWarnSevereMessage(error_message);
							failed = true;
						}
					}
				}

				
				// The final save runs only when a post-save change was made and no step failed; on
				// failure those later changes stay unsaved while earlier saves remain.
				if ( (!failed ) && (needed_another_save) )
				{
					_debugLog.LogInfoNormalMessage("Saving final changes container");

					container.Save();
				}
				ok = (!failed);
			}
			catch (Exception ex)
			{
				// Any SDK exception ends creation with ok false and a message prefixed "Create new
				// container failed"; saves already made are not undone.
				_debugLog.LogException(ex);
				error_message = "Create new container failed  - " + ex.Message;
				ok = false;
			}

			return ok;
		}


		private bool FieldValueToBoolean(string field_value)
		{
			// Only the first character counts, ignoring case: "Yes", "true" and "1" give true,
			// while "No", "0" and an empty string give false.
			return
				false
				|| field_value.StartsWith("T", StringComparison.CurrentCultureIgnoreCase)
				|| field_value.StartsWith("Y", StringComparison.CurrentCultureIgnoreCase)
				|| field_value.StartsWith("1", StringComparison.CurrentCultureIgnoreCase)
			;
		}

		#region IRecordsManagerClient

		public bool RecordExists(string title, string record_type, string parent_container, CustomField[] fields, out string record_number)
		{
			Interop.TRIMSDK.Record record = null;
			record_number = "";
			// Names and values are split by position into parallel arrays, so fields[i] becomes
			// clause i of the field search.
			var field_names = fields.Select(field => field.Name).ToArray();
			var field_values = fields.Select(field => field.Value).ToArray();
			var found = GetExistingContainerByField(field_names, field_values, record_type, parent_container, ref record);
			// record_number stays "" when nothing matches, because record is only set on a match.
			if (record != null)
			{
				record_number = record.Number;
			}
			return found;
		}



		public bool GetChildRecords(string record_number, out List<IRecordInfo> children, out string error_message)
		{
			children = null;
			error_message = null;
			
			try
			{
				_debugLog.LogInfoNormalMessage("Getting parent record: " + record_number);
				// The parent is fetched by number and its contents are selected. Next() yields
				// each child in turn until it returns null, and each child is copied into a
				// RecordInfo. An exception leaves children null and sets error_message.
				var parent = _database.GetRecord(record_number);
				
				_debugLog.LogInfoNormalMessage("Making records collection");
				var records = _database.MakeRecords();
				
				_debugLog.LogInfoNormalMessage("Selecting contents of parent record");
				records.SelectContentsOf(parent);
				
				_debugLog.LogInfoNormalMessage("Reading record info");
				children = new List<IRecordInfo>();
				
				Interop.TRIMSDK.Record record = null;
				while ((record = records.Next()) != null)
				{
					var info = RecordInfo.FromRecord(record);
					children.Add(info);
				}

				return true;
			}
			catch (Exception ex)
			{
				_debugLog.LogException(ex);
				error_message = ex.Message;
				return false;
			}
		}


		public bool GetFavouriteRecords(out List<IRecordInfo> favourites, out string error_message)
		{
			favourites = null;
			error_message = null;
			try
			{
				_debugLog.LogInfoNormalMessage("Making records collection");
				// Same read loop as GetChildRecords, but the collection is filled by
				// SelectFavorites.
				var records = _database.MakeRecords();
				_debugLog.LogInfoNormalMessage("Selecting favourites");
				records.SelectFavorites();
				
				_debugLog.LogInfoNormalMessage("Reading record info");
				favourites = new List<IRecordInfo>();
				
				Interop.TRIMSDK.Record record = null;
				while ((record = records.Next()) != null)
				{
					var info = RecordInfo.FromRecord(record);
					favourites.Add(info);
				}

				return true;
			}
			catch (Exception ex)
			{
				_debugLog.LogException(ex);
				error_message = ex.Message;
				return false;
			}
		}

		/// <summary>
		/// Finds an existing container by Title
		/// </summary>
		/// <param name="title"></param>
		/// <param name="record_type"></param>
		/// <param name="parent_container"></param>
		/// <param name="container"></param>
		/// <returns></returns>
		private bool GetExistingContainerByTitle(string title, string record_type, string parent_container, ref Interop.TRIMSDK.Record container)
		{
			var found = false;
			// Reset first so that a failed lookup never hands back the record the caller passed
			// in.
			container = null;
			try
			{
				var ok = true;
				Interop.TRIMSDK.RecordSearch search = null;
				Interop.TRIMSDK.Record parent_container_record = null;

				//check title
				if (ok && string.IsNullOrEmpty(title))
				{
					_debugLog.LogWarnSevereMessage("Container title must not be blank");
					ok = false;
				}
				//check parent container
				if (ok && !string.IsNullOrEmpty(parent_container))
				{
					parent_container_record = _database.GetRecord(parent_container);
					if (parent_container_record == null)
					{
						_debugLog.LogWarnSevereMessage("Invalid parent container detected - " + parent_container);
						ok = false;
					}
				}
				// search stays null unless validation passed, and the later ok check keeps
				// GetRecords from running on it.
				if (ok)
				{
					search = _database.NewRecordSearch();
					search.FilterRecordType(_database.GetRecordType(record_type), true);
					// Runs of commas and spaces collapse to a single space before the word search;
					// for example "Smith,  John, 1980" becomes "Smith John 1980".
					var search_value = Regex.Replace(title, "[, ]+", " ", RegexOptions.IgnoreCase);
					_debugLog.LogInfoNormalMessage("Adding title word clause: " + search_value);
					search.AddTitleWordClause(search_value);
					//Any other search (like double quote surround or AddClause with equals/startswith) does not match on 'Birthdate' with valid strings matching

					//qualifier by parentcontaine
					if (parent_container_record != null)
					{
						// The contained-within clause is joined to the title word clause with And,
						// so only matches inside the parent remain.
						search.AddContainedWithinClause(parent_container_record);
						search.And();
					}
					_debugLog.LogInfoNormalMessage("Searching for existing container by title = " + title);
					search.Start();
					// A nonzero ErrorCode after Start means the search did not run, and found
					// stays false.
					if (search.ErrorCode != 0)
					{
						_debugLog.LogWarnSevereMessage("Search failed - " + search.ErrorMessage);
						ok = false;
					}
				}
				if (ok)
				{
					var records = search.GetRecords();
					var returned = records.Count;
					int i = 0;
					_debugLog.LogInfoNormalMessage(string.Format("Search by container title found {0} matches", returned));
					// The word search can return titles that merely contain the words. Results are
					// scanned in order, and the loop stops at the first exact match on TypedTitle,
					// ignoring case.
					for (; i < returned && container==null; i++)
					{
						if (string.Compare(records.Item(i).TypedTitle, title, true) == 0  )
						{
							container = records.Item(i);
						}
					}

					if (container != null)
					{
						_debugLog.LogInfoNormalMessage(string.Format("Using existing container {0}. Title = {1}", container.Number, container.Title));
						found = true;
					}
				}
			}
			catch (Exception ex)
			{
				_debugLog.LogException(ex);
				found = false;
			}
			return found;
		}


		private bool AddRecordSearchClause(Interop.TRIMSDK.RecordSearch record_search, string field_name, string field_value)
		{
			// Names are compared in upper case, so "classification" and "Classification" both take
			// the classification branch; any other name must resolve to a user field definition.
			var f = field_name.ToUpper();

			switch (f)
			{
				case "CLASSIFICATION":
					var classification = _database.GetClassification(field_value);
					if (classification == null)
					{
						_debugLog.LogWarnSevereMessage("Invalid container search classification detected - " + field_value);
						return false;
					}
					record_search.AddClassificationClause(classification);
					break;

				default:
					var field_definition = _database.GetFieldDefinition(field_name);
					if (field_definition == null)
					{
						_debugLog.LogWarnSevereMessage("Invalid container search field detected - " + field_name);
						return false;
					}

					// Handle integer based user fields
					if ((field_definition.Format == Interop.TRIMSDK.ufUserFieldFormats.ufObject) && (field_definition.ObjectType == Interop.TRIMSDK.btyBaseObjectTypes.btyLocation))
					{
						String strValue = "";
						int iValue = 0;
						CommonFunctions.GetInfoFromLocationString(field_value, out strValue, out iValue);
						field_value = iValue.ToString();
					}
					record_search.AddUserFieldClause(field_definition, field_value);
					break;
			}
			// Returns false without adding a clause when the classification or field definition is
			// not found, and the caller then abandons the search.
			return true;
		}


		/// <summary>
		/// Finds an existing container by any matching fields
		/// </summary>
		/// <param name="fields"></param>
		/// <param name="record_type"></param>
		/// <param name="parent_container"></param>
		/// <param name="container"></param>
		/// <returns></returns>
		private bool GetExistingContainerByField(string[] field_names, string[] field_values, string record_type, string parent_container, ref Interop.TRIMSDK.Record container)
		{
			var found = false;
			try
			{
				var ok = true;
				Interop.TRIMSDK.RecordSearch search = null;
				Interop.TRIMSDK.Record parent_container_record = null;

				//check parent container
				if (!string.IsNullOrEmpty(parent_container))
				{
					parent_container_record = _database.GetRecord(parent_container);
					if (parent_container_record == null)
					{
						_debugLog.LogWarnSevereMessage("Invalid parent container detected - " + parent_container);
						ok = false;
					}
				}

				if (ok)
				{
					// The record type filter is set before any clause, restricting matches to
					// record_type.
					search = _database.NewRecordSearch();
					search.FilterRecordType(_database.GetRecordType(record_type), true);

					// Each clause after the first is combined with the one before it using And, so
					// all fields must match. With two fields the order is clause0, clause1, And.
					for (int i = 0; i < field_names.Length; i++)
					{
						_debugLog.LogInfoNormalMessage(string.Format("Adding container search clause for field {0}={1}", field_names[i], field_values[i]));
						if (!AddRecordSearchClause(search, field_names[i], field_values[i]))
						{
							// Returns at once with found false and skips the search; container is
							// left as it was passed in.
							return found;
						}
						if (i != 0)
						{
							search.And();
						}
					}

					//qualifier by parentcontaine
					if (parent_container_record != null)
					{
						// The parent clause is And-ed onto the field clauses, so matches must also
						// sit inside the parent.
						search.AddContainedWithinClause(parent_container_record);
						search.And();
					}


					_debugLog.LogInfoNormalMessage("Searching for existing container by field(s)");
					search.Start();
					if (search.ErrorCode != 0)
					{
						_debugLog.LogWarnSevereMessage("Search failed - " + search.ErrorMessage);
						ok = false;
					}
				}
				
				//at the moment it first record found
				if (ok)
				{
					var records = search.GetRecords();
					// A null collection counts as zero matches. Otherwise the first result is
					// taken, even when several match.
					var count = (records == null) ? 0 : records.Count;
					_debugLog.LogInfoNormalMessage(string.Format("{0} matches found", count));
					if (count > 0)
					{
						container = records.Item(0);
						_debugLog.LogInfoNormalMessage(string.Format("Using existing container {0}. Title = {1}",container.Number, container.Title));
						found = true;
					}
				}
			}
			catch (Exception ex)
			{
				_debugLog.LogException(ex);
				found = false;
			}
			return found;
		}


		/// <summary>
		/// Finds an existing container by record number
		/// </summary>
		/// <param name="container_number"></param>
		/// <param name="container"></param>
		/// <returns></returns>
		private bool GetExistingContainerByRecordNumber(string container_number, ref Interop.TRIMSDK.Record container)
		{
			// The initial true is overwritten on both branches, so the result follows whether
			// GetRecord returned a record; an exception gives false.
			var found = true;
			try
			{
				container = _database.GetRecord(container_number);
				if (container != null)
				{
					_debugLog.LogInfoNormalMessage("Search By Record Number found 1 existing container with record number = " + container_number);
					found = true;
				}
				else
				{
					_debugLog.LogInfoNormalMessage("Search By Record Number found no existing container with record number = " + container_number);
					found = false;
				}
			}
			catch (Exception ex)
			{
				_debugLog.LogException(ex);
				found = false;
			}
			return found;
		}


		/// <summary>
		/// Performs a generic search for a record or location and returns a single value depending upon what the result format specifies
		/// </summary>
		/// <param name="object_type"></param>
		/// <param name="search_filters"></param>
		/// <param name="result_format"></param>
		/// <param name="return_type"></param>
		/// <param name="max_results"></param>
		/// <returns></returns>
		public List<string> SearchForObjectValue(string object_type, List<SearchFilter> search_filters, string result_format, 
			SearchResultReturnType return_type = SearchResultReturnType.First, int max_results = 200)
		{
			// This check runs before the try, so a null or empty filter list throws to the caller
			// instead of returning null.
			if (search_filters == null || search_filters.Count == 0)
			{
				throw new ArgumentNullException("search_filters");
			}
			//nice to auto cast enum type but it is not picking it
			max_results = (return_type == SearchResultReturnType.All) ? 200 : max_results;
			
			// In All mode the cap is always 200, whatever max_results was passed. results stays
			// null when the search fails or finds nothing, and the returns at the end turn that
			// into a default.
			List<string> results = null;
			
			try
			{
				// The object type picks the search. "LOCATION" in any case searches locations;
				// anything else searches records, and a name other than "RECORD" is used as a
				// record type filter.
				if (object_type.ToUpper() == "LOCATION")
				{
					if (SearchForLocations(search_filters, max_results, out List<Interop.TRIMSDK.Location> locations, out var error_message))
					{
						if (locations.Count > 0)
						{
							switch (return_type)
							{
								case SearchResultReturnType.First:
								{
									var location = locations.First();
									_debugLog.LogInfoNormalMessage(string.Format("Found location {0}", location.Uri));
									// Each {placeholder} in result_format is replaced by the value
									// EvaluateLocationFormatMatch gives for that match, producing
									// one string from the first location.
									results = new List<string>() { Regex.Replace(result_format, @"\{([^\}]+)\}", m => EvaluateLocationFormatMatch(location, m))};
									break;
								}
								// Definitive mode yields a value only for exactly one match. Two
								// or more leave results null, so the blank default below is
								// returned.
								case SearchResultReturnType.Definitive:
									if (locations.Count > 1)
									{
										_debugLog.LogWarnNormalMessage("Found multiple locations in definitive mode; returning nothing");
									}
									else
									{
										var location = locations.First();
										_debugLog.LogInfoNormalMessage(string.Format("Found location {0}", location.Uri));
										results = new List<string>() { Regex.Replace(result_format, @"\{([^\}]+)\}", m => EvaluateLocationFormatMatch(location, m)) };
									}
									break;
								case SearchResultReturnType.All:
									_debugLog.LogInfoNormalMessage(string.Format("Found {0} locations", locations.Count));
									// In All mode each location is formatted through the overload
									// that takes the whole result_format string, giving one string
									// per location.
									results = locations.Select(location => EvaluateLocationFormatMatch(location, result_format)).ToList();
									break;
							}
						}
					}
				}
				else
				{
					var record_type_filters = new List<string>();
					//force content search to filter by selected record type
					if (object_type.ToUpper() != "RECORD")
					{
						record_type_filters.Add(object_type);
					}
					
					// The private overload is called with true as its fourth argument; the public
					// SearchForRecords below passes false.
					if (SearchForRecords(record_type_filters, search_filters, max_results, true, out List<Interop.TRIMSDK.Record> records, out var error_message))
					{
						if (records.Count > 0)
						{
							switch (return_type)
							{
								case SearchResultReturnType.First:
								{
									var record = records.First();
									_debugLog.LogInfoNormalMessage("Found record " + record.Number);
									// Same template substitution as for locations, using
									// EvaluateRecordFormatMatch on the first record.
									results = new List<string>() { Regex.Replace(result_format, @"\{([^\}]+)\}", m => EvaluateRecordFormatMatch(record, m)) };
									break;
								}
								case SearchResultReturnType.Definitive:
									if (records.Count > 1)
									{
										_debugLog.LogWarnNormalMessage("Found multiple records in definitive mode; returning nothing");
									}
									else
									{
										var record = records.First();
										_debugLog.LogInfoNormalMessage("Found record " + record.Number);
										results = new List<string>() { Regex.Replace(result_format, @"\{([^\}]+)\}", m => EvaluateRecordFormatMatch(record, m)) };
									}
									break;
								case SearchResultReturnType.All:
									_debugLog.LogInfoNormalMessage(string.Format("Found {0} records", records.Count));
									results = records.Select(record => EvaluateRecordFormatMatch(record, result_format)).ToList();
									break;
							}
						}
					}
				}
				// Return a single blank value if no results
				if (return_type != SearchResultReturnType.All)
				{
					// With no result, the placeholders are stripped and the literal text is kept;
					// for example "Ref {Number}" returns the single value "Ref ".
					return results != null ? results : new List<string>() { Regex.Replace(result_format, @"\{([^\}]+)\}", "") };
				}
				// Return an empty list of no results
				else
				{
					// All mode returns an empty list instead of a blank string when nothing
					// matched or the search failed.
					return results != null ? results : Enumerable.Empty<string>().ToList();
				}
			}
			catch (Exception ex)
			{
				_debugLog.LogException(ex);
				// Any exception, including one from a null object_type, ends in a null return, so
				// callers must handle null as well as an empty list.
				return null;
			}
		}

		/// <summary>
		/// Search for classification records
		/// </summary>
		/// <param name="search_query"></param>
		/// <param name="max_results"></param>
		/// <returns></returns>
		public ClientResult<List<ClassificationInfo>> SearchForClassifications(string search_query, int max_results)
		{
			// A SdkVersion below 82 returns an error result without searching; the cast to the 8.2
			// Database type that MakeClassifications needs is only reached past this check.
			if(_database.SdkVersion < 82)
			{
				_debugLog.LogWarnNormalMessage("Classification search can only be used with SDK version 8.2 or higher");
				return ClientResult.Error<List<ClassificationInfo>>("Classification search can only be used with SDK version 8.2 or higher");
			}
			try
			{
				_debugLog.LogInfoNormalMessage("Creating classifications search");
				
				var search = ((Interop.TRIMSDK82.Database)_database).MakeClassifications();

				_debugLog.LogInfoNormalMessage("Search query = " + search_query);
				search.SearchString = search_query;
								
				_debugLog.LogInfoNormalMessage("Iterating search results");
				Interop.TRIMSDK.Classification classification = (Interop.TRIMSDK.Classification)search.Next();
				var infos = new List<ClassificationInfo>();
				// Results are read one at a time with Next() until it returns null or max_results
				// are collected; a max_results of zero or less gives an empty list.
				while(classification != null && infos.Count < max_results)
				{
					ClassificationInfo info = ClassificationInfo.FromClassification(classification);
					infos.Add(info);
					classification = (Interop.TRIMSDK.Classification)search.Next();
				}
				_debugLog.LogInfoNormalMessage(string.Format("Iterated {0} search results", infos.Count));
				
				return ClientResult.Success(infos);
			}
			catch (Exception ex)
			{
				_debugLog.LogException(ex);
				return ClientResult.Error<List<ClassificationInfo>>(ex);
			}
		}

		/// <summary>
		/// Searches for locations
		/// </summary>
		/// <param name="search_filters"></param>
		/// <param name="max_results"></param>
		/// <param name="search_results"></param>
		/// <param name="error_message"></param>
		/// <returns></returns>
		public bool SearchForLocations(List<SearchFilter> search_filters, int max_results,
			out List<ILocationInfo> search_results, out string error_message)
		{
			// Wraps the private overload and converts each SDK Location into a LocationInfo; on
			// failure search_results is null and error_message carries the reason.
			if(SearchForLocations(search_filters, max_results, out List<Interop.TRIMSDK.Location> locations, out error_message))
			{
				search_results = locations.Select(record => LocationInfo.FromLocation(record)).Cast<ILocationInfo>().ToList();
				return true;
			}
			else
			{
				search_results = null;
				return false;
			}
		}

		private bool SearchForLocations(List<SearchFilter> search_filters, int max_results,
			out List<Interop.TRIMSDK.Location> search_results, out string error_message)
		{
			search_results = null;
			error_message = "";
			try
			{
				_debugLog.LogInfoNormalMessage("Creating locations search");
				var search = _database.MakeLocations();

				for (var i = 0; i < search_filters.Count(); i++)
				{
					var search_filter = search_filters.ElementAt(i);

					// These select calls have no Or form, so an Or filter is only warned about and
					// is added like the others.
					if (search_filter.LogicalOperator == LogicalOperators.Or)
					{
						_debugLog.LogWarnNormalMessage("Logical operator 'Or' is not supported by the SDK for Location queries, forcing to 'And' instead");
					}

					_debugLog.LogInfoNormalMessage("Adding clause: Field=" + search_filter.Field + " Operator=" + search_filter.Operator + " Value=" + search_filter.Value);
					// The field name is matched in upper case. NAME, IDNUMBER, LOGINNAME,
					// EMAILADDRESS and URI map to dedicated selects; any other name must be a user
					// field definition, or the whole search fails with an error message.
					switch (search_filter.Field.ToUpper())
					{
						case "NAME":
							search.SelectNamesMatching(search_filter.Value, true);
							break;
						case "IDNUMBER":
							search.SelectAndIdNumber(search_filter.Value);
							break;
						case "LOGINNAME":
							search.SelectAndLogin(search_filter.Value);
							break;
						case "EMAILADDRESS":
							search.SelectAndEmailAddress(search_filter.Value);
							break;
						case "URI":
							search.SelectByUris(search_filter.Value);
							break;
						default:
							var definition = _database.GetFieldDefinition(search_filter.Field);
							if (definition == null)
							{
								_debugLog.LogWarnNormalMessage("Invalid location search field detected - " + search_filter.Field);
								error_message = "Invalid location search field detected - " + search_filter.Field;
								return false;
							}
							var val = search_filter.Value;

							// Handle integer based user fields
							if ((definition.Format == Interop.TRIMSDK.ufUserFieldFormats.ufObject) && (definition.ObjectType == Interop.TRIMSDK.btyBaseObjectTypes.btyLocation))
							{
								String strValue = "";
								int iValue = 0;
								CommonFunctions.GetInfoFromLocationString(search_filter.Value, out strValue, out iValue);
								val = iValue.ToString();
							}

							// Type.Missing fills the SDK call's optional last argument.
							search.SelectAndUserField(definition, val, Type.Missing);
							break;
					}
				}
				_debugLog.LogInfoNormalMessage("Starting location search");
				search.Start();

				_debugLog.LogInfoNormalMessage(string.Format("Count = {0}", search.Count));

				search_results = new List<Interop.TRIMSDK.Location>();
				//as of SDK 8.2 there is Locaitons.First but not NExt
				for (var i = 0; i < search.Count && search_results.Count < max_results; i++)
				{
					// Results are read by index from 0 up to Count, stopping early once
					// max_results locations are kept.
					var record = search.Item(i);
					search_results.Add(record);
				}
				return true;
			}
			catch (Exception ex)
			{
				_debugLog.LogException(ex);
				error_message = ex.Message;
				return false;
			}
		}


		/// <summary>
		/// Searches for Records as per Table Define (tracking by title, classification, and user fields)
		/// </summary>
		/// <param name="search_filters"></param>
		/// <param name="search_results"></param>
		/// <returns></returns>
		public bool SearchForRecords(IEnumerable<string> record_type_filters, List<SearchFilter> search_filters, int max_results,
			out List<IRecordInfo> search_results, out string error_message)
		{
			// Passes false as the private overload's fourth argument, unlike SearchForObjectValue.
			// Matching records are converted to RecordInfo, and failure gives null results with
			// the error message set.
			if(SearchForRecords(record_type_filters, search_filters, max_results, false, out var records, out error_message))
			{
				search_results = records.Select(record => RecordInfo.FromRecord(record)).Cast<IRecordInfo>().ToList(); ;
				return true;
			}
			else
			{
				search_results = null;
				return false;
			}
		}


		#endregion IRecordsManagerClient
	}
}

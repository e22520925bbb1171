/*
 * Runs record searches and opens selection dialogs against the TRIM SDK database held in
 * `_database`, logging through `_debugLog`. `SearchForRecords` turns a list of field filters into
 * SDK search clauses joined by And/Or calls. It then reads results one at a time and can re-check
 * each title on the client side through `TextMatchFound`. Each Browse method builds an SDK
 * collection or search, narrows it, and shows the SDK's pick dialog with the caller's window
 * handle. It converts the chosen object into an info model. Exceptions are logged and become null,
 * or an error result where the return type carries one.
 */
using PriraTor.Connectors.Sdk.Common;
using Interop.TRIMSDK;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text.RegularExpressions;
using PriraTor.Connectors.HPRecordsManager.Library.Models;

namespace PriraTor.Connectors.HPRecordsManager.Library
{	
	public partial class RecordsManagerClient : IRecordsManagerClient
	{
        #region Private types
        /// <summary>
        /// Pairs a logical operator with a test on a record's title, so results from the SDK
        /// title-word clause can be checked again against the exact operator the caller asked for.
        /// </summary>
        private struct TitleMatchFilter
        {
            public LogicalOperators LogicalOperator { get; set; }
            public Func<string, bool> Predicate { get; set; }
        }

        private class NewContainerField
        {
            public string Name { get; set; }
            public string Type { get; set; }
            public string Value { get; set; }
            public bool Processed { get; set; }
        }
        #endregion
        /// <summary>
        /// Returns true with `search_results` filled, or false with `error_message` set.
        /// `search_results` stays null when an unknown user field aborts the build, or when an
        /// exception is thrown before the list exists (for example a null `search_filters`).
        /// `max_results` caps accepted records only, not records read.
        /// </summary>
        private bool SearchForRecords(IEnumerable<string> record_type_filters, List<SearchFilter> search_filters, int max_results, bool exact_title_matching, out List<Record> search_results, out string error_message)
		{
            search_results = null;
            error_message = "";

			try
			{
				_debugLog.LogInfoNormalMessage("Creating record search");
				RecordSearch search = _database.NewRecordSearch();
                // The record-type filter is cleared before the loop turns on each requested type;
                // with no types given it stays cleared.
                search.FilterClear(sfSearchFilterTypes.sfRecordType);

				if (record_type_filters != null && record_type_filters.Any())
				{
					foreach (var arg in record_type_filters)
					{
						_debugLog.LogInfoNormalMessage("Setting record type filter = " + arg);
						// Each name is resolved among all record types, and the true flag switches
						// that type on in the search filter.
						search.FilterRecordType(GetRecordType(arg, rfRecordTypeFilter.rfAll), true);
					}
				}

                var title_match_filters = new List<TitleMatchFilter>();
				// An index is kept rather than a foreach because the operator step after the
				// switch must know whether this is the first clause.
				for (int i = 0; i < search_filters.Count(); i++)
				{
					var search_filter = search_filters.ElementAt(i);

					_debugLog.LogInfoNormalMessage("Adding clause: Field=" + search_filter.Field
						+ " Operator=" + search_filter.Operator + " Value=" + search_filter.Value);

					#region Handle built-in filter fields
					// The field name is matched upper-cased, so "number", "Number" and "NUMBER"
					// all reach the same case. Any name not listed falls to the user-defined field
					// lookup.
					switch (search_filter.Field.ToUpper())
					{
						// NUMBER and LONGNUMBER both produce the same record number clause.
						case "NUMBER":
							search.AddRecordNumberClause(search_filter.Value);
							break;
						case "LONGNUMBER":
							search.AddRecordNumberClause(search_filter.Value);
							break;
						case "BARCODE":
							// The second argument is false for BARCODE and true for
							// INTERNALBARCODE; this is the only difference between the two cases.
							search.AddBarcodeClause(search_filter.Value, false);
							break;
						case "INTERNALBARCODE":
							search.AddBarcodeClause(search_filter.Value, true);
							break;
						case "EXTERNALID":
							search.AddExternalIDClause(search_filter.Value, search_filter.Value);
							break;
						case "URI":
							search.AddUrisClause(search_filter.Value);
							break;
						case "DATECREATED":
							// The same date is passed as both bounds of the range, so the clause
							// covers that single date as converted from the string.
							var dt_created = StringConverter.ConvertToDate(search_filter.Value);
							search.AddDateCreatedClause(dt_created, dt_created);
							break;
						case "DATECLOSED":
							// A value of "blank" in any case and with surrounding spaces, such as
							// " Blank ", skips date parsing and passes `DateTime.MinValue` as both
							// bounds.
							if (search_filter.Value.Trim().ToUpperInvariant() == "BLANK")
							{
								search.AddDateClosedClause(DateTime.MinValue, DateTime.MinValue);
								break;
							}

							var dt_closed = StringConverter.ConvertToDate(search_filter.Value);
							search.AddDateClosedClause(dt_closed, dt_closed);
							break;
                        case "TITLE":
                            // fix for 1504 - escape , and \ characters in search value
                            var new_title_val = Regex.Replace(search_filter.Value, "([\",\\\\])", @"\$1");
                            search.AddTitleWordClause(new_title_val);

                            // ContainsWords relies on the SDK word clause alone. Every other
                            // operator adds a client-side title test, but only when
                            // `exact_title_matching` is on.
                            if (!search_filter.Operator.Equals("ContainsWords", StringComparison.CurrentCultureIgnoreCase))
                            {
                                if (exact_title_matching)
                                {
                                    title_match_filters.Add(new TitleMatchFilter()
                                    {
                                        LogicalOperator = search_filter.LogicalOperator,
                                        Predicate = (title) => TextMatchFound(search_filter.Operator, title, search_filter.Value)
                                    });
                                }
                            }
                            break;
					#endregion

					#region Handle user-defined tags
						default:
						{
							// Any other field name must be a user-defined field in the database.
							// An unknown name stops the whole search with false and leaves
							// `search_results` null.
							var userfield_def = _database.GetFieldDefinition(search_filter.Field);
							if (userfield_def == null)
							{
								_debugLog.LogWarnNormalMessage("Invalid record search field detected - " + search_filter.Field);

								error_message = "Invalid record search field detected - " + search_filter.Field;
								return false;
							}

							var new_val = search_filter.Value;

							// For location-object user fields, the value is parsed as a location
							// string and the clause receives the location uri as text instead of
							// the raw value.
							if (userfield_def.Format == ufUserFieldFormats.ufObject
								&& userfield_def.ObjectType == btyBaseObjectTypes.btyLocation)
							{
								string location_name;
								int location_uri;

								CommonFunctions.GetInfoFromLocationString(search_filter.Value, out location_name, out location_uri);

								new_val = location_uri.ToString();
							}

							search.AddUserFieldClause(userfield_def, new_val);
							break;
						}
					#endregion
					}

					// And() or Or() is called only after the second and later clauses. The first
					// filter's `LogicalOperator` never reaches the SDK query, though it still
					// feeds the title post-filter. Any other `LogicalOperators` value adds no
					// operator call.
					if (i > 0)
					{
						switch (search_filter.LogicalOperator)
						{
							case LogicalOperators.And:
								_debugLog.LogInfoNormalMessage("Adding 'And' operator");
								search.And();
								break;
							case LogicalOperators.Or:
								_debugLog.LogInfoNormalMessage("Adding 'Or' operator");
								search.Or();
								break;
						}
					}
				}

				_debugLog.LogInfoNormalMessage("Iterating search results");

				// Results are pulled with GetNext until it returns null or `max_results` records
				// have been accepted. Skipped records do not count toward the cap. A `max_results`
				// of zero or less returns an empty list and true.
				var search_record = search.GetNext();
				search_results = new List<Record>();

				int total_record_count = 0;
				int skipped_record_count = 0;

				while ((search_record != null) && (search_results.Count < max_results))
				{
                    bool record_matched = true;
					total_record_count++;

                    // `record_matched` starts true and each filter is folded in order: And can
                    // only narrow it, Or can only widen it. Example: a single And filter with
                    // Equals "Report" against title "Report 2020" gives true & false = false, so
                    // the record is skipped. An Or filter seen while the value is still true
                    // leaves it true.
                    if (exact_title_matching && title_match_filters.Any())
                    {
                        foreach (var title_filter in title_match_filters)
                        {
                            switch (title_filter.LogicalOperator)
                            {
                                case LogicalOperators.And:
                                    record_matched &= title_filter.Predicate(search_record.Title);
                                    break;
                                case LogicalOperators.Or:
                                    record_matched |= title_filter.Predicate(search_record.Title);
                                    break;
                            }
                        }
                    }

                    if (record_matched)
                    {
						search_results.Add(search_record);
					}
                    else
                    {
						skipped_record_count++;
					}

					search_record = search.GetNext();
				}

				_debugLog.LogInfoNormalMessage(string.Format("Iterated {0} search results, {1} were skipped", total_record_count, skipped_record_count));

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
        /// Only the operator "Contains", compared case-insensitively, uses a substring test. Every
        /// other operator that reaches here falls through to whole-title, case-insensitive
        /// equality. ContainsWords never arrives, because it is filtered out before a predicate is
        /// built.
        /// </summary>
        private bool TextMatchFound(string match_type, string search_text, string search_string)
        {
            // FilterTitleWords was used in place of FilterComparison to allow trimm to use indexes 
            // with wildcard searches, therefore not all words will be a match
            if (match_type.Equals("Contains", StringComparison.CurrentCultureIgnoreCase))
            {
                return CommonFunctions.Contains(search_text, search_string, StringComparison.CurrentCultureIgnoreCase);
            }
            else
            {
                return search_text.Equals(search_string, StringComparison.CurrentCultureIgnoreCase);
            }
        }

		/// <summary>
		/// Returns the queued messages and then clears the queue, so each message is handed out
		/// once; returns null when no logger exists.
		/// </summary>
		public MessageInfo[] GetQueuedLogMessages()
		{
			MessageInfo[] queued_log_messages = null;
			if (_debugLog != null)
			{
				queued_log_messages = _debugLog.GetLogMessages();
				_debugLog.ClearLogMessages();
			}

			return queued_log_messages;
		}

		#region Implementation of IDisposable

		/// <summary>
		/// `_isDisposed` makes later calls do nothing. `Disconnect` runs only on the `disposing`
		/// path, so a call with false just marks the object disposed.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!_isDisposed)
			{
				if (disposing)
				{
					Disconnect();
				}
				_isDisposed = true;
			}
		}

		public void Dispose()
		{
			Dispose(true);
		}

		#endregion

		#region IRecordsManagerClient implementation
		/// <summary>
		/// Shows top-level classifications filtered for record creation. A non-empty record type
		/// name narrows the purpose filter to that type, looked up among types creatable by the
		/// user. A null or empty name passes null.
		/// </summary>
		public IClassificationInfo BrowseClassifications(IntPtr parent_handle, string record_type_name)
		{
			try
			{
				var classifications = (IClassifications)_database.MakeClassifications();
				RecordType record_type = null;

                if (!String.IsNullOrEmpty(record_type_name))
				{
					_debugLog.LogInfoNormalMessage("Lookup up record type '" + record_type_name + "' to apply for purpose filter");
					record_type = GetRecordType(record_type_name, rfRecordTypeFilter.rfAllForCreate);
                }

				classifications.SetPurposeFilter(cpClassificationPurpose.cpForRecordCreation, record_type);

				classifications.SelectTopLevels();
				// `IntPtr.ToInt32` throws `OverflowException` when the handle value does not fit
				// in 32 bits; here, as in every Browse method, the catch turns that into a null
				// result.
				var classification = classifications.ChooseOneUI(parent_handle.ToInt32());
				return ClassificationInfo.FromClassification(classification);
			}
			catch (Exception ex)
			{
				_debugLog.LogException(ex);
				return null;
			}
		}

		/// <summary>
		/// Lists every record in the containers tray and lets the user pick one in a dialog.
		/// </summary>
		public IRecordInfo BrowseContainers(IntPtr parent_handle)
		{
			try
			{
			    var search = _database.NewRecordSearch();
			    search.AddTrayClause(ttTrayType.ttContainers);
			    var records = search.GetRecords();
			    var record = records.ChooseOneUI(parent_handle.ToInt32());
			    return RecordInfo.FromRecord(record);
			}
			catch (Exception ex)
			{
                _debugLog.LogException(ex);
			    return null;
			}
		}

		/// <summary>
		/// Two dialogs in sequence: the user first picks from all classifications selected for
		/// record selection, then picks a record filed under that classification.
		/// </summary>
		public IRecordInfo BrowseContainersByClassification(IntPtr parent_handle)
		{
			try
			{
				// Tell Trim what purpose we want
				var classifications = (IClassifications)_database.MakeClassifications();
				classifications.SetPurposeFilter(cpClassificationPurpose.cpRecordSelection, null);

				//Give the user all the classifications to start with
				classifications.SelectAll();
				var classification = classifications.ChooseOneUI(parent_handle.ToInt32());
				// Records filed under the chosen classification are searched, and the user picks
				// the container from those results.
				var search = _database.NewRecordSearch();
				search.AddClassificationClause(classification);
				var record = search.GetRecords().ChooseOneUI(parent_handle.ToInt32());

				return RecordInfo.FromRecord(record);
			}
			catch (Exception ex)
			{
                _debugLog.LogException(ex);
				return null;
			}
		}

        /// <summary>
        /// A null or empty name starts a fresh containers-tray search; otherwise the saved search
        /// of that name is loaded. The user can edit the query first, and results are shown only
        /// when the query dialog returns true; otherwise null is returned.
        /// </summary>
        public IRecordInfo BrowseContainersByQuery(string saved_search_name, IntPtr parent_handle)
        {
            try
            {
                RecordSearch search = null;

                if (string.IsNullOrEmpty(saved_search_name))
                {
                    search = _database.NewRecordSearch();
                    search.AddTrayClause(ttTrayType.ttContainers);
                }
                else
                {
                    search = _database.GetRecordSearch(saved_search_name);
                }

                var search_dialog = search.EditQueryUI(parent_handle.ToInt32());

                if (search_dialog == true)
                {
                    var records = search.GetRecords();
                    var record = records.ChooseOneUI(parent_handle.ToInt32());
                    return RecordInfo.FromRecord(record);
                }

                return null;
            }
            catch (Exception ex)
            {
                _debugLog.LogException(ex);
                return null;
            }
        }

        /// <summary>
        /// Same flow as `BrowseContainersByQuery`, but a fresh search starts from the documents
        /// tray instead of containers.
        /// </summary>
        public IRecordInfo BrowseRecordsByQuery(string saved_search_name, IntPtr parent_handle)
        {
            try
            {
                RecordSearch search = null;

                if (string.IsNullOrEmpty(saved_search_name))
                {
                    search = _database.NewRecordSearch();
                    search.AddTrayClause(ttTrayType.ttDocuments);
                }
                else
                {
                    search = _database.GetRecordSearch(saved_search_name);
                }

                var search_dialog = search.EditQueryUI(parent_handle.ToInt32());

                if (search_dialog == true)
                {
                    var records = search.GetRecords();
                    var record = records.ChooseOneUI(parent_handle.ToInt32());
                    return RecordInfo.FromRecord(record);
                }

                return null;
            }
            catch (Exception ex)
            {
                _debugLog.LogException(ex);
                return null;
            }
        }

		/// <summary>
		/// Selects all action definitions and lets the user pick one.
		/// </summary>
		public IActionInfo BrowseActions(IntPtr parent_handle)
		{
			try
			{
				var actiondefs = _database.MakeActionDefs();
				actiondefs.SelectAll();
				var action = actiondefs.ChooseOneUI(parent_handle.ToInt32());
				return ActionInfo.FromActionDef(action);
			}
			catch (Exception ex)
			{
				_debugLog.LogException(ex);
				return null;
			}
		}

        /// <summary>
        /// `InitialSelection` decides what the dialog starts with. Values other than `SelectAll`
        /// and `SelectFavourites` leave the collection unselected before the status filter and
        /// dialog.
        /// </summary>
        public ILocationInfo BrowseLocations(LocationDialogOptions dialog_options, IntPtr parent_handle)
        {
            try
            {
                var locations = _database.MakeLocations();

                _debugLog.LogInfoDetailMessage(string.Format("Active={0}", dialog_options.ShowActiveLocations));
                _debugLog.LogInfoDetailMessage(string.Format("Inactive={0}", dialog_options.ShowInactiveLocations));
                _debugLog.LogInfoDetailMessage(string.Format("Internal={0}", dialog_options.ShowInternalLocations));
                _debugLog.LogInfoDetailMessage(string.Format("External={0}", dialog_options.ShowExternalLocations));

                switch (dialog_options.InitialSelection)
                {
                    case LocationSelections.SelectAll:
                        // Note, we don't set the favourites flag since otherwise TRIM will only show favourites in the dialog
                        locations.SelectAll();
                        break;
                    case LocationSelections.SelectFavourites:
                        // Note, we don't set the favourites flag since otherwise TRIM will only show favourites in the dialog
                        locations.SelectFavorites();
                        break;
                }

                _debugLog.LogInfoNormalMessage("Setting Location status filter for SDK version " + _database.SdkVersion.ToString());

                // The status filter is called on the collection directly for SDK version 71.0 and
                // later. Below that, for example 70.0, it goes through the `ILocations` interface
                // cast instead, with the same four flags and a trailing true.
                if (_database.SdkVersion >= 71.0)
                {
                    locations.SetStatusFilter(dialog_options.ShowActiveLocations, dialog_options.ShowInactiveLocations, dialog_options.ShowInternalLocations, dialog_options.ShowExternalLocations, true);
                }
                else
                {
                    ((ILocations)locations).SetStatusFilter(dialog_options.ShowActiveLocations, dialog_options.ShowInactiveLocations, dialog_options.ShowInternalLocations, dialog_options.ShowExternalLocations, true);
                }

                var selected_location = locations.ChooseOneUI(parent_handle.ToInt32());

                return LocationInfo.FromLocation(selected_location);
            }
            catch (Exception ex)
            {
                _debugLog.LogException(ex);
                return null;
            }
        }

	    /// <summary>
	    /// Works like `BrowseLocations`, but first restricts locations to workflow assignees. It
	    /// calls `SetStatusFilter` directly with no SDK version check.
	    /// </summary>
	    public ILocationInfo BrowseResponsibleLocations(LocationDialogOptions dialog_options, IntPtr parent_handle)
	    {
	        try
	        {
	            var locations = _database.MakeLocations();

                _debugLog.LogInfoNormalMessage("Setting Location purpose filter to WorkflowAssignee");
	            locations.SetPurposeFilter(ptLocationPurpose.ptWorkflowAssignee, null);

                switch (dialog_options.InitialSelection)
                {
                    case LocationSelections.SelectAll:
                        // Note, we don't set the favourites flag since otherwise TRIM will only show favourites in the dialog
                        locations.SelectAll();
                        break;
                    case LocationSelections.SelectFavourites:
                        // Note, we don't set the favourites flag since otherwise TRIM will only show favourites in the dialog
                        locations.SelectFavorites();
                        break;
                }

                locations.SetStatusFilter(dialog_options.ShowActiveLocations, dialog_options.ShowInactiveLocations, dialog_options.ShowInternalLocations, dialog_options.ShowExternalLocations, true);

                var selected_location = locations.ChooseOneUI(parent_handle.ToInt32());

                return LocationInfo.FromLocation(selected_location);
	        }
	        catch (Exception ex)
	        {
	            _debugLog.LogException(ex);
	            return null;
	        }
	    }

        /// <summary>
        /// The collection holds lookup sets despite the variable name; no Select call precedes the
        /// dialog.
        /// </summary>
        public ILookupSetInfo BrowseLookupSets(IntPtr parent_handle)
        {
            try
            {
                var locations = _database.MakeLookupSets();
                return LookupSetInfo.FromLookupSet(locations.ChooseOneUI(parent_handle.ToInt32()));
            }
            catch (Exception ex)
            {
                _debugLog.LogException(ex);
                return null;
            }
        }

		/// <summary>
		/// `ContainerTypes` selects folder types creatable as electronic; every other filter value
		/// falls to electronic types for creation.
		/// </summary>
		public IRecordTypeInfo BrowseRecordTypes(RecordTypeFilters filter, IntPtr parent_handle)
		{
			try
			{
				var recordtypes = _database.MakeRecordTypes();
				switch (filter)
				{
					case RecordTypeFilters.ContainerTypes:
						recordtypes.SetFilter(rfRecordTypeFilter.rfFolderToCreateElectronic);
						break;
					default:
						recordtypes.SetFilter(rfRecordTypeFilter.rfElectronicForCreate);
						break;
				}
				recordtypes.SelectAll();
				var recordtype = recordtypes.ChooseOneUI(parent_handle.ToInt32());
				return RecordTypeInfo.FromRecordType(recordtype);
			}
			catch (Exception ex)
			{
				_debugLog.LogException(ex);
				return null;
			}
		}

		/// <summary>
		/// Opens the retention schedule dialog directly on a new schedules collection with no
		/// selection call.
		/// </summary>
		public IScheduleInfo BrowseRetentionSchedules(IntPtr parent_handle)
		{
			try
			{
				var schedules = _database.MakeSchedules();
				return ScheduleInfo.FromSchedule(schedules.ChooseOneUI(parent_handle.ToInt32()));
			}
			catch (Exception ex)
			{
				_debugLog.LogException(ex);
				return null;
			}
		}

		/// <summary>
		/// Multi-select dialog over all caveats. A null or empty selection yields an empty array,
		/// so null is returned only when an exception occurs. Items are read by zero-based index.
		/// </summary>
		public ISecurityCaveatInfo[] BrowseSecurityCaveats(IntPtr parent_handle)
		{
			try
			{
				var securitycaveats = _database.MakeSecurityCaveats();
				securitycaveats.SelectAll();
				var selectedcaveats = securitycaveats.ChooseManyUI(parent_handle.ToInt32());
				var caveats = new List<ISecurityCaveatInfo>();

				if (selectedcaveats != null && selectedcaveats.Count > 0)
				{
					for (int i = 0; i < selectedcaveats.Count; i++)
					{
						_debugLog.LogInfoDetailMessage("Parsing SecurityCaveat item");
						caveats.Add(SecurityCaveatInfo.FromSecurityCaveat(selectedcaveats.Item(i)));
					}
				}
				return caveats.ToArray();
			}
			catch (Exception ex)
			{
				_debugLog.LogException(ex);
				return null;
			}
		}

		/// <summary>
		/// Selects all security levels and lets the user pick one.
		/// </summary>
		public ISecurityLevelInfo BrowseSecurityLevels(IntPtr parent_handle)
		{
			try
			{
				var securitylevels = _database.MakeSecurityLevels();
				securitylevels.SelectAll();
				var securitylevel = securitylevels.ChooseOneUI(parent_handle.ToInt32());
				return SecurityLevelInfo.FromSecurityLevel(securitylevel);
			}
			catch (Exception ex)
			{
				_debugLog.LogException(ex);
				return null;
			}
		}

		/// <summary>
		/// Opens the workflow template dialog on a new collection with no selection call.
		/// </summary>
		public IWorkflowTemplateInfo BrowseWorkflowTemplates(IntPtr parent_handle)
		{
			try
			{
				return WorkflowTemplateInfo.FromWorkflowTemplate(_database.MakeWorkflowTemplates().ChooseOneUI(parent_handle.ToInt32()));
			}
			catch (Exception ex)
			{
				_debugLog.LogException(ex);
				return null;
			}
		}

		/// <summary>
		/// Looks up a template by name without any dialog; exceptions are logged and give null.
		/// </summary>
		public IWorkflowTemplateInfo GetWorkflowTemplate(string template_name)
		{
			try
			{
				return WorkflowTemplateInfo.FromWorkflowTemplate(_database.GetWorkflowTemplate(template_name));
			}
			catch (Exception ex)
			{
				_debugLog.LogException(ex);
				return null;
			}
		}  

	    /// <summary>
	    /// Looks up a location by name without a dialog; `GetLocationByUri` below does the same by
	    /// uri.
	    /// </summary>
	    public ILocationInfo GetLocation(string location_name)
	    {
	        try
	        {
	            return LocationInfo.FromLocation(_database.GetLocation(location_name));
	        }
	        catch (Exception ex)
	        {
	            _debugLog.LogException(ex);
	            return null;
	        }
	    }

	    public ILocationInfo GetLocationByUri(int location_uri)
	    {
	        try
	        {
	            return LocationInfo.FromLocation(_database.GetLocation(location_uri));
	        }
	        catch (Exception ex)
	        {
	            _debugLog.LogException(ex);
	            return null;
	        }
	    }

        /// <summary>
        /// Lists the documents tray. A non-empty file type string is passed unchanged to
        /// `FilterFileTypes`; null or empty leaves file types unfiltered.
        /// </summary>
        public RecordInfo BrowseRecords(string filter_file_types, IntPtr parent_handle)
        {
            try
            {
                var search = _database.NewRecordSearch();
                search.AddTrayClause(ttTrayType.ttDocuments);

                if (!string.IsNullOrEmpty(filter_file_types))
                {
                    search.FilterFileTypes(filter_file_types);
                }

                var records = search.GetRecords();
                var record = records.ChooseOneUI(parent_handle.ToInt32());
                return RecordInfo.FromRecord(record);
            }
            catch (Exception ex)
            {
                _debugLog.LogException(ex);
                return null;
            }
        }

        /// <summary>
        /// Unlike the other Browse methods, failures come back as an error result carrying the
        /// exception rather than null. The SDK container dialog is called with an empty string and
        /// null as its extra arguments.
        /// </summary>
        public ClientResult<RecordInfo> BrowseContainerRecordUI(IntPtr parent_handle)
        {
            try
            {
                var result = _database.GetContainerRecordUI(parent_handle.ToInt32(), "", null);
                return ClientResult.Success(RecordInfo.FromRecord(result));
            }
            catch (Exception ex)
            {
                _debugLog.LogException(ex);
                return ClientResult.Error<RecordInfo>(ex);
            }
        }

        /// <summary>
        /// SDK version 82 and later browse lookup items through the newer interop assembly; older
        /// versions use the lookup set's own item collection. Exceptions from either path are
        /// logged here and give null.
        /// </summary>
        public string BrowseLookupSetItems(string lookup_set_name, IntPtr parent_handle)
        {
            try
            {
                if (_database.SdkVersion >= 82)
                {
                    return BrowseLookupSetItemsNew(lookup_set_name, parent_handle);
                }

                return BrowseLookupSetItemsOld(lookup_set_name, parent_handle);
            }
            catch (Exception e)
            {
                _debugLog.LogException(e);
                return null;
            }
        }

        private string BrowseLookupSetItemsOld(string lookup_set_name, IntPtr parent_handle)
        {
            // The null-conditional returns null instead of throwing when the dialog yields no
            // item.
            return _database.GetLookupSet(lookup_set_name).CdsLookupItems.ChooseOneUI(parent_handle.ToInt32())?.Name;
        }

        private string BrowseLookupSetItemsNew(string lookup_set_name, IntPtr parent_handle)
        {
            // The cast relies on the version check in `BrowseLookupSetItems`, which also catches
            // anything thrown here.
            var database = (Interop.TRIMSDK82.Database)_database;
            var lookup_set = database.GetLookupSet(lookup_set_name);
            var lookup_items = database.MakeLookupItems();
            // Items are found by a search string naming the set. For example, a set named Colours
            // gives "set:Colours", taken from the set object's own Name.
            lookup_items.SearchString = string.Format("set:{0}", lookup_set.Name);
            return lookup_items.ChooseOneUI(parent_handle.ToInt32())?.Name;
        }

        /// <summary>
        /// Opens the saved record search dialog and converts the chosen search.
        /// </summary>
        public IRecordSearchInfo BrowseRecordSearches(IntPtr parent_handle)
        {
            try
            {
                return RecordSearchInfo.FromRecordSearch(_database.MakeRecordSearches().ChooseOneUI(parent_handle.ToInt32()));
            }
            catch (Exception ex)
            {
                _debugLog.LogException(ex);
                return null;
            }
        }

        /// <summary>
        /// Finds the record by uri when one is present, otherwise by number. A missing record gives
        /// Error. If the properties dialog is confirmed, the changes are saved; a false dialog
        /// result gives Cancel, and an exception gives Error with its message.
        /// </summary>
        public DisplayRecordPropertiesForEditResult DisplayRecordPropertiesForEdit(RecordHandle record_handle, IntPtr parent_window_handle)
        {
            try
            {
                Record rec;

                if (record_handle.Uri.HasValue)
                {
                    _debugLog.LogInfoNormalMessage($"Getting record by uri '{record_handle.Uri}'");
                    rec = _database.GetRecord(record_handle.Uri);
                }
                else
                {
                    _debugLog.LogInfoNormalMessage($"Getting record by number '{record_handle.Number}'");
                    rec = _database.GetRecord(record_handle.Number);
                }

                if (rec == null)
                {
                    _debugLog.LogWarnNormalMessage("Could not find record");
                    return new DisplayRecordPropertiesForEditResult(TrimActionResult.Error, "Could not find record.");
                }

                _debugLog.LogInfoNormalMessage("Displaying properties UI");

                if (rec.PropertiesUI(parent_window_handle.ToInt32()))
                {
                    _debugLog.LogInfoNormalMessage("Saving record changes");

                    rec.Save();

                    // Save is checked through `ErrorCode` rather than an exception. Zero means
                    // success; any other code returns Error with the record's error message.
                    if (rec.ErrorCode == 0)
                        return new DisplayRecordPropertiesForEditResult(TrimActionResult.Success);

                    _debugLog.LogWarnSevereMessage($"Save failed - {rec.ErrorMessage} [{rec.ErrorCode}]");
                    return new DisplayRecordPropertiesForEditResult(TrimActionResult.Error, rec.ErrorMessage);
                }
                  
                _debugLog.LogInfoNormalMessage("User cancelled dialog");
                return new DisplayRecordPropertiesForEditResult(TrimActionResult.Cancel);
            }
            catch (Exception ex)
            {
                _debugLog.LogException(ex);
                return new DisplayRecordPropertiesForEditResult(TrimActionResult.Error, ex.Message);
            }
        }
        #endregion
    }
}

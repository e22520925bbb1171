/*
 * Runs searches and pick-list dialogs against a records-management SDK database held in _database,
 * and turns the SDK objects into the connector's info types. The searches take a list of
 * SearchFilter clauses. Each clause's field name is mapped to an SDK clause call, or else resolved
 * as a user-defined field definition, and at most max_results items come back with an error
 * message on failure. Each Browse method builds an SDK collection, narrows it, shows the SDK
 * chooser owned by the given window handle and converts the picked item. Every Browse and Get
 * method catches and logs exceptions; all return null then except BrowseContainerRecordUI, which
 * wraps the error in a ClientResult.
 */
using Client.Core.PropertyBag;
using PriraTor.Connectors.Sdk.Client.Events;
using PriraTor.Connectors.Sdk.Core.BaseTypes;
using PriraTor.Connectors.Shared.Core;
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.Extensions.Logging;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using PriraTor.Connectors.Sdk.Client.Interface;
using PriraTor.Connectors.Sdk.Core.Api;
using PriraTor.Connectors.Sdk.Client.Data;
using System.Windows.Documents;
using PriraTor.Connectors.Sdk.Client.Service;
using Interop;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
    public partial class RecordsManagerClient : IRecordsManagerClient, IDisposable
    {
        /// <summary>
        /// Builds a location query from the filters, runs it, and copies up to max_results matches
        /// into search_results. Returns false with error_message set when a field name is unknown
        /// or the SDK throws; an unknown field leaves search_results null.
        /// </summary>
        private bool SearchForLocations(List<SearchFilter> search_filters, int max_results, out List<Interop.TRIMSDK.Location> search_results, out string error_message)
        {
            // Both outputs are assigned before any return path, as out parameters require; an
            // empty message goes with a true result.
            search_results = null;
            error_message = "";
            try
            {
                Logger.LogInformation("Creating locations search");

                var search = _database.MakeLocations();

                for (int sf = 0; sf < search_filters.Count(); sf++)
                {
                    var filter = search_filters.ElementAt(sf);

                    // The loop never calls an Or combinator for locations, so an Or filter is only
                    // logged and is applied the same way as every other clause.
                    if (filter.LogicalOperator == LogicalOperators.Or)
                    {
                        Logger.LogWarning("Logical operator 'Or' is not supported by the SDK for Location queries, forcing to 'And' instead");
                    }

                    Logger.LogInformation($"Adding clause: Field={filter.Field} Operator={filter.Operator} Value={filter.Value}");

                    // Field names are matched case-insensitively (current-culture ToUpper), so
                    // "emailAddress" and "EMAILADDRESS" both reach the EMAILADDRESS case.
                    var field_name = filter.Field.ToUpper();
                    switch (field_name)                        
                    {
                        case "NAME":
                            search.SelectNamesMatching(filter.Value, true);
                            break;
                        case "IDNUMBER":
                            search.SelectAndIdNumber(filter.Value);
                            break;
                        case "LOGINNAME":
                            search.SelectAndLogin(filter.Value);
                            break;
                        case "EMAILADDRESS":
                            search.SelectAndEmailAddress(filter.Value);
                            break;
                        case "URI":
                            search.SelectByUris(filter.Value);
                            break;
                        default:
                            // Any other name is looked up as a user-defined field using the
                            // original, un-uppercased name. An unknown name stops the whole search
                            // with false before Start runs, so no partial results are returned.
                            var field_def = _database.GetFieldDefinition(filter.Field);
                            if (field_def == null)
                            {
                                Logger.LogWarning($"Invalid location search field detected - {filter.Field}");
                                error_message = $"Invalid location search field detected - {filter.Field}";
                                return false;
                            }

                            String search_string = filter.Value;
                            // A user field that holds a Location object is searched by the
                            // location's URI, not its text: GetInfoFromLocationString parses the
                            // filter value and only the URI is kept, as a decimal string.
                            if(field_def.Format == Interop.TRIMSDK.ufUserFieldFormats.ufObject && field_def.ObjectType == Interop.TRIMSDK.btyBaseObjectTypes.btyLocation)
                            {
                                CommonFunctions.GetInfoFromLocationString(filter.Value, out string location_name, out int location_uri);
                                search_string = location_uri.ToString();
                            }

                            search.SelectAndUserField(field_def, search_string);
                            break;
                    }

                }

                Logger.LogInformation("Starting location search");
                // The query only runs here, after every clause has been added; Count and Item are
                // read after it.
                search.Start();
                Logger.LogInformation($"Count = {search.Count}");

                search_results = new List<Interop.TRIMSDK.Location>();

                // Copies matches in the SDK's order until either the SDK count or max_results is
                // reached; for example Count = 250 with max_results = 100 gives the first 100. A
                // max_results of zero or less returns an empty list with true.
                for (int i = 0; i < search.Count && search_results.Count < max_results; i++)
                {
                    var result = search.Item(i);

                    search_results.Add(result);
                }

                return true;

            }
            catch (Exception e)
            {
                // Any SDK or parsing failure becomes a false return carrying only the exception
                // message; the full exception goes to the log.
                Logger.LogWarning(e, e.ToString());
                error_message = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Public entry point: runs the record search with exact title matching turned off, so
        /// TITLE filters only add the word clause, then converts each SDK record through
        /// RecordInfo.FromRecord. On failure search_results is null and error_message comes from
        /// the private overload.
        /// </summary>
        public bool SearchForRecords(IEnumerable<string> record_type_filters, List<SearchFilter> search_filters, int max_results, out List<IRecordInfo> search_results, out string error_message)
        {
            if(SearchForRecords(record_type_filters, search_filters, max_results, false, out List<Interop.TRIMSDK.Record> results, out error_message))
            {
                search_results = results.Select(record => RecordInfo.FromRecord(record)).Cast<IRecordInfo>().ToList();
                return true;
            }
            search_results = null;
            return false;
        }

        /// <summary>
        /// Builds a record query from the filters, joining clauses with And or Or as it goes, then
        /// walks the results with GetNext. When exact_title_matching is true, TITLE filters other
        /// than ContainsWords are also checked in memory against each result's title, and records
        /// that fail are dropped without counting toward max_results.
        /// </summary>
        private bool SearchForRecords(IEnumerable<string> record_type_filters, List<SearchFilter> search_filters, int max_results, bool exact_title_matching, out List<Interop.TRIMSDK.Record> search_results, out string error_message)
        {
            search_results = null;
            error_message = "";
            try
            {
                Logger.LogInformation("Creating record search");

                var search = _database.NewRecordSearch();

                // Resets the record type filter before the requested types are added; with null or
                // no type names nothing is added after the reset.
                search.FilterClear(Interop.TRIMSDK.sfSearchFilterTypes.sfRecordType);
                if (record_type_filters != null && record_type_filters.Any())
                {
                    foreach (var type_filter in record_type_filters)
                    {
                        Logger.LogInformation($"Setting record type filter = {type_filter}");
                        // Each name is resolved through GetRecordType with rfAll, unlike
                        // BrowseClassifications, which uses rfAllForCreate.
                        search.FilterRecordType(GetRecordType(type_filter, Interop.TRIMSDK.rfRecordTypeFilter.rfAll), true);
                    }
                }

                // In-memory title predicates, filled only when exact_title_matching is set and
                // applied while the results are iterated.
                var title_checks = new List<TitleMatchFilter>();

                for (int sf = 0; sf < search_filters.Count(); sf++)
                {
                    var filter = search_filters.ElementAt(sf);

                    Logger.LogInformation($"Adding clause: Field={filter.Field} Operator={filter.Operator} Value={filter.Value}");
                    var field_name = filter.Field.ToUpper();
                    switch (field_name)
                    {
                        // NUMBER and LONGNUMBER both map to the same record number clause.
                        case "NUMBER":
                            search.AddRecordNumberClause(filter.Value);
                            break;
                        case "LONGNUMBER":
                            search.AddRecordNumberClause(filter.Value);
                            break;
                        // BARCODE and INTERNALBARCODE differ only in the bool passed to the
                        // barcode clause: false for the first, true for the second.
                        case "BARCODE":
                            search.AddBarcodeClause(filter.Value, false);
                            break;
                        case "INTERNALBARCODE":
                            search.AddBarcodeClause(filter.Value, true);
                            break;
                        case "EXTERNALID":
                            // The same value is passed for both arguments of the external ID
                            // clause.
                            search.AddExternalIDClause(filter.Value, filter.Value);
                            break;
                        case "URI":
                            search.AddUrisClause(filter.Value);
                            break;
                        case "CONTAINER":
                            // Container filters resolve the value to a record through GetRecord
                            // before the clause is added; CONTAINEREX uses the alternate
                            // contained-within clause with its flag set true.
                            var container = GetRecord(filter.Value);
                            search.AddContainedWithinClause(container);
                            break;
                        case "CONTAINEREX":
                            var container_ex = GetRecord(filter.Value);
                            search.AddContainedWithinAltClause(container_ex, true);
                            break;
                        case "DATECREATED":
                            // The parsed date is used as both the lower and the upper bound of the
                            // range.
                            var date_created = StringConverter.ConvertToDate(filter.Value);
                            search.AddDateCreatedClause(date_created, date_created);
                            break;
                        case "DATECLOSED":
                            // The word BLANK, in any case and with surrounding spaces trimmed, is
                            // sent as a DateTime.MinValue range instead of being parsed as a date.
                            if (filter.Value.Trim().ToUpperInvariant() == "BLANK")
                            {
                                search.AddDateClosedClause(DateTime.MinValue, DateTime.MinValue);
                            }
                            else
                            {
                                var date_closed = StringConverter.ConvertToDate(filter.Value);
                                search.AddDateClosedClause(date_closed, date_closed);
                            }
                            break;
                        case "TITLE":
                            // Puts a backslash before each double quote, comma and backslash in
                            // the value before it goes to the title word clause; for example,
                            // Budget "draft", v2 becomes Budget \"draft\"\, v2.
                            var text = Regex.Replace(filter.Value, @"(["",\\])", "\\$1");

                            search.AddTitleWordClause(text);

                            // With exact matching on, every TITLE operator except ContainsWords
                            // also adds a predicate. The word clause finds candidates, and the
                            // predicate then checks the whole title. The lambda captures this
                            // iteration's filter, because filter is declared inside the loop body.
                            if (filter.Operator.Equals("ContainsWords", StringComparison.CurrentCultureIgnoreCase) == false && exact_title_matching)
                            {
                                title_checks.Add(new TitleMatchFilter
                                {
                                    LogicalOperator = filter.LogicalOperator,
                                    Predicate = title => TextMatchFound(filter.Operator, title, filter.Value)
                                });
                            }

                            break;
                        default:
                            // An unknown field name ends the search with false, and the clauses
                            // added so far are discarded with the search object.
                            var field_def = _database.GetFieldDefinition(filter.Field);
                            if(field_def == null)
                            {
                                Logger.LogWarning($"Invalid record search field detected - {filter.Field}");
                                error_message = $"Invalid record search field detected - {filter.Field}";
                                return false;
                            }

                            // Boolean, currency, decimal and number user fields get a range clause
                            // with the value at both ends; every other format gets the
                            // single-value clause.
                            switch (field_def.Format)
                            {
                                case Interop.TRIMSDK.ufUserFieldFormats.ufBoolean:
                                case Interop.TRIMSDK.ufUserFieldFormats.ufCurrency:
                                case Interop.TRIMSDK.ufUserFieldFormats.ufDecimal:
                                case Interop.TRIMSDK.ufUserFieldFormats.ufNumber:
                                    search.AddUserFieldClause(field_def, filter.Value, filter.Value);
                                    break;
                                case Interop.TRIMSDK.ufUserFieldFormats.ufObject:
                                    // Location-valued fields are searched by the URI parsed from
                                    // the location string, as in SearchForLocations; other object
                                    // types pass the raw value.
                                    if (field_def.ObjectType == Interop.TRIMSDK.btyBaseObjectTypes.btyLocation)
                                    {
                                        CommonFunctions.GetInfoFromLocationString(filter.Value, out string location_name, out int location_uri);
                                        search.AddUserFieldClause(field_def, location_uri.ToString());
                                    }
                                    else
                                        search.AddUserFieldClause(field_def, filter.Value);

                                    break;
                                default:
                                    search.AddUserFieldClause(field_def, filter.Value);
                                    break;
                            }
                            break;
                    }

                    // Each And or Or call is made right after the clause it joins, starting with
                    // the second filter. For filters A, B (Or) and C (And) the calls run A, B, Or,
                    // C, And, so the first filter's LogicalOperator is never used.
                    if (sf > 0)
                    {
                        switch (filter.LogicalOperator)
                        {
                            case LogicalOperators.And:
                                Logger.LogInformation("Adding 'And' operator");
                                search.And();
                                break;
                            case LogicalOperators.Or:
                                Logger.LogInformation("Adding 'Or' operator");
                                search.Or();
                                break;
                        }
                    }
                }

                Logger.LogInformation("Iterating search results");
                // Results are pulled one at a time until GetNext returns null. max_results caps
                // only the kept records, so skipped records let iteration run further into the
                // result set.
                var result = search.GetNext();
                search_results = new List<Interop.TRIMSDK.Record>();
                int count = 0;
                int skip = 0;
                while (result != null && search_results.Count < max_results)
                {
                    // The flag starts true; And checks can clear it and Or checks can set it
                    // again. For example, one And check with operator Equals and value "Annual
                    // Report" fails against the title "Annual Report 2020", so that record is
                    // skipped.
                    var @continue = true;

                    count++;

                    if (exact_title_matching && title_checks.Any())
                    {
                        foreach (var title_check in title_checks)
                        {
                            switch (title_check.LogicalOperator)
                            {
                                case LogicalOperators.And:
                                    @continue &= title_check.Predicate(result.Title);
                                    break;
                                case LogicalOperators.Or:
                                    @continue |= title_check.Predicate(result.Title);
                                    break;
                            }
                        }
                    }

                    if(@continue)
                    {
                        search_results.Add(result);
                    }
                    else
                    {
                        skip++;
                    }

                    result = search.GetNext();
                }
                // count includes both kept and skipped records, so count minus skip equals the
                // number returned.
                Logger.LogInformation($"Iterated {count} search results, {skip} were skipped");

                return true;

            }
            catch (Exception e)
            {
                Logger.LogWarning(e, e.ToString());
                error_message = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Decides one exact title check. The operator Contains, in any case, does a
        /// case-insensitive substring test through CommonFunctions.Contains. Every other operator
        /// is treated as a whole-title, case-insensitive equality test, so Equals with "Plan"
        /// matches "PLAN" but not "Plan B".
        /// </summary>
        private bool TextMatchFound(string match_type, string search_text, string search_string)
        {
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
        /// _isDisposed makes disposal run only once; Disconnect runs only when disposing is true,
        /// which is how Dispose() calls it.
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

        /// <summary>
        /// Shows the classification chooser, limited to classifications usable for record creation
        /// and starting from the top levels. When record_type_name is given, the purpose filter is
        /// tied to that record type; otherwise null is passed.
        /// </summary>
        public IClassificationInfo BrowseClassifications(IntPtr parent_handle, string record_type_name)
        {
            try
            {
                var classifications = _database.MakeClassifications();

                Interop.TRIMSDK.RecordType record_type = null;
                if (!string.IsNullOrEmpty(record_type_name))
                {
                    Logger.LogInformation($"Lookup up record type '{record_type_name}' to apply for purpose filter");
                    record_type = GetRecordType(record_type_name, Interop.TRIMSDK.rfRecordTypeFilter.rfAllForCreate);
                }

                classifications.SetPurposeFilter(Interop.TRIMSDK.cpClassificationPurpose.cpForRecordCreation, record_type);
                classifications.SelectTopLevels();
                // Window handles are cast to Int32 for the SDK; in a 64-bit process a handle
                // outside the Int32 range throws OverflowException, which the catch turns into
                // null.
                var result = classifications.ChooseOneUI((Int32)parent_handle);
                return ClassificationInfo.FromClassification(result);
            }
            catch (Exception e)
            {
                Logger.LogWarning(e, e.ToString());
                return null;
            }
        }

        /// <summary>
        /// Lists the records in the containers tray and lets the user pick one, with no query
        /// editor shown first.
        /// </summary>
        public IRecordInfo BrowseContainers(IntPtr parent_handle)
        {
            try
            {
                var search = _database.NewRecordSearch();

                search.AddTrayClause(Interop.TRIMSDK.ttTrayType.ttContainers);

                var results = search.GetRecords();
                var result = results.ChooseOneUI((Int32)parent_handle);
                return RecordInfo.FromRecord(result);
            }
            catch (Exception e)
            {
                Logger.LogWarning(e, e.ToString());
                return null;
            }
        }

        public IRecordInfo BrowseContainersByClassification(IntPtr parent_handle)
        {
            try
            {
                var classifications = _database.MakeClassifications();

                // Every classification is offered, filtered for record selection rather than
                // creation, and no record type is passed.
                classifications.SetPurposeFilter(Interop.TRIMSDK.cpClassificationPurpose.cpRecordSelection, null);
                classifications.SelectAll();
                var classification = classifications.ChooseOneUI((Int32)parent_handle);
                // Records filed under the chosen classification are searched, and the user picks
                // the container from those results.
                var search = _database.NewRecordSearch();
                search.AddClassificationClause(classification);
                var result = search.GetRecords().ChooseOneUI((Int32)parent_handle);
                return RecordInfo.FromRecord(result);
            }
            catch (Exception e)
            {
                Logger.LogWarning(e, e.ToString());
                return null;
            }
        }

        /// <summary>
        /// With no saved search name the editor opens on a new query over the containers tray;
        /// otherwise the named saved search is loaded. If EditQueryUI returns false, null is
        /// returned and no chooser is shown.
        /// </summary>
        public IRecordInfo BrowseContainersByQuery(string saved_search_name, IntPtr parent_handle)
        {
            try
            {
                Interop.TRIMSDK.RecordSearch search = null;

                if (string.IsNullOrEmpty(saved_search_name))
                {
                    search = _database.NewRecordSearch();
                    search.AddTrayClause(Interop.TRIMSDK.ttTrayType.ttContainers);
                }
                else
                {
                    search = _database.GetRecordSearch(saved_search_name);
                }

                var query_completed = search.EditQueryUI((Int32)parent_handle);

                if (query_completed)
                {
                    var results = search.GetRecords();
                    var result = results.ChooseOneUI((Int32)parent_handle);
                    return RecordInfo.FromRecord(result);
                }

                return null;
            }
            catch (Exception e)
            {
                Logger.LogWarning(e, e.ToString());
                return null;
            }
        }

        /// <summary>
        /// Follows the same flow as BrowseContainersByQuery, but a new query starts from the
        /// documents tray instead of containers.
        /// </summary>
        public IRecordInfo BrowseRecordsByQuery(string saved_search_name, IntPtr parent_handle)
        {
            try
            {
                Interop.TRIMSDK.RecordSearch search = null;

                if (string.IsNullOrEmpty(saved_search_name))
                {
                    search = _database.NewRecordSearch();
                    search.AddTrayClause(Interop.TRIMSDK.ttTrayType.ttDocuments);
                }
                else
                {
                    search = _database.GetRecordSearch(saved_search_name);
                }

                var query_completed = search.EditQueryUI((Int32)parent_handle);

                if (query_completed)
                {
                    var results = search.GetRecords();
                    var result = results.ChooseOneUI((Int32)parent_handle);
                    return RecordInfo.FromRecord(result);
                }

                return null;
            }
            catch (Exception e)
            {
                Logger.LogWarning(e, e.ToString());
                return null;
            }
        }

        public IActionInfo BrowseActions(IntPtr parent_handle)
        {
            try
            {
                // Every action definition is offered in the chooser.
                var actions = _database.MakeActionDefs();
                actions.SelectAll();
                return ActionInfo.FromActionDef(actions.ChooseOneUI((Int32)parent_handle));
            }
            catch (Exception e)
            {
                Logger.LogWarning(e, e.ToString());
                return null;
            }
        }

        /// <summary>
        /// Shows the location chooser. dialog_options picks the initial selection and which of the
        /// active, inactive, internal and external locations are shown.
        /// </summary>
        public ILocationInfo BrowseLocations(LocationDialogOptions dialog_options, IntPtr parent_handle)
        {
            try
            {
                var locations = _database.MakeLocations();

                Logger.LogDebug($"Active={dialog_options.ShowActiveLocations}");
                Logger.LogDebug($"Inactive={dialog_options.ShowInactiveLocations}");
                Logger.LogDebug($"Internal={dialog_options.ShowInternalLocations}");
                Logger.LogDebug($"External={dialog_options.ShowExternalLocations}");

                /* IXVEVO TRIM SDK:
                 * Namespace: TRIMSDK ref: Interop.TRIMSDK.dll
                 * ILocations interface:
                 * SelectXXX functions:
                 * SelectAll()
                 * SelectFavorites()             
                 * SetStatusFilter()
                 */

                switch (dialog_options.InitialSelection)
                {
                    // An InitialSelection that matches neither case gets no Select call before the
                    // status filter is set.
                    case LocationSelections.SelectAll:
                        locations.SelectAll();
                        break;
                    case LocationSelections.SelectFavourites:
                        locations.SelectFavorites();
                        break;
                }

                if (_database.SdkVersion < 71)
                {
                    Logger.LogInformation($"Setting Location status filter for SDK version {_database.SdkVersion}");
                    locations.SetStatusFilter(dialog_options.ShowActiveLocations,
                        dialog_options.ShowInactiveLocations,
                        dialog_options.ShowInternalLocations,
                        dialog_options.ShowExternalLocations, true);
                }
                else
                {
                    Logger.LogInformation($"Setting Location status filter for SDK version {_database.SdkVersion}");
                    locations.SetStatusFilter(dialog_options.ShowActiveLocations,
                        dialog_options.ShowInactiveLocations,
                        dialog_options.ShowInternalLocations,
                        dialog_options.ShowExternalLocations, true);
                }

                var result = locations.ChooseOneUI((Int32)parent_handle);
                return LocationInfo.FromLocation(result);
            }
            catch (Exception e)
            {
                Logger.LogWarning(e, e.ToString());
                return null;
            }
        }

        public ILocationInfo BrowseResponsibleLocations(LocationDialogOptions dialog_options, IntPtr parent_handle)
        {
            try
            {
                var locations = _database.MakeLocations();

                Logger.LogInformation($"Setting Location purpose filter to WorkflowAssignee");
                // Restricts the chooser to locations that can be workflow assignees; the selection
                // and status filter then follow BrowseLocations.
                locations.SetPurposeFilter(Interop.TRIMSDK.ptLocationPurpose.ptWorkflowAssignee, null);



                switch (dialog_options.InitialSelection)
                {
                    case LocationSelections.SelectAll:
                        locations.SelectAll();
                        break;
                    case LocationSelections.SelectFavourites:
                        locations.SelectFavorites();
                        break;
                }

                locations.SetStatusFilter(dialog_options.ShowActiveLocations,
                    dialog_options.ShowInactiveLocations,
                    dialog_options.ShowInternalLocations,
                    dialog_options.ShowExternalLocations, true);

                var result = locations.ChooseOneUI((Int32)parent_handle);
                return LocationInfo.FromLocation(result);
            }
            catch (Exception e)
            {
                Logger.LogWarning(e, e.ToString());
                return null;
            }
        }

        public ILookupSetInfo BrowseLookupSets(IntPtr parent_handle)
        {
            try
            {
                // Lookup sets are shown with no Select or filter call, as are schedules and
                // workflow templates below.
                var lookup_sets = _database.MakeLookupSets();
                var result = lookup_sets.ChooseOneUI((Int32)parent_handle);
                return LookupSetInfo.FromLookupSet(result);
            }
            catch (Exception e)
            {
                Logger.LogWarning(e, e.ToString());
                return null;
            }
        }

        public IRecordTypeInfo BrowseRecordTypes(RecordTypeFilters filter, IntPtr parent_handle)
        {
            try
            {
                var record_types = _database.MakeRecordTypes();

                // DocumentTypes and any unlisted filter value both use the electronic-for-create
                // filter; ContainerTypes uses the folder filter.
                switch (filter)
                {
                    case RecordTypeFilters.DocumentTypes:
                    default:
                        record_types.SetFilter(Interop.TRIMSDK.rfRecordTypeFilter.rfElectronicForCreate);
                        break;
                    case RecordTypeFilters.ContainerTypes:
                        record_types.SetFilter(Interop.TRIMSDK.rfRecordTypeFilter.rfFolderToCreateElectronic);
                        break;
                }


                record_types.SelectAll();
                var result = record_types.ChooseOneUI((Int32)parent_handle);
                return RecordTypeInfo.FromRecordType(result);
            }
            catch (Exception e)
            {
                Logger.LogWarning(e, e.ToString());
                return null;
            }
        }

        public IScheduleInfo BrowseRetentionSchedules(IntPtr parent_handle)
        {
            try
            {
                var schedules = _database.MakeSchedules();
                var result = schedules.ChooseOneUI((Int32)parent_handle);
                return ScheduleInfo.FromSchedule(result);
            }
            catch (Exception e)
            {
                Logger.LogWarning(e, e.ToString());
                return null;
            }
        }

        public ISecurityCaveatInfo[] BrowseSecurityCaveats(IntPtr parent_handle)
        {
            try
            {
                var caveats = _database.MakeSecurityCaveats();

                /* IXVEVO TRIM SDK:
                 * Namespace: TRIMSDK ref: Interop.TRIMSDK.dll
                 * SecurityCaveats interface:
                 * SelectXXX functions:
                 * SelectAll()   
                 *          
                 */

                //For basic setup - just load all security caveats
                caveats.SelectAll();
                // ChooseManyUI allows several picks, and each is converted in index order. A null
                // or empty selection gives an empty array, while a thrown exception gives null, so
                // callers can tell no selection apart from failure.
                var raw_results = caveats.ChooseManyUI((Int32)parent_handle);
                var results = new List<ISecurityCaveatInfo>();
                if (raw_results != null && raw_results.Count > 0)
                {
                    for (int sc = 0; sc < raw_results.Count; sc++)
                    {
                        Logger.LogDebug($"Parsing SecurityCaveat item");
                        results.Add(SecurityCaveatInfo.FromSecurityCaveat(raw_results.Item(sc)));
                    }
                }

                return results.ToArray();
            }
            catch (Exception e)
            {
                Logger.LogWarning(e, e.ToString());
                return null;
            }
        }

        public ISecurityLevelInfo BrowseSecurityLevels(IntPtr parent_handle)
        {
            try
            {
                var levels = _database.MakeSecurityLevels();
                /* IXVEVO TRIM SDK:
                 * Namespace: TRIMSDK ref: Interop.TRIMSDK.dll
                 * SecurityLevels interface:
                 * SelectXXX functions:
                 * SelectAll()
                 */

                levels.SelectAll();

                var result = levels.ChooseOneUI((Int32)parent_handle);
                return SecurityLevelInfo.FromSecurityLevel(result);
            }
            catch (Exception e)
            {
                Logger.LogWarning(e, e.ToString());
                return null;
            }
        }

        public IWorkflowTemplateInfo BrowseWorkflowTemplates(IntPtr parent_handle)
        {
            try
            {
                var templates = _database.MakeWorkflowTemplates();
                var result = templates.ChooseOneUI((Int32)parent_handle);
                return WorkflowTemplateInfo.FromWorkflowTemplate(result);
            }
            catch (Exception e)
            {
                Logger.LogWarning(e, e.ToString());
                return null;
            }
        }

        public IWorkflowTemplateInfo GetWorkflowTemplate(string template_name)
        {
            try
            {
                // Looks up a workflow template by name; any lookup failure is logged and gives
                // null.
                var result = _database.GetWorkflowTemplate(template_name);
                return WorkflowTemplateInfo.FromWorkflowTemplate(result);
            }
            catch (Exception e)
            {
                Logger.LogWarning(e, e.ToString());
                return null;
            }
        }

        public ILocationInfo GetLocation(string location_name)
        {
            try
            {
                // Looks up by name; GetLocationByUri below calls the SDK overload that takes a
                // URI.
                var result = _database.GetLocation(location_name);
                return LocationInfo.FromLocation(result);
            }
            catch (Exception e)
            {
                Logger.LogWarning(e, e.ToString());
                return null;
            }

        }

        public ILocationInfo GetLocationByUri(int location_uri)
        {
            try
            {
                var result = _database.GetLocation(location_uri);
                return LocationInfo.FromLocation(result);
            }
            catch (Exception e)
            {
                Logger.LogWarning(e, e.ToString());
                return null;
            }
        }

        public RecordInfo BrowseRecords(string filter_file_types, IntPtr parent_handle)
        {
            try
            {
                // Only the documents tray is searched; a non-empty filter_file_types string is
                // passed to FilterFileTypes as given.
                var search = _database.NewRecordSearch();

                search.AddTrayClause(Interop.TRIMSDK.ttTrayType.ttDocuments);

                if (!string.IsNullOrEmpty(filter_file_types))
                {
                    search.FilterFileTypes(filter_file_types);
                }

                var results = search.GetRecords();
                var result = results.ChooseOneUI((Int32)parent_handle);
                return RecordInfo.FromRecord(result);
            }
            catch (Exception e)
            {
                Logger.LogWarning(e, e.ToString());
                return null;
            }
        }

        public ClientResult<RecordInfo> BrowseContainerRecordUI(IntPtr parent_handle)
        {
            try
            {
                // Uses the SDK's own container dialog, with an empty string and null as its other
                // arguments, and reports failure as ClientResult.Error carrying the exception.
                return ClientResult.Success<RecordInfo>(RecordInfo.FromRecord(_database.GetContainerRecordUI((Int32)parent_handle, "", null)));
            }
            catch (Exception e)
            {
                Logger.LogWarning(e, e.ToString());
                return ClientResult.Error<RecordInfo>(e);
            }
        }

        public string BrowseLookupSetItems(string lookup_set_name, IntPtr parent_handle)
        {
            try
            {
                // SDK version 82 and later search lookup items by set, while older versions read
                // the set's CdsLookupItems. Exceptions from either path, including a failed cast,
                // reach this catch.
                if (_database.SdkVersion >= 82)
                    return this.BrowseLookupSetItemsNew(lookup_set_name, parent_handle);
                else
                    return this.BrowseLookupSetItemsOld(lookup_set_name, parent_handle);
            }
            catch (Exception e)
            {
                Logger.LogWarning(e, e.ToString());
                return null;
            }
        }

        private string BrowseLookupSetItemsOld(string lookup_set_name, IntPtr parent_handle)
        {
            var lookup_set = _database.GetLookupSet(lookup_set_name);
            var result = lookup_set.CdsLookupItems.ChooseOneUI((Int32)parent_handle);
            // The null-conditional gives null when the chooser returns no item.
            return result?.Name;
        }

        private string BrowseLookupSetItemsNew(string lookup_set_name, IntPtr parent_handle)
        {
            // Only reached when SdkVersion is 82 or higher; the cast gives access to
            // MakeLookupItems.
            var database = (Interop.TRIMSDK82.Database)_database;
            var lookup_set = database.GetLookupSet(lookup_set_name);
            var items = database.MakeLookupItems();
            // Narrows the items with a search string built from the set's name as read back from
            // the SDK; for example, a set named Colours gives set:Colours.
            items.SearchString = $"set:{lookup_set.Name}";

            var result = items.ChooseOneUI((Int32)parent_handle);
            return result?.Name;
        }


        public IRecordSearchInfo BrowseRecordSearches(IntPtr parent_handle)
        {
            try
            {
                // Offers saved record searches; the chosen search is converted, not run.
                var record_searches = _database.MakeRecordSearches();
                var result = record_searches.ChooseOneUI((Int32)parent_handle);
                return RecordSearchInfo.FromRecordSearch(result);
            }
            catch (Exception e)
            {
                Logger.LogWarning(e, e.ToString());
                return null;
            }
        }
    }
}

/*
 * Reads record and location values by dotted property path and uploads files into records through
 * the Interop.TRIMSDK COM types, as one part of RecordsManagerClient. GetRecordPropertyValue,
 * GetLocationPropertyValue and GetObjectPropertyValue call one another to follow a path from a
 * record to linked locations, records and workflows. In these lookups null means not found or
 * failed, and an empty string means found but without a value. UploadDocument creates a new record
 * and UploadRevision adds or replaces a version on an existing one. Both run a fixed chain of
 * steps gated by one success flag, save the record, then apply after-save fields, workflow steps
 * and an optional reference file. All members share the connected _database and _debugLog, and the
 * properties report connection, database and user state from that same _database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.IO;
using PriraTor.Connectors.Sdk.Common;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
    public partial class RecordsManagerClient : IRecordsManagerClient, IDisposable
    {
        /// <summary>
        /// Looks up the record by its number and converts it with RecordInfo.FromRecord; any
        /// exception from either step is logged and the method returns null instead of throwing.
        /// </summary>
        public IRecordInfo GetRecordInfoByNumber(string record_number)
        {
            RecordInfo result = null;

            try
            {
                result = RecordInfo.FromRecord(_database.GetRecord(record_number));
            }
            catch (Exception ex)
            {
                _debugLog.LogException(ex);
            }

            return result;
        }

        /// <summary>
        /// Public entry for reading one value of a record by number. Null means the record was
        /// missing or an exception occurred, including a bad index in the path. An empty string
        /// means the field exists but is empty, or a contact index was out of range.
        /// </summary>
        public string GetRecordFieldValue(string record_number, string field_name)
        {
            try
            {
                Interop.TRIMSDK.Record record = _database.GetRecord(record_number);

                // A missing record is logged as a warning rather than thrown, so callers get the
                // same null as on failure.
                if ((record == null))
                {
                    _debugLog.LogWarnNormalMessage("Record not found: " + record_number);
                    return null;
                }

                return GetRecordPropertyValue(record, field_name);

            } catch (Exception ex)
            {
                _debugLog.LogException(ex);
                return null;
            }
        }

        /// <summary>
        /// Resolves a dotted property path against a record. The first segment picks a built-in
        /// name, a contact type or the workflow route, and any other name goes to
        /// GetObjectPropertyValue. That method may call back here for linked records, so paths can
        /// chain through several objects.
        /// </summary>
        private string GetRecordPropertyValue(Interop.TRIMSDK.Record record, string property_path)
        {

            // An empty or null path yields the record number, which also ends the recursion when
            // GetObjectPropertyValue reaches a record with no remainder left.
            if (String.IsNullOrEmpty(property_path))
            {
                // Default to the number property if nothing speicifed
                property_path = "NUMBER";
            }

            string[] path_parts = property_path.Split('.');

            // the first item in the path is a field or property name
            var first_item = path_parts.First();
            int? collection_index = null;

            // Example: "AuthorLoc[1].EmailAddress" splits into "AuthorLoc[1]" and "EmailAddress".
            // '[' is at 9 so start is 10, and ']' is at 11 so len is 1; the index parses as 1 and
            // first_item becomes "AuthorLoc". A non-numeric index makes int.Parse throw, and a ']'
            // before '[' gives a negative length that makes Substring throw.
            if (first_item.Contains('[') && first_item.Contains(']'))
            {
                var start = first_item.IndexOf('[') + 1;
                var len = first_item.IndexOf(']') - start;
                collection_index = int.Parse(first_item.Substring(start, len));

                first_item = first_item.Substring(0, start - 1);
            }

            _debugLog.LogInfoNormalMessage("Getting record property or field: " + first_item);

            // Matching is case-insensitive through ToUpperInvariant. The default branch receives
            // the whole original path, brackets included, not the trimmed first item.
            switch (first_item.ToUpperInvariant())
            {
                case "LONGNUMBER":
                    return record.LongNumber;
                case "NUMBER":
                    return record.Number;
                case "RECORDTYPE":
                    return record.RecordType.Name;
                case "ISCHECKEDOUT":
                    // Flags come back as "Y" or "N" rather than as bool text.
                    return record.IsCheckedOut ? "Y" : "N";
                case "ISELECTRONIC":
                    return record.IsElectronic ? "Y" : "N";
                // Location Fields
                case "AUTHORLOC":
                    // The contact cases pass only the second path segment on as the location
                    // property, so "AuthorLoc.EmailAddress" reads the author's email. Segments
                    // beyond the second are not passed on, and a missing second segment gives
                    // null, which the location lookup treats as the formatted id.
                    return GetRecordContactPropertyValue(record, Interop.TRIMSDK.ctContactType.ctAuthor, collection_index, path_parts.ElementAtOrDefault(1));
                case "ADDRESSEELOC":
                    return GetRecordContactPropertyValue(record, Interop.TRIMSDK.ctContactType.ctAddressee, collection_index, path_parts.ElementAtOrDefault(1));                    
                case "CLIENTLOC":
                    return GetRecordContactPropertyValue(record, Interop.TRIMSDK.ctContactType.ctClient, collection_index, path_parts.ElementAtOrDefault(1));
                case "OTHERLOC":
                    return GetRecordContactPropertyValue(record, Interop.TRIMSDK.ctContactType.ctOther, collection_index, path_parts.ElementAtOrDefault(1));
                case "REPRESENTATIVELOC":
                    return GetRecordContactPropertyValue(record, Interop.TRIMSDK.ctContactType.ctRepresentative, collection_index, path_parts.ElementAtOrDefault(1));
                case "CUSTOM1LOC":
                    return GetRecordContactPropertyValue(record, Interop.TRIMSDK.ctContactType.ctCustom1, collection_index, path_parts.ElementAtOrDefault(1));
                case "CUSTOM2LOC":
                    return GetRecordContactPropertyValue(record, Interop.TRIMSDK.ctContactType.ctCustom2, collection_index, path_parts.ElementAtOrDefault(1));
                case "CUSTOM3LOC":
                    return GetRecordContactPropertyValue(record, Interop.TRIMSDK.ctContactType.ctCustom3, collection_index, path_parts.ElementAtOrDefault(1));
                case "CUSTOM4LOC":
                    return GetRecordContactPropertyValue(record, Interop.TRIMSDK.ctContactType.ctCustom4, collection_index, path_parts.ElementAtOrDefault(1));
                case "CUSTOM5LOC":
                    return GetRecordContactPropertyValue(record, Interop.TRIMSDK.ctContactType.ctCustom5, collection_index, path_parts.ElementAtOrDefault(1));
                case "CUSTOM6LOC":
                    return GetRecordContactPropertyValue(record, Interop.TRIMSDK.ctContactType.ctCustom6, collection_index, path_parts.ElementAtOrDefault(1));
                case "CUSTOM7LOC":
                    return GetRecordContactPropertyValue(record, Interop.TRIMSDK.ctContactType.ctCustom7, collection_index, path_parts.ElementAtOrDefault(1));
                case "CUSTOM8LOC":
                    return GetRecordContactPropertyValue(record, Interop.TRIMSDK.ctContactType.ctCustom8, collection_index, path_parts.ElementAtOrDefault(1));
                case "CUSTOM9LOC":
                    return GetRecordContactPropertyValue(record, Interop.TRIMSDK.ctContactType.ctCustom9, collection_index, path_parts.ElementAtOrDefault(1));
                case "CUSTOM10LOC":
                    return GetRecordContactPropertyValue(record, Interop.TRIMSDK.ctContactType.ctCustom10, collection_index, path_parts.ElementAtOrDefault(1));
                case "URI":
                    return record.Uri.ToString();
                // Special case for record workflows since it isn't possible to get their uri in a property path
                // Allows this construct - Workflow.ParkedAt.RefOriginalLocation.Address.Number
                case "WORKFLOW":
                    // Rebuilds the path without the leading "Workflow" segment, so
                    // "Workflow.ParkedAt.RefOriginalLocation.Address.Number" becomes
                    // "ParkedAt.RefOriginalLocation.Address.Number"; a bare "Workflow" passes an
                    // empty path.
                    property_path = string.Join(".", path_parts.Skip(1));
                    var workflow_values = GetRecordWorkflowValues(record, property_path);
                    if (workflow_values == null)
                        return null;

                    // Only the first value is returned when several come back; an empty sequence
                    // gives null through FirstOrDefault, the same as a null result.
                    return workflow_values.FirstOrDefault();
                default:
                    // The cast lets the generic property lookup treat the record through its base
                    // object interface.
                    return GetObjectPropertyValue((Interop.TRIMSDK.IBaseObject)record, property_path);
            }
        }

        /// <summary>
        /// Collects the record's contact references of the requested subtype in RecLocations order,
        /// picks one by zero-based index, and reads a property from its location. Example: with two
        /// author contacts, index 1 picks the second, while index 2 logs and returns an empty
        /// string.
        /// </summary>
        public string GetRecordContactPropertyValue(Interop.TRIMSDK.Record record, Interop.TRIMSDK.ctContactType contact_type, int? contact_index, string property_name)
        {
            List<Interop.TRIMSDK.Location> locations = new List<Interop.TRIMSDK.Location>();

            for (int i = 0; i < record.RecLocations.Count; i++)
            {
                var reference = record.RecLocations.Item(i);
                // Only references of type rlContact count; other location references on the record
                // are skipped even if their subtype matches.
                if (reference.RecLocType == Interop.TRIMSDK.rlRecordLocationType.rlContact)
                {
                    if (reference.SubType == contact_type)
                        locations.Add(reference.Location);
                }
            }

            // A null index means the first contact, so "AuthorLoc" and "AuthorLoc[0]" resolve the
            // same way.
            int index = contact_index ?? 0;
            // Also covers a record with no contacts of this type, since any index is then past the
            // end of the empty list.
            if (index >= locations.Count)
            {
                _debugLog.LogInfoNormalMessage(string.Format("Could not resolve record contact: ContactType={0} ItemIndex={1}", contact_type, contact_index));
                return "";
            }

            return GetLocationPropertyValue(locations[index], property_name);
        }

        /// <summary>
        /// Location counterpart of GetRecordFieldValue, fetched by uri, with the same rule: null
        /// when the location is missing or an exception occurs.
        /// </summary>
        public string GetLocationFieldValue(int location_uri, string field_name)
        {
            try
            {
                Interop.TRIMSDK.Location location = _database.GetLocation(location_uri);

                if ((location == null))
                {
                    _debugLog.LogWarnNormalMessage("Location not found: " + location_uri);
                    return null;
                }

                return GetLocationPropertyValue(location, field_name);

            }
            catch (Exception ex)
            {
                _debugLog.LogException(ex);
                return null;
            }
        }

        /// <summary>
        /// Resolves one property name on a location. A few names are handled directly, and any
        /// other name, including a dotted path, goes to GetObjectPropertyValue, which can return
        /// here for nested locations.
        /// </summary>
        public string GetLocationPropertyValue(Interop.TRIMSDK.Location location, string property_name)
        {
            // Default to the formatted id property if nothing speicifed
            if (string.IsNullOrEmpty(property_name)) {
                property_name = "FORMATTEDID";
            }

            _debugLog.LogInfoNormalMessage("Getting location property or field: " + property_name);

            switch (property_name.ToUpperInvariant())
            {
                case "FORMATTEDID":
                    // The formatted id is built from LocationInfo through
                    // CommonFunctions.GetLocationString rather than read from a single SDK
                    // property.
                    return CommonFunctions.GetLocationString(LocationInfo.FromLocation(location));
                case "IDNUMBER":
                    return location.IdNumber;
                case "EMAILADDRESS":
                    return location.EmailAddress;
                case "URI":
                    return location.Uri.ToString();
                default:
                    // Support an object path value as deault
                    return GetObjectPropertyValue((Interop.TRIMSDK.IBaseObject)location, property_name);
            }
        }

        /// <summary>
        /// Resolves the first path segment on any SDK object, first as a built-in property
        /// definition for the object's type and otherwise as a user field from the database. It
        /// then either follows a nested object with the rest of the path or turns the value into a
        /// string. Example: for "Container.Title", if "Container" is of record type, "Title" is
        /// resolved on that record.
        /// </summary>
        private string GetObjectPropertyValue(Interop.TRIMSDK.IBaseObject base_object, string property_path)
        {

            // Splits at the first period only: "A.B.C" gives item "A" and remainder "B.C". A path
            // without a period gives an empty remainder, which the nested resolvers treat as their
            // default property.
            var period = property_path.IndexOf('.');
            string item = period > -1 ? property_path.Substring(0, period) : property_path;
            string remainder = period > -1 ? property_path.Substring(period + 1) : "";
            object raw_result = null;
            Interop.TRIMSDK.btyBaseObjectTypes? item_object_type = null;

            // Built-in properties win over user fields with the same name, because the field
            // lookup runs only when no property definition is found.
            var property_def = GetPropertyDefinition(item, base_object.Type);
            if (property_def != null)
            {
                _debugLog.LogInfoNormalMessage("Found property: " + item);

                raw_result = base_object.GetProperty(property_def.Id);
                item_object_type = property_def.ObjectType;

                if (raw_result == null)
                {
                    _debugLog.LogInfoNormalMessage("Property '" + item + "' has no value");
                    // Empty string, not null, so callers can tell a known property without a value
                    // from an unknown name.
                    return "";
                }
            }
            else
            {
                var user_field = _database.GetFieldDefinition(item);
                if (user_field != null)
                {
                    _debugLog.LogInfoNormalMessage("Found user field: " + item);

                    raw_result = base_object.GetUserField(user_field, Interop.TRIMSDK.sdStringDisplayType.sdDefault);
                    item_object_type = user_field.ObjectType;

                    // if value is null, this just means the field has no value
                    if (raw_result == null)
                    {
                        _debugLog.LogInfoNormalMessage("Field '" + item + "' has no value");
                        return "";
                    }
                }
                else
                {
                    _debugLog.LogWarnNormalMessage("Property or Field '" + item + "' does not exist");
                    // Null marks an unknown name; this is the only null literal this method
                    // returns itself.
                    return null;
                }
            }

            // The object has a value, is it a nested object?
            switch (item_object_type)
            {
                // For a location, record or workflow type, the raw value is used to fetch that
                // object and the remainder is resolved on it. For any other type, including no
                // type, the remainder is ignored and the value itself is returned.
                case Interop.TRIMSDK.btyBaseObjectTypes.btyLocation:
                    _debugLog.LogInfoNormalMessage(string.Format("Resolving location '{0}'", raw_result));
                    var location = _database.GetLocation(raw_result);
                    return GetLocationPropertyValue(location, remainder);

                case Interop.TRIMSDK.btyBaseObjectTypes.btyRecord:
                    _debugLog.LogInfoNormalMessage(string.Format("Resolving record '{0}'", raw_result));
                    var record = _database.GetRecord(raw_result);
                    return GetRecordPropertyValue(record, remainder);

                case Interop.TRIMSDK.btyBaseObjectTypes.btyWorkflow:
                    _debugLog.LogInfoNormalMessage(string.Format("Resolving workflow '{0}'", raw_result));
                    var workflow = _database.GetWorkflow(raw_result);
                    return GetWorkflowPropertyValue(workflow, remainder);
            }

            // Simply return the raw value
            if (raw_result is DateTime) {
                // DateTime values use this fixed pattern instead of the culture's default date
                // text.
                var raw_date = (DateTime)raw_result;
                return raw_date.ToString("yyyy-MM-dd HH:mm:ss");
            }
            // Other values use their own ToString; raw_result cannot be null here because both
            // null cases returned earlier.
            return raw_result.ToString();
        }

        /// <summary>
        /// Reports false both when no database object exists and when it exists but is not
        /// connected.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                return (_database != null && _database.IsConnected);
            }
        }

        /// <summary>
        /// Empty string when there is no database object.
        /// </summary>
        public string CurrentDatabaseID
        {
            get
            {
                if (_database == null)
                    return "";

                return _database.Id;
            }
        }

        /// <summary>
        /// The user is read from _database.CurrentUser through LocationInfo.FromLocation; an empty
        /// string comes back only when that conversion gives null.
        /// </summary>
        public string CurrentUserID
        {
            get
            {
                var user = LocationInfo.FromLocation(_database.CurrentUser);
                if (user == null)
                    return "";

                return CommonFunctions.GetUserString(user);
            }
        }

        // Return the impersonated login name
        public string ImpersonatedLoginName
        {
            get
            {
                return _impersonatedLoginName;
            }
        }

        /// <summary>
        /// Adds or replaces the electronic document of an existing record found by uri. It applies
        /// title, fields, container, file, finalising, saving, workflow and reference-file steps in
        /// order, each only while continue_processing is true, so the first failure skips the rest.
        /// Failing steps describe the problem in error_message or the user log. Returns true only
        /// when every step succeeds; any exception becomes false with its message in error_message.
        /// </summary>
        public bool UploadRevision(string document_path, IUploadFieldDictionary upload_fields,
            int record_uri, bool replace_version, string container_record_type, bool create_missing_containers, bool latest_file_part_when_closed, 
            out string error_message, out IRecordInfo record_info)
        {
            bool success = false;
            error_message = "";
            record_info = null;

            try
            {
                bool continue_processing = true;

                // The input document is created from its COM class id and is shared by the file
                // step and the version step below.
                Interop.TRIMSDK.InputDocument document = (Interop.TRIMSDK.InputDocument)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("8A35454E-6BCB-11D3-B273-00A0C9FC3DC0")));
                Interop.TRIMSDK.Record record = _database.GetRecord(record_uri);

                if (continue_processing && record == null)
                {
                    error_message = "Unable to locate specified record";
                    continue_processing = false;
                }
                
                if (continue_processing)
                {
                    // Workout the record title
                    record.Title = GetRecordTitle(upload_fields, document_path, null, record, true);
                }
                
                if (continue_processing)
                {
                    // Each field helper receives error_message by ref for its own failure text,
                    // and its bool result decides whether any later step runs.
                    continue_processing = SetRecordStandardFields(upload_fields, record, ref error_message);
                }
                
                if (continue_processing)
                {
                    continue_processing = SetRecordCustomFields(upload_fields, record, ref error_message);
                }
                
                if (continue_processing)
                {
                    Interop.TRIMSDK.Record upload_container = null;

                    // See if we need to assign the record too a container
                    _debugLog.LogInfoNormalMessage("Checking Container requirements");
                    
                    // GetOrCreateUploadContainer assigns error_message through its out parameter
                    // even on success, so any earlier text is replaced here.
                    continue_processing = GetOrCreateUploadContainer(upload_fields, container_record_type, create_missing_containers, out upload_container, out error_message);

                    // A failed container assignment rewrites error_message and stops the upload,
                    // as UploadDocument does.
                    if ((continue_processing && (AssignRecordToContainer(upload_fields, upload_container, record, latest_file_part_when_closed, ref error_message) == false)))
                    {
                        error_message = string.Format("Apply container failed - {0}", error_message);
                        continue_processing = false;
                    }
                }
                
                if (continue_processing)
                {
                    _debugLog.LogInfoNormalMessage("Setting input document file");
                    
                    // SetAsFile points the shared input document at the file on disk; the file
                    // only reaches the record through SetRecordDocument below.
                    document.SetAsFile(document_path);

                    if (record.ErrorCode != 0)
                    {
                        error_message = "Set as file failed - " + record.ErrorMessage;
                        continue_processing = false;
                    }
                }
                
                // Next do the SetRecordFields BeforeSave
                if (continue_processing) {
                    continue_processing = SetRecordStandardFieldsBeforeSave(upload_fields, record, ref error_message);
                }
                
                // Create or Replace Record Version
                if ((continue_processing & replace_version))
                {
                    _debugLog.LogInfoNormalMessage("Replacing record version");

                    // make_new_revision is false here, in contrast to true in the branch below.
                    if (SetRecordDocument(record, document, false) == false)
                    {
                        error_message = "Replace record failed - " + record.ErrorMessage;
                        continue_processing = false;
                    }
                }
                
                // == binds tighter than &, so this reads continue_processing & (replace_version ==
                // false), which makes this block the exact complement of the replace branch above.
                if (continue_processing & replace_version == false)
                {
                    // IsElectronic only chooses the log text; both cases make the same
                    // SetRecordDocument call.
                    if (record.IsElectronic)
                    {
                        _debugLog.LogInfoNormalMessage("Creating new record version");
                    }
                    else
                    {
                        _debugLog.LogInfoNormalMessage("Creating initial record version");
                    }

                    if (SetRecordDocument(record, document, true) == false)
                    {
                        error_message = "Create revision failed - " + record.ErrorMessage;
                        continue_processing = false;
                    }
                }
                
                // Mark record as final
                if ((continue_processing && FieldValueToBoolean(upload_fields["Finalise Record"].Value)))
                {
                    // A finalise failure goes to LogUserError with the text MarkRecordAsFinal put
                    // in error_message, and it stops all later steps.
                    if (MarkRecordAsFinal(record, ref error_message) == false)
                    {
                        LogUserError("Mark as final failed - " + error_message);
                        continue_processing = false;
                    }
                }
                
                // Save the record
                if (continue_processing)
                {
                    _debugLog.LogInfoNormalMessage("Saving record");
                    
                    // The first save happens only after every pre-save step; record_info is filled
                    // only when the save reports no error.
                    record.Save();
                    
                    if (record.ErrorCode == 0)
                    {
                        // Get the record number
                        _debugLog.LogInfoDetailMessage("Parsing record info");
                        record_info = RecordInfo.FromRecord(record);
                    }
                    else
                    {
                        LogUserError("Save record failed - " + record.ErrorMessage);
                        continue_processing = false;
                    }
                }
                
                // Update records after save
                if (continue_processing)
                {
                    bool needs_update = false;

                    // After-save fields run on the saved record. needs_update, set through ref,
                    // tells whether they changed anything, and only then is a second Save done.
                    continue_processing = SetRecordStandardFieldsAfterSave(upload_fields, record, ref needs_update, ref error_message);
                        
                    // If we did set a value, we need to save it again
                    if ((continue_processing & needs_update))
                    {
                        _debugLog.LogInfoNormalMessage("Items were updated, saving changes");

                        record.Save();
                        
                        if (record.ErrorCode != 0)
                        {
                            error_message = string.Format("Update record failed - {0}", record.ErrorMessage);
                            continue_processing = false;
                        }
                    }
                }

                if (continue_processing)
                {
                    // Attaching and template runs happen after the record is saved, so a failure
                    // here leaves the saved record in place. When a new version was made, that
                    // current version is deleted to undo this upload's file.
                    if (!string.IsNullOrWhiteSpace(upload_fields["Attach To Workflow"].Value))
                    {
                        continue_processing = AttachToWorkflow(record, upload_fields["Attach To Workflow"].Value, out error_message);

                        // With replace_version true nothing is deleted, since no version was
                        // added. A failed delete is only logged, and the method still returns
                        // false with the workflow error.
                        if (!continue_processing && !replace_version)
                        {
                            // When a new version is created it is up to us to cleanup
                            try
                            {
                                _debugLog.LogInfoNormalMessage("Attach to workflow failed, attempting to delete current record version " + record.CurrentVersion.Number);
                                record.CurrentVersion.Delete();
                            }
                            catch (Exception del_ex)
                            {
                                _debugLog.LogInfoDetailMessage("Delete failed - " + del_ex.Message);
                                _debugLog.LogWarnNormalMessage("Unable to delete current record version");
                            }
                        }
                    }
                }

                if (continue_processing)
                {
                    if (!string.IsNullOrWhiteSpace(upload_fields["Workflow Template"].Value))
                    {
                        // RunWorkflows replaces error_message through out; its failure triggers
                        // the same version cleanup as the attach step.
                        continue_processing = RunWorkflows(record, upload_fields["Workflow Template"].Value, out error_message);

                        if (!continue_processing && !replace_version)
                        {
                            // When a new version is created it is up to us to cleanup
                            try
                            {
                                _debugLog.LogInfoNormalMessage("Run workflow failed, attempting to delete current record version " + record.CurrentVersion.Number);
                                record.CurrentVersion.Delete();
                            }
                            catch (Exception del_ex)
                            {
                                _debugLog.LogInfoDetailMessage("Delete failed - " + del_ex.Message);
                                _debugLog.LogWarnNormalMessage("Unable to delete current record version");
                            }
                        }
                    }
                }

                // Generate a TR5 file
                if (continue_processing) {
                    // The reference file step is last, so it runs only after every save and
                    // workflow step has succeeded; its failure returns false without error_message
                    // text.
                    continue_processing = CreateTr5File(upload_fields["TR5 Output Path"].Value, upload_fields["TR5 File Name"].Value, record);
                }

                success = continue_processing;

            }
            catch (Exception ex)
            {
                // The exception message is returned in error_message; unlike UploadDocument, this
                // catch does not write to _debugLog.
                error_message = "UploadRevision Exception: " + ex.Message;
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Wraps IRecord.SetDocument so the record keeps its DateCreated: the value is read first
        /// and written back if SetDocument changed it. The returned bool is SetDocument's own
        /// result, and the restore is attempted whether or not it succeeded.
        /// </summary>
        private bool SetRecordDocument(Interop.TRIMSDK.Record record, Interop.TRIMSDK.InputDocument document, bool make_new_revision)
        {
            var orig_date = record.DateCreated;
                    
            bool ret = ((Interop.TRIMSDK.IRecord)record).SetDocument(document, make_new_revision, false, "");

            // Some objects appear to reset their DateCreated value after SetDocument is called, so reset it again to the original value
            // Only Available in SDK 9.2 or above
            if (_database.SdkVersion >= 92 && orig_date > new DateTime(1899, 12, 30))
            {
                // The restore is skipped on older SDK versions and when the original value is at
                // or before the cutoff date in the condition above.
                if (record.DateCreated != orig_date)
                {
                    _debugLog.LogInfoNormalMessage(string.Format("Restoring DateCreated value '{0}'", orig_date));
                    record.DateCreated = orig_date;
                }
            }

            return ret;
        }
        
        /// <summary>
        /// Copies the document of a record that is neither a container nor already checked out into
        /// the temp folder, and returns its path through checkout_path. error_message is set on
        /// each failure and left as passed in on success.
        /// </summary>
        public bool CheckOutDocument(int record_uri, ref string checkout_path, ref string error_message)
        {
            bool success = false;
            
            try
            {
                bool continue_processing = true;                

                Interop.TRIMSDK.Record record = _database.GetRecord(record_uri);

                if (continue_processing && record == null)
                {
                    error_message = "Unable to locate specified record";
                    continue_processing = false;
                }

                // record cannot be null here, because continue_processing is already false in that
                // case and && stops the evaluation.
                if (continue_processing && record.IsContainer)
                {
                    error_message = "Record must not be a container";
                    continue_processing = false;
                }

                if (continue_processing && !string.IsNullOrEmpty(record.CheckedOutPath))
                {
                    error_message = "Record is currently checked out.";
                    continue_processing = false;
                }

                if (continue_processing)
                {
                    // GetDocument returns the written path; an empty result is the failure signal,
                    // reported with the record's error message.
                    checkout_path = ((Interop.TRIMSDK.IRecord)record).GetDocument("%TEMP%", true, "", "");

                    if (string.IsNullOrEmpty(checkout_path))
                    {
                        error_message = "Get document failed - " + record.ErrorMessage;
                        continue_processing = false;
                    }
                }
                
                success = continue_processing;

            }
            catch (Exception ex)
            {
                error_message = "CheckOutDocument Exception: " + ex.Message;
                success = false;
            }

            return success;
        }
 
        /// <summary>
        /// Creates a new record from the upload fields, optionally attaches the file, places it in
        /// a container, finalises and saves it, then runs after-save fields, workflow steps and the
        /// reference file. success gates each step, so the first failure stops the chain.
        /// </summary>
        public bool UploadDocument(string document_path, IUploadFieldDictionary upload_fields, 
            string container_record_type, bool create_missing_containers, bool attach_document_to_record, bool latest_file_part_when_closed, 
            out string error_message, out IRecordInfo record_info)
        {
            bool success = true;
            record_info = null;
            error_message = "";

            try
            {
                // Now we have the record info, we can link the document
                Interop.TRIMSDK.Record upload_container = null;
                Interop.TRIMSDK.Record record = null;

                // See if we need to assign the record too a container
                success = GetOrCreateUploadContainer(upload_fields, container_record_type, create_missing_containers, out upload_container, out error_message);

                if (success)
                {
                    // CreateRecord fills record through ref; every later step uses it only while
                    // success is true.
                    success = CreateRecord(upload_fields, ref record, ref error_message);
                }

                if (success)
                {
                    // Unlike UploadRevision, the container is passed to the title helper and the
                    // last argument is false.
                    record.Title = GetRecordTitle(upload_fields, document_path, upload_container, record, false);
                }

                if (success)
                {
                    success = SetRecordStandardFields(upload_fields, record, ref error_message);
                }
                
                if (success) {
                    success = SetRecordCustomFields(upload_fields, record, ref error_message);
                }
                
                // Without attach_document_to_record, the record is saved with no file.
                if ((success & attach_document_to_record))
                {
                    // TypedTitle is captured before the file is linked so it can be put back if
                    // attaching the file changes it.
                    string typed_title = record.TypedTitle;

                    Interop.TRIMSDK.InputDocument document = (Interop.TRIMSDK.InputDocument)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("8A35454E-6BCB-11D3-B273-00A0C9FC3DC0")));
                    document.SetAsFile(document_path);

                    // Walks all upload fields but acts only on "Mail Message ID"; ignored or empty
                    // fields are skipped before the name match.
                    for (int i = 0; i < upload_fields.Count; i++)
                    {
                        var field = upload_fields[i];
                        if (field.isIgnored || string.IsNullOrEmpty(field.Value)) {
                            continue;
                        }

                        switch (field.FieldName)
                        {
                            // Version 81 or later sets MessageId through the TRIMSDK82 interface
                            // cast; older versions only log, and the value is dropped.
                            case "Mail Message ID":
                                // Mail Message ID (SDK 8.1 and above)
                                if (_database.SdkVersion >= 81)
                                {
                                    _debugLog.LogInfoNormalMessage("Setting input document MessageId = '" + field.Value + "'");
                                    ((Interop.TRIMSDK82.InputDocument)document).MessageId = field.Value;
                                } else {
                                    _debugLog.LogInfoNormalMessage(string.Format("Unable to set Mail Message ID, SDK version {0} does not support this feature", _database.SdkVersion));
                                }
                                break;
                        }
                    }

                    // SetDocument only if the document is linked OK.
                    if (record.ErrorCode == 0)
                    {
                        ((Interop.TRIMSDK.IRecord)record).SetDocument(document, false, false, "");

                        // Some document types when attached will update the Typed Title, so restore it if changed
                        if (!string.Equals(record.TypedTitle, typed_title, StringComparison.CurrentCulture))
                        {
                            // The comparison is culture-sensitive and case-sensitive; when the
                            // titles differ, the captured title is written back before saving.
                            _debugLog.LogInfoNormalMessage("Record typed title was changed to '" + record.TypedTitle + "' when attaching the file, restoring old value '" + typed_title + "'");
                            record.TypedTitle = typed_title;
                        }
                    }
                    else
                    {
                        error_message = string.Format("Set document file failed - {0}", record.ErrorMessage);
                        success = false;
                    }
                }
                
                if (success)
                {
                    success = SetRecordStandardFieldsBeforeSave(upload_fields, record, ref error_message);
                }

                // Contianer assignment must be done after SetRecordFields since we set some override fields (e.g. Location)
                if ((success && (AssignRecordToContainer(upload_fields, upload_container, record, latest_file_part_when_closed, ref error_message) == false)))
                {
                    error_message = string.Format("Apply container failed - {0}", error_message);
                    success = false;
                }

                if (success) {
                    // Finalising is optional and driven by the "Finalise Record" field; its
                    // failure text comes from MarkRecordAsFinal through ref.
                    if (FieldValueToBoolean(upload_fields["Finalise Record"].Value))
                    {
                        success = MarkRecordAsFinal(record, ref error_message);
                    }
                }

                if (success) {
                    _debugLog.LogInfoNormalMessage("Saving record");

                    record.Save();

                    if (record.ErrorCode != 0)
                    {
                        error_message = string.Format("Save record failed - {0}", record.ErrorMessage);
                        success = false;
                    }
                }
                
                if (success) {

                    bool needs_update = false;

                    success = SetRecordStandardFieldsAfterSave(upload_fields, record, ref needs_update, ref error_message);

                    if ((success & needs_update))
                    {
                        _debugLog.LogInfoNormalMessage("Items were updated, saving changes");

                        record.Save();

                        if (record.ErrorCode != 0)
                        {
                            error_message = string.Format("Update record failed - {0}", record.ErrorMessage);
                            success = false;
                        }
                    }
                }

                if (success) {
                    _debugLog.LogInfoNormalMessage(string.Format("Record saved - (Record Number = {0})", record.Number));

                    // record_info is set here, before the workflow steps, so it stays filled even
                    // if a later step fails, deletes the record and the method returns false.
                    record_info = RecordInfo.FromRecord(record);
                }

                if (success) {
                    if (!string.IsNullOrWhiteSpace(upload_fields["Attach To Workflow"].Value))
                    {
                        success = AttachToWorkflow(record, upload_fields["Attach To Workflow"].Value, out error_message);
                        
                        // Because this call created the record, a workflow failure deletes the
                        // whole record rather than just a version; a failed delete is only logged.
                        if (!success) {
                            // When a new record is created, it is up to us to delete it
                            try
                            {
                                _debugLog.LogInfoNormalMessage("Attach to workflow failed, attempting to delete record " + record.Number);
                                record.Delete();
                            }
                            catch (Exception ex)
                            {
                                _debugLog.LogInfoDetailMessage("Delete failed - " + ex.Message);
                                _debugLog.LogWarnNormalMessage("Unable to delete record");
                            }
                        }
                    }
                }

                if (success) {
                    if (!string.IsNullOrWhiteSpace(upload_fields["Workflow Template"].Value))
                    {
                        success = RunWorkflows(record, upload_fields["Workflow Template"].Value, out error_message);

                        if (!success)
                        {
                            // When a new record is created, it is up to us to delete it
                            try
                            {
                                _debugLog.LogInfoNormalMessage("Run workflow failed, attempting to delete record " + record.Number);
                                record.Delete();
                            }
                            catch (Exception ex)
                            {
                                _debugLog.LogInfoDetailMessage("Delete failed - " + ex.Message);
                                _debugLog.LogWarnNormalMessage("Unable to delete record");
                            }
                        }
                    }
                }

                if (success)
                {
                    // Generate a TR5 file
                    success = CreateTr5File(upload_fields["TR5 Output Path"].Value, upload_fields["TR5 File Name"].Value, record);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and its bare message is returned, without a prefix.
                _debugLog.LogException(ex);
                error_message = ex.Message;
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Writes a reference file for the record only when an output path is given; a blank path
        /// returns true and writes nothing. The directory is created if needed, a blank name
        /// becomes a random file name, and the extension is forced to "tr5", so "batch01.txt" and
        /// "batch01" both become "batch01.tr5".
        /// </summary>
        private bool CreateTr5File(string tr5_output_path, string tr5_filename, Interop.TRIMSDK.Record record) {
            var ok = true;

            _debugLog.LogInfoDetailMessage(string.Format("TR5 Path: '{0}' TR5 Name: {1}", tr5_output_path, tr5_filename));

            if (!string.IsNullOrWhiteSpace(tr5_output_path)) {
                // Ensure that the TR5 output path exists
                if (!Directory.Exists(tr5_output_path)) {
                    Directory.CreateDirectory(tr5_output_path);
                }
            
                tr5_filename = !string.IsNullOrWhiteSpace(tr5_filename) ? tr5_filename : Path.GetRandomFileName();
                tr5_output_path = Path.Combine(tr5_output_path, Path.ChangeExtension(tr5_filename, "tr5"));

                _debugLog.LogInfoNormalMessage(string.Format("Outputting TR5 file to '{0}'", tr5_output_path));

                // Success is judged only by MakeReference returning a non-empty string.
                ok = !string.IsNullOrEmpty(record.MakeReference(tr5_output_path));
            }

            return ok;
        }

        /// <summary>
        /// Adds the record as a document reference to the workflow found by id and saves the
        /// workflow. A missing workflow or any exception gives false with the message in
        /// error_message; success sets error_message to an empty string.
        /// </summary>
        private bool AttachToWorkflow(Interop.TRIMSDK.Record record, string workflow_id, out string error_message)
        {
            try
            {
                // Get the workflow
                _debugLog.LogInfoNormalMessage("Getting workflow with id '" + workflow_id + "'");
                var workflow = _database.GetWorkflow(workflow_id);

                if (workflow == null)
                {
                    error_message = "Unable to attach document to workflow. Workflow " + workflow_id + " does not exist";
                    _debugLog.LogWarnNormalMessage(error_message);
                    return false;
                }

                // Add document reference to the workflow
                _debugLog.LogInfoNormalMessage("Attaching record '" + record.Number + "' to workflow references");
                workflow.WkfDocuments.NewReference(record);

                // Save the workflow
                _debugLog.LogInfoNormalMessage("Saving workflow");
                workflow.Save();

                error_message = "";
                return true;

            }
            catch (Exception ex)
            {
                _debugLog.LogException(ex);
                error_message = ex.Message;
                return false;
            }
        }
    }
}

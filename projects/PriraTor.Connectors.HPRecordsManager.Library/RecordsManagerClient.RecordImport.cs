/*
 * Downloads a record's electronic document into a temporary folder, builds new records, applies
 * upload field values to records and containers, and finds the container an upload should go into.
 * All of this runs through the shared _database session and the _debugLog logger of this partial
 * class. Nearly every method reports its outcome as a bool plus an error message instead of
 * throwing, and catches exceptions itself to turn them into a prefixed message, so callers can
 * chain steps and stop at the first false. Field values are applied in separate passes: one
 * handles only dates, a main one handles the other standard fields and user custom fields, and one
 * handles only the current location and tells the caller through a ref flag that it changed the
 * record. A container is resolved from one of four upload fields, tried in a fixed priority order,
 * and small helpers turn text date and yes/no values into typed values.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
    public partial class RecordsManagerClient : IRecordsManagerClient
    {
        #region Public Methods

        #region Records

        /// <summary>
        /// Returns true, with document_path set to the downloaded file, only when the record
        /// exists, is not checked out and is electronic. Otherwise error_message holds the reason
        /// from the first check that failed. Each check is guarded by success, so after a failure
        /// the later checks never run, and a null record is never dereferenced by them.
        /// </summary>
        public bool ImportRecord(int record_uri, out string document_path, out string error_message)
        {
            #region Initialise Variables

            var ret = false;
            document_path = "";
            error_message = "";

            #endregion Initialise Variables

            try
            {
                bool success = true;

                #region Check record accessibility

                // Looks the record up by URI directly on _database rather than through the private
                // GetRecord(int) wrapper, so a lookup exception is not swallowed and reaches the
                // catch below as an "Import Record failed" message.
                var record = _database.GetRecord(record_uri);

                if (success && record == null)
                {
                    error_message = "Record URI not found.";
                    success = false;
                }

                #endregion

                #region Check if record is an exported electronic record

                // A non-empty CheckedOutPath counts as checked out, and the import is refused
                // before any download is attempted.
                if (success && !string.IsNullOrEmpty(record.CheckedOutPath))
                {
                    error_message = "Unable to import file. The record is currently checked out.";
                    success = false;
                }

                #endregion Check if record is an exported electronic record

                #region Check if electronic

                // A record that is not electronic has no document for GetDocument to fetch, so it
                // is rejected here.
                if (success && !record.IsElectronic)
                {
                    error_message = "Only electronic files (TIF, PDF) can be imported.";
                    success = false;
                }

                #endregion Check if electronic

                #region Export electronic record

                if (success)
                {
                    _debugLog.LogInfoNormalMessage("Downloading file to temp path");

                    // "%TEMP%" is passed as the target folder, and the returned path is the file
                    // that was written. Failure is read from the record's ErrorCode and
                    // ErrorMessage right after the call. document_path keeps whatever GetDocument
                    // returned even when ErrorCode is non-zero, but the method then returns false.
                    document_path = record.GetDocument("%TEMP%", false, "", "");

                    if (record.ErrorCode != 0)
                    {
                        error_message = record.ErrorMessage;
                        success = false;
                    }
                }

                #endregion Export electronic record

                //Update overall return value
                ret = success;

            }
            catch (Exception ex)
            {
                // Any exception from the SDK calls above is logged in full and becomes a false
                // result with a prefixed message, so the exception never reaches the caller.
                _debugLog.LogException(ex);
                error_message = "Import Record failed - " + ex.Message;
                ret = false;
            }

            return ret;
        }

        #region Inner Methods

        /// <summary>
        /// Get record
        /// </summary>
        private Interop.TRIMSDK.Record GetRecord(string record_number)
        {
            // Looks a record up by its number. An exception is logged and swallowed, so callers
            // get null both for a missing record and for a failed lookup, and must check for null
            // before using the result.
            Interop.TRIMSDK.Record ret = null;
            try
            {
                ret = _database.GetRecord(record_number);
            }
            catch (Exception ex)
            {
                _debugLog.LogException(ex);
            }

            return ret;
        }
        /// <summary>
        /// Get record
        /// </summary>
        private Interop.TRIMSDK.Record GetRecord(int record_uri)
        {
            // Same as the number-based overload but by URI: null comes back both when nothing is
            // found and when the lookup throws.
            Interop.TRIMSDK.Record ret = null;
            try
            {
                ret = _database.GetRecord(record_uri);
            }
            catch (Exception ex)
            {
                _debugLog.LogException(ex);
            }

            return ret;
        }

        #endregion

        #endregion

        #region Record Creation Functions

        /// <summary>
        /// Convert date string into DateTime depending on the string
        /// </summary>
        private DateTime ConvertDateString(string date_string)
        {
            // "NOW" and "TODAY" are matched case-insensitively and give the current date and time,
            // or today's date at midnight, in local time. They are tested before any pattern, so
            // they never reach the parsers below.
            try
            {
                //Static variables
                if (string.Compare(date_string, "NOW", true) == 0)
                {
                    _debugLog.LogInfoDetailMessage("Detected date variable: NOW");

                    return DateTime.Now;
                }

                if (string.Compare(date_string, "TODAY", true) == 0)
                {
                    _debugLog.LogInfoDetailMessage("Detected date variable: TODAY");

                    return DateTime.Today;
                }

                // The patterns below are tried in order, and the first whole-string match picks a
                // day-first exact format. A string that matches none of them keeps this null and
                // falls through to culture-dependent parsing.
                string custom_parse_format = null;

                //Foramt "151118"
                if (Regex.IsMatch(date_string, @"^\d{6}$"))
                {
                    // Six digits mean day, month and two-digit year. For example "151118" parses
                    // as 15 November 2018 at midnight, because the invariant calendar maps the
                    // year 18 to 2018.
                    custom_parse_format = "ddMMyy";
                }

                //Format "151118 1350"
                else
                    if (Regex.IsMatch(date_string, @"^\d{6} \d{4}$"))
                {
                    // "151118 1350" gives 15 November 2018 13:50. The colon form on the next
                    // branch gives the same result for "151118 13:50".
                    custom_parse_format = "ddMMyy HHmm";
                }

                //Format "151118 13:50"
                else
                        if (Regex.IsMatch(date_string, @"^\d{6} \d{2}:\d{2}$"))
                {
                    custom_parse_format = "ddMMyy HH:mm";
                }

                //Format "151118 135030"
                else
                            if (Regex.IsMatch(date_string, @"^\d{6} \d{6}$"))
                {
                    // A six-digit time adds seconds: "151118 135030" gives 15 November 2018
                    // 13:50:30.
                    custom_parse_format = "ddMMyy HHmmss";
                }

                //Format "151118 13:50:30"
                else
                                if (Regex.IsMatch(date_string, @"^\d{6} \d{2}:\d{2}:\d{2}$"))
                {
                    custom_parse_format = "ddMMyy HH:mm:ss";
                }

                //Foramt "15112018"
                else
                                    if (Regex.IsMatch(date_string, @"^\d{8}$"))
                {
                    // Eight digits carry a four-digit year, so "15112018" gives 15 November 2018
                    // with no two-digit year mapping involved. The branches that follow add the
                    // same four time forms as for six digits.
                    custom_parse_format = "ddMMyyyy";
                }

                //Format "15112018 1350"
                else
                                        if (Regex.IsMatch(date_string, @"^\d{8} \d{4}$"))
                {
                    custom_parse_format = "ddMMyyyy HHmm";
                }

                //Format "15112018 13:50"
                else
                                            if (Regex.IsMatch(date_string, @"^\d{8} \d{2}:\d{2}$"))
                {
                    custom_parse_format = "ddMMyyyy HH:mm";
                }

                //Format "15112018 135030"
                else
                                                if (Regex.IsMatch(date_string, @"^\d{8} \d{6}$"))
                {
                    custom_parse_format = "ddMMyyyy HHmmss";
                }

                //Format "15112018 13:50:30"
                else
                                                    if (Regex.IsMatch(date_string, @"^\d{8} \d{2}:\d{2}:\d{2}$"))
                {
                    custom_parse_format = "ddMMyyyy HH:mm:ss";
                }

                //Use custom parse to convert date string
                _debugLog.LogInfoNormalMessage("Date string before conversion = " + date_string);

                DateTime ret;
                if (!string.IsNullOrEmpty(custom_parse_format))
                {
                    _debugLog.LogInfoNormalMessage("Converting date using custom format = " + custom_parse_format);

                    // The regex only checks the shape of the string. ParseExact with the invariant
                    // culture still rejects values out of range, such as "151318" with month 13,
                    // and the catch below turns that into a FormatException.
                    ret = DateTime.ParseExact(date_string, custom_parse_format, CultureInfo.InvariantCulture);
                }

                //Use default parse to convert date string
                else
                {
                    _debugLog.LogInfoNormalMessage("Converting date using current culture = " + CultureInfo.CurrentCulture.DisplayName);

                    // Any other text, such as "2018-11-15" or "15/11/2018", is parsed with the
                    // machine's current culture. The same text can therefore give different dates,
                    // or fail, under different regional settings.
                    ret = DateTime.Parse(date_string, CultureInfo.CurrentCulture);
                }

                _debugLog.LogInfoDetailMessage("DateTime = " + ret.ToString("yyyy-MM-dd HH:mm:ss"));

                return ret;
            }
            catch (Exception)
            {

                // Every failure, including a null input rejected by Regex.IsMatch, leaves this
                // method as a FormatException that carries only the original text.
                throw new FormatException("Unable to convert date string: " + date_string);
            }
        }

        /// <summary>
        /// Convert boolean string into a boolean value
        /// </summary>
        private bool ConvertBooleanString(string boolean_string)
        {
            // Only the first character is examined, case-insensitively. "Yes", "true", "T" and "1"
            // give true, while "No", "0", null, empty or whitespace-only text give false.
            return !string.IsNullOrWhiteSpace(boolean_string) && Regex.IsMatch(boolean_string, @"^[YT1]", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Create a new trim record using the standard fields defined in the configuration
        /// </summary>
        /// <returns>Trim record object to be bulk saved</returns>
        private bool CreateRecord(IUploadFieldDictionary upload_fields, ref Interop.TRIMSDK.Record record, ref string error_message)
        {
            //Initialise variables
            var success = false;

            // Builds an unsaved record. The requested record number is checked for availability
            // first, then the record type is resolved, and only when both pass is record replaced
            // with a new record from _database. On any failure record is left as passed in,
            // error_message explains why, and false is returned. Exceptions here are not logged,
            // only reported through error_message.
            try
            {
                //Initialise variables
                var record_type_name = upload_fields["Record Type"].Value;
                // An empty Record Number Pattern skips both the availability check and the
                // LongNumber assignment below.
                var record_number = upload_fields["Record Number Pattern"].Value;

                var locals_continue = true;
                Interop.TRIMSDK.RecordType type = null;

                //Set default record type if not specified
                if (string.IsNullOrEmpty(record_type_name))
                {
                    _debugLog.LogWarnNormalMessage("Record type not specified. Defaulting to 'Document' record type");
                    // An empty Record Type falls back to the type named "Document", so a missing
                    // type field does not by itself stop creation.
                    record_type_name = "Document";
                }

                //Check if record number is already in use
                if (!string.IsNullOrEmpty(record_number) && !IsRecordNumberAvailable(record_number))
                {
                    // IsRecordNumberAvailable also returns false when its lookup throws, so a
                    // failed lookup is reported here as the number already being in use.
                    error_message = string.Format("Record number '{0}' is already in use.", record_number);
                    locals_continue = false;
                }

                if (locals_continue)
                {
                    _debugLog.LogInfoNormalMessage("Getting record type: " + record_type_name);

                    // The type is looked up with the rfElectronicForCreate filter, and a null
                    // result stops creation with the message below.
                    type = GetRecordType(record_type_name, Interop.TRIMSDK.rfRecordTypeFilter.rfElectronicForCreate);

                    //Check record type exists
                    if (type == null)
                    {
                        error_message = "A valid record type must be selected to create a document";
                        locals_continue = false;
                    }
                }

                if (locals_continue)
                {
                    _debugLog.LogInfoDetailMessage("Creating record using specified record type");

                    // The new record exists only in memory at this point. LongNumber is applied to
                    // it before anything else, so a requested number is in place when the caller
                    // goes on to set fields.
                    record = _database.NewRecord(type);

                    //Set record number
                    if (!string.IsNullOrEmpty(record_number))
                    {
                        _debugLog.LogInfoNormalMessage("Setting record number = " + record_number);

                        record.LongNumber = record_number;
                    }

                    // The logged Number is read after LongNumber is assigned, so it reflects the
                    // requested number when one was given.
                    _debugLog.LogInfoDetailMessage("Created record " + record.Number);

                    success = true;
                }

            }
            catch (Exception ex)
            {
                error_message = "CreateRecord Exception: " + ex.Message;
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Check record number is available
        /// </summary>
        private bool IsRecordNumberAvailable(string long_record_number)
        {
            // A number counts as available only when a lookup by that number finds nothing. An
            // exception is logged and counted as not available, so a number is never reported free
            // when the lookup failed.
            try
            {
                //Returns null if record number doesnt exist
                return _database.GetRecord(long_record_number) == null;
            }
            catch (Exception ex)
            {
                _debugLog.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// Check if the field value has the placeholder to inherit the value from parent
        /// </summary>
        private bool FieldHasInheritFromParentPlaceholder(string field_value)
        {
            // Case-insensitive containment check, so "Minutes <<inherit_from_parent>>" matches
            // wherever the marker appears. Null never matches.
            return field_value != null && field_value.ToUpper().Contains("<<INHERIT_FROM_PARENT>>");
        }

        /// <summary>
        /// Check if the field value has the flag to inherit the value from parent
        /// </summary>
        private bool FieldHasInheritFromParentFlag(string field_value)
        {
            // Unlike the placeholder check, this matches only at the start and needs no angle
            // brackets. For example, "Inherit_From_Parent copy" matches, and the caller then
            // replaces the whole title, not just the marker.
            return field_value != null && field_value.ToUpper().StartsWith("INHERIT_FROM_PARENT");
        }

        /// <summary>
        /// Return the record title based on the following conditions:
        /// 1)  If title upload field is empty find and return current trim record title or whitespace if no title is found
        /// 2)  If title upload field is empty, and no current trim record exists, return a whitespace string
        /// 3)  If title upload field is populated, check if the title contains the placeholder <<INHERIT_FROM_PARENT>>, and swap it out with the container's title value 
        /// 4)  If title upload field is populated, check if the title contains the flag INHERIT_FROM_PARENT, and swap it out with the container's title value 
        /// 5)  If title is still empty, remove the filename extension from the local file path and use this as the record title.
        /// 6)  Otherwise use the contents of the title upload field
        /// </summary>
        private string GetRecordTitle(IUploadFieldDictionary upload_fields, string document_path, Interop.TRIMSDK.Record container, Interop.TRIMSDK.Record record, bool revising_record)
        {
            // Traces: a Title of "Notes <<INHERIT_FROM_PARENT>>" with a container titled "Project
            // A" becomes "Notes Project A". A Title of "INHERIT_FROM_PARENT" becomes "Project A".
            // A Title of "scan.PDF" with document_path "C:\temp\scan.pdf" becomes "scan". Both
            // inherit steps are skipped when container is null, which leaves the marker text in
            // the title.
            var ret = "";

            //If title upload field is not being ignored, set ret to Title Upload Field value
            if (!upload_fields["Title"].isIgnored)
            {
                //Get title value from upload field
                ret = upload_fields["Title"].Value;

                //Check for inherit placeholder
                if (container != null && FieldHasInheritFromParentPlaceholder(ret))
                {
                    // Every occurrence is replaced, matched case-insensitively, with the
                    // container's TypedTitle.
                    _debugLog.LogInfoNormalMessage("Replacing inherit placeholder(s) with container title");

                    //MaxRM limits replace functions to 10 parameters so we'll have to use a rich regular expression replace function
                    ret = Regex.Replace(ret, @"<<INHERIT_FROM_PARENT>>", container.TypedTitle, RegexOptions.IgnoreCase);
                }

                //Check for inherit flag
                if (container != null && FieldHasInheritFromParentFlag(ret))
                {
                    // This runs after the placeholder replacement, so it tests the text produced
                    // by that step.
                    _debugLog.LogInfoNormalMessage("Inheriting title from container");

                    //Set file title to container title
                    ret = container.TypedTitle;
                }

                //Check if title value was the scanned filename - This is the desired behaviour so that the filename doesnt inherit the ".pdf" extension unexpectedly
                if (string.Compare(Path.GetFileName(document_path), ret, true) == 0)
                {
                    // The comparison is case-insensitive and uses only the file name part of
                    // document_path, not the folder.
                    _debugLog.LogInfoDetailMessage("Removing file extension from record title");

                    //Remove file extension if title matches the local document path
                    ret = Path.GetFileNameWithoutExtension(document_path);
                }
            }

            //Check if ret is empty, could occur when ignore is checked
            if (string.IsNullOrEmpty(ret))
            {
                // When revising, an empty or ignored Title keeps record.Title, so record must be
                // non-null in that mode. When creating, a single space is used, so a new record is
                // never given an empty title.
                if (revising_record)
                {
                    //Set title to existing record title to avoid overwriting existing title with whitespace
                    ret = record.Title;
                }
                else
                {
                    //If in create record mode and the title is empty, set the title to whitespace
                    ret = " ";
                }
            }

            _debugLog.LogInfoNormalMessage("Record title set to = " + ret);

            return ret;
        }

        /// <summary>
        /// Mark record as final, leaving any prior versions in the record
        /// </summary>
        private bool MarkRecordAsFinal(Interop.TRIMSDK.IRecord record, ref string error_message)
        {
            // Returns true unless SetAsFinal throws or leaves a non-zero ErrorCode. error_message
            // is cleared on entry, so a successful call never hands back text left over from an
            // earlier step.
            var success = true;
            error_message = "";

            try
            {
                _debugLog.LogInfoNormalMessage("Finalising Record, retaining any prior versions");

                //Pass in "false" to prevent trim from deleting previous document versions
                record.SetAsFinal(false);

                // As with GetDocument, failure is read from the record's ErrorCode after the call.
                // ErrorMessage is logged as a warning and then wrapped into the returned message.
                if (record.ErrorCode != 0)
                {
                    _debugLog.LogWarnNormalMessage(record.ErrorMessage);

                    error_message = string.Format("Mark record as final failed - {0}", record.ErrorMessage);
                    success = false;
                }
            }
            catch (Exception ex)
            {
                error_message = string.Format("Mark record as final exception - {0}", ex.Message);
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Set record standard fields using the provided dictionary of upload fields
        /// </summary>
        /// <returns></returns>
        private bool SetRecordStandardFields(IUploadFieldDictionary upload_fields, Interop.TRIMSDK.Record record, ref string error_message)
        {
            //initialise variables
            var return_value = true;
            // Cleared first, so a successful pass returns an empty message.
            error_message = "";

            try
            {
                //initialise variables
                var locals_continue = true;
                // The helpers write their reason into this local. It is copied, with a prefix,
                // into error_message only after the loop has stopped on a false result.
                var _error_message = "";

                //Process all special fields in the order defined and apply values to Record
                for (int i = 0; i < upload_fields.Count && locals_continue; i++)
                {
                    // The loop condition includes locals_continue, so the first helper that
                    // returns false ends processing, and later fields are never applied. Fields
                    // are visited in the dictionary's index order, and ignored or empty values are
                    // passed over.
                    var upload_field = upload_fields[i];

                    //If the field is not ignored and the value is not empty
                    if (!upload_field.isIgnored && !string.IsNullOrEmpty(upload_field.Value))
                    {
                        // Names are matched exactly and case-sensitively. A name with no case
                        // here, including the date and CurrentLoc fields handled by the other
                        // passes, is skipped without any message.
                        _debugLog.LogInfoDetailMessage("Processing field: " + upload_field.FieldName);

                        //Select correct upload field
                        switch (upload_field.FieldName)
                        {
                            case "Title (Structured Part)":

                                // Title (Structured Part), External ID and the two notes fields
                                // are set directly on the record. They never change
                                // locals_continue, so they can stop the pass only by throwing.
                                record.GeneratedTitle = upload_field.Value;

                                break;

                            #region LOCATION TYPES

                            case "AutoLoc":

                                // AutoLoc passes an empty field name to ApplyLocation, whereas the
                                // named location fields below pass their own name.
                                locals_continue = ApplyLocation(string.Empty, upload_field.Value, upload_field.SelectedType, record, ref _error_message);

                                break;

                            case "AddresseeLoc":
                            case "AuthorLoc":
                            case "ClientLoc":
                            case "HomeLoc":
                            case "OwnerLoc":
                            case "OtherLoc":
                            case "PrimaryContactLoc":
                            case "Custom1Loc":
                            case "Custom2Loc":
                            case "Custom3Loc":
                            case "Custom4Loc":
                            case "Custom5Loc":
                            case "Custom6Loc":
                            case "Custom7Loc":
                            case "Custom8Loc":
                            case "Custom9Loc":
                            case "Custom10Loc":

                                // All seventeen named location fields share this one call, with
                                // the field name and its SelectedType passed through unchanged.
                                locals_continue = ApplyLocation(upload_field.FieldName, upload_field.Value, upload_field.SelectedType, record, ref _error_message);

                                break;

                            #endregion LOCATION TYPES

                            #region CLASSIFICATION

                            case "Classification":

                                // The failure text from each helper comes back through
                                // _error_message, and its bool result alone decides whether the
                                // loop goes on.
                                locals_continue = ApplyClassificationType(upload_field.FieldName, upload_field.Value, record, ref _error_message);

                                break;

                            #endregion CLASSIFICATION

                            #region EXTERNAL ID

                            case "External ID":

                                record.ExternalId = upload_field.Value;

                                break;

                            #endregion EXTERNAL ID

                            #region NOTES

                            case "Notes":

                                // Notes are appended on a new line rather than replaced, so
                                // applying the same upload twice adds the text twice.
                                record.SetNotes(upload_field.Value, Interop.TRIMSDK.nuNotesUpdateType.nuAppendWithNewLine);

                                _debugLog.LogInfoNormalMessage(string.Format("Notes updated with = {0}, Mode = AppendWithNewLine", upload_field.Value));

                                break;

                            case "Notes With User Stamp":

                                // Same append, but in the user-stamp mode. The log line records
                                // which mode was used.
                                record.SetNotes(upload_field.Value, Interop.TRIMSDK.nuNotesUpdateType.nuAppendWithUserStamp);

                                _debugLog.LogInfoNormalMessage(string.Format("Notes updated with = {0}, Mode = AppendWithUserStamp", upload_field.Value));

                                break;

                            #endregion NOTES

                            #region RECORD ACCESS CONTROLS

                            case "Record Access Controls":

                                // SetAccessControls takes only the value and the record, not the
                                // field name.
                                locals_continue = SetAccessControls(upload_field.Value, record, ref _error_message); 
                                
                                break;

                            #endregion RECORD ACCESS CONTROLS

                            #region RECORD ACTION

                            case "Record Action":

                                locals_continue = ApplyRecordAction(upload_field.FieldName, upload_field.Value, record, ref _error_message);

                                break;

                            #endregion RECORD ACTION

                            #region RECORD LINKS

                            case "Record Is Attached To":

                                // Each link field maps to one relationship: attached to
                                // rrIsAttachmentOf, related to rrIsRelatedTo, and redaction to
                                // rrRedactionOf. The barcode variants share the relationship of
                                // their plain form but pass their own field name to
                                // ApplyRecordLink.
                                locals_continue = ApplyRecordLink(upload_field.FieldName, upload_field.Value, record, Interop.TRIMSDK.rrRecordRelationship.rrIsAttachmentOf, ref _error_message);

                                break;

                            case "Record Is Related To":
                            case "Record Barcode Is Related To":

                                locals_continue = ApplyRecordLink(upload_field.FieldName, upload_field.Value, record, Interop.TRIMSDK.rrRecordRelationship.rrIsRelatedTo, ref _error_message);

                                break;

                            case "Record Is Redaction Of":
                            case "Record Barcode Is Redaction Of":

                                locals_continue = ApplyRecordLink(upload_field.FieldName, upload_field.Value, record, Interop.TRIMSDK.rrRecordRelationship.rrRedactionOf, ref _error_message);

                                break;

                            #endregion RECORD LINKS

                            #region RETENTION SCHEDULE

                            case "Retention Schedule":

                                // Retention, caveats and level each go through their own helper,
                                // which receives the field name and can stop the pass by returning
                                // false.
                                locals_continue = ApplyRetentionSchedule(upload_field.FieldName, upload_field.Value, record, ref _error_message);

                                break;

                            #endregion RETENTION SCHEDULE

                            #region SECURITY CAVEATS

                            case "Security Caveat":

                                locals_continue = ApplySecurityCaveats(upload_field.FieldName, upload_field.Value, record, ref _error_message);

                                break;

                            #endregion

                            #region SECURITY LEVEL

                            case "Security Level":

                                locals_continue = ApplySecurityLevel(upload_field.FieldName, upload_field.Value, record, ref _error_message);

                                break;

                            #endregion SECURITY LEVEL

                            #region contianers

                            case "Alternative Container":

                                // ApplyAlternativeContainer takes the record first and no field
                                // name, unlike the other helpers in this switch.
                                locals_continue = ApplyAlternativeContainer(record, upload_field.Value, ref _error_message); 
                                
                                break;

                                #endregion

                        }
                    }
                }

                // Reached both after a full loop and after an early stop. Only an early stop turns
                // the helper's message into a failure result.
                if (!locals_continue)
                {
                    error_message = "Set record standard fields failed - " + _error_message;
                    return_value = false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the direct assignments, SetNotes or any helper end up here. They
                // are logged, and the method returns false.
                _debugLog.LogException(ex);
                error_message = "Set record standard fields failed - " + ex.Message;
                return_value = false;
            }

            return return_value;
        }

        /// <summary>
        /// Set record standard fields using the provided dictionary of upload fields
        /// </summary>
        /// <returns></returns>
        private bool SetRecordStandardFieldsBeforeSave(IUploadFieldDictionary upload_fields, Interop.TRIMSDK.Record record, ref string error_message)
        {
            //initialise variables
            var return_value = true;

            // Uses the same loop pattern as SetRecordStandardFields, but only "Date Created" and
            // "Date Due" are acted on, and every other field is passed over. error_message is not
            // cleared on entry, so on success the caller's previous text stays as it was.
            try
            {
                //initialise variables
                var locals_continue = true;
                var _error_message = "";

                //Process all special fields in the order defined and apply values to Record
                for (int i = 0; i < upload_fields.Count && locals_continue; i++)
                {
                    var upload_field = upload_fields[i];

                    //If the field is not ignored and the value is not empty
                    if (!upload_field.isIgnored && !string.IsNullOrEmpty(upload_field.Value))
                    {
                        //Select correct upload field
                        switch (upload_field.FieldName)
                        {
                            #region DATES

                            case "Date Created":
                                // Both date fields make the same ApplyRecordDate call, each
                                // passing its own field name through.
                                locals_continue = ApplyRecordDate(upload_field.FieldName, upload_field.Value, record, ref _error_message);
                                break;
                            case "Date Due":
                                locals_continue = ApplyRecordDate(upload_field.FieldName, upload_field.Value, record, ref _error_message);
                                break;


                                #endregion DATES
                        }
                    }
                }

                // The first false from ApplyRecordDate ends the loop, and its reason is returned
                // with this prefix.
                if (!locals_continue)
                {
                    error_message = "Set record standard fields before save failed - " + _error_message;
                    return_value = false;
                }
            }
            catch (Exception ex)
            {
                _debugLog.LogException(ex);
                error_message = "Set record standard fields before save failed - " + ex.Message;
                return_value = false;
            }

            return return_value;
        }

        /// <summary>
        /// Set record standard fields using the provided dictionary of upload fields
        /// </summary>
        /// <returns></returns>
        private bool SetRecordStandardFieldsAfterSave(IUploadFieldDictionary upload_fields, Interop.TRIMSDK.Record record, ref bool updated_items, ref string error_message)
        {
            //initialise variables
            var return_value = true;

            // Only "CurrentLoc" is acted on. updated_items is only ever set to true here, never
            // reset, so a caller that passes in false learns whether a CurrentLoc value was
            // attempted. It is set whatever ApplyLocation returned.
            try
            {
                //initialise variables
                var locals_continue = true;
                var _error_message = "";

                //Process all special fields in the order defined and apply values to Record
                for (int i = 0; i < upload_fields.Count && locals_continue; i++)
                {
                    var upload_field = upload_fields[i];

                    //If the field is not ignored and the value is not empty
                    if (!upload_field.isIgnored && !string.IsNullOrEmpty(upload_field.Value))
                    {
                        //Select correct upload field
                        switch (upload_field.FieldName)
                        {
                            #region DATES

                            case "CurrentLoc":

                                // The field's SelectedType is passed along with the value, as in
                                // the main pass.
                                locals_continue = ApplyLocation(upload_field.FieldName , upload_field.Value, upload_field.SelectedType, record, ref _error_message);

                                //Set update items to true
                                updated_items = true;

                                break;

                                #endregion DATES
                        }
                    }
                }

                if (!locals_continue)
                {
                    // A failing CurrentLoc stops the pass, and its reason is returned with this
                    // prefix.
                    error_message = "Set record standard fields after save failed - " + _error_message;
                    return_value = false;
                }
            }
            catch (Exception ex)
            {
                _debugLog.LogException(ex);
                error_message = "Set record standard fields after save failed - " + ex.Message;
                return_value = false;
            }

            return return_value;
        }

        /// <summary>
        /// Finds the property definition of object_type whose caption equals property_name,
        /// compared case-insensitively. Returns null when nothing matches, or after logging when
        /// anything throws.
        /// </summary>
        private Interop.TRIMSDK.PropertyDef GetPropertyDefinition(string property_name, Interop.TRIMSDK.btyBaseObjectTypes object_type)
        {
            //Initialise variables
            Interop.TRIMSDK.PropertyDef ret = null;

            // A new PropertyDefs collection is created through COM from its class id on every call
            // and then filled by SelectAll. Each lookup therefore repeats both the creation and
            // the selection.
            try
            {
                //Create property defintions
                Interop.TRIMSDK.PropertyDefs defs = (Interop.TRIMSDK.PropertyDefs)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("8A35455C-6BCB-11D3-B273-00A0C9FC3DC0")));

                //Get all container property definitions
                defs.SelectAll(object_type);

                //Loop through container property definitions, when we find the property we are after return it
                for (int i = 0; i < defs.Count && ret == null; i++)
                {
                    // The loop condition stops at the first match, so when captions repeat, the
                    // lowest index wins.
                    if (string.Compare(defs[i].GetCaption(null, false), property_name, true) == 0)
                    {
                        ret = defs[i];
                    }
                }

            }
            catch (Exception ex)
            {
                _debugLog.LogException(ex);
                ret = null;
            }

            return ret;
        }

        #endregion

        #region Custom Methods

        /// <summary>
        /// Set record custom fields using an array of custom fields
        /// </summary>
        public bool SetRecordCustomFields(CustomField[] fields, string record_number, ref string error_message)
        {
            // Does nothing and returns true when record_number is empty or fields is null. Fields
            // are applied in array order, and the first failure returns false before Save, so this
            // method saves only after every non-empty field has succeeded.
            var return_value = true;
            try
            {
                //If record number and fields are specified
                if (!string.IsNullOrEmpty(record_number) && fields != null)
                {
                    //Get specified record
                    var record = GetRecord(record_number);

                    //Loop through custom fields, Apply their properties and save, return FALSE if any action fails
                    foreach (var field in fields)
                    {
                        //Skip fields with empty values
                        if (!string.IsNullOrEmpty(field.Value))
                        {
                            // ApplyFieldValue's own message is wrapped with the prefix before
                            // returning, and Save below is skipped.
                            if (!ApplyFieldValue(record, field.Name, field.Type, field.Value, ref error_message))
                            {
                                error_message = "Set record custom fields failed - " + error_message;
                                return_value = false;
                                return false;
                            }
                        }
                    }

                    //Save record
                    record.Save();
                }
            }
            catch (Exception ex)
            {
                // An exception, including one from Save, is logged and reported with the same
                // prefix as a field failure.
                _debugLog.LogException(ex);
                error_message = "Set record custom fields failed - " + ex.Message;
                return_value = false;
            }
            return return_value;
        }
        /// <summary>
        /// Set record custom fields using the provided dictionary of upload fields
        /// </summary>
        /// <returns></returns>
        private bool SetRecordCustomFields(IUploadFieldDictionary upload_fields, Interop.TRIMSDK.Record record, ref string error_message)
        {
            //initialise variables
            var return_value = true;

            // Only fields flagged isUserCustom with a non-empty value are applied, in index order,
            // through the same ApplyFieldValue as the public overload. The first failure stops the
            // loop. The record is not saved here, so the caller must save it.
            try
            {
                //initialise variables
                var locals_continue = true;

                //Process all user custom fields in the order defined and apply values to Record
                for (int i = 0; i < upload_fields.Count && locals_continue; i++)
                {
                    var upload_field = upload_fields[i];

                    //Skip record standard fields
                    if (upload_field.isUserCustom && !string.IsNullOrEmpty(upload_field.Value))
                    {
                        //Use same function as user specified custom fields
                        if (!ApplyFieldValue(record, upload_field.FieldName, upload_field.SelectedType, upload_field.Value, ref error_message))
                        {
                            // The message from ApplyFieldValue arrives through the same
                            // error_message reference and is prefixed here.
                            error_message = "Set record custom fields failed - " + error_message;
                            locals_continue = false;
                            return_value = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _debugLog.LogException(ex);
                error_message = "Set record custom fields failed - " + ex.Message;
                return_value = false;
            }

            return return_value;
        }

        #endregion

        #region Containers

        /// <summary>
        /// Set container standard fields using the provided List of new container fields
        /// </summary>
        private bool SetContainerStandardFields(IEnumerable<NewContainerField> fields, Interop.TRIMSDK.Record container, ref string error_message)
        {
            // Walks fields once and upper-cases each name before matching, so "authorloc" and
            // "AuthorLoc" are treated alike, and each known name reaches its helper in a fixed
            // spelling. Whitespace-only values are skipped. Matched fields are marked Processed
            // after their helper runs, whether or not it succeeded, while unmatched names are left
            // untouched.
            try
            {
                //initialise variables
                var _error_message = "";

                //Loop through all of the new container (or existing container) usewr fields and apply their properties
                foreach (var field in fields)
                {
                    if (!string.IsNullOrWhiteSpace(field.Value))
                    {
                        var locals_continue = true;
                        var temp_error_message = "";

                        // ToUpper uses the current culture, and every case label below is written
                        // in upper case to match its result.
                        switch (field.Name.ToUpper()) //Case insensitive
                        {
                            #region LOCATION TYPES

                            case "ADDRESSEELOC":

                                // Each location case passes the canonical mixed-case name to
                                // ApplyLocation, the same spelling that SetRecordStandardFields
                                // uses for records.
                                locals_continue = ApplyLocation("AddresseeLoc", field.Value, field.Type, container, ref temp_error_message);

                                field.Processed = true;

                                break;

                            case "AUTHORLOC":

                                locals_continue = ApplyLocation("AuthorLoc", field.Value, field.Type, container, ref temp_error_message);

                                field.Processed = true;

                                break;

                            case "CLIENTLOC":

                                locals_continue = ApplyLocation("ClientLoc", field.Value, field.Type, container, ref temp_error_message);

                                field.Processed = true;

                                break;

                            case "HOMELOC":

                                locals_continue = ApplyLocation("HomeLoc", field.Value, field.Type, container, ref temp_error_message);

                                field.Processed = true;

                                break;

                            case "OWNERLOC":

                                locals_continue = ApplyLocation("OwnerLoc", field.Value, field.Type, container, ref temp_error_message);

                                field.Processed = true;

                                break;

                            case "OTHERLOC":

                                locals_continue = ApplyLocation("OtherLoc", field.Value, field.Type, container, ref temp_error_message);

                                field.Processed = true;

                                break;

                            case "CUSTOM1LOC":

                                locals_continue = ApplyLocation("Custom1Loc", field.Value, field.Type, container, ref temp_error_message);

                                field.Processed = true;

                                break;

                            case "CUSTOM2LOC":

                                locals_continue = ApplyLocation("Custom2Loc", field.Value, field.Type, container, ref temp_error_message);

                                field.Processed = true;

                                break;

                            case "CUSTOM3LOC":

                                locals_continue = ApplyLocation("Custom3Loc", field.Value, field.Type, container, ref temp_error_message);

                                field.Processed = true;

                                break;

                            case "CUSTOM4LOC":

                                locals_continue = ApplyLocation("Custom4Loc", field.Value, field.Type, container, ref temp_error_message);

                                field.Processed = true;

                                break;

                            case "CUSTOM5LOC":

                                locals_continue = ApplyLocation("Custom5Loc", field.Value, field.Type, container, ref temp_error_message);

                                field.Processed = true;

                                break;

                            case "CUSTOM6LOC":

                                locals_continue = ApplyLocation("Custom6Loc", field.Value, field.Type, container, ref temp_error_message);

                                field.Processed = true;

                                break;

                            case "CUSTOM7LOC":

                                locals_continue = ApplyLocation("Custom7Loc", field.Value, field.Type, container, ref temp_error_message);

                                field.Processed = true;

                                break;

                            case "CUSTOM8LOC":

                                locals_continue = ApplyLocation("Custom8Loc", field.Value, field.Type, container, ref temp_error_message);

                                field.Processed = true;

                                break;

                            case "CUSTOM9LOC":

                                locals_continue = ApplyLocation("Custom9Loc", field.Value, field.Type, container, ref temp_error_message);

                                field.Processed = true;

                                break;

                            case "CUSTOM10LOC":

                                locals_continue = ApplyLocation("Custom10Loc", field.Value, field.Type, container, ref temp_error_message);

                                field.Processed = true;

                                break;

                            case "PRIMARYCONTACTLOC":

                                locals_continue = ApplyLocation("PrimaryContactLoc", field.Value, field.Type, container, ref temp_error_message);

                                field.Processed = true;

                                break;


                            #endregion LOCATION TYPES

                            #region CLASSIFICATION

                            case "CLASSIFICATION":

                                // Classification, record action, links, caveats and level map to
                                // the same helpers and canonical names as in the record pass.
                                locals_continue = ApplyClassificationType("Classification", field.Value, container, ref temp_error_message);

                                field.Processed = true;

                                break;

                            #endregion CLASSIFICATION

                            #region EXTERNAL ID

                            case "EXTERNAL ID":

                                // External ID and notes are set directly on the container, so only
                                // an exception can make them fail.
                                container.ExternalId = field.Value;

                                field.Processed = true;

                                break;

                            #endregion EXTERNAL ID

                            #region NOTES

                            case "NOTES":

                                // Notes are appended with a new line, matching the record pass.
                                container.SetNotes(field.Value, Interop.TRIMSDK.nuNotesUpdateType.nuAppendWithNewLine);

                                _debugLog.LogInfoNormalMessage(string.Format("Notes updated with = {0}, Mode = AppendWithNewLine", field.Value));

                                field.Processed = true;

                                break;

                            #endregion NOTES

                            #region RECORD ACTION

                            case "RECORD ACTION":

                                locals_continue = ApplyRecordAction("Record Action", field.Value, container, ref temp_error_message);

                                field.Processed = true;

                                break;

                            #endregion RECORD ACTION

                            #region RECORD LINKS

                            case "RECORD IS ATTACHED TO":

                                // Only the plain link names are accepted here, with no barcode
                                // variants, each mapped to the same relationship as in the record
                                // pass.
                                locals_continue = ApplyRecordLink("Record Is Attached To", field.Value, container, Interop.TRIMSDK.rrRecordRelationship.rrIsAttachmentOf, ref temp_error_message);

                                field.Processed = true;

                                break;

                            case "RECORD IS RELATED TO":

                                locals_continue = ApplyRecordLink("Record Is Related To", field.Value, container, Interop.TRIMSDK.rrRecordRelationship.rrIsRelatedTo, ref temp_error_message);

                                field.Processed = true;

                                break;

                            case "RECORD IS REDACTION OF":

                                locals_continue = ApplyRecordLink("Record Is Redaction Of", field.Value, container, Interop.TRIMSDK.rrRecordRelationship.rrRedactionOf, ref temp_error_message);

                                field.Processed = true;

                                break;

                            #endregion RECORD LINKS


                            #region SECURITY CAVEATS
                            case "SECURITY CAVEAT":

                                locals_continue = ApplySecurityCaveats("Security Caveat", field.Value, container, ref temp_error_message);
                                
                                field.Processed = true;

                                break;
                            #endregion

                            #region SECURITY LEVEL

                            case "SECURITY LEVEL":

                                locals_continue = ApplySecurityLevel("Security Level", field.Value, container, ref temp_error_message);

                                field.Processed = true;

                                break;

                            #endregion SECURITY LEVEL

                        }

                        // The first failing field ends the method with false. Fields handled
                        // before it remain applied to container.
                        if (!locals_continue)
                        {
                            _error_message = temp_error_message;

                            error_message = "Set container standard fields failed - " + _error_message;
                            return false;
                        }
                    }
                }

                return true;

            }
            catch (Exception ex)
            {
                // An exception is logged and reported as a failure, with the same prefix as a
                // field failure.
                _debugLog.LogException(ex);
                error_message = "Set container standard fields failed - " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Set container standard fields using the provided List of new container fields
        /// </summary>
        private bool SetContainerStandardFieldsAfterSave(IEnumerable<NewContainerField> fields, Interop.TRIMSDK.Record container, ref bool updated_items, ref string error_message)
        {
            // Only CURRENTLOC is acted on. updated_items is set to true after each CurrentLoc
            // attempt, whatever its result, and is never reset.
            try
            {
                //initialise variables
                var _error_message = "";

                //Loop through all of the new container (or existing container) usewr fields and apply their properties
                foreach (var field in fields)
                {
                    if (!string.IsNullOrWhiteSpace(field.Value))
                    {
                        var locals_continue = true;
                        var temp_error_message = "";

                        switch (field.Name.ToUpper()) //Case insensitive
                        {
                            #region DATES

                            case "CURRENTLOC":

                                locals_continue = ApplyLocation("CurrentLoc", field.Value, field.Type, container, ref temp_error_message);

                                field.Processed = true;

                                updated_items = true;

                                break;

                                #endregion DATES
                        }

                        // A failing CurrentLoc returns false at once, and its message is prefixed.
                        if (!locals_continue)
                        {
                            _error_message = temp_error_message;

                            error_message = "Set container standard fields after save failed - " + _error_message;
                            return false;
                        }
                    }
                }

                return true;

            }
            catch (Exception ex)
            {
                _debugLog.LogException(ex);
                error_message = "Set container standard fields after save failed - " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Set container custom fields using the provided List of new container fields
        /// </summary>
        private bool SetContainerCustomFields(IEnumerable<NewContainerField> fields, Interop.TRIMSDK.Record container, ref string error_message)
        {
            // Every field with a non-whitespace value is passed to ApplyFieldValue, whatever its
            // Processed flag. The first failure returns false with the prefixed message.
            try
            {
                //Loop through all of the new container (or existing container) custom fields and apply their properties
                foreach (var field in fields)
                {
                    if (!string.IsNullOrWhiteSpace(field.Value))
                    {
                        if (!ApplyFieldValue(container, field.Name, field.Type, field.Value, ref error_message))
                        {
                            error_message = "Set container custom fields failed - " + error_message;
                            return false;
                        }
                    }
                }

                return true;

            }
            catch (Exception ex)
            {
                _debugLog.LogException(ex);
                error_message = "Set container custom fields failed - " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Resolves or creates the upload container for its bool result and message only. The
        /// container found is discarded, and error_message is overwritten rather than appended to.
        /// </summary>
        public bool GetOrCreateUploadContainer(IUploadFieldDictionary upload_fields, string default_container_record_type, bool create_missing_containers, ref string error_message)
        {
            Interop.TRIMSDK.Record container;

            return GetOrCreateUploadContainer(upload_fields, default_container_record_type, create_missing_containers, out container, out error_message);
        }

        /// <summary>
        /// A container counts as closed when its DateClosed is later than DateTime.MinValue,
        /// meaning a closing date has been set. A null container counts as not closed.
        /// </summary>
        private bool ContainerIsClosed(Interop.TRIMSDK.Record container)
        {
            return container != null && container.DateClosed > DateTime.MinValue;
        }

        /// <summary>
        /// Treats a record as a container when the record itself reports IsContainer, or when its
        /// record type name equals default_container_record_type, compared case-insensitively in
        /// the current culture. For example, a type named "Box" with a default of "box" counts.
        /// </summary>
        private static bool RecordIsContainer(Interop.TRIMSDK.Record record, string default_container_record_type)
        {
            return record.IsContainer ||
                                string.Equals(record.RecordType.Name, default_container_record_type, StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// Finds or creates a container of the supplied identifier in the uploadFields
        /// </summary>
        /// <returns>true on success</returns>
        private bool GetOrCreateUploadContainer(IUploadFieldDictionary upload_fields, string default_container_record_type, bool create_missing_containers, out Interop.TRIMSDK.Record container, out string error_message)
        {
            //Inititalise variables
            var ret = true;
            // container starts null. When none of the four fields has a value, the method returns
            // true with container still null, meaning no container was asked for.
            error_message = "";
            container = null;

            _debugLog.LogInfoDetailMessage("Started GetOrCreateUploadContainer");

            try
            {
                var new_container_created = false;

                #region Container field methods

                //Container by container number or URI
                if (!string.IsNullOrEmpty(upload_fields["Container"].Value))
                {
                    // The first non-empty field wins, in the order Container, Container
                    // Barcode/Record Barcode, Container Barcode, Container New. With both
                    // Container and Container Barcode filled, only Container is used.
                    ret = GetUploadContainerByContainerField(upload_fields["Container"], out container, out error_message);
                }
                //Container by Barcode/Record barcode
                else if (!string.IsNullOrEmpty(upload_fields["Container Barcode/Record Barcode"].Value))
                {
                    ret = GetUploadContainerByBarcodeField(upload_fields["Container Barcode/Record Barcode"], default_container_record_type, out container, out error_message);
                }
                //Container by Barcode/Container barcode
                else if (!string.IsNullOrEmpty(upload_fields["Container Barcode"].Value))
                {
                    ret = GetUploadContainerByBarcodeField(upload_fields["Container Barcode"],  default_container_record_type, out container, out error_message);
                }
                //Container by Container Title (This will create a new container if the container title is not found)
                else if (!string.IsNullOrEmpty(upload_fields["Container New"].Value))
                {
                    // Only this path can create a container, and it reports doing so through
                    // new_container_created.
                    ret = GetUploadContainerByContainerNewField(upload_fields, default_container_record_type, create_missing_containers, out new_container_created, out container, out error_message);
                }

                #endregion

                //If container is specified and go and new container flag is false, apply retention data to existing container
                if (ret && container != null && !new_container_created)
                {
                    //Get retention value
                    var retention = upload_fields["Retention Schedule"].Value;

                    if (container != null && !string.IsNullOrEmpty(retention))
                    {
                        // Retention is applied only to a container that already existed. One just
                        // created by the Container New path is left out.
                        ApplyRetentionToContainer(container, retention);
                    }
                }

            }
            catch (Exception ex)
            {
                // Exceptions from any lookup path are logged here and turned into false.
                _debugLog.LogException(ex);
                error_message = "Get upload container failed - " + ex.Message;
                ret = false;
            }

            _debugLog.LogInfoDetailMessage("Finished GetOrCreateUploadContainer");

            return ret;
        }

        /// <summary>
        /// Finds a container using the container field value
        /// </summary>
        private bool GetUploadContainerByContainerField(UploadFieldInfo upload_field, out Interop.TRIMSDK.Record container, out string error_message)
        {
            //Inititalise variables
            var ret = true;
            error_message = "";
            container = null;

            _debugLog.LogInfoDetailMessage("Started GetUploadContainerByContainerField");

            try
            {
                //Check if the Container value is numeric or alphabetical
                bool is_numeric_value = false;

                //Convert URI special values
                var container_value = CommonFunctions.CalculateIfFieldValueIsNumericURI(upload_field.Value, ref is_numeric_value);

                // CalculateIfFieldValueIsNumericURI returns the value to use and sets
                // is_numeric_value. A numeric value is parsed with int.Parse and looked up as a
                // URI, and anything else is looked up as a record number. A throw from either is
                // caught below.
                if (is_numeric_value)
                {
                    _debugLog.LogInfoNormalMessage("Getting container using URI: " + container_value);

                    container = _database.GetRecord(int.Parse(container_value));
                }
                else
                {
                    _debugLog.LogInfoNormalMessage("Getting container using Number: " + container_value);

                    container = _database.GetRecord(container_value);
                }

                // A null result fails, and _database.ErrorMessage is placed into the message so
                // the reason from the database appears.
                if (container == null)
                {
                    error_message = string.Format("Get container {0} failed", _database.ErrorMessage);
                    _debugLog.LogErrorSevereMessage(error_message);
                    ret = false;
                }

            }
            catch (Exception ex)
            {
                _debugLog.LogException(ex);
                error_message = "Get upload container by container field failed - " + ex.Message;
                ret = false;
            }

            _debugLog.LogInfoDetailMessage("Started GetUploadContainerByContainerField");

            return ret;
        }

        /// <summary>
        /// Finds a container using the barcode value on the specified field
        /// </summary>
        private bool GetUploadContainerByBarcodeField(UploadFieldInfo upload_field, string default_container_record_type, out Interop.TRIMSDK.Record container, out string error_message)
        {
            //Inititalise variables
            var ret = true;
            error_message = "";
            container = null;

            _debugLog.LogInfoDetailMessage("Started GetUploadContainerByBarcodeField");

            try
            {
                #region Get and Validate Barcode

                //Get barcode from page
                var barcode_value = upload_field.Value;

                string barcode_validate_message = "";

                _debugLog.LogInfoNormalMessage("Validating barcode field " + barcode_value);

                // The barcode is validated with "R" and CurrentDatabaseID before any lookup. On
                // failure the message names the field and includes the validator's own text.
                if (!BarcodeUtil.Validate(barcode_value, "R", CurrentDatabaseID, ref barcode_validate_message))
                {
                    error_message = string.Format("{0} value failed validation - {1}", upload_field.FieldName, barcode_validate_message);
                    _debugLog.LogWarnSevereMessage(error_message);
                    ret = false;
                }

                #endregion

                //If barcode passed validation
                if (ret)
                {
                    // The URI is extracted only after validation has passed.
                    int uri_from_barcode = BarcodeUtil.ExtractUri(barcode_value);

                    _debugLog.LogInfoNormalMessage("Getting container using URI: " + uri_from_barcode);

                    container = _database.GetRecord((object)uri_from_barcode);

                    //if we are using the Container Barcode/Record Barcode field, confirm the barcode is for a container
                    if (string.Equals(upload_field.FieldName, "Container Barcode/Record Barcode", StringComparison.CurrentCultureIgnoreCase))
                    {
                        _debugLog.LogInfoNormalMessage("Checking if the uri is for a container");

                        // Only the "Container Barcode/Record Barcode" field gets this check,
                        // compared case-insensitively. For "Container Barcode" the record found is
                        // used as it is. A record that is not a container clears container but
                        // leaves ret true, so the caller sees success with no container.
                        if (!RecordIsContainer(container, default_container_record_type))
                        {
                            _debugLog.LogInfoNormalMessage(
                                string.Format("Record Barcode detected by '{0}' option. Ignoring Record Barcode value",
                                    upload_field.FieldName));

                            container = null;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Failures in validation, URI extraction or the lookup all end here as a logged
                // exception and a false result.
                _debugLog.LogException(ex);
                error_message = "Get upload container by barcode field failed - " + ex.Message;
                ret = false;
            }

            _debugLog.LogInfoDetailMessage("Started GetUploadContainerByBarcodeValue");

            return ret;
        }

        #endregion
        #endregion

    }
}

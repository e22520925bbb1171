/*
 * Applies incoming field values to a TRIM SDK `Record`, and resolves the actions, locations,
 * record types and workflows this needs through the shared `_database` handle. Each `Apply*`
 * method sets one kind of data: attached actions, retention schedule, security level and caveats,
 * alternative containers, user fields or record properties, dates, and notes or OCR renditions.
 * Each returns a success flag with the reason in a `ref` error message, logs through `_debugLog`,
 * and turns exceptions into a `false` result. Multi-value inputs are split on `|||`, and
 * `ExtractLocation` serves both the action path and the field path. None of these methods calls a
 * save on the record itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
    public partial class RecordsManagerClient: IRecordsManagerClient, IDisposable
    {
        #region Private Methods

        /// <summary>
        /// Attaches one or more actions described in `field_value` to `record`. It returns true
        /// only if every action parsed, resolved and attached; otherwise it returns false with the
        /// reason in `error_message`. Processing stops at the first failure, and actions attached
        /// before that point are not undone here.
        /// </summary>
        private bool ApplyRecordAction(string field_name, string field_value, Interop.TRIMSDK.Record record, ref string error_message)
        {
            bool result = true;
            error_message = "";
            try
            {
                // Example value `Review || Finance;Legal || 2 || 0 || 30|||File || 17 || 0 || 0 ||
                // 0` yields two actions. Each action is split on the spaced ` || ` into name,
                // location list, days, hours and minutes.
                string[] actions = field_value.Split(new string[] { "|||" }, StringSplitOptions.None);

                // The `&& result` condition ends the loop as soon as any action fails, so later
                // actions are never attempted.
                for (int i = 0; i < actions.Length && result; i++)
                {
                    string[] action_args = actions[i].Split(new string[] { " || " }, StringSplitOptions.None);

                    Interop.TRIMSDK.ActionDef action_def = null;
                    string action_name = "";
                    int days = 0;
                    int hours = 0;
                    int mins = 0;

                    // Exactly five parts are required. A missing or extra ` || ` segment fails the
                    // whole call before any lookup happens.
                    if (action_args.Length != 5)
                    {
                        error_message = "Invalid Record Action syntax specified: " + actions[i];
                        _debugLog.LogWarnNormalMessage(error_message);
                        result = false;
                    }

                    if (result)
                    {
                        _debugLog.LogInfoNormalMessage("Processing record action #" + (i + 1));
                        action_name = action_args[0];
                        // `int.Parse` throws on non-numeric text such as `two`. The outer catch
                        // then reports the exception message as the error.
                        days = int.Parse(action_args[2]);
                        hours = int.Parse(action_args[3]);
                        mins = int.Parse(action_args[4]);

                        _debugLog.LogInfoNormalMessage("Getting action definition:" + action_name);
                        // An action name the database cannot resolve comes back as null and is
                        // reported as unresolved.
                        action_def = _database.GetActionDef(action_name);

                        if (action_def == null)
                        {
                            error_message = "Unresolved Record Action " + action_name;
                            _debugLog.LogWarnNormalMessage(error_message);
                            result = false;
                        }
                    }

                    if (result)
                    {
                        // The durations overwrite the definition's own values only when their sum
                        // is positive. For example, 2/0/30 sets Days=2, Hours=0 and Minutes=30,
                        // while 0/0/0 leaves the definition's durations untouched.
                        if ((days + hours + mins) > 0)
                        {
                            _debugLog.LogInfoNormalMessage(string.Format("Setting Action Days={0} Hours={1} Minutes={2}", days, hours, mins));

                            action_def.Days = days;
                            action_def.Hours = hours;
                            action_def.Minutes = mins;
                        }

                        // When the action definition already names a responsible location, that
                        // location is used and the location list from the input is ignored. The
                        // list is consulted only when the definition has none.
                        if (action_def.RespLocation == null)
                        {
                            // Entries are separated by semicolons, and empty ones are dropped.
                            // Each resolved location gets its own `AttachAction` call, so
                            // `Finance;Legal` attaches the action twice. An empty list attaches
                            // nothing and still counts as success.
                            string[] locations = action_args[1].Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                            for (int l = 0; l < locations.Length && result; l++)
                            {
                                Interop.TRIMSDK.Location location = ExtractLocation(locations[l]);

                                if (location == null)
                                {
                                    error_message = "Unresolved location " + locations[l];
                                    _debugLog.LogWarnNormalMessage(error_message);
                                    result = false;
                                }

                                // The `result &&` guard short-circuits after an unresolved
                                // location, so `IsActive` is never read on a null location.
                                if (result && !location.IsActive)
                                {
                                    error_message = "Inactive location " + action_args[1];
                                    _debugLog.LogWarnNormalMessage(error_message);
                                    result = false;
                                }

                                if (result)
                                {
                                    _debugLog.LogInfoNormalMessage(string.Format("Attaching record action = {0}", action_def.ActionName));
                                    record.AttachAction(action_def, location);
                                    _debugLog.LogInfoNormalMessage(string.Format("Record action set to = {0}, responsible location set to = {1}", action_def.ActionName, location.SortName));
                                }
                            }
                        }
                        else
                        {
                            _debugLog.LogInfoNormalMessage(string.Format("Attaching record action = {0}", action_def.ActionName));

                            // This branch attaches exactly once, using the definition's
                            // responsible location.
                            record.AttachAction(action_def, action_def.RespLocation);

                            _debugLog.LogInfoNormalMessage(string.Format("Record action set to = {0}, responsible location set to = {1}", action_def.ActionName, action_def.RespLocation.SortName));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including parse errors and SDK failures, ends processing, and its
                // raw message becomes the error text.
                _debugLog.LogException(ex);
                error_message = ex.Message;
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Looks up the schedule whose name or identifier is `field_value` and assigns it as the
        /// record's retention schedule. An unresolvable value fails with a fixed message, and a
        /// thrown exception fails with a prefixed message.
        /// </summary>
        private bool ApplyRetentionSchedule(string field_name, string field_value, Interop.TRIMSDK.Record record, ref string error_message)
        {
            bool result = true;
            error_message = "";

            try
            {
                Interop.TRIMSDK.Schedule schedule = _database.GetSchedule(field_value);
                if (schedule != null)
                {
                    record.RetSchedule = schedule;
                    _debugLog.LogInfoNormalMessage("Retention schedule set to = " + schedule.Name);
                }
                else
                {
                    error_message = "A valid retention schedule must be selected to create a document";
                    result = false;
                }
            }
            catch (Exception ex)
            {
                _debugLog.LogException(ex);
                error_message = "Apply retention schedule failed - " + ex.Message;
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Same pattern as the retention schedule, but for the record's security level. The log
        /// shows the level's `Uri` rather than its name.
        /// </summary>
        private bool ApplySecurityLevel(string field_name, string field_value, Interop.TRIMSDK.Record record, ref string error_message)
        {
            bool result = true;
            error_message = "";

            try
            {
                Interop.TRIMSDK.SecurityLevel security_level = _database.GetSecurityLevel(field_value);
                if (security_level != null)
                {
                    record.SecLevel = security_level;
                    _debugLog.LogInfoNormalMessage("Security level set to = " + security_level.Uri);
                }
                else
                {
                    error_message = "A valid security level must be selected to create a document";
                    result = false;
                }
            }
            catch (Exception ex)
            {
                _debugLog.LogException(ex);
                error_message = "Apply security level failed - " + ex.Message;
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Adds every caveat listed in `field_value` to the record, stopping at the first one that
        /// cannot be resolved. Caveats added before that point remain on the record. An empty value
        /// adds nothing and returns true.
        /// </summary>
        private bool ApplySecurityCaveats(string field_name, string field_value, Interop.TRIMSDK.Record record, ref string error_message)
        {
            bool result = true;
            error_message = "";

            try
            {
                // Splitting on `|||` with `RemoveEmptyEntries` makes `A||||||B` yield the same two
                // caveats as `A|||B`.
                string[] field_items = field_value.Split(new string[] { "|||" }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < field_items.Length && result; i++)
                {
                    Interop.TRIMSDK.SecurityCaveat caveat = _database.GetSecurityCaveat(field_items[i]);
                    if (caveat != null)
                    {
                        record.AddCaveat(caveat);
                        _debugLog.LogInfoNormalMessage("AddCaveat set to = " + caveat.Name);
                    }
                    else
                    {
                        error_message = "A valid security caveat must be selected to create a document";
                        result = false;
                    }
                }
            }
            catch (Exception ex)
            {
                _debugLog.LogException(ex);
                error_message = "Apply security caveat failed - " + ex.Message;
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Links the record to each container listed in `field_value`, with entries separated by
        /// `|||`. The loop stops at the first identifier `GetRecord` cannot resolve.
        /// </summary>
        private bool ApplyAlternativeContainer(Interop.TRIMSDK.Record record, string field_value, ref string error_message)
        {
            bool result = true;
            error_message = "";

            try
            {
                string[] container_ids = field_value.Split(new string[] { "|||" }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < container_ids.Length && result; i++)
                {
                    string id = container_ids[i];

                    _debugLog.LogInfoNormalMessage("Getting alternative container: " + id);

                    Interop.TRIMSDK.Record container = GetRecord(id);
                    if (container != null)
                    {
                        // The first container goes into the `AltContainer` slot if that slot is
                        // still empty; every later container becomes an `rrIsAltIn` relationship.
                        // For example, `A|||B` on a record with no alternative container sets A as
                        // `AltContainer` and attaches B as a relationship.
                        if (record.AltContainer == null)
                        {
                            _debugLog.LogInfoNormalMessage("Applying alternative container to record");
                            record.AltContainer = container;
                            result = true;
                        }
                        else
                        {
                            _debugLog.LogInfoNormalMessage("Attaching alternative container to record");
                            record.AttachRelationship(container, Interop.TRIMSDK.rrRecordRelationship.rrIsAltIn);
                            result = true;
                        }
                    }
                    else
                    {
                        _debugLog.LogWarnSevereMessage("Invalid alternative container specified");
                        error_message = "Invalid alternative container specified";
                        result = false;
                    }
                }
            }
            catch (Exception ex)
            {
                _debugLog.LogException(ex);
                error_message = string.Format("Failed to apply alternative container = {0}, {1}", field_value, ex.Message);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Converts `field_value` according to `field_type`, then writes it either to a user field
        /// definition named `field_name` or, failing that, to a record property of that name. It
        /// returns false on a conversion failure, an unknown field or property name, an SDK error
        /// code, or an exception.
        /// </summary>
        private bool ApplyFieldValue(Interop.TRIMSDK.Record record, string field_name, string field_type, string field_value, ref string error_message)
        {
            bool result = true;
            error_message = "";

            try
            {
                bool convert_ok = true;
                object value = null;

                // A `field_type` that matches no case leaves `value` null. The name is then still
                // validated, but nothing is written.
                switch (field_type)
                {
                    case "Boolean":
                        value = ConvertBooleanString(field_value);
                        break;

                    case "Decimal":
                    case "Integer":
                    case "String":
                    case "Text":
                    case "Currency":
                        // These types are passed through as the raw string, so any conversion is
                        // left to the SDK when the value is set.
                        value = field_value;
                        break;

                    case "Date":
                    case "Date/Time":
                        value = ConvertDateString(field_value);
                        break;

                    case "Location":
                    case "Location Barcode":
                        {
                            string location_data = field_value;
                            if(field_type == "Location Barcode")
                            {
                                _debugLog.LogInfoNormalMessage(string.Format("Validating barcode value = {0}", field_value));

                                // For a barcode, `BarcodeUtil.Validate` receives the `L` argument
                                // and the current database ID, and fills `error_message` itself
                                // when it rejects the value.
                                convert_ok = BarcodeUtil.Validate(field_value, "L", CurrentDatabaseID, ref error_message);

                                if (convert_ok)
                                {
                                    // The URI extracted from the barcode is turned back into text
                                    // so that `ExtractLocation` can resolve it like any other
                                    // location string.
                                    int uri = BarcodeUtil.ExtractUri(field_value);
                                    location_data = uri.ToString();
                                }
                            }

                            if (convert_ok)
                            {
                                Interop.TRIMSDK.Location location = ExtractLocation(location_data);
                                if (location != null)
                                {
                                    _debugLog.LogInfoNormalMessage(string.Format("Location set to = {0}", location.Uri));
                                    value = location.Uri;
                                }
                                else
                                {
                                    _debugLog.LogWarnNormalMessage("Unresolved location " + field_value);
                                    error_message = "Could not resolve location '" + field_value + "' for attribute or property '" + field_name + "'";
                                    convert_ok = false;
                                }
                            }
                        }
                        break;

                    case "URI":
                        // An empty URI leaves `value` null, so the field is left unchanged instead
                        // of being cleared.
                        if (string.IsNullOrEmpty(field_value))
                            break;

                        _debugLog.LogInfoNormalMessage("Converting URI " + field_value + " to integer");
                        // `Convert.ToInt32` throws on non-numeric or out-of-range text, which the
                        // outer catch reports as a failure.
                        value = Convert.ToInt32(field_value);
                        break;

                    case "RecordNumber":
                        if (!string.IsNullOrEmpty(field_value))
                        {
                            _debugLog.LogInfoNormalMessage("Finding record with number " + field_value);
                            // A record number is stored as the referenced record's `Uri`. An empty
                            // number, like an empty URI, writes nothing.
                            Interop.TRIMSDK.Record record1 = GetRecord(field_value);
                            if (record1 != null)
                            {
                                _debugLog.LogInfoNormalMessage(string.Format("Record URI = {0}", record1.Uri));
                                value = record1.Uri;
                            }
                            else
                            {
                                _debugLog.LogWarnNormalMessage("Unresolved record " + field_value);
                                error_message = "Could not resolve record number '" + field_value + "' for attribute or property '" + field_name + "'";
                                convert_ok = false;
                            }
                        }
                        break;
                }

                Interop.TRIMSDK.PropertyDef property_def = null;
                Interop.TRIMSDK.FieldDefinition field_def = null;

                // User field definitions take precedence. A record property is looked up only when
                // no field definition matches, so at most one of `field_def` and `property_def` is
                // ever non-null.
                if (convert_ok)
                {
                    // Look for field definition of the same name...
                    field_def = _database.GetFieldDefinition(field_name);

                    if (field_def == null)
                    {
                        // Look for record property, if no defintion of the same name
                        property_def = GetPropertyDefinition(field_name, Interop.TRIMSDK.btyBaseObjectTypes.btyRecord);
                    }

                    if (field_def == null && property_def == null)
                    {
                        error_message = "Invalid attribute or property detected - " + field_name;
                        convert_ok = false;
                    }
                }

                // A null `value` skips the write while keeping a true result. This happens for an
                // empty URI or record number, or for an unmatched type, as long as the field name
                // itself resolved.
                if (convert_ok && value != null)
                {
                    if (field_def != null)
                    {
                        _debugLog.LogInfoNormalMessage("Setting field '" + field_name + "' = '" + value + "'");
                        // For text-format user fields, each ` || ` in the value becomes
                        // `Environment.NewLine`. For example, `line one || line two` is stored as
                        // two lines.
                        if (field_def.Format == Interop.TRIMSDK.ufUserFieldFormats.ufText && value.GetType() == typeof(string) && value.ToString().Contains(" || "))
                        {
                            _debugLog.LogInfoNormalMessage("Replacing multi-line delimiter(s) with vbCrLf");
                            value = value.ToString().Replace(" || ", Environment.NewLine);
                        }
                        record.SetUserField(field_def, value);
                    }

                    if (property_def != null)
                    {
                        _debugLog.LogInfoNormalMessage("Setting property '" + field_name + "' = '" + value + "'");
                        record.SetProperty(property_def.Id, value);
                    }

                    // The SDK reports failures from the set calls through `ErrorCode` rather than
                    // by throwing, so the error code is checked after the write.
                    if (record.ErrorCode != 0)
                    {
                        error_message = string.Format("Failed to apply field value = {0}, {1}", field_value, record.ErrorMessage);
                        convert_ok = false;
                    }
                }
                result = convert_ok;
            }
            catch (Exception ex)
            {
                _debugLog.LogException(ex);
                error_message = string.Format("Failed to apply field value = {0}, {1}", field_value, ex.Message);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Sets the created or due date when `field_name` matches. Any other field name, or an
        /// empty value, makes it return true without changing anything.
        /// </summary>
        private bool ApplyRecordDate(string field_name, string field_value, Interop.TRIMSDK.Record record, ref string error_message)
        {
            bool result = true;
            error_message = "";

            try
            {
                // The comparison is exact and case-sensitive, so `date created` does not match.
                if (field_name == "Date Created" && !string.IsNullOrEmpty(field_value))
                {
                    _debugLog.LogInfoNormalMessage("Setting DATE CREATED = " + field_value);
                    record.DateCreated = ConvertDateString(field_value);
                    if (record.ErrorCode != 0)
                    {
                        error_message = string.Format("Failed to apply record created date value = {0}, {1}", field_value, record.ErrorMessage);
                        result = false;
                    }
                }

                if (field_name == "Date Due" && !string.IsNullOrEmpty(field_value))
                {
                    _debugLog.LogInfoNormalMessage("Setting DUE DATE = " + field_value);
                    record.DateDue = ConvertDateString(field_value);
                    if (record.ErrorCode != 0)
                    {
                        error_message = string.Format("Failed to apply record due date value = {0}, {1}", field_value, record.ErrorMessage);
                        result = false;
                    }
                }
            }
            catch (Exception ex)
            {
                _debugLog.LogException(ex);
                error_message = string.Format("Failed to apply record dates - {0}", ex.Message);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Public lookup that wraps the database's action definition in an `IActionInfo`.
        /// Exceptions are logged and yield null.
        /// </summary>
        public IActionInfo GetActionInfo(string name)
        {
            IActionInfo result = null;

            try
            {
                result = ActionInfo.FromActionDef(_database.GetActionDef(name));
            }
            catch (Exception ex)
            {
                _debugLog.LogException(ex);
            }

            return result;
        }

        /// <summary>
        /// Returns the raw SDK action definition for `name`, or null if the lookup throws.
        /// </summary>
        private Interop.TRIMSDK.ActionDef GetAction(string name)
        {
            Interop.TRIMSDK.ActionDef result = null;

            try
            {
                result = _database.GetActionDef(name);
            }
            catch (Exception ex)
            {
                _debugLog.LogException(ex);
            }

            return result;
        }


        /// <summary>
        /// Finds a record type by name among all types that pass `filter`, returning null when
        /// there is no match or the lookup throws.
        /// </summary>
        private Interop.TRIMSDK.RecordType GetRecordType(string name, Interop.TRIMSDK.rfRecordTypeFilter filter)
        {
            Interop.TRIMSDK.RecordType result = null;

            try
            {
                Interop.TRIMSDK.RecordTypes types = _database.MakeRecordTypes();
                types.SetFilter(filter);
                types.SelectAll();

                // The name comparison ignores case, and the loop stops at the first match. If two
                // types share a name differing only in case, the one listed first wins.
                for (int i = 0; i < types.Count && result == null; i++)
                {
                    if (string.Compare(name, types.Item(i).Name, true) == 0)
                    {
                        result = types.Item(i);
                    }
                }
            }
            catch (Exception ex)
            {
                _debugLog.LogException(ex);
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Applies one of four outcomes to the record, chosen in order: ad hoc OCR text written
        /// into a notes field, ad hoc OCR text stored as an OCR rendition, the document added as a
        /// rendition, or `NotesMessage` appended to the notes. Errors are only logged, because the
        /// method returns nothing.
        /// </summary>
        private void ApplyRecordNotes(IntPtr parent_handle, string document_path, Interop.TRIMSDK.Record record, bool is_rendition, string rendition_description, ApplyRecordNotesOptions options)
        {
            try
            {
                // The temporary OCR file sits beside the document. For example, `C:\scan\inv.pdf`
                // gives `C:\scan\inv_OCR.TXT`.
                string ocrFile = string.Format("{0}_OCR.TXT", Path.GetFileNameWithoutExtension(document_path));
                ocrFile = Path.Combine(Path.GetDirectoryName(document_path), ocrFile);

                // This branch needs ad hoc OCR, a named notes attribute and `UseOcrFile` off. If
                // ad hoc OCR ran with no notes attribute and no OCR file, control falls through to
                // the rendition or plain-notes branches instead.
                if (options.AdhocOcrWasPerformed && !string.IsNullOrEmpty(options.NotesAttribute) && !options.UseOcrFile)
                {
                    // Double quotes become single quotes. `RemoveCRLF` replaces only `\n`, so any
                    // `\r` characters are kept.
                    string ocrText = options.AdhocOcrText.Replace('"', '\'');
                    if (options.RemoveCRLF)
                        ocrText = ocrText.Replace('\n', ' ');

                    // The comparison upper-cases the attribute name, so `Notes` and `NOTES` both
                    // target the built-in notes field. Any other name is treated as a user field
                    // definition.
                    if (options.NotesAttribute.ToUpper() != "NOTES")
                    {
                        if (!options.OverWriteOcrText)
                        {
                            _debugLog.LogInfoNormalMessage("Appending Adhoc OCR results to custom notes field");
                            Interop.TRIMSDK.FieldDefinition fd = _database.GetFieldDefinition(options.NotesAttribute);

                            // Appending reads the current user field text and writes it back,
                            // followed by the OCR text, with blank lines between them.
                            record.SetUserField(fd, string.Format("{0}\n\n{1}\n\n", record.GetUserField(fd, Interop.TRIMSDK.sdStringDisplayType.sdDefault), ocrText));
                        }
                        else
                        {
                            _debugLog.LogInfoNormalMessage("Overwriting custom notes field with Adhoc OCR results");
                            Interop.TRIMSDK.FieldDefinition fd = _database.GetFieldDefinition(options.NotesAttribute);
                            record.SetUserField(fd, string.Format("{0}\n\n", ocrText));
                        }
                    }
                    else
                    {
                        if (!options.OverWriteOcrText)
                        {
                            _debugLog.LogInfoNormalMessage("Appending Adhoc OCR results to notes field");
                            // The built-in notes field gets a fixed marker line before the OCR
                            // text, whether the text is appended here or written over the field
                            // below.
                            record.Notes = string.Format("{0}\n\n''OCR_Text_Appended_By_PriraTor\n\n{1}\n\n", record.Notes, ocrText);
                        }
                        else
                        {
                            _debugLog.LogInfoNormalMessage("Overwriting notes field with Adhoc OCR results");
                            record.Notes = string.Format("OCR_Text_Updated_By_PriraTor\n\n{0}\n\n", ocrText);
                        }
                    }
                }
                else if (options.AdhocOcrWasPerformed && options.UseOcrFile)
                {
                    // The OCR text is written to the temporary file because `NewRendition` takes a
                    // file path rather than text.
                    File.WriteAllText(ocrFile, options.AdhocOcrText);

                    Interop.TRIMSDK.RecRenditions renditions = record.RecRenditions;
                    Interop.TRIMSDK.RecRendition existingOcr = null;
                    // The first rendition whose rendition type is rtOcr is taken as the
                    // existing one, and the loop stops at that match.
                    for (int i = 0; i < renditions.Count && existingOcr == null; i++)
                    {
                        Interop.TRIMSDK.RecRendition rendition = renditions.Item(i);
                        if (rendition.TypeOfRendition == Interop.TRIMSDK.rtRenditionType.rtOcr)
                        {
                            _debugLog.LogWarnNormalMessage("Found existing rendition");
                            existingOcr = rendition;
                        }
                    }

                    // With no existing OCR rendition, a new one is created. Its notes receive the
                    // OCR text only when a notes attribute is configured.
                    if (existingOcr == null)
                    {
                        _debugLog.LogInfoNormalMessage("Creating new rendition using Adhoc OCR results");

                        existingOcr = renditions.NewRendition(ocrFile, Interop.TRIMSDK.rtRenditionType.rtOcr, "OCR Rendition attached by PriraTor");
                        if (!string.IsNullOrEmpty(options.NotesAttribute))
                        {
                            _debugLog.LogInfoNormalMessage("Assigning Adhoc OCR results to new rendition notes field");
                            existingOcr.Notes = options.AdhocOcrText + "\n\n";
                        }
                    }
                    else
                    {
                        // A modal Yes/No prompt, owned by the window behind `parent_handle`,
                        // decides whether an existing OCR rendition is replaced. Answering No
                        // keeps the old rendition and adds nothing.
                        System.Windows.Forms.NativeWindow owner = System.Windows.Forms.NativeWindow.FromHandle(parent_handle);
                        string msg = "A rendition of this type already exists, overwrite it?";

                        if (System.Windows.Forms.MessageBox.Show(owner, msg, "", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                        {
                            // The old rendition is deleted before the new one is created, so the
                            // record holds a single OCR rendition afterwards.
                            existingOcr.Delete();

                            _debugLog.LogInfoNormalMessage("Overwriting existing rendition using new Adhoc OCR results");
                            existingOcr = renditions.NewRendition(ocrFile, Interop.TRIMSDK.rtRenditionType.rtOcr, "OCR Rendition attached by PriraTor");

                            if (!string.IsNullOrEmpty(options.NotesAttribute))
                            {
                                _debugLog.LogInfoNormalMessage("Assigning Adhoc OCR results to new rendition notes field");
                                existingOcr.Notes = options.AdhocOcrText + "\n\n";
                            }
                        }
                        else
                        {
                            _debugLog.LogInfoNormalMessage("Skipping this rendition");
                        }
                    }
                }
                else if (is_rendition)
                {
                    // The document itself becomes a rendition, with its type taken from the file
                    // extension.
                    record.RecRenditions.NewRendition(document_path, GetRenditionType(document_path), rendition_description);
                }
                else
                {
                    // `nuAppendWithNewLine` adds the message on a new line after the existing
                    // notes instead of replacing them.
                    record.SetNotes(options.NotesMessage, Interop.TRIMSDK.nuNotesUpdateType.nuAppendWithNewLine);
                    _debugLog.LogInfoNormalMessage(string.Format("Notes updated with = {0}, Mode = nuAppendWithNewLine", options.NotesMessage));
                }

                // Any file at the OCR path is removed, whichever branch ran, including one that
                // existed before this call.
                if (File.Exists(ocrFile))
                {
                    _debugLog.LogInfoDetailMessage("Deleting temporary file: " + ocrFile);
                    File.Delete(ocrFile);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are swallowed after logging, so a failure part-way through can leave
                // some changes applied.
                _debugLog.LogException(ex);
            }
        }

        /// <summary>
        /// Maps the file extension, upper-cased first, to a rendition type. For example, `scan.Jpg`
        /// becomes `.JPG` and maps to multimedia. A missing or unlisted extension falls to
        /// `rtOther1`.
        /// </summary>
        private Interop.TRIMSDK.rtRenditionType GetRenditionType(string document_path)
        {
            string ext = Path.GetExtension(document_path).ToUpper();

            Interop.TRIMSDK.rtRenditionType result;

            switch (ext)
            {
                case ".EML":
                    _debugLog.LogInfoNormalMessage("Rendition Type: Native Mail");
                    result = Interop.TRIMSDK.rtRenditionType.rtNativeMail;
                    break;

                case ".PDF":
                    _debugLog.LogInfoNormalMessage("Rendition Type: Long Term Storage (PDF)");
                    result = Interop.TRIMSDK.rtRenditionType.rtLongevity;
                    break;

                case ".JPEG":
                case ".JPG":
                case ".GIF":
                case ".PNG":
                case ".BMP":
                    _debugLog.LogInfoNormalMessage("Rendition Type: Multimedia");
                    result = Interop.TRIMSDK.rtRenditionType.rtMultimedia;
                    break;

                default:
                    _debugLog.LogInfoNormalMessage("Rendition Type: Other");
                    result = Interop.TRIMSDK.rtRenditionType.rtOther1;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Resolves a location string to an SDK location, returning null if it cannot be found or
        /// the lookup throws.
        /// </summary>
        private Interop.TRIMSDK.Location ExtractLocation(string location_data)
        {
            Interop.TRIMSDK.Location result = null;

            try
            {
                string name;
                int uri;
                CommonFunctions.GetInfoFromLocationString(location_data, out name, out uri);

                // A positive URI parsed from the string wins. Otherwise the parsed name is looked
                // up, which the log describes as a sort-name lookup.
                if (uri > 0)
                {
                    _debugLog.LogInfoDetailMessage("Extracting Location by URI");
                    result = _database.GetLocation(uri);
                }
                else
                {
                    _debugLog.LogInfoDetailMessage("Extracting Location by Sort Name");
                    result = _database.GetLocation(name);
                }
            }
            catch (Exception ex)
            {
                _debugLog.LogException(ex);
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Creates and saves a workflow from the named template, linked to `reference_document`. It
        /// then gives every ready-to-start activity with no assignee to `next_action_assignee`. It
        /// returns false if the template is missing, the save reports an error, or anything throws.
        /// </summary>
        private bool CreateWorkflowFromTemplate(string template_name, string workflow_title, Interop.TRIMSDK.Location next_action_assignee, Interop.TRIMSDK.Record reference_document, ref string error_message)
        {
            bool result = false;

            error_message = "";

            try
            {
                Interop.TRIMSDK.WorkflowTemplate wfTemplate = null;
                Interop.TRIMSDK.Workflow workflow = null;
                bool ok = true;

                if (ok)
                {
                    wfTemplate = _database.GetWorkflowTemplate(template_name);
                    if (wfTemplate == null)
                    {
                        error_message = "Template name not found";
                        ok = false;
                    }
                }

                if (ok)
                {
                    // The activities are examined only after `Save`, and only when `ErrorCode` is
                    // zero, so assignees are set on a stored workflow.
                    workflow = wfTemplate.NewWorkflow(reference_document);

                    // An empty title is replaced by the template name followed by the current
                    // short date and short time, formatted in the current culture.
                    if (string.IsNullOrEmpty(workflow_title))
                    {
                        _debugLog.LogInfoDetailMessage("Generating default title for workflow");
                        workflow_title = template_name + " " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString();
                    }

                    _debugLog.LogInfoNormalMessage("Creating workflow with title '" + workflow_title + "'");
                    workflow.Name = workflow_title;
                    workflow.Save();

                    if (workflow.ErrorCode == 0)
                    {
                        if (next_action_assignee != null)
                        {
                            for (int i = 0; i < workflow.ActivityCount; i++)
                            {
                                Interop.TRIMSDK.Activity activity = workflow.GetActivity(i);
                                // Activities that are not ready to start, or that already have an
                                // assignee, are left untouched. Each changed activity is saved on
                                // its own.
                                if (activity.State == Interop.TRIMSDK.wasActivityStates.wasReadyToStart)
                                {
                                    _debugLog.LogInfoNormalMessage("Activity '" + activity.Name + "' is ready to start, assigned to = '" + (activity.AssignedTo != null ? activity.AssignedTo.FormattedName : null) + "'");

                                    if (activity.AssignedTo == null)
                                    {
                                        _debugLog.LogInfoNormalMessage("Setting activitity assignee = '" + next_action_assignee.FormattedName + "'");
                                        activity.AssignedTo = next_action_assignee;
                                        activity.Save();
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        error_message = "Save workflow failed: " + workflow.ErrorMessage;
                        ok = false;
                    }
                }

                wfTemplate = null;
                workflow = null;

                result = ok;
            }
            catch (Exception ex)
            {
                _debugLog.LogException(ex);
                error_message = ex.Message;
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Collects one value of `property_name` per workflow linked to `record`, in the order the
        /// SDK lists them. It returns an empty list when there are none and null when anything
        /// throws, so callers can tell the two cases apart.
        /// </summary>
        private IEnumerable<string> GetRecordWorkflowValues(Interop.TRIMSDK.Record record, string property_name)
        {
            try
            {
                _debugLog.LogInfoNormalMessage("Lookup up workflows for record '" + record.Number + "'");
                Interop.TRIMSDK.Workflows workflows = _database.MakeWorkflows();
                workflows.SelectByWorkflowRecords(record);
                workflows.Start();

                _debugLog.LogInfoNormalMessage(string.Format("Workflow count = {0}", workflows.Count));

                List<string> property_values = new List<string>();

                for( int i = 0; i < workflows.Count; i++)
                {
                    property_values.Add(GetWorkflowPropertyValue(workflows.Item(i), property_name));
                }

                return property_values;
            }
            catch (Exception ex)
            {
                _debugLog.LogException(ex);
                return null;
            }
        }

        /// <summary>
        /// Reads one property from a workflow. A null or empty name defaults to `NAME`, and names
        /// are matched regardless of case.
        /// </summary>
        private string GetWorkflowPropertyValue(Interop.TRIMSDK.Workflow workflow, string property_name)
        {
            if (string.IsNullOrEmpty(property_name))
            {
                property_name = "NAME";
            }

            _debugLog.LogInfoNormalMessage("Getting workflow property or field: " + property_name);

            switch(property_name.ToUpperInvariant())
            {
                case "NAME": return workflow.Name;
                case "JOBNUMBER": return workflow.JobNumber;
                // Names other than `NAME` and `JOBNUMBER` are read generically, after casting the
                // workflow through `object` to `IBaseObject`. The cast fails at runtime if the
                // object does not implement that interface.
                default: return GetObjectPropertyValue((Interop.TRIMSDK.IBaseObject)(object)workflow, property_name);
            }
        }

        /// <summary>
        /// Formats the database's current user through `LocationInfo` and
        /// `CommonFunctions.GetUserString`. It returns an empty string if that throws.
        /// </summary>
        private string GetLoggedOnUser()
        {
            string user = "";

            try
            {
                user = CommonFunctions.GetUserString(LocationInfo.FromLocation(_database.CurrentUser));
            }
            catch (Exception ex)
            {
                _debugLog.LogException(ex);
            }

            return user;
        }

        /// <summary>
        /// Runs the same template lookup as `CreateWorkflowFromTemplate`, with the same "Template
        /// name not found" message, but creates nothing.
        /// </summary>
        private bool ValidateWorkflowTemplate(string template_name, ref string error_message)
        {
            bool result = false;
            error_message = "";

            try
            {
                _debugLog.LogInfoNormalMessage("Getting workflow template by name '" + template_name + "'");
                if (_database.GetWorkflowTemplate(template_name) != null)
                {
                    _debugLog.LogInfoDetailMessage("Found workflow template");
                    result = true;
                }
                else
                {
                    error_message = "Template name not found";
                    result = false;
                }
            }
            catch (Exception ex)
            {
                _debugLog.LogException(ex);
                error_message = ex.Message;
                result = false;
            }

            return result;
        }

        #endregion
    }
}

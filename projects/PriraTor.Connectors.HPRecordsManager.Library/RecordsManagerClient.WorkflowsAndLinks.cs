/*
 * Part of RecordsManagerClient that attaches workflows, record relationships and locations to
 * records through the records SDK, and describes a record type's user fields. RunWorkflows splits
 * a delimited template string. For each entry it validates the template, resolves an optional
 * assignee location and creates the workflow, stopping at the first failure. ApplyRecordLink and
 * AddRelationship resolve related records by number, URI or barcode and attach them to a record.
 * FindLocationByField parses a key/value search string to find or create a Location. Failures
 * mostly come back as a false return, with the reason logged through _debugLog and, where a
 * parameter exists, passed back as an error message.
 */
using PriraTor.Connectors.Sdk.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Interop.TRIMSDK;
using System.Runtime.InteropServices.ComTypes;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
    public partial class RecordsManagerClient : IRecordsManagerClient, IDisposable
    {
        /// <summary>
        /// Runs electronic workflows based on the "chained" template list.
        /// </summary>
        private bool RunWorkflows(Record record, string workflow_template, out string error_message)
        {
            // The try covers the whole loop, so any thrown exception returns false with ex.Message
            // as the error, including the assignee parse failure below.
            try
            {
                // The outer split on "|||", with an optional single space on either side, must run
                // before the inner "||" split, because the inner pattern would also match inside
                // "|||". For example, "12 || Review || 5 ||| 14 || Approve" gives two entries. A
                // null input becomes "", which still yields one empty entry, so the loop runs once
                // with an empty template id.
                var arrayWktemplates = Regex.Split(workflow_template ?? "", " ?\\|\\|\\| ?");
                // Assigned before any early return so the out parameter is always set; the helpers
                // below take it by ref and overwrite it with their own failure text.
                error_message = "";

                foreach (string i in arrayWktemplates)
                {
                    _debugLog.LogInfoDetailMessage("Workflow template field value = " + i);

                    // Then we extract the values from a single Template item

                    string[] arrayworkflowtemplate = Regex.Split(i, " ?\\|\\| ?");

                    // The inner split turns "12 || Review || 5" into "12", "Review" and "5".
                    // ElementAtOrDefault yields null for missing parts, so the entry "14 ||
                    // Approve" has a null assignee.
                    string templateid = arrayworkflowtemplate.ElementAtOrDefault(0);
                    string wktitle = arrayworkflowtemplate.ElementAtOrDefault(1);
                    string TemplateAssignee = arrayworkflowtemplate.ElementAtOrDefault(2);

                    // Check the Workflow template exists
                    if (ValidateWorkflowTemplate(templateid, ref error_message))
                    {
                        _debugLog.LogInfoNormalMessage("Verified workflow template okay");
                    }
                    else
                    {
                        // Stops at the first invalid template; workflows already created for
                        // earlier entries in this loop are not removed here.
                        return false;
                    }
                 
                    // Check the user or group name exists
                    Location wkassignee = null;
                    // The assignee is optional; when it is null or empty, wkassignee stays null
                    // and is passed to CreateWorkflowFromTemplate as null.
                    if (!string.IsNullOrEmpty(TemplateAssignee))
                    {
                        int assigneeid = 0;
                        if (!int.TryParse(TemplateAssignee, out assigneeid))
                        {
                            // Caught by the catch below, so the caller gets false with this text
                            // as error_message.
                            throw new Exception("Workflow's next assignee Uri is not an integer: " + TemplateAssignee);
                        }

                        _debugLog.LogInfoNormalMessage("Looking up location Uri: " + assigneeid);
                        
                        // The assignee is looked up by its numeric Uri; a null result means no
                        // location has that Uri.
                        wkassignee = _database.GetLocation(assigneeid); // Returns a location object

                        if (wkassignee == null)
                        {
                            error_message = string.Format("Workflow's next assignee could not be found using Uri: {0}", assigneeid);
                            _debugLog.LogWarnNormalMessage(error_message);

                            return false;
                        }
                    }
                    
                    // The workflow is created against this record with the parsed title and the
                    // possibly null assignee; on failure the helper supplies error_message.
                    if (CreateWorkflowFromTemplate(templateid, wktitle, wkassignee, record, ref error_message))
                    {
                        _debugLog.LogInfoNormalMessage("Created workflow from template");
                    }
                    else
                    {
                        return false;
                    }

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
        /// Lists the enabled user fields of a record type, resolved with the electronic-for-create
        /// filter, and maps each SDK format to UserFieldTypes. It returns an empty list when there
        /// are no enabled fields, and throws when the name is null or empty or the type cannot be
        /// found.
        /// </summary>
        public IEnumerable<FieldDefinitionInfo> GetRecordTypeUserFields(string record_type_name)
        {
            if (string.IsNullOrEmpty(record_type_name))
            {
                throw (new ArgumentNullException("Record type name is required"));
            }

            RecordType rt = GetRecordType(record_type_name, rfRecordTypeFilter.rfElectronicForCreate);

            if (rt == null)
            {
                throw (new Exception("Unable to find record type '" + record_type_name + "'"));
            }
            // The count is read once; each iteration calls UserFields() again to fetch the item at
            // index i.
            int count = rt.UserFields().Count;

            List<FieldDefinitionInfo> fd_list = new List<FieldDefinitionInfo>();
            for (int i = 0; i < count; i++)
            {
                FieldDefinition concept = rt.UserFields().Item(i);
                bool is_enabled;

                // When SdkVersion is at least 80, every field counts as enabled and Enabled is
                // never read; on lower versions, disabled fields are skipped.
                if (_database.SdkVersion >= 8 * 10)   //Concept.Enabled is obsolete from v8.0 onwards
                    is_enabled = true;
                else
                    is_enabled = concept.Enabled;

                if (is_enabled)
                {
                    UserFieldTypes field_type;
                    switch (concept.Format)
                    {
                        case ufUserFieldFormats.ufString:
                            field_type = UserFieldTypes.String;
                            break;
                        case ufUserFieldFormats.ufNumber:
                            field_type = UserFieldTypes.Number;
                            break;
                        case ufUserFieldFormats.ufBoolean:
                            field_type = UserFieldTypes.Boolean;
                            break;
                        case ufUserFieldFormats.ufDate:
                            field_type = UserFieldTypes.Date;
                            break;
                        case ufUserFieldFormats.ufDatetime:
                            field_type = UserFieldTypes.DateTime;
                            break;
                        case ufUserFieldFormats.ufDecimal:
                            field_type = UserFieldTypes.Decimal;
                            break;
                        case ufUserFieldFormats.ufText:
                            field_type = UserFieldTypes.Text;
                            break;
                        case ufUserFieldFormats.ufCurrency:
                            field_type = UserFieldTypes.Currency;
                            break;
                        case ufUserFieldFormats.ufObject:
                            field_type = UserFieldTypes.Object;
                            break;
                        // Fields with an unrecognised format are still returned, typed as String,
                        // with a warning logged.
                        default:
                            _debugLog.LogWarnNormalMessage("Unknown field type = " + concept.Format + ", defaulting to String");
                            field_type = UserFieldTypes.String;
                            break;
                    }

                    FieldDefinitionInfo fd = new FieldDefinitionInfo();
                    fd.Name = concept.Name;
                    fd.Length = concept.Length;
                    fd.FieldType = field_type;

                    // The lookup set name is copied only when the field has one; otherwise the
                    // FieldDefinitionInfo keeps its default LookupSet value.
                    if (concept.LookupSet != null)
                        fd.LookupSet = concept.LookupSet.Name;

                    fd_list.Add(fd);
                }
            } // for..

            return fd_list;
        }

        /// <summary>
        /// Shows the message in a modal dialog, which blocks the calling thread until the user
        /// closes it.
        /// </summary>
        private void LogUserError(string message)
        {
            MessageBox.Show(message);
        }

        /// <summary>
        /// Resolves both records by number with GetRecord and links them with the rrCustom1
        /// relationship. The record is saved only when the attach reports ErrorCode 0. Any
        /// exception, including one from either lookup, is logged and turned into false.
        /// </summary>
        public bool AddRelationship(string record_number, string related_record_number)
        {
            try
            {
                Record record = GetRecord(record_number);
                
                Record related_record = GetRecord(related_record_number);

                record.AttachRelationship(related_record, rrRecordRelationship.rrCustom1);

                // The error code is checked before Save, so the record is not saved after a failed
                // attach.
                if (record.ErrorCode != 0)
                {
                    _debugLog.LogErrorSevereMessage("Failed to attach relationship type, " + record.ErrorMessage);

                    return false;
                }

                record.Save();

                return true;
            }
            catch (Exception ex)
            {
                _debugLog.LogException(ex);

                return false;
            }
        }
        
        /// <summary>
        /// Attaches every link listed in field_value to the record using relationship_type;
        /// field_name decides how each link is parsed. It returns false and sets error_message at
        /// the first link that cannot be parsed, found or attached, while links attached before it
        /// remain on the record. Unlike AddRelationship, nothing here calls Save.
        /// </summary>
        private bool ApplyRecordLink(string field_name, string field_value, Record record, rrRecordRelationship relationship_type, ref string error_message)
        {
            bool validLinks = true;
            error_message = "";
            try
            {
                // For "Related link" and similar record fields, there can be >1 entry
                string[] relationship_links = field_value.Split(new string[] { "|||" }, StringSplitOptions.RemoveEmptyEntries);

                // validLinks in the loop condition stops processing at the first failure. Empty
                // entries were removed, so "A|||B||||||C" yields "A", "B" and "C". A value with no
                // non-empty entries skips the loop and returns true without checking field_name.
                for (int i = 0; i < relationship_links.Length && validLinks; i++)
                {
                    string relationship_link = relationship_links[i];
                    string record_link = "";
                    int record_uri = 0;

                    switch (field_name)
                    {
                        case ("Record Is Attached To"):
                        case ("Record Is Redaction Of"):
                        case ("Record Is Related To"):
                            // The helper fills either the record number or the URI; a positive URI
                            // takes priority in the lookup below.
                            CommonFunctions.ExtractRecordIdentifierFromValue(relationship_link, out record_link, out record_uri);
                            break;

                        case ("Record Barcode Is Redaction Of"):
                        case ("Record Barcode Is Related To"):

                            string barcode_error_message = "";

                            // The barcode must validate against the "R" prefix and the current
                            // database id. The URI is then taken from the barcode, so record_link
                            // stays empty for these fields.
                            if (BarcodeUtil.Validate(relationship_link,"R", CurrentDatabaseID, ref barcode_error_message))
                            {
                                _debugLog.LogInfoNormalMessage(string.Format("Extracting record uri from barcode field = {0}, value = {1}", field_name, relationship_link));
                                record_uri = BarcodeUtil.ExtractUri(relationship_link);
                            }
                            else
                            {
                                _debugLog.LogWarnSevereMessage("Record barcode validation failed - " + barcode_error_message);
                                error_message = string.Format("Unresolved {0} record link {1}", field_name, relationship_link);
                                validLinks = false;
                            }
                            break;

                        // An unsupported field name fails on its first link, with the name in the
                        // message.
                        default:
                            _debugLog.LogWarnSevereMessage("Field not supported - " + field_name);
                            error_message = "Field not supported  - " + field_name;
                            validLinks = false;
                            break;
                    }

                    if (validLinks)
                    {
                        Record related_record = null;

                        // A positive URI is used when present; otherwise the record is looked up
                        // by its number string.
                        if (record_uri > 0)
                        {
                            _debugLog.LogInfoNormalMessage("Finding link record using URI " + record_uri.ToString());
                            related_record = _database.GetRecord(record_uri);
                        }
                        else
                        {
                            _debugLog.LogInfoNormalMessage("Finding link record using Number " + record_link);
                            related_record = _database.GetRecord(record_link);
                        }

                        if (related_record != null)
                        {
                            _debugLog.LogInfoNormalMessage("Attaching relationship to record");
                            record.AttachRelationship(related_record, relationship_type);

                            // The record's ErrorCode after AttachRelationship is the only failure
                            // signal checked for the attach.
                            if (record.ErrorCode != 0)
                            {
                                error_message = "Failed to attach relationship type, " + record.ErrorMessage;
                                validLinks = false;
                            }
                        }
                        else
                        {
                            error_message = "A valid link record was not provided for " + field_name;
                            validLinks = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a null field_value, ends as false with the exception's
                // message.
                _debugLog.LogException(ex);
                error_message = ex.Message;
                validLinks = false;
            }
            return validLinks;
        }

        /// <summary>
        /// Finds or creates a Location from a "||"-separated key/value string, where each value is
        /// the element right after its key. It returns true only when a location was found or
        /// created; otherwise location may be null.
        /// </summary>
        private bool FindLocationByField(string location_search, out Location location)
        {
            // Expects location_search to be a string with spearator "||" and fields IDNUMBER||<id> or SURNAME||<surname> followed by TYPE||<type> or GIVENNAMES||<given_names> with optional FORCENEW||<true|false>
            int idnumber_pos = -1;
            string idnumber = "";

            int surname_pos = -1;
            string surname = "";

            int givennames_pos = -1;
            string given_names = "";

            int location_type_pos = -1;
            string location_type = "";

            int forcenew_pos = -1;
            string forcenew = "";

            // searchValid gates each later key check in the name path; searchSuccessful alone
            // decides the return value.
            bool searchValid = true;
            bool searchSuccessful = false;
            bool matchesPerson = false;
            
            location = null;
            try
            {
                // Split the string into array of key/values
                string[] fields = location_search.Split(new string[] { "||" }, StringSplitOptions.None);

                // locs is a COM collection that is released once the search has finished.
                Locations locs = _database.MakeLocations();

                //Check if the value contains "IDNUMBER||"
                idnumber_pos = Array.FindIndex(fields, t => t.IndexOf("IDNUMBER", StringComparison.InvariantCultureIgnoreCase) >= 0);
                // Keys are found by case-insensitive substring match on each element. When an
                // IDNUMBER key is present, the name keys are ignored. For example,
                // "IDNUMBER||A123" splits to "IDNUMBER" and "A123", so idnumber is "A123".
                if (idnumber_pos > -1)
                {
                    idnumber = fields[idnumber_pos + 1];

                    locs.SelectAndIdNumber(idnumber);

                    locs.Start();

                    _debugLog.LogInfoNormalMessage(string.Format("Searching for location returned {0} results", locs.Count));

                    // With several matches the first is taken; with none, CreateNewLocation is
                    // given the whole raw search string.
                    if (locs.Count > 0)
                    {
                        //always selects the first record
                        location = locs.Item(0);

                        _debugLog.LogInfoNormalMessage(string.Format("Selected first item. FormattedName={0} Uri={1}", location.FormattedName, location.Uri));
                        searchSuccessful = true;

                    }
                    else
                    {
                        // Not found, so create new location
                        if (CreateNewLocation(location_search, out location))
                        {
                            _debugLog.LogInfoNormalMessage(string.Format("Saved new location. FormattedName={0} Uri={1}", location.FormattedName, location.Uri));
                            searchSuccessful = true;
                        }
                    }
                }
                else
                {
                    // In the name path, SURNAME and TYPE are both mandatory.
                    surname_pos = Array.FindIndex(fields, t => t.IndexOf("SURNAME", StringComparison.InvariantCultureIgnoreCase) >= 0);
                    
                    searchValid = surname_pos > -1;
                    _debugLog.LogInfoDetailMessage(string.Format("{0} Check passed: {1}", "SURNAME", searchValid));

                    if (searchValid)
                    {
                        location_type_pos = Array.FindIndex(fields, t => t.IndexOf("TYPE", StringComparison.InvariantCultureIgnoreCase) >= 0);

                        searchValid = location_type_pos > -1;
                        _debugLog.LogInfoDetailMessage(string.Format("{0} Check passed: {1}", "TYPE", searchValid));
                    }

                    if (searchValid)
                    {
                        // GIVENNAMES may be omitted only when the value after TYPE is COMPANY, in
                        // any letter case.
                        givennames_pos = Array.FindIndex(fields, t => t.IndexOf("GIVENNAMES", StringComparison.InvariantCultureIgnoreCase) >= 0);

                        // If not found, let's try to see if this is an organisation (ONLY if TYPE = company)
                        searchValid = (givennames_pos > -1 || ((fields[location_type_pos + 1]).ToUpper() == "COMPANY"));
                        _debugLog.LogInfoDetailMessage(string.Format("{0} Check passed: {1}", "GIVENNAMES", searchValid));
                    }

                    if (searchValid)
                    {
                        forcenew_pos = Array.FindIndex(fields, t => t.IndexOf("FORCENEW", StringComparison.InvariantCultureIgnoreCase) >= 0);

                        // FORCENEW never fails the check; searchValid stays true whether or not
                        // the key is present.
                        searchValid = true;
                        _debugLog.LogInfoDetailMessage(string.Format("{0} Check passed: {1}", "FORCENEW", searchValid));
                    }

                    if (searchValid)
                    {
                        // For "SURNAME||Smith||TYPE||Person||GIVENNAMES||Jo||FORCENEW||false", the
                        // keys sit at indexes 0, 2, 4 and 6. That gives surname "Smith", type
                        // "Person", given names "Jo" and forcenew "false".
                        surname = fields[surname_pos + 1];
                        given_names = fields[givennames_pos + 1];
                        location_type = fields[location_type_pos + 1];
                        forcenew = fields[forcenew_pos + 1];
                    }
                    else
                    {
                        _debugLog.LogErrorSevereMessage("Invalid query string specified.");
                    }

                    if (searchValid)
                    {

                        matchesPerson = false;

                        matchesPerson = (location_type.ToUpper() == "PERSON");

                        // A force-new value whose first letter is T in any case, such as "true",
                        // skips the search and always creates a new location.
                        if (forcenew.Substring(0, 1).ToUpper() == "T")
                        {
                            _debugLog.LogInfoNormalMessage("User specified Force New Location: Adding new location");
                            if (CreateNewLocation(location_search, out location))
                            {
                                _debugLog.LogInfoNormalMessage(string.Format("Saved new location. FormattedName={0} Uri={1}", location.FormattedName, location.Uri));
                                searchSuccessful = true;
                            }
                        }
                        else
                        {
                            bool matchFound = false;
                            // A PERSON type, in any case, searches by surname and given names. Any
                            // other type passes the surname as the first argument, the
                            // organisation name search.
                            if (matchesPerson)
                            {
                                _debugLog.LogInfoNormalMessage(string.Format("Searching for Surname: {0}, Given Names: {1}", surname, given_names));
                                locs.SelectNamesDetailed("", "", surname, given_names, "", "", "", new DateTime(1900, 1, 1), new DateTime(1900, 1, 1)); //No initials, title, href, phone or created date filters applied yet - possibility for over fitting
                                _debugLog.LogInfoNormalMessage(string.Format("Matching Locations found: {0}", locs.Count));
                                matchFound = locs.Count > 0;
                            }
                            else
                            {
                                _debugLog.LogInfoNormalMessage(string.Format("Searching for Organisation Name: {0}", surname));
                                locs.SelectNamesDetailed(surname, "", "", "", "", "", "", new DateTime(1900, 1, 1), new DateTime(1900, 1, 1));
                                _debugLog.LogInfoNormalMessage(string.Format("Matching Locations found: {0}", locs.Count));
                                matchFound = locs.Count > 0;
                            }
                            
                            if (matchFound)
                            {
                                // Several matches are not treated as an error: the first is used
                                // and a warning is logged.
                                if (locs.Count > 1)
                                {
                                    _debugLog.LogWarnNormalMessage(string.Format("Multiple locations found with the same name. Updating first matched record only."));
                                }
                                location = locs.Item(0);
                                _debugLog.LogInfoNormalMessage(string.Format("Found matching location: FormattedName={0} Uri={1}", location.FormattedName, location.Uri));
                                searchSuccessful = true;
                            }
                            else
                            {
                                _debugLog.LogInfoNormalMessage("Specified location does not exist in the collection: Adding new location");
                                // When no match exists, a new location is created from the raw
                                // search string.
                                if (CreateNewLocation(location_search, out location))
                                {
                                    _debugLog.LogInfoNormalMessage(string.Format("Saved new location. FormattedName={0} Uri={1}", location.FormattedName, location.Uri));
                                    searchSuccessful = true;
                                }
                            }
                        }

             
                    }
                    else
                    {
                        _debugLog.LogWarnSevereMessage("Search string is missing 1 or more mandatory field search values");
                        searchSuccessful = false;
                    }
                }
                // Releases the COM collection once the search is done and drops the reference.
                Marshal.ReleaseComObject(locs);
                locs = null;
            }
            catch (Exception ex)
            {
                // Exceptions are only logged; the method then returns whatever searchSuccessful
                // held when the exception occurred.
                _debugLog.LogException(ex);
            }

            return searchSuccessful;
        }
    }
}

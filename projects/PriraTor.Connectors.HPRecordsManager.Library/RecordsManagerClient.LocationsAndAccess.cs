/*
 * Turns delimited strings into Records Manager objects and applies them to a record: new
 * locations, location contacts, a classification chosen by path, and access controls. Within an
 * entry, fields are separated by "||". Multiple locations in one value are separated by "|||";
 * multiple access controls are split on "|||" too. Each method works against the shared _database
 * session and writes progress and failures to _debugLog. ApplyLocation resolves each location
 * string, works out a contact type, and hands off to ApplyLocation_Internal, which throws when the
 * record reports an error. The public-facing helpers catch exceptions and report failure through a
 * false result and, where present, an error_message ref parameter, so callers never see the
 * exception itself.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
    public partial class RecordsManagerClient: IRecordsManagerClient, IDisposable
    {
        /// <summary>
        /// Builds a location from alternating name||value tokens, saves it, and returns true only
        /// when the save reports ErrorCode 0; on any exception it logs and returns false. For
        /// example "TYPE||Person||SURNAME||Example" sets LocType to lcPerson and Surname to
        /// "Example". Field names are matched case-insensitively, and names with no case in the
        /// switch are skipped silently.
        /// </summary>
        private bool CreateNewLocation(string location_search, out Interop.TRIMSDK.Location location)
        {
            var output_value = false;
            // The street and postal address objects start as null and are created on first use by
            // InitialiseAddressContainer, so each kind of address is added to the location at most
            // once, however many of its fields appear.
            Interop.TRIMSDK.LocAddress primary_address = null;
            Interop.TRIMSDK.LocAddress postal_address = null;

            // The out parameter must be assigned on every path, including when Split or
            // NewLocation throws, so it is cleared before the try block.
            location = null;

            try
            {
                // Splitting with StringSplitOptions.None keeps empty tokens, so an empty value
                // such as "IDNUMBER||||SURNAME||X" still lines up as pairs and IdNumber is set to
                // "".
                var new_location_details = location_search.Split(new string[] {"||"}, StringSplitOptions.None);

                _debugLog.LogInfoNormalMessage($"Creating new location: {location_search}");

                location = _database.NewLocation();

                // The loop steps two tokens at a time and stops before the last index, so a
                // trailing name with no value is ignored; five tokens give two pairs, (0,1) and
                // (2,3).
                for (var location_detail = 0; location_detail < new_location_details.Length - 1; location_detail += 2)
                {
                    var field_name = new_location_details[location_detail];
                    var field_value = new_location_details[location_detail + 1];

                    // When a name repeats, the later pair overwrites the earlier value. The
                    // exception is EMAILADDRESS, where each occurrence adds a further e-mail
                    // entry.
                    switch (field_name.ToUpper())
                    {
                        case "TYPE":
                            switch (field_value.ToUpper())
                            {
                                case "COMPANY":
                                    _debugLog.LogInfoNormalMessage("Location Type = Organisation");
                                    location.LocType = Interop.TRIMSDK.lcLocationType.lcOrganization;
                                    break;

                                case "PERSON":
                                    _debugLog.LogInfoNormalMessage("Location Type = Person");
                                    location.LocType = Interop.TRIMSDK.lcLocationType.lcPerson;
                                    break;

                                default:
                                    // An unrecognised TYPE aborts the whole build. The catch below
                                    // logs it and the method returns false without calling Save.
                                    throw new Exception("Unknown location type specified - " + field_value);
                            }
                            break;

                        case "EMAILADDRESS":
                            var email_address = location.LocEAddresses.New();
                            email_address.EAddress = field_value;
                            email_address.EAddressType = Interop.TRIMSDK.etEAddressType.etMail;
                            break;

                        case "STREETADDRESS":
                            // CITY through REGION all write into the one street address created
                            // here. REGION is stored in the address's City property and CITY in
                            // its Suburb property.
                            InitialiseAddressContainer(ref primary_address, Interop.TRIMSDK.atAddressTypes.atStreet, location);
                            primary_address.AddressLines = field_value;
                            break;

                        case "CITY":
                            InitialiseAddressContainer(ref primary_address, Interop.TRIMSDK.atAddressTypes.atStreet, location);
                            primary_address.Suburb = field_value;
                            break;

                        case "STATE":
                            InitialiseAddressContainer(ref primary_address, Interop.TRIMSDK.atAddressTypes.atStreet, location);
                            primary_address.State = field_value;
                            break;

                        case "POSTCODE":
                            InitialiseAddressContainer(ref primary_address, Interop.TRIMSDK.atAddressTypes.atStreet, location);
                            primary_address.Postcode = field_value;
                            break;

                        case "COUNTRY":
                            InitialiseAddressContainer(ref primary_address, Interop.TRIMSDK.atAddressTypes.atStreet, location);
                            primary_address.Country = field_value;
                            break;

                        case "REGION":
                            InitialiseAddressContainer(ref primary_address, Interop.TRIMSDK.atAddressTypes.atStreet, location);
                            primary_address.City = field_value;
                            break;

                        case "P_STREETADDRESS":
                            InitialiseAddressContainer(ref postal_address, Interop.TRIMSDK.atAddressTypes.atPostal, location);
                            postal_address.AddressLines = field_value;
                            break;

                        case "P_CITY":
                            InitialiseAddressContainer(ref postal_address, Interop.TRIMSDK.atAddressTypes.atPostal,  location);
                            postal_address.Suburb = field_value;
                            break;

                        case "P_STATE":
                            InitialiseAddressContainer(ref postal_address, Interop.TRIMSDK.atAddressTypes.atPostal,  location);
                            postal_address.State = field_value;
                            break;

                        case "P_POSTCODE":
                            InitialiseAddressContainer(ref postal_address, Interop.TRIMSDK.atAddressTypes.atPostal,  location);
                            postal_address.Postcode = field_value;
                            break;

                        case "P_COUNTRY":
                            InitialiseAddressContainer(ref postal_address, Interop.TRIMSDK.atAddressTypes.atPostal,  location);
                            postal_address.Country = field_value;
                            break;

                        case "P_REGION":
                            InitialiseAddressContainer(ref postal_address, Interop.TRIMSDK.atAddressTypes.atPostal,  location);
                            postal_address.City = field_value;
                            break;

                        case "INTERNAL":
                            // The value is upper-cased before the check, so "yes", "Y" and "y" all
                            // set IsWithin to true, and any other value sets it to false.
                            location.IsWithin = field_value.ToUpper().StartsWith("Y");
                            break;

                        case "IDNUMBER":
                            location.IdNumber = field_value;
                            break;

                        case "HONORIFIC":
                            location.Honorific = field_value;
                            break;

                        case "INITIALS":
                            location.Initials = field_value;
                            break;

                        case "GIVENNAMES":
                            location.GivenNames = field_value;
                            break;

                        case "SURNAME":
                            location.Surname = field_value;
                            break;

                        case "BUSINESSPHONE":
                            location.PhoneNo = field_value;
                            break;

                        case "MOBILE":
                            location.MobileNo = field_value;
                            break;

                        case "HOMEPHONE":
                            location.AhPhoneNo = field_value;
                            break;

                        case "FAX":
                            location.FaxNo = field_value;
                            break;

                        case "DOB":
                            // A DOB that DateTime.TryParse cannot read is skipped rather than
                            // treated as an error, so the location is still saved without a date
                            // of birth.
                            if (DateTime.TryParse(field_value, out var dob))
                            {
                                location.DateOfBirth = dob;
                            }
                            break;

                        case "GENDER":
                            // GetGenderFromString never throws, so any GENDER text is accepted;
                            // unrecognised text maps to gnUnknown.
                            location.Gender = GetGenderFromString(field_value);
                            break;

                        case "COMPANYNAME":
                            // COMPANYNAME and SURNAME share the Surname property, so whichever
                            // pair comes later in the string wins.
                            location.Surname = field_value;
                            break;

                        case "JOBTITLE":
                            location.JobDescription = field_value;
                            break;
                    }
                }

                _debugLog.LogInfoNormalMessage("Saving new location");

                // Save is called once, after every pair has been applied. Success is judged from
                // the SDK's ErrorCode rather than from an exception.
                location.Save();

                if (location.ErrorCode == 0)
                {
                    _debugLog.LogInfoDetailMessage("Save new location success");
                    output_value = true;
                }
                else
                {
                    _debugLog.LogWarnSevereMessage("Save new location failed: " + location.ErrorMessage);

                    // On a failed save the COM object is released here. The out parameter still
                    // refers to it, so callers should rely on the false result and not use the
                    // location.
                    Marshal.ReleaseComObject(location);

                    output_value = false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are swallowed after logging and output_value stays false. The out
                // location may still hold the new, unsaved object in this case.
                _debugLog.LogException(ex);
            }

            return output_value;
        }

        /// <summary>
        /// Maps free text to a gender by its first letter, ignoring case: null or empty gives
        /// gnUnspecified, "male" gives gnMale, "F" gives gnFemale, and "x" gives gnUnknown.
        /// </summary>
        private Interop.TRIMSDK.gnGender GetGenderFromString(string gender_string)
        {
            var output_value = Interop.TRIMSDK.gnGender.gnUnspecified;

            if (!string.IsNullOrEmpty(gender_string))
            {
                if (gender_string.StartsWith("M", StringComparison.CurrentCultureIgnoreCase))
                {
                    output_value = Interop.TRIMSDK.gnGender.gnMale;
                }
                else if (gender_string.StartsWith("F", StringComparison.CurrentCultureIgnoreCase))
                {
                    output_value = Interop.TRIMSDK.gnGender.gnFemale;
                }
                else
                {
                    output_value = Interop.TRIMSDK.gnGender.gnUnknown;
                }
            }

            return output_value;
        }

        /// <summary>
        /// Lazily creates one address of the given type on the location. Because the address is
        /// passed by ref, the caller's variable keeps the created object across loop iterations,
        /// and later calls find it non-null and do nothing.
        /// </summary>
        private static void InitialiseAddressContainer(ref Interop.TRIMSDK.LocAddress location_address, Interop.TRIMSDK.atAddressTypes address_type, Interop.TRIMSDK.Location location)
        {
            if (location_address == null)
            {
                location_address = location.LocAddresses.New();
                location_address.AddressType = address_type;
            }
        }

        /// <summary>
        /// Splits a value holding several locations into separate location strings, using "|||" as
        /// the separator while leaving the "||" field separators inside each location intact. For
        /// example, "TYPE||Person|||TYPE||Company" becomes "TYPE||Person" and "TYPE||Company".
        /// </summary>
        private static string[] SplitLocationsString(string locations_string)
        {
            string regex_output;

            do
            {
                regex_output = locations_string;

                // The pattern matches exactly three pipes when they are preceded by a non-pipe
                // character, the start of the string, or two or three pipes, and followed by a
                // non-pipe character or the end. Each match becomes a NUL marker. A run such as
                // "A||||||B" needs two passes: the first turns the last three pipes into a marker,
                // and the second then matches the first three, so the loop repeats until a pass
                // changes nothing.
                locations_string = System.Text.RegularExpressions.Regex.Replace(
                    locations_string, @"(?<=[\|]{2,3}|[^\|]|^)\|\|\|(?=[^\|]|$)", "\0");
            } while (regex_output != locations_string);

            // Splitting on the NUL markers can leave empty pieces between adjacent markers or at
            // the ends. These are removed, so "A||||||B" yields just "A" and "B", and an empty
            // input yields an empty array.
            return locations_string.Split('\0').Where(location => !string.IsNullOrWhiteSpace(location)).ToArray();
        }

        /// <summary>
        /// Resolves every location in field_value and attaches each one to the record under
        /// field_name, or under the contact type named inside each location string when field_name
        /// is empty. It stops at the first failure, returning false with error_message set;
        /// locations attached before that failure stay on the record.
        /// </summary>
        private bool ApplyLocation(string field_name, string field_value, string field_type, Interop.TRIMSDK.Record record, ref string error_message)
        {
            var output_value = true;
            // Remembers whether the caller supplied a field name, because field_name itself is
            // overwritten per location further down.
            var include_primary_location = string.IsNullOrEmpty(field_name);

            error_message = "";

            try
            {
                // A null field_value makes the regex call throw, which the catch below turns into
                // a false result carrying the exception's message.
                var multi_locations = SplitLocationsString(field_value);

                // Assume multiple location of equal type are being provided if field value contains recognised blocking characters
                for (var location_index = 0; location_index < multi_locations.Length && output_value; location_index++)
                {
                    Interop.TRIMSDK.Location trim_location = null;

                    // When no field name was supplied, the name is reset to empty for each
                    // location, so each entry's CONTACTTYPE is looked up afresh instead of reusing
                    // the previous entry's result.
                    field_name = include_primary_location ? "" : field_name;

                    // Barcode values take priority: they are validated as location barcodes for
                    // the current database, and the URI taken from them is used to load the
                    // location directly.
                    if (field_type == "Location Barcode")
                    {
                        _debugLog.LogInfoDetailMessage("Extracting location from barcode value");

                        var barcode_validation_message = "";

                        // If validation fails, output_value becomes false, which also skips the
                        // null check and contact handling below, so the barcode error message is
                        // the one reported.
                        if (BarcodeUtil.Validate(multi_locations[location_index], "L", CurrentDatabaseID, ref barcode_validation_message))
                        {
                            var uri = BarcodeUtil.ExtractUri(multi_locations[location_index]);

                            trim_location = _database.GetLocation(uri);
                        }
                        else
                        {
                            _debugLog.LogWarnSevereMessage("Location barcode validation failed - " + barcode_validation_message);
                            error_message = $"Unresolved {field_name} location {multi_locations[location_index]}";
                            output_value = false;
                        }
                    }
                    else if (!string.IsNullOrEmpty(multi_locations[location_index]) && multi_locations[location_index].Contains("||"))
                    {
                        // Strings containing "||" are field/value lists, so they are resolved
                        // field by field. Plain strings are passed to ExtractLocation as search
                        // text instead.
                        FindLocationByField(multi_locations[location_index], out trim_location);
                    }
                    else
                    {
                        _debugLog.LogInfoDetailMessage("Extracting location from location string");

                        // In all other cases assume a search string has been provided
                        trim_location = ExtractLocation(multi_locations[location_index]);
                    }

                    // Any resolution path that produced no location ends the loop here. The loop
                    // condition checks output_value, so no later locations are tried.
                    if (output_value && trim_location == null)
                    {
                        error_message = $"Unresolved {field_name} location {multi_locations[location_index]}";
                        output_value = false;
                    }

                    if (output_value)
                    {
                        _debugLog.LogInfoNormalMessage($"Checking Field Name: {field_name}");
                        _debugLog.LogInfoDetailMessage($"Location String: {multi_locations[location_index]}");

                        // For example, "TYPE||Person||CONTACTTYPE||Author" gives "AuthorLoc" here.
                        // A string with no CONTACTTYPE field yields "", which the next check turns
                        // into an error.
                        if (string.IsNullOrEmpty(field_name))
                        {
                            _debugLog.LogInfoNormalMessage("Field name is empty - searching location string for value");
                            field_name = ExtractContactTypeFromLocation(multi_locations[location_index]);
                            _debugLog.LogInfoNormalMessage($"New Field Name: {field_name}");
                        }

                        if (string.IsNullOrEmpty(field_name))
                        {
                            _debugLog.LogWarnSevereMessage("No contact type found in location string");
                            error_message = $"No contact type given for location {multi_locations[location_index]}";
                            output_value = false;
                        }
                        else
                        {
                            // Only the first location in the value is flagged as primary. This
                            // flag matters only for the Custom contact types in
                            // ApplyLocation_Internal.
                            var is_primary_contact = location_index == 0;
                            ApplyLocation_Internal(field_name, record, trim_location, is_primary_contact);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // An exception sets the message and makes the caller get false.
                _debugLog.LogException(e);
                error_message = e.Message;
                output_value = false;
            }

            return output_value;
        }

        /// <summary>
        /// Finds the token equal to CONTACTTYPE, ignoring case, and maps the token after it to a
        /// record field name. If CONTACTTYPE is missing it returns "". If CONTACTTYPE is the last
        /// token, the index lookup throws, and ApplyLocation's catch reports that as a failure.
        /// </summary>
        private string ExtractContactTypeFromLocation(string location_string)
        {
            var output_value = "";

            var location_fields = location_string.Split(new string[] {"||"}, StringSplitOptions.None);

            var contact_type_field_index = Array.FindIndex( location_fields, 
                field => string.Equals(field, "CONTACTTYPE", StringComparison.InvariantCultureIgnoreCase));

            if (contact_type_field_index >= 0)
            {
                // FindIndex returns the first matching token, so when CONTACTTYPE appears more
                // than once only the first occurrence counts.
                output_value = ContactTypeNameToID(location_fields[contact_type_field_index + 1]);
            }

            return output_value;
        }

        /// <summary>
        /// Converts a contact type label to the field name ApplyLocation_Internal expects, by
        /// exact, case-sensitive match: "Client" becomes "ClientLoc".
        /// </summary>
        private string ContactTypeNameToID(string contact_type_name)
        {
            switch (contact_type_name)
            {
                case "Author": return "AuthorLoc";
                case "Addressee": return "AddresseeLoc";
                case "Client": return "ClientLoc";
                case "Current": return "CurrentLoc";
                case "Home": return "HomeLoc";
                case "Other": return "OtherLoc";
                case "Owner": return "OwnerLoc";
                case "Custom1": return "Custom1Loc";
                case "Custom2": return "Custom2Loc";
                case "Custom3": return "Custom3Loc";
                case "Custom4": return "Custom4Loc";
                case "Custom5": return "Custom5Loc";
                case "Custom6": return "Custom6Loc";
                case "Custom7": return "Custom7Loc";
                case "Custom8": return "Custom8Loc";
                case "Custom9": return "Custom9Loc";
                case "Custom10": return "Custom10Loc";
            }

            // Unmatched names pass through unchanged, so a value already written as "AuthorLoc"
            // still works. A value like "client" also passes through, but then matches no case in
            // ApplyLocation_Internal.
            return contact_type_name;
        }

        /// <summary>
        /// Applies one resolved location to the record under the given field name, then checks the
        /// record's ErrorCode and throws if it is non-zero. ApplyLocation catches that exception
        /// and turns it into a false result.
        /// </summary>
        private void ApplyLocation_Internal(string field_name, Interop.TRIMSDK.Record record, Interop.TRIMSDK.Location location, bool is_primary_contact )
        {
            switch (field_name)
            {
                case "AddresseeLoc":
                    // Addressee, Author, Client and Other each have a single direct property on
                    // the record. The first location fills that property, and any further location
                    // of the same type is attached as an extra, non-primary contact.
                    if (record.AddresseeLoc == null)
                    {
                        record.AddresseeLoc = location;
                    }
                    else
                    {
                        record.AttachContact(location, Interop.TRIMSDK.ctContactType.ctAddressee, false, DateTime.Now);
                    }
                    break;

                case "AuthorLoc":
                    if (record.AuthorLoc == null)
                    {
                        record.AuthorLoc = location;
                    }
                    else
                    {
                        record.AttachContact(location, Interop.TRIMSDK.ctContactType.ctAuthor, false, DateTime.Now);
                    }
                    break;

                case "ClientLoc":
                    if (record.ClientLoc == null)
                    {
                        record.ClientLoc = location;
                    }
                    else
                    {
                        record.AttachContact(location, Interop.TRIMSDK.ctContactType.ctClient, false, DateTime.Now);
                    }
                    break;

                case "CurrentLoc":
                    // Unlike the contact attachments, which use DateTime.Now, the current location
                    // is set with the fixed date shown here.
                    record.SetCurrentLocation(location, new DateTime(1899, 12, 30));
                    break;

                case "HomeLoc":
                    // Home and Owner locations are replaced through their setters rather than
                    // accumulated, so with several locations the last one applied remains.
                    record.SetHomeLocation(location);
                    break;

                case "OwnerLoc":
                    record.SetOwnerLocation(location);
                    break;

                case "OtherLoc":
                    if (record.OtherLoc == null)
                    {
                        record.OtherLoc = location;
                    }
                    else
                    {
                        record.AttachContact(location, Interop.TRIMSDK.ctContactType.ctOther, false, DateTime.Now);
                    }
                    break;

                case "Custom1Loc":
                    // The Custom types have no direct property and are always attached as
                    // contacts. Here the caller's is_primary_contact flag decides which one is
                    // primary.
                    record.AttachContact(location, Interop.TRIMSDK.ctContactType.ctCustom1, is_primary_contact, DateTime.Now);
                    break;

                case "Custom2Loc":
                    record.AttachContact(location, Interop.TRIMSDK.ctContactType.ctCustom2, is_primary_contact, DateTime.Now);
                    break;

                case "Custom3Loc":
                    record.AttachContact(location, Interop.TRIMSDK.ctContactType.ctCustom3, is_primary_contact, DateTime.Now);
                    break;

                case "Custom4Loc":
                    record.AttachContact(location, Interop.TRIMSDK.ctContactType.ctCustom4, is_primary_contact, DateTime.Now);
                    break;

                case "Custom5Loc":
                    record.AttachContact(location, Interop.TRIMSDK.ctContactType.ctCustom5, is_primary_contact, DateTime.Now);
                    break;

                case "Custom6Loc":
                    record.AttachContact(location, Interop.TRIMSDK.ctContactType.ctCustom6, is_primary_contact, DateTime.Now);
                    break;

                case "Custom7Loc":
                    record.AttachContact(location, Interop.TRIMSDK.ctContactType.ctCustom7, is_primary_contact, DateTime.Now);
                    break;

                case "Custom8Loc":
                    record.AttachContact(location, Interop.TRIMSDK.ctContactType.ctCustom8, is_primary_contact, DateTime.Now);
                    break;

                case "Custom9Loc":
                    record.AttachContact(location, Interop.TRIMSDK.ctContactType.ctCustom9, is_primary_contact, DateTime.Now);
                    break;

                case "Custom10Loc":
                    record.AttachContact(location, Interop.TRIMSDK.ctContactType.ctCustom10, is_primary_contact, DateTime.Now);
                    break;
            }

            // A field name that matches no case changes nothing on the record, so the outcome then
            // depends only on the record's existing ErrorCode.
            if (record.ErrorCode == 0)
            {
                _debugLog.LogInfoNormalMessage($"Field {field_name} set to {location.Uri}");
            }
            else
            {
                // The record's ErrorMessage is not included here, only the upper-cased field name.
                throw new Exception("Failed to apply location value to field " + field_name.ToUpper());
            }
        }

        /// <summary>
        /// Finds a classification by a path of names separated by " - " and assigns it to the
        /// record. The search starts at the top level and moves down one level for each name. It
        /// returns false with error_message set if any level is missing, if the assignment fails,
        /// or if an exception is thrown.
        /// </summary>
        private bool ApplyClassificationType(string field_name, string field_value, Interop.TRIMSDK.Record record,
            ref string error_message)
        {
            error_message = "";

            try
            {
                // The classification collection is reused for every level: it starts with the top
                // levels and is re-pointed at the children of each term that matches.
                var classifications = _database.MakeClassifications();

                classifications.SelectTopLevels();
                classifications.Start();

                // For example, "Finance - Invoices" looks for "Finance" among the top levels and
                // then for "Invoices" among Finance's children. An empty value gives one empty
                // name, which matches only a term whose name is empty.
                var classification_fields = field_value.Split(new string[] {" - "}, StringSplitOptions.None);
                Interop.TRIMSDK.Classification focused_classification = null;

                // Search top down
                for (var classification_index = 0;
                    classification_index < classification_fields.Length;
                    classification_index++)
                {
                    var term_name = classification_fields[classification_index];
                    // term_path is the part of the path resolved so far, used only in the log
                    // messages.
                    var term_path = string.Join(" - ",
                        classification_fields.Take(classification_index + 1));

                    _debugLog.LogInfoDetailMessage($"Searching for term: Name='{term_name}', Path='{term_path}'");
                        
                    var found_result = false;

                    // The loop stops as soon as a match is found. This matters because the
                    // collection has just been re-pointed at that match's children, and continuing
                    // the scan would compare against the wrong set.
                    for (var term_index = 0;
                        term_index < classifications.Count && !found_result;
                        term_index++)
                    {
                        var term = classifications.Item(term_index);
                        // Names are compared ignoring case using the current culture. If several
                        // terms at one level share a name, the first one the collection returns is
                        // chosen.
                        if (string.Equals(term.Name, classification_fields[classification_index],
                            StringComparison.CurrentCultureIgnoreCase))
                        {
                            _debugLog.LogInfoDetailMessage($"Found term '{term_path}'");
                            focused_classification = term;
                            found_result = true;
                            // No children are loaded after the last name in the path, so the
                            // collection is left on the level where the final match was found.
                            if (classification_index < classification_fields.Length - 1)
                            {
                                classifications.SelectByChildClassifications(focused_classification);
                                classifications.Start();
                            }
                        }
                    }

                    if (!found_result)
                    {
                        _debugLog.LogWarnNormalMessage($"Could not find classification term: Name='{term_name}', Path='{term_path}'");
                        error_message = $"Could not find classification term '{classification_fields[classification_index]}'";
                        return false;
                    }
                }

                _debugLog.LogInfoNormalMessage($"Attaching classification: Title='{focused_classification.Title}' Uri='{focused_classification.Uri}'");
                // If the path was empty of usable terms the method has already returned false, so
                // focused_classification is set at this point. Success is then judged from the
                // record's ErrorCode.
                record.Classification = focused_classification;
                if (record.ErrorCode == 0)
                {
                    _debugLog.LogInfoDetailMessage($"Classification set to {focused_classification.Uri}");
                    return true;
                }

                _debugLog.LogWarnNormalMessage("Failed to attach classification - " + record.ErrorMessage);
                error_message = $"Failed to attach classification '{focused_classification.Title}'. Error = " + record.ErrorMessage;
                return false;
            }
            catch (Exception ex)
            {
                _debugLog.LogException(ex);
                error_message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Applies access controls to the record. The request is a list of entries separated by
        /// "|||", each of the form AccessType||AccessSetting, optionally followed by ||locations.
        /// It stops at the first invalid entry or SDK error. Entries applied before that point stay
        /// on the record, and the method returns false with error_message set.
        /// </summary>
        private bool SetAccessControls(string requested_access_controls, Interop.TRIMSDK.Record record, ref string error_message)
        {
            var return_value = false;
            error_message = "";

            try
            {
                var all_controls_valid = true;
                // A null or empty request applies nothing and returns true.
                if (!string.IsNullOrEmpty(requested_access_controls))
                {
                    _debugLog.LogInfoNormalMessage("Attempting to set access controls on " + record.Number);
                    _debugLog.LogInfoNormalMessage("Requested access controls = " + requested_access_controls);

                    // RemoveEmptyEntries drops blank entries, so a trailing "|||" does not count
                    // as an invalid control.
                    var access_controls = requested_access_controls.Split(new string[] {"|||"},
                        StringSplitOptions.RemoveEmptyEntries);

                    _debugLog.LogInfoNormalMessage("Parsing access control values");

                    for (var access_control_index = 0;
                        access_control_index < access_controls.Length && all_controls_valid;
                        access_control_index++)
                    {
                        _debugLog.LogInfoNormalMessage("Control index = " + (access_control_index + 1));

                        var access_control_parameters = access_controls[access_control_index].Split(new string[] {"||"},
                            StringSplitOptions.None);

                        // An entry must split into exactly two or three parts. For example,
                        // "ViewDocument" alone or "A||B||C||D" is rejected with the format
                        // message.
                        if (all_controls_valid && 
                            access_control_parameters.Length != 2 && 
                            access_control_parameters.Length != 3)
                        {
                            error_message =
                                "Invalid access control parameters " + access_controls[access_control_index] +
                                " , should be in format AccessType||AccessSetting||OptionalLocation (e.g. ViewDocument||Private||Records Manager)";
                            all_controls_valid = false;
                        }

                        // A two-part entry sets the access type and setting with no locations.
                        // Names the converters do not recognise throw, and the catch prefixes the
                        // message with "SetAccessControls: ".
                        if (all_controls_valid && access_control_parameters.Length == 2)
                        {
                            var access_type = ConvertValueToAccessType(access_control_parameters[0]);
                            var access_setting = ConvertValueToAccessSetting(access_control_parameters[1]);
                            record.SetAccessControlDetails(access_type, access_setting, null);
                            if (record.ErrorCode != 0)
                            {
                                _debugLog.LogWarnSevereMessage("Failed to set access control - " + record.ErrorMessage);
                                error_message = "Failed to set access control " +
                                                access_controls[access_control_index];
                                all_controls_valid = false;
                            }
                        }

                        if (all_controls_valid && access_control_parameters.Length == 3)
                        {
                            var access_type = ConvertValueToAccessType(access_control_parameters[0]);
                            var access_setting = ConvertValueToAccessSetting(access_control_parameters[1]);

                            // The third part lists locations separated by single "|" characters.
                            // For example, "ViewDocument||Private||Team A|Team B" names two
                            // locations.
                            var access_locations = access_control_parameters[2]
                                .Split(new string[] {"|"}, StringSplitOptions.RemoveEmptyEntries);

                            var access_locations_names = new string[access_locations.Length];

                            for (var location_index = 0; location_index < access_locations.Length; location_index++)
                            {
                                // Every listed location is resolved even after one fails, so
                                // error_message ends up naming the last location that could not be
                                // resolved, and no access change is sent to the record for that
                                // entry.
                                var location = ExtractLocation(access_locations[location_index]);

                                if (location == null)
                                {
                                    _debugLog.LogWarnSevereMessage("Unable to resolve location " +
                                                                   access_locations[location_index]);
                                    error_message = "Set access controls failed - unable to resolve location " +
                                                    access_locations[location_index];
                                    all_controls_valid = false;
                                }
                                else
                                {
                                    access_locations_names[location_index] = location.Uri.ToString();
                                }
                            }

                            if (all_controls_valid)
                            {
                                // Locations are passed as their URIs joined by commas. For
                                // example, two locations with URIs 5 and 9 are sent as "5,9".
                                record.SetAccessControlDetailsEx(access_type, access_setting,
                                    string.Join(",", access_locations_names));
                                if (record.ErrorCode != 0)
                                {
                                    _debugLog.LogWarnSevereMessage("Failed to set access control - " +
                                                                   record.ErrorMessage);
                                    error_message = "Failed to set access control " +
                                                    access_controls[access_control_index];
                                    all_controls_valid = false;
                                }
                            }
                        }

                        _debugLog.LogInfoNormalMessage("Processing next access control");
                    }
                }

                // This is reached when no exception was thrown. If an exception was thrown,
                // return_value stays false.
                return_value = all_controls_valid;
            }
            catch (Exception ex)
            {
                _debugLog.LogException(ex);
                error_message = "SetAccessControls: " + ex.Message;
            }

            return return_value;
        }

        /// <summary>
        /// Upper-cases the text and compares it with the ACCESS_TYPE_ constants. Any other value
        /// throws, which SetAccessControls turns into a failure.
        /// </summary>
        private Interop.TRIMSDK.dxRecordAccess ConvertValueToAccessType(string access_type)
        {
            Interop.TRIMSDK.dxRecordAccess output_value;

            switch (access_type.ToUpper())
            {
                case ACCESS_TYPE_VIEW_DOCUMENT:
                    output_value = Interop.TRIMSDK.dxRecordAccess.dxViewDocument;
                    break;

                case ACCESS_TYPE_VIEW_RECORD:
                    output_value = Interop.TRIMSDK.dxRecordAccess.dxViewRecord;
                    break;

                case ACCESS_TYPE_UPDATE_DOCUMENT:
                    output_value = Interop.TRIMSDK.dxRecordAccess.dxUpdateDocument;
                    break;

                case ACCESS_TYPE_UPDATE_METADATA:
                    output_value = Interop.TRIMSDK.dxRecordAccess.dxUpdateMetadata;
                    break;

                case ACCESS_TYPE_MODIFY_ACCESS:
                    output_value = Interop.TRIMSDK.dxRecordAccess.dxModifyAccess;
                    break;

                case ACCESS_TYPE_DELETE_RECORD:
                    output_value = Interop.TRIMSDK.dxRecordAccess.dxDeleteRecord;
                    break;

                default:
                    throw new Exception("Unable to convert to access type. No matching name found");
            }

            return output_value;
        }

        /// <summary>
        /// Upper-cases the text and matches it against the ACCESS_SETTING_ constants for public,
        /// inherited and private. Any other value throws, and SetAccessControls reports that as a
        /// failure.
        /// </summary>
        private Interop.TRIMSDK.asAccessControlSettings ConvertValueToAccessSetting(string access_setting)
        {
            Interop.TRIMSDK.asAccessControlSettings output_value;

            switch (access_setting.ToUpper())
            {
                case ACCESS_SETTING_PUBLIC:
                    output_value = Interop.TRIMSDK.asAccessControlSettings.asPublic;
                    break;

                case ACCESS_SETTING_INHERITED:
                    output_value = Interop.TRIMSDK.asAccessControlSettings.asInherited;
                    break;

                case ACCESS_SETTING_PRIVATE:
                    output_value = Interop.TRIMSDK.asAccessControlSettings.asPrivate;
                    break;

                default:
                    throw new Exception("Unable to convert to access setting. No matching name found");
            }

            return output_value;
        }
    }
}

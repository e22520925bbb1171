/*
 * Lets an operator fill a field's value from the Authority system through one of three enquiry
 * functions, chosen per field by the Enquiry Function parameter. BrowseField first makes sure the
 * owning Connection has a connected Authority client and otherwise asks the host to connect. It
 * then runs one of three paths: a data-module lookup returning a single value, a link chooser
 * dialog that round-trips delimited descriptions and references, or a NAR module selection whose
 * returned field/value string is filtered, typed and reformatted. EditCustomParameter serves the
 * '...' buttons of the two ConfigureSelect parameters through their forms. The class's own methods
 * take their logger, settings and Authority client from the Connection that creates it.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AuthorityPlugin.Forms;
using PriraTor.Interfaces;
using PriraTor.Plugins.Authority.Library;
using PriraTor.PluginUtils.Common;
using PriraTor.PluginUtils.Forms;

namespace AuthorityPlugin
{
    /// <summary>
    /// Class to implement the Prirator interface for browsing the Authority system for links to set on fields.
    /// </summary>
    internal class KfiBrowse : IKFI
    {
        /// <summary>
        /// Cancel and Success take 0 and 1 from their order and Error is set to -1; the value is
        /// cast to int and handed back to the host as the browse or edit result.
        /// </summary>
        enum BrowseResult
        {
            Cancel,
            Success,
            Error = -1
        }

        /// <summary>
        /// Parameter IDs written by the constructor and read back by BrowseField,
        /// EditCustomParameter and FieldReturnsHiddenData; any rename must change them together.
        /// </summary>
        private const string PARAM_ID_ENQUIRY_FUNCTION = "EnquiryFunction";
        private const string PARAM_ID_LINK_MODULES = "LinkModules";
        private const string PARAM_ID_LOOKUP_QUERY = "LookupQuery";
        private const string PARAM_ID_RETURN_FIELD = "ReturnField";
        private const string PARAM_ID_NAR_CONFIG_PATH = "NarConfigPath";
        private const string PARAM_ID_NAR_DETAILS = "NarDetails";

        /// <summary>
        /// These three strings are both the Enquiry Function lookup values and the keys BrowseField
        /// compares against, so they must match exactly.
        /// </summary>
        private const string CHOOSE_LINKS = "Choose Links";
        private const string CHOOSE_NAR_LINK = "Choose NAR Link For HP TRIM";
        private const string LOOKUP_VALUE = "Lookup Value";
        /// <summary>
        /// References are stored with a trailing comma after the last entry; BrowseField strips it
        /// before splitting and adds it back after joining.
        /// </summary>
        private const string LINK_REFERENCE_DELIMITER = ",";
        /// <summary>
        /// Separates link descriptions in the visible field value, in the same order as the
        /// references in the hidden value.
        /// </summary>
        private const string LINK_DESCRIPTION_DELIMITER = " || ";
        /// <summary>
        /// Joins separate NAR selections when Append is chosen; it has no surrounding spaces,
        /// unlike the field delimiters.
        /// </summary>
        private const string MULTI_LINK_DELIMITER = "|||";

        /// <summary>
        /// The same " || " separates a field name from its value and one pair from the next, so a
        /// NAR string alternates names and values.
        /// </summary>
        private const string NAR_FIELD_PAIR_DELIMITER = " || ";
        /// <summary>
        /// Separates whole name/field entries in the NAR Details parameter; the surrounding spaces
        /// keep it distinct from the pair delimiter.
        /// </summary>
        private const string NAR_FIELDS_DELIMITER = " ||| ";
        private const string NAR_PROGRAM_ALIAS = "NRENQ";
        private const string NAR_DISPLAY_NAME = "Name and Address Register";
        /// <summary>
        /// Passed unchanged to ShowModuleXml as the description format when the field has no NAR
        /// Details configured.
        /// </summary>
        private const string NAR_DESCRIPTION_FORMAT = "IdNumber||[NAR_NUM]||Surname||[NAM_FAM] [CMP_NME]||GivenNames||[NAM_GV1] [NAM_GV2]||Initials||[NAM_INI]||Type||[NAM_TTL]";
        private const string NAR_DATA_FIELD = "NAR_NUM";
        /// <summary>
        /// Prefixed to the selected key in the hidden value, so a key of 123 is stored as "NR123".
        /// </summary>
        private const string NAR_PREFIX_CODE = "NR";
        private const string NAR_FIELD_HONORIFIC = "HONORIFIC";
        private const string NAR_FIELD_GENDER = "GENDER";
        private const string NAR_FIELD_TYPE = "TYPE";
        private const string NAR_FIELD_TITLE = "TITLE";
        private const string NAR_COMPANY_TYPE = "COMPANY";
        private const string NAR_PERSON_TYPE = "PERSON";
        private const string NAR_ABBR_COMPANY = "CO";
        private const string NAR_ABBR_PERSON = "PE";

        /// <summary>
        /// Connection creates this object in its Initialise after Logger and Settings are set;
        /// Authority stays null until a Connect succeeds, which is why each entry point checks it.
        /// </summary>
        private Connection _connection;
        private UserConfigurableParameter[] _parameters;

        /// <summary>
        /// Builds the six field-browse parameters in a fixed order; AddParameter takes the array by
        /// ref, so _parameters grows with each call, starting from null.
        /// </summary>
        internal KfiBrowse(Connection connection)
        {
            _connection = connection;

            // Create the browsable fields/parameters
            Helper helper = new Helper();

            var enquiry_function = helper.CreateParameter(PARAM_ID_ENQUIRY_FUNCTION, "Enquiry Function", ParameterType.Infobar, CHOOSE_LINKS, "", false);
            enquiry_function.Tooltip = "Select the Authority enquiry function to use for this field. Use 'Choose Links' to prompt" +
                                       " the operator browse for one or more links. Or, use 'Lookup Value' to perform a data module query";
            // Overrides whatever lookup values CreateParameter set, offering exactly the three
            // enquiry functions BrowseField dispatches on.
            enquiry_function.LookupValues = new string[] { CHOOSE_LINKS, CHOOSE_NAR_LINK, LOOKUP_VALUE };
            helper.AddParameter(ref _parameters, ref enquiry_function);

            // ConfigureSelect gives this parameter a '...' button whose click reaches
            // EditCustomParameter with this ID.
            var link_modules = helper.CreateParameter(PARAM_ID_LINK_MODULES, "Link Modules", ParameterType.ConfigureSelect, "", "", false);
            link_modules.Tooltip = "Use the '...' button to configure the Modules that will be made available to the operator when" +
                                   " using the Enquiry Function 'Choose Links'.";
            helper.AddParameter(ref _parameters, ref link_modules);

            var lookup_query = helper.CreateParameter(PARAM_ID_LOOKUP_QUERY, "Lookup Query", ParameterType.Text, "", "", false);
            lookup_query.Tooltip = "Enter the lookup query to use with Enquiry Function 'Lookup Value'. For example," +
                                   " 'AUPRPARC.PCL_NUM=87' finds a property using property number 87.";
            helper.AddParameter(ref _parameters, ref lookup_query);

            var return_field = helper.CreateParameter(PARAM_ID_RETURN_FIELD, "Return Field", ParameterType.Text, "", "", false);
            return_field.Tooltip = "Enter the field to return when using Enquiry Function 'Lookup Value'. For example," +
                                   " 'ASS_NUM' returns the asset number value.";
            helper.AddParameter(ref _parameters, ref return_field);

            // Only EditCustomParameter reads this path, passing it to the locations form when NAR
            // Details is edited.
            var nar_config_path = helper.CreateParameter(PARAM_ID_NAR_CONFIG_PATH, "Location Configuration File", ParameterType.SelectFile, "", "", false);
            nar_config_path.Tooltip = "Select the XML configuration file path to be used for applying Location field details";
            helper.AddParameter(ref _parameters, ref nar_config_path);

            var nar_details = helper.CreateParameter(PARAM_ID_NAR_DETAILS, "Location Details", ParameterType.ConfigureSelect, "", "", false);
            nar_details.Tooltip = "Use the '...' button to configure the Location fields to be used";
            helper.AddParameter(ref _parameters, ref nar_details);
        }

        #region IKFI implementation

        /// <summary>
        /// Returns the array built in the constructor.
        /// </summary>
        UserConfigurableParameter[] IKFI.FieldBrowseParameters => _parameters;


        /// <summary>
        /// The first element of values_out holds the visible field value and the first element of
        /// hidden_values_out the hidden one; both are read as current values and overwritten only
        /// on success.
        /// </summary>
        int IKFI.BrowseField(ref UserConfigurableParameter[] field_parameters, ref string[] values_out, ref string[] hidden_values_out)
        {
            // If the authority plugin isn't connected, request connection.
            if (_connection.Authority == null || !_connection.Authority.Connected)
            {
                _connection.Logger.LogInfoNormal("Requesting connection");
                return (int)IKFI.BrowseResults.Connect;
            }

            // Stays Cancel if the enquiry function matches none of the three branches.
            var return_status = BrowseResult.Cancel;

            try
            {
                string enquiry_function = PluginHelper.GetParameterValue(field_parameters, PARAM_ID_ENQUIRY_FUNCTION);
                string link_modules = PluginHelper.GetParameterValue(field_parameters, PARAM_ID_LINK_MODULES);
                string lookup_query = PluginHelper.GetParameterValue(field_parameters, PARAM_ID_LOOKUP_QUERY);
                string return_field = PluginHelper.GetParameterValue(field_parameters, PARAM_ID_RETURN_FIELD);
                string nar_details = PluginHelper.GetParameterValue(field_parameters, PARAM_ID_NAR_DETAILS);
                // Each branch clears this flag once it has a final status, so later checks and
                // branches are skipped and only one path runs.
                bool operation_in_progress = true;

                // Browse link using the "Lookup Value" enquiry function
                if (operation_in_progress && enquiry_function == LOOKUP_VALUE)
                {
                    // Validate the parameters only required for the "Lookup Value" enquiry function
                    if (operation_in_progress && String.IsNullOrEmpty(lookup_query))
                    {
                        _connection.Logger.LogWarnSevere("Lookup Query parameter must have a value");
                        _connection.Logger.LogUserErrorMessage("Lookup Query parameter must have a value.");
                        return_status = BrowseResult.Error;
                        operation_in_progress = false;
                    }
                    if (operation_in_progress && String.IsNullOrEmpty(return_field))
                    {
                        _connection.Logger.LogWarnSevere("Return Field parameter must have a value");
                        _connection.Logger.LogUserErrorMessage("Return Field parameter must have a value.");
                        return_status = BrowseResult.Error;
                        operation_in_progress = false;
                    }
                    // All good--execute the query
                    if (operation_in_progress)
                    {
                        _connection.Logger.LogInfoDetail("Replacing Lookup Query placeholders");
                        // Placeholders are expanded before the query runs, with address
                        // placeholders on and date formats and file status off.
                        lookup_query = _connection.Settings.ReplacePlaceholders(lookup_query, addressPlaceholders: true, replaceDateFmts: false, replaceFileStatus: false);
                        string log_message = $"Executing GetModuleData. LookupQuery='{lookup_query}' ReturnField='{return_field}'";
                        _connection.Logger.LogInfoNormal(log_message);
                        string returned_data_value;
                        string returned_data_description;
                        // On failure the description output carries the reason, which is logged
                        // and shown to the operator.
                        var data_found = _connection.Authority.GetModuleData(lookup_query, return_field, out returned_data_value, out returned_data_description);
                        if (data_found)
                        {
                            _connection.Logger.LogInfoNormal($"New field value: {returned_data_value}");
                            // Only the visible value is set here; the hidden value is untouched,
                            // in line with FieldReturnsHiddenData reporting no hidden data for
                            // this function.
                            values_out[0] = returned_data_value;
                            return_status = BrowseResult.Success;
                            operation_in_progress = false;
                        }
                        else
                        {
                            _connection.Logger.LogWarnSevere($"Lookup Value failed: {returned_data_description}");
                            _connection.Logger.LogUserErrorMessage($"Lookup Value failed: {returned_data_description}");
                            return_status = BrowseResult.Error;
                            operation_in_progress = false;
                        }
                    }
                }

                // Browse link using the "Choose Links" enquiry function
                if (operation_in_progress && enquiry_function == CHOOSE_LINKS)
                {
                    // Validate the parameters only required for the "Choose Links" enquiry function
                    if (operation_in_progress && String.IsNullOrEmpty(link_modules))
                    {
                        _connection.Logger.LogWarnSevere("Link Modules parameter must have a value");
                        _connection.Logger.LogUserErrorMessage("Link Modules parameter must have a value.");
                        return_status = BrowseResult.Error;
                        operation_in_progress = false;
                    }
                    ModuleCollection link_modules_collection = null;
                    string error_message = "";
                    // Runs only when Link Modules is non-empty; a parse failure reports the
                    // parser's message and gives Error.
                    if (operation_in_progress && ModuleCollection.TryParse(link_modules, out link_modules_collection, out error_message) == false)
                    {
                        _connection.Logger.LogWarnSevere($"Link Modules parameter is invalid: {error_message}");
                        _connection.Logger.LogUserErrorMessage($"Link Modules parameter is invalid: {error_message}");
                        return_status = BrowseResult.Error;
                        operation_in_progress = false;
                    }
                    // All good--execute the query, show the authority dialog
                    if (operation_in_progress)
                    {
                        // The using block disposes the form on every exit from this path,
                        // including exceptions.
                        using (var form = new ChooseLinks_Form(_connection.Settings, _connection.Logger))
                        {
                            // Extract the link reference and description arrays
                            string[] link_reference = null;
                            // An empty hidden value leaves the array null, so the dialog starts
                            // with no preselected references.
                            if (! String.IsNullOrEmpty(hidden_values_out[0]))
                            {
                                _connection.Logger.LogInfoNormal($"Extracting link references from hidden field value");
                                // For example "A1,B2," loses its final comma through the anchored
                                // regex and splits into "A1" and "B2"; without the strip a
                                // trailing empty entry would appear.
                                link_reference = Regex.Replace(hidden_values_out[0], Regex.Escape(LINK_REFERENCE_DELIMITER) + "$", "", RegexOptions.IgnoreCase).Split(new string[] { LINK_REFERENCE_DELIMITER }, StringSplitOptions.None);
                            }
                            string[] link_description = null;
                            if (! String.IsNullOrEmpty(values_out[0]))
                            {
                                _connection.Logger.LogInfoNormal($"Extracting link descriptions from field value");
                                // For example "Alpha || Beta" splits into "Alpha" and "Beta"; a
                                // trailing " || " is removed first in the same way.
                                link_description = Regex.Replace(values_out[0], Regex.Escape(LINK_DESCRIPTION_DELIMITER) + "$", "", RegexOptions.IgnoreCase).Split(new string[] { LINK_DESCRIPTION_DELIMITER }, StringSplitOptions.None);
                            }

                            // Show the Authority link selection dialog
                            var dialogResult = form.ShowDialog(_connection.Authority, link_modules_collection, ref link_description, ref link_reference);

                            // Process the result
                            if (dialogResult)
                            {
                                // A null array after the dialog clears the value to an empty
                                // string.
                                values_out[0] = link_description != null ? String.Join(LINK_DESCRIPTION_DELIMITER, link_description) : "";
                                _connection.Logger.LogInfoNormal($"New field value: {values_out[0]}");
                                // The trailing delimiter is added back so the stored format
                                // matches what the extraction above expects next time.
                                hidden_values_out[0] = link_reference != null ? String.Join(LINK_REFERENCE_DELIMITER, link_reference) + LINK_REFERENCE_DELIMITER : "";
                                _connection.Logger.LogInfoNormal($"New hidden field value: {hidden_values_out[0]}");
                                return_status = BrowseResult.Success;
                                operation_in_progress = false;
                            }
                            else
                            {
                                _connection.Logger.LogWarnNormal("User canceled ChooseLinks_Form");
                                return_status = BrowseResult.Cancel;
                                operation_in_progress = false;
                            }
                        }
                    }
                }

                // Browse link using the "Choose NAR Link For HP TRIM" custom enquiry function
                if (operation_in_progress && enquiry_function == CHOOSE_NAR_LINK)
                {
                    // Both outputs start empty; the branches below overwrite them through
                    // ShowModuleXml's out parameters.
                    string program_key_value = "";
                    string program_description = "";
                    _connection.Logger.LogInfoDetail("Showing Name And Address Register module");
                    bool show_successful = false;
                    // With NAR Details configured, the format string and key field come from the
                    // parameter; otherwise the fixed constants are used.
                    if (!string.IsNullOrEmpty(nar_details))
                    {
                        _connection.Logger.LogInfoDetail($"Extracting NAR fields");
                        // Fallback key, replaced by the first entry's field part whenever at least
                        // one entry exists.
                        var key_field = NAR_DATA_FIELD;

                        // For example "Id || [NAR_NUM] ||| Name || [NAM_FAM]" gives the entries
                        // "Id || [NAR_NUM]" and "Name || [NAM_FAM]"; RemoveEmptyEntries drops
                        // blanks between delimiters.
                        var nar_fields = nar_details.Split(new string[] { NAR_FIELDS_DELIMITER }, StringSplitOptions.RemoveEmptyEntries);
                        var formatted_fields = "";
                        _connection.Logger.LogInfoDetail($"Building format string");
                        for (int i = 0; i < nar_fields.Length; i++)
                        {
                            if (i == 0)
                            {
                                // The first entry's second half becomes the key, giving
                                // "[NAR_NUM]" in the example; an entry without " || " makes this
                                // index throw, which the outer catch turns into Error.
                                key_field = nar_fields[i].Split(new string[] { NAR_FIELD_PAIR_DELIMITER }, StringSplitOptions.None)[1];
                                _connection.Logger.LogInfoDetail($"Primary Key value: {key_field}");
                            }
                            // Entries are rejoined with the pair delimiter, so the example becomes
                            // "Id || [NAR_NUM] || Name || [NAM_FAM]", a flat name/value list.
                            var delimiter = string.IsNullOrEmpty(formatted_fields) ? "" : NAR_FIELD_PAIR_DELIMITER;
                            formatted_fields += $"{delimiter}{nar_fields[i]}";
                        }

                        _connection.Logger.LogInfoDetail($"Showing Authority module");
                        show_successful = _connection.Authority.ShowModuleXml(
                            NAR_PROGRAM_ALIAS,
                            CommonFunctions.ReplaceRegEx(key_field, @"([\[\]])", "", true),
                            formatted_fields,
                            out program_key_value,
                            out program_description);
                        _connection.Logger.LogInfoNormal($"ShowModuleXml detailed success = {show_successful}");

                        // Remove any blank responses
                        program_description = RemoveEmptyFields(program_description, NAR_FIELD_PAIR_DELIMITER);
                        // A company result gets a CO type and loses its person-only fields;
                        // anything else gets a PE type with all fields kept.
                        if (IsCompanyFieldsString(program_description))
                        {
                            _connection.Logger.LogInfoNormal($"Found Company Type");
                            // Appends "TYPE || CO". FormatNarDescriptionForGarroLor later expands
                            // the trailing CO to COMPANY.
                            program_description += $"{NAR_FIELD_PAIR_DELIMITER}{NAR_FIELD_TYPE}{NAR_FIELD_PAIR_DELIMITER}{NAR_ABBR_COMPANY}";
                            program_description = RemoveInvalidFields(program_description, NAR_FIELD_PAIR_DELIMITER, true);
                        }
                        else
                        {
                            _connection.Logger.LogInfoNormal($"Found Person Type");
                            // The delimiter is skipped for an empty description, so "" becomes
                            // "TYPE || PE" rather than starting with " || ".
                            program_description += $"{(string.IsNullOrEmpty(program_description) ? "" : NAR_FIELD_PAIR_DELIMITER)}{NAR_FIELD_TYPE}{NAR_FIELD_PAIR_DELIMITER}{NAR_ABBR_PERSON}";
                            program_description = RemoveInvalidFields(program_description, NAR_FIELD_PAIR_DELIMITER, false);
                        }
                    }
                    else
                    {
                        show_successful = _connection.Authority.ShowModuleXml(NAR_PROGRAM_ALIAS, NAR_DATA_FIELD, NAR_DESCRIPTION_FORMAT, out program_key_value, out program_description);
                        _connection.Logger.LogInfoNormal($"ShowModuleXml success = {show_successful}");
                    }
                    // A false result from ShowModuleXml is treated as the operator cancelling,
                    // giving Cancel with values unchanged.
                    if (show_successful)
                    {
                        _connection.Logger.LogInfoNormal($"Processing selection");
                        // If either output is null the values stay as they were but the result is
                        // still Success.
                        if (program_description != null && program_key_value != null)
                        {
                            int buttonId;
                            // An existing value triggers a three-button prompt; an empty field
                            // goes straight to Overwrite through the fixed index 1.
                            if (!string.IsNullOrEmpty(values_out[0]))
                            {
                                using (var dialog = new CustomMessageBox(_connection.Settings, _connection.Logger))
                                {
                                    // The returned index follows the button array order: 0 Append,
                                    // 1 Overwrite, 2 Cancel.
                                    buttonId = dialog.Show("This field already contains a value:", "", new string[] { "&Append To", "&Overwrite", "&Cancel" });
                                }
                            }
                            else
                            {
                                buttonId = 1;
                            }
                            switch (buttonId)
                            {
                            case 0: // Append
                                _connection.Logger.LogInfoNormal($"Appending link fields");
                                // For example an existing "A" with a new description "B" becomes
                                // "A|||B", and hidden "NR1" plus key 2 becomes "NR1|||NR2".
                                values_out[0] += MULTI_LINK_DELIMITER + FormatNarDescriptionForGarroLor(program_description);
                                hidden_values_out[0] += $"{MULTI_LINK_DELIMITER}{NAR_PREFIX_CODE}{program_key_value}";
                                break;
                            case 1: // Overwrite
                                values_out[0] = FormatNarDescriptionForGarroLor(program_description);
                                hidden_values_out[0] = NAR_PREFIX_CODE + program_key_value;
                                break;
                            // Even here the method continues to the Success status below, since
                            // the module selection itself succeeded.
                            case 2: // Cancel
                                _connection.Logger.LogInfoNormal($"Cancelling");
                                // Choosing Cancel here leaves both values as they were.
                                break;
                            }
                        }
                        _connection.Logger.LogInfoNormal($"New field value: {values_out[0]}");
                        _connection.Logger.LogInfoNormal($"New hidden field value: {hidden_values_out[0]}");
                        return_status = BrowseResult.Success;
                        operation_in_progress = false;
                    }
                    else
                    {
                        _connection.Logger.LogWarnNormal("User canceled ChooseLinks_Form");
                        return_status = BrowseResult.Cancel;
                        operation_in_progress = false;
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception from either path, the forms or the Authority client lands here and
                // gives Error, with its message shown to the operator.
                _connection.Logger.LogWarnSevere($"BrowseField Exception: {e.Message}");
                _connection.Logger.LogUserErrorMessage($"BrowseField Exception - {e.Message}");
                return_status = BrowseResult.Error;
            }

            // Cast to int for the host: -1 Error, 0 Cancel, 1 Success.
            return (int)return_status;
        }

        /// <summary>
        /// True when HONORIFIC's value is COMPANY or TITLE's value is CO, ignoring case; missing
        /// fields yield "" and so never match.
        /// </summary>
        private bool IsCompanyFieldsString(string fields_list)
        {
            return FieldValueFromString(fields_list, NAR_FIELD_PAIR_DELIMITER, NAR_FIELD_HONORIFIC).Equals(NAR_COMPANY_TYPE, StringComparison.CurrentCultureIgnoreCase)
                || FieldValueFromString(fields_list, NAR_FIELD_PAIR_DELIMITER, NAR_FIELD_TITLE).Equals(NAR_ABBR_COMPANY, StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// Walks the list two at a time as name/value pairs and keeps only pairs whose value is not
        /// null or whitespace.
        /// </summary>
        private string RemoveEmptyFields(string fields_list, string delimiter)
        {
            var fixed_fields = new List<string>();
            string[] fields = fields_list.Split(new string[] { delimiter }, StringSplitOptions.None);

            // For example "Id || 42 || Initials ||  || Type" splits into Id, 42, Initials, "",
            // Type; (Id, 42) is kept, (Initials, "") skipped, and the unpaired Type dropped,
            // giving "Id || 42".
            for (int i = 0; i < fields.Length; i += 2)
            {
                if (i + 1 < fields.Length)
                {
                    _connection.Logger.LogInfoDetail("Checking field '{0}': '{1}'", fields[i], fields[i + 1]);
                    if (! string.IsNullOrWhiteSpace(fields[i + 1]))
                    {
                        _connection.Logger.LogInfoDetail("Adding field '{0}': '{1}'", fields[i], fields[i + 1]);
                        fixed_fields.Add(fields[i]);
                        fixed_fields.Add(fields[i + 1]);
                    }
                    else
                    {
                        _connection.Logger.LogInfoDetail("Skipping field '{0}': '{1}'", fields[i], fields[i + 1]);
                    }
                }
                else
                {
                    _connection.Logger.LogInfoDetail("Skipping single field '{0}'", fields[i]);
                }
            }
            // An empty input splits into a single empty field, which is skipped, so the result is
            // "".
            return string.Join(delimiter, fixed_fields);
        }

        /// <summary>
        /// Returns the value of the first pair whose trimmed name equals the trimmed target, or ""
        /// when no pair matches.
        /// </summary>
        private string FieldValueFromString(string fields_list, string delimiter, string target_field_name)
        {
            var fields = fields_list.Split(new string[] { delimiter }, StringSplitOptions.None);
            string field_value = "";
            _connection.Logger.LogInfoDetail("Fetching field value for field '{0}'", target_field_name);
            for (int i = 0; i < fields.Length; i += 2)
            {
                // Names are trimmed before comparing but the value is returned as stored, so " CO"
                // would not equal CO in IsCompanyFieldsString.
                if (i + 1 < fields.Length && fields[i].Trim().Equals(target_field_name.Trim()))
                {
                    field_value = fields[i + 1];
                    _connection.Logger.LogInfoDetail("Found target field value '{0}'", field_value);
                    break;
                }
            }
            return field_value;
        }

        /// <summary>
        /// Walks name/value pairs; for a company it drops TITLE, HONORIFIC and GENDER pairs by
        /// exact, case-sensitive name, and for a person it keeps every pair.
        /// </summary>
        private string RemoveInvalidFields(string fields_list, string delimiter, bool company_type)
        {
            var permitted_fields = new List<string>();
            string[] fields = fields_list.Split(new string[] { delimiter }, StringSplitOptions.None);
            _connection.Logger.LogInfoNormal("Removing invalid fields for {0}", company_type ? "Company" : "Person");
            for (int i = 0; i < fields.Length; i += 2)
            {
                if (company_type)
                {
                    var field_name = fields[i];
                    // For example "HONORIFIC || COMPANY || Name || X || TYPE || CO" becomes "Name
                    // || X || TYPE || CO".
                    if (field_name == NAR_FIELD_TITLE || field_name == NAR_FIELD_HONORIFIC || field_name == NAR_FIELD_GENDER)
                    {
                        _connection.Logger.LogInfoNormal("Removing unsupported Company field: {0}", fields[i]);
                    }
                    else
                    {
                        permitted_fields.Add(fields[i]);
                        permitted_fields.Add(fields[i + 1]);
                    }
                }
                else
                {
                    permitted_fields.Add(fields[i]);
                    permitted_fields.Add(fields[i + 1]);
                }
            }
            return string.Join(delimiter, permitted_fields);
        }

        /// <summary>
        /// Compacts the pair delimiters and rewrites the final run of letters as the full type
        /// name.
        /// </summary>
        private static string FormatNarDescriptionForGarroLor(string description)
        {
            // Spaces around each "||" are removed, so "Name || X || TYPE || CO" becomes
            // "Name||X||TYPE||CO".
            description = Regex.Replace(description, @" *\|\| *", "||");
            // A trailing CO in any case selects COMPANY, giving "Name||X||TYPE||COMPANY"; any
            // other ending has its final letter run replaced by PERSON, so "TYPE||PE" becomes
            // "TYPE||PERSON".
            if (Regex.IsMatch(description, $"{NAR_ABBR_COMPANY}$", RegexOptions.IgnoreCase))
            {
                description = Regex.Replace(description, @"[A-Z]+$", NAR_COMPANY_TYPE, RegexOptions.IgnoreCase);
            }
            else
            {
                // A string ending in a non-letter has no match here and is returned unchanged.
                description = Regex.Replace(description, @"[A-Z]+$", NAR_PERSON_TYPE, RegexOptions.IgnoreCase);
            }
            return description;
        }

        /// <summary>
        /// Handles the '...' buttons; like BrowseField it asks the host to connect first, and
        /// value_out is set only on Success.
        /// </summary>
        int IKFI.EditCustomParameter(string parameter_id, ref UserConfigurableParameter[] field_parameters, ref string value_out)
        {
            // If the authority plugin isn't connected, request connection.
            if (_connection.Authority == null || !_connection.Authority.Connected)
            {
                _connection.Logger.LogInfoNormal("Requesting connection");
                return (int)IKFI.BrowseResults.Connect;
            }

            // Stays Cancel when the operator closes a form without confirming or the parameter ID
            // is neither of the two handled here.
            var browse_result = BrowseResult.Cancel;

            try
            {
                // Select modules
                if (parameter_id == PARAM_ID_LINK_MODULES)
                {
                    string link_modules_param_value = PluginHelper.GetParameterValue(field_parameters, PARAM_ID_LINK_MODULES);
                    _connection.Logger.LogInfoNormal($"Passing existing value: {link_modules_param_value}");
                    PriraTor.Plugins.Authority.Library.ModuleCollection links_collection = null;
                    var error_message = "";
                    // A parse failure only logs warnings; the form still opens with whatever
                    // collection TryParse produced, letting the operator rebuild it.
                    if (ModuleCollection.TryParse(link_modules_param_value, out links_collection, out error_message) == false)
                    {
                        _connection.Logger.LogWarnNormal($"Link Modules parameter is invalid: {error_message}");
                        _connection.Logger.LogWarnNormal($"Parameter value = {link_modules_param_value}");
                    }
                    _connection.Logger.LogInfoNormal($"Showing ConfigureModules_Form");
                    using (var form = new ConfigureModules_Form(_connection.Settings, _connection.Logger))
                    {
                        if (form.ShowDialog(ref links_collection))
                        {
                            // The confirmed collection is serialised with WriteToString, the same
                            // form that TryParse reads back in BrowseField.
                            _connection.Logger.LogInfoNormal($"New parameter value: {links_collection.WriteToString()}");
                            value_out = links_collection.WriteToString();
                            browse_result = BrowseResult.Success;
                        }
                    }
                }

                // Select NAR Details
                if (parameter_id == PARAM_ID_NAR_DETAILS)
                {
                    string nar_details_param_value = PluginHelper.GetParameterValue(field_parameters, PARAM_ID_NAR_DETAILS);
                    string nar_config_path_param_value = PluginHelper.GetParameterValue(field_parameters, PARAM_ID_NAR_CONFIG_PATH);
                    _connection.Logger.LogInfoNormal($"Passing existing value: {nar_details_param_value}");
                    ConfigureLocations_Form form = new ConfigureLocations_Form(_connection.Settings, _connection.Logger);
                    // The config file path from the same field's parameters is passed with the
                    // current details; the details string is replaced by ref on confirmation.
                    var result_value = form.ShowDialog(nar_config_path_param_value, ref nar_details_param_value);
                    if (result_value)
                    {
                        _connection.Logger.LogInfoNormal($"New parameter value: {nar_details_param_value}");
                        value_out = nar_details_param_value;
                        browse_result = BrowseResult.Success;
                    }
                }
            }
            catch (Exception e)
            {
                _connection.Logger.LogWarnSevere($"EditCustomParameter Exception: {e.Message}");
                _connection.Logger.LogUserErrorMessage($"EditCustomParameter Exception - {e.Message}");
                browse_result = BrowseResult.Error;
            }
            return (int)browse_result;
        }


        /// <summary>
        /// Indicates whether the KFI value returns hidden data alongside the value visible to the operator
        /// </summary>
        /// <returns>Non-zero if returning hidden values, zero otherwise</returns>
        int IKFI.FieldReturnsHiddenData(ref UserConfigurableParameter[] field_parameters)
        {
            // Defaults to 0 when no Enquiry Function parameter is present.
            int returns_hidden_data = 0;
            foreach (var parameter in field_parameters)
            {
                if (parameter.ID == PARAM_ID_ENQUIRY_FUNCTION)
                {
                    // Only Lookup Value returns no hidden data; Choose Links and the NAR function
                    // both store references in the hidden value.
                    returns_hidden_data = (parameter.Value == LOOKUP_VALUE) ? 0 : 1;
                    break;
                }
            }
            return returns_hidden_data;
        }

        /// <summary>
        /// Always returns 1, since every path shows its own form or Authority dialog.
        /// </summary>
        int IKFI.FieldUsesOwnDialog(ref UserConfigurableParameter[] field_parameters)
        {
            // Use our own Authority dialog when prompting the user to select a link
            return 1;
        }

        #endregion
    }
}

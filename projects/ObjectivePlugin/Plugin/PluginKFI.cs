/*
 * Exposes key field browsing to the host through the IKFI interface, using a PluginConnection for
 * the ObjectiveHandler, settings and logger. The constructor builds the list of configurable
 * parameters once, and the host reads that list through FieldBrowseParameters. The host later
 * passes the stored values back into BrowseField and EditCustomParameter as
 * UserConfigurableParameter arrays. BrowseField reads those values into locals, opens the dialog
 * chosen by the Browse Mode value and writes the selection to the first element of values_out,
 * asking whether to append or overwrite when multi-select is on and the field already has text.
 * EditCustomParameter opens a picker that fills in a single parameter value while the field is
 * being configured. Both methods return CriticalFail when the handler is not connected and
 * NonCriticalFail when an exception escapes.
 */
using PriraTor.Interfaces;
using PriraTor.PluginUtils.Forms;
using ObjectivePlugin.Forms;
using ObjectivePlugin.Plugin;
using ObjectivePlugin.Plugin.Other;
using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.PluginUtils.Common;

namespace ObjectivePlugin.Plugin
{
    /// <summary>
    /// This class provides an interface between prirator and the key field lookup plugin screen functions
    /// </summary>
    class PluginKFI : IKFI
    {
        // CLASS VARIABLES:
        private PluginConnection _connection;
        /// <summary>
        /// Filled only by InitialiseParams through ArrayUtil.Append. The order of those calls is
        /// the order in which the host receives the parameters from FieldBrowseParameters.
        /// </summary>
        private UserConfigurableParameter[] _kfiParameters;
        /// <summary>
        /// Set in InitialiseParams and used by BrowseField and EditCustomParameter to count
        /// incoming parameters. The constructor creates it, so it exists before either method can
        /// run.
        /// </summary>
        private Helper _pluginHelper;

        // Browse Modes:
        private const string KFI_PARAM_BROWSE_MODE = "Browse Mode";
        /// <summary>
        /// Each KFI_PARAM_ string is passed as the first two arguments when the parameter is
        /// created, and it is also the case label matched against parameter.ID. Changing the text
        /// therefore changes which stored configuration is recognised.
        /// </summary>
        private const string KFI_PARAM_DISPLAY_DOCUMENTS = "Display Documents";
        private const string KFI_PARAM_START_AT_PARENT_ID = "Start At Parent ID";
        private const string KFI_PARAM_ROOT_OBJECT_TYPES = "Root Object Types";
        private const string KFI_PARAM_SEARCH_OBJECT_TYPES = "Search Object Types";
        private const string KFI_PARAM_WORKFLOW_OBJECT_TYPES = "Workflow Object Types";
        private const string KFI_PARAM_EXPAND_SEARCH_RESULTS = "Expand Search Results";
        private const string KFI_PARAM_LOOKUP_QUERY = "Lookup Query";
        private const string KFI_PARAM_RETURN_FORMAT = "Return Format";
        private const string KFI_PARAM_LOOKUP_LIST_FIELD = "Lookup List Field";
        private const string KFI_PARAM_MULTI_SELECT = "Allow Multi Select";

        // Values:
        private const string DISPLAY_DOCUMENTS_OPTION_YES = "Yes";
        /// <summary>
        /// Option values are compared with exact, case-sensitive equality, so a stored "yes" counts
        /// as No.
        /// </summary>
        private const string DISPLAY_DOCUMENTS_OPTION_NO = "No";
        /// <summary>
        /// Browse mode strings are the case labels of the switch in BrowseField. A stored value
        /// matching none of them opens nothing.
        /// </summary>
        private const string BROWSE_MODE_OPTION_CATALOGUE_TYPES = "Catalogue Types";
        private const string BROWSE_MODE_OPTION_DOCUMENT_TYPES = "Document Types";
        private const string BROWSE_MODE_OPTION_FIELDS = "Fields";
        private const string BROWSE_MODE_OPTION_FIELD_LOOKUP = "Field Lookup";
        private const string BROWSE_MODE_OPTION_FOLDERS_AND_FILES = "Folders And Files";
        private const string BROWSE_MODE_OPTION_GROUPS = "Groups";
        private const string BROWSE_MODE_OPTION_KEYWORDS = "Keywords";
        private const string BROWSE_MODE_OPTION_SEARCH_OBJECTS = "Search Objects";
        private const string BROWSE_MODE_OPTION_USERS = "Users";
        private const string BROWSE_MODE_OPTION_WORKFLOWS = "Workflows";
        private const string BROWSE_MODE_OPTION_CURRENT_USER_ID = "Get Current User ID";
        private const string BROWSE_MODE_LOOKUP_VALUE = "Lookup Value";
        /// <summary>
        /// Joins old and new values when the user chooses to append, and joins several lookup
        /// results. Keywords and Workflows use their own delimiters instead. Example: appending "B"
        /// to "A" gives "A || B".
        /// </summary>
        private const string DEFAULT_MULTI_DELIMITER = " || ";
        /// <summary>
        /// Only an exact CHECKBOX_CHECKED counts as on. Any other stored value counts as off.
        /// </summary>
        private const string CHECKBOX_CHECKED = "CheckBox:Checked";
        private const string CHECKBOX_UNCHECKED = "CheckBox:Unchecked";

        //Custom client organisations Parameters
        //- RALROTRO
        private const string KFI_PARAM_RALROTRO_SCANNER_BATCH = "RALROTRO Scanner Batch";

        /// <summary>
        /// Both modes read ralrotro_scanner_batch, which comes from the scanner batch parameter.
        /// </summary>
        private const string BROWSE_MODE_OPTION_RALROTRO_DOCTYPES = "RALROTRO Doctypes";
        private const string BROWSE_MODE_OPTION_RALROTRO_WORKGROUPS = "RALROTRO Workgroups";

        /// <summary>
        /// The parameter list is built once per instance, so the RALROTRO options reflect the
        /// connection setting at construction time.
        /// </summary>
        internal PluginKFI(PluginConnection connection)
        {
            // Must be assigned before InitialiseParams runs, because that method asks the
            // connection whether the RALROTRO customisations are enabled.
            _connection = connection;
            InitialiseParams();
        }

        private void InitialiseParams()
        {
            // The helper builds every parameter below and later counts the parameters handed to
            // the browse methods.
            _pluginHelper = new Helper();

            // This order is the order of choices in the Browse Mode list. The RALROTRO options,
            // when added, come last.
            string[] browseModeOptions = new[] { BROWSE_MODE_OPTION_CATALOGUE_TYPES, BROWSE_MODE_OPTION_DOCUMENT_TYPES,
                                                 BROWSE_MODE_OPTION_FIELDS, BROWSE_MODE_OPTION_FIELD_LOOKUP, BROWSE_MODE_OPTION_FOLDERS_AND_FILES,
                                                 BROWSE_MODE_OPTION_GROUPS, BROWSE_MODE_OPTION_KEYWORDS, BROWSE_MODE_OPTION_SEARCH_OBJECTS,
                                                 BROWSE_MODE_OPTION_USERS, BROWSE_MODE_OPTION_WORKFLOWS, BROWSE_MODE_OPTION_CURRENT_USER_ID, BROWSE_MODE_LOOKUP_VALUE };

            // The RALROTRO modes are only offered when the connection enables the customisations.
            // The switch in BrowseField still handles them either way.
            if (_connection.UseRalrotroCustomistations())
            {
                ArrayUtil.Append(ref browseModeOptions, BROWSE_MODE_OPTION_RALROTRO_DOCTYPES);
                ArrayUtil.Append(ref browseModeOptions, BROWSE_MODE_OPTION_RALROTRO_WORKGROUPS);
            }

            // Lookup lists take their choices by ref. checkboxOptions is shared by Expand Search
            // Results and Allow Multi Select.
            string[] displayDocumentsOptions = new[] { DISPLAY_DOCUMENTS_OPTION_YES, DISPLAY_DOCUMENTS_OPTION_NO };
            string[] checkboxOptions = new[] { CHECKBOX_CHECKED, CHECKBOX_UNCHECKED };


            // Folders And Files is only the default offered for a new field. BrowseField itself
            // starts from an empty mode and opens nothing unless a value is stored.
            ArrayUtil.Append(ref _kfiParameters, _pluginHelper.CreateLookupParameter(KFI_PARAM_BROWSE_MODE,
                                                        KFI_PARAM_BROWSE_MODE,
                                                        ParameterType.lookup_list,
                                                        BROWSE_MODE_OPTION_FOLDERS_AND_FILES,
                                                        "Select the browse type you would like to display for this field.",
                                                        ref browseModeOptions,
                                                        false));

            // Read only by the Folders And Files branch of BrowseField, where Yes becomes the
            // display_documents argument.
            ArrayUtil.Append(ref _kfiParameters, _pluginHelper.CreateLookupParameter(KFI_PARAM_DISPLAY_DOCUMENTS,
                                                        KFI_PARAM_DISPLAY_DOCUMENTS,
                                                        ParameterType.lookup_list,
                                                        DISPLAY_DOCUMENTS_OPTION_NO,
                                                        "Select 'Yes' to display documents when using the 'Folder And Files' Browse Mode.",
                                                        ref displayDocumentsOptions,
                                                        false));

            // BrowseField passes this flag to the three document-type forms and to the folder
            // browse form.
            ArrayUtil.Append(ref _kfiParameters, _pluginHelper.CreateLookupParameter(KFI_PARAM_EXPAND_SEARCH_RESULTS,
                                                        KFI_PARAM_EXPAND_SEARCH_RESULTS,
                                                        ParameterType.lookup_list,
                                                        CHECKBOX_UNCHECKED,
                                                        "When this option is enabled for browse mode:\n" +
                                                        "Folders And Files - folders or files selected from search form are automatically expanded in the folder browse form.\n"+
                                                        "Document Types - expands the top level nodes when the form is opened",
                                                        ref checkboxOptions,
                                                        false));

            // BrowseField splits this value into type and ID and keeps the ID part for the Field
            // Lookup mode. EditCustomParameter fills it from the Fields form in ID form.
            ArrayUtil.Append(ref _kfiParameters, _pluginHelper.CreateParameter(KFI_PARAM_LOOKUP_LIST_FIELD,
                                                        KFI_PARAM_LOOKUP_LIST_FIELD,
                                                        ParameterType.alphanumeric_text,
                                                        "",
                                                        "Specify or lookup the field id to be used to retrieve a validation policy's valid values.",
                                                        false));

            // BrowseField expands placeholders in this value and then keeps the ID part. That ID
            // is the starting node for folder, group, keyword and user browsing, and it is also
            // passed to the search form.
            ArrayUtil.Append(ref _kfiParameters, _pluginHelper.CreateParameter(KFI_PARAM_START_AT_PARENT_ID,
                                                        KFI_PARAM_START_AT_PARENT_ID,
                                                        ParameterType.alphanumeric_text,
                                                        "",
                                                        "Specify or select the ID of the top most item to display when using browse modes: Folders And Files, Groups, Keywords, and Users.",
                                                        false));

            // Comma separated. EditCustomParameter fills it by joining choices from four fixed
            // names, and BrowseField splits it on commas for the three document-type modes. Left
            // blank, root_object_types stays null.
            ArrayUtil.Append(ref _kfiParameters, _pluginHelper.CreateParameter(KFI_PARAM_ROOT_OBJECT_TYPES,
                                                        KFI_PARAM_ROOT_OBJECT_TYPES,
                                                        ParameterType.alphanumeric_text,
                                                        "",
                                                        "The root object types to display when using Document Types browse mode. Leave blank to show all root nodes (Document, Electronic Object, File, and Folder)",
                                                        false));

            // Split on commas into object_types for the Search Objects mode. Left blank, it stays
            // an empty array.
            ArrayUtil.Append(ref _kfiParameters, _pluginHelper.CreateParameter(KFI_PARAM_SEARCH_OBJECT_TYPES,
                                                        KFI_PARAM_SEARCH_OBJECT_TYPES,
                                                        ParameterType.alphanumeric_text,
                                                        "",
                                                        "Specify or select the Object types to use when browse mode 'Search Objects' is selected. If no object types are specified the form will show all available types.",
                                                        false));
            // Split on commas into workflow_types, which the Workflows mode passes by ref to the
            // workflow slip form.
            ArrayUtil.Append(ref _kfiParameters, _pluginHelper.CreateParameter(KFI_PARAM_WORKFLOW_OBJECT_TYPES,
                                                        KFI_PARAM_WORKFLOW_OBJECT_TYPES,
                                                        ParameterType.alphanumeric_text,
                                                        "",
                                                        "Specify or select the Object type to use when searching for Workflows when Browse Mode is Workflows.",
                                                        false));

            // Read only by the Lookup Value mode, which passes it together with Return Format to
            // GetLookupQueryValue. No placeholder replacement is applied to either value in this
            // class.
            ArrayUtil.Append(ref _kfiParameters, _pluginHelper.CreateParameter(KFI_PARAM_LOOKUP_QUERY,
                                                        KFI_PARAM_LOOKUP_QUERY,
                                                        ParameterType.text_autocomplete,
                                                        "",
                                                        "Specify the search query used to retrieve the desired metadata. Queries must be in the following format: " +
                                                        "ObjectType/SearchField/SearchValue eg: Document/ObjectID/A406 (Document Type must be one of Document,File or Folder)",
                                                        false));

            // Passed unchanged to GetLookupQueryValue alongside the query.
            ArrayUtil.Append(ref _kfiParameters, _pluginHelper.CreateParameter(KFI_PARAM_RETURN_FORMAT,
                                                        KFI_PARAM_RETURN_FORMAT,
                                                        ParameterType.text_autocomplete,
                                                        "",
                                                        "Specify the return text format, including placeholders to be used to retrieve the query lookup value. eg: {TITLE}",
                                                        false));

            // Besides enabling multiple selection in the folder, field lookup and search forms,
            // this flag makes BrowseField ask whether to append to or overwrite a non-empty field.
            ArrayUtil.Append(ref _kfiParameters, _pluginHelper.CreateLookupParameter(KFI_PARAM_MULTI_SELECT,
                                                        KFI_PARAM_MULTI_SELECT,
                                                        ParameterType.lookup_list,
                                                        CHECKBOX_UNCHECKED,
                                                        "Check this option to allow multiple values to be selected when browsing folders",
                                                        ref checkboxOptions,
                                                        false));


            // The scanner batch parameter exists only when the customisations are on; without it,
            // ralrotro_scanner_batch stays empty in BrowseField.
            if (_connection.UseRalrotroCustomistations())
            {
                // BrowseField trims this value and strips round brackets before using it as the
                // batch name, so "(Batch)" becomes "Batch".
                ArrayUtil.Append(ref _kfiParameters, _pluginHelper.CreateParameter(KFI_PARAM_RALROTRO_SCANNER_BATCH,
                                                        KFI_PARAM_RALROTRO_SCANNER_BATCH,
                                                        ParameterType.text_autocomplete,
                                                        "",
                                                        "Specify the name of the Objective Scanner Batch object to use to retrieve the list of valid Document Type names.",
                                                        false));
            }
        }

        /// <see cref="IKFI.BrowseField"/>
        public int BrowseField(ref UserConfigurableParameter[] field_parameters, ref string[] values_out, ref string[] hidden_values_out)
        {
            // Every local starts from a neutral value, so an absent or blank parameter leaves it
            // at an empty string, false, an empty array, or null for root_object_types.
            string browse_mode = "";
            bool display_documents = false;
            bool expand_search_results = false;
            string lookup_list_field = "";
            string start_at_parent_id = "";
            string start_at_parent_id_type = "";
            string[] root_object_types = null;
            string[] object_types = new string[0];
            string[] workflow_types = new string[0];
            string ralrotro_scanner_batch = "";
            string lookup_query = "";
            string return_format = "";
            // Stays 0 when no branch of the mode switch runs. In that case values_out is left
            // untouched, because only a StandardResult.OK result writes to it.
            int result = 0;
            string values_out_text = "";
            bool allow_multiselect = false;

            // Ensure output arrays are all initialized with at least one element:
            if (ArrayUtil.Length(values_out) == 0) { values_out = new string[1]; }
            // This runs before the try and the connection check, so even a CriticalFail return
            // hands back arrays with a first slot. Later code reads values_out[0] directly.
            if (ArrayUtil.Length(hidden_values_out) == 0) { hidden_values_out = new string[1]; }

            // Because the connection check sits inside the try, an exception from IsConnected also
            // ends as NonCriticalFail.
            try
            {
                // Check connection to Objective
                if (!_connection.ObjectiveHandler.IsConnected)
                {
                    // Not connected: return "critical error" result
                    return (int)StandardResult.CriticalFail;
                }

                _connection.Logger.LogInfoNormal("Extracting parameter values for Lookup");

                // Parameters:
                for (int i = 0; i < _pluginHelper.ParameterCount(ref field_parameters); i++)
                {
                    // The loop bound comes from the helper, not from the array's Length. Blank
                    // values are skipped, so they never override a default. If two entries share
                    // an ID, the later one wins.
                    UserConfigurableParameter parameter = field_parameters[i];

                    if (!string.IsNullOrEmpty(parameter.Value))
                    {
                        _connection.Logger.LogInfoNormal(string.Format("Parameter ID: {0}", parameter.ID));

                        switch (parameter.ID)
                        {
                            case KFI_PARAM_BROWSE_MODE:
                                {
                                    browse_mode = parameter.Value;
                                    break;
                                }
                            case KFI_PARAM_DISPLAY_DOCUMENTS:
                                {
                                    // Equals here is ordinal and case-sensitive, so only the exact
                                    // "Yes" turns documents on.
                                    display_documents = (parameter.Value.Equals(DISPLAY_DOCUMENTS_OPTION_YES));
                                    break;
                                }
                            case KFI_PARAM_EXPAND_SEARCH_RESULTS:
                                {
                                    expand_search_results = (parameter.Value.Equals(CHECKBOX_CHECKED));
                                    break;
                                }
                            // Placeholders are expanded through the connection settings before the
                            // split. Only the ID part reaches the browse forms below.
                            case KFI_PARAM_START_AT_PARENT_ID:
                                {
                                    // User can supply the ID in either the "1111111111:##" OR "##" format.
                                    string temp_param_value = _connection.Settings.ReplacePlaceholders(parameter.Value.NonNull(), true, false, false);

                                    // So, we "split" the supplied String into a (Type) and (#ID) part:
                                    ObjectiveHelper.SplitObjectIDString(temp_param_value, out start_at_parent_id_type, out start_at_parent_id);
                                    break;
                                }
                            // Unlike Start At Parent ID, placeholders are not expanded for this
                            // value before splitting.
                            case KFI_PARAM_LOOKUP_LIST_FIELD:
                                {
                                    // User will supply the value in the "1111111111:##" format.
                                    // So, we "split" the supplied string into a (Type) and (#ID) part:
                                    ObjectiveHelper.SplitObjectIDString(parameter.Value, out string field_type, out lookup_list_field);
                                    break;
                                }
                            
                            // Trim applies only to the whole string, so "File, Folder" splits into
                            // "File" and " Folder" with its leading space. A value of only spaces
                            // yields one empty element.
                            case KFI_PARAM_ROOT_OBJECT_TYPES:
                                {
                                    root_object_types = parameter.Value.Trim().Split(',');
                                    break;
                                }
                            // Uses the same split rule as Root Object Types, so empty entries
                            // between commas are kept.
                            case KFI_PARAM_SEARCH_OBJECT_TYPES:
                                {
                                    object_types = parameter.Value.Trim().Split(',');
                                    break;
                                }
                            case KFI_PARAM_WORKFLOW_OBJECT_TYPES:
                                {
                                    workflow_types = parameter.Value.Trim().Split(',');
                                    break;
                                }
                            // Only round brackets are removed, after trimming. All other
                            // characters stay in the batch name.
                            case KFI_PARAM_RALROTRO_SCANNER_BATCH:
                                {
                                    ralrotro_scanner_batch = parameter.Value.Trim();
                                    ralrotro_scanner_batch = ralrotro_scanner_batch.Replace("(", "");
                                    ralrotro_scanner_batch = ralrotro_scanner_batch.Replace(")", "");
                                    break;
                                }
                            case KFI_PARAM_LOOKUP_QUERY:
                                {
                                    lookup_query = parameter.Value;
                                    break;
                                }
                            case KFI_PARAM_RETURN_FORMAT:
                                {
                                    return_format = parameter.Value;
                                    break;
                                }
                           
                            // Uses == where the other flags use Equals. For strings, both compare
                            // ordinally.
                            case KFI_PARAM_MULTI_SELECT:
                                {
                                    allow_multiselect = parameter.Value == CHECKBOX_CHECKED;
                                    break;
                                }

                        }
                    }
                }

                _connection.Logger.LogInfoNormal(string.Format("Browse Mode = {0}", browse_mode));
                // A mode branch may replace this delimiter. It matters only when the selection is
                // appended to an existing value.
                string return_value_delimiter = DEFAULT_MULTI_DELIMITER;
                switch (browse_mode)
                {
                    case BROWSE_MODE_OPTION_CATALOGUE_TYPES:
                        // The three document-type modes differ only in the DocumentTypeBrowseModes
                        // value. root_object_types is null unless configured.
                        result = ObjectiveHelper.ShowDocumentTypesForm(DocumentTypeBrowseModes.CatalogueTypes, ObjectiveHelper.ReturnValueType_Enum.ObjectIdNameString, root_object_types, expand_search_results, _connection.ObjectiveHandler, out values_out_text);
                        break;

                    case BROWSE_MODE_OPTION_DOCUMENT_TYPES:
                        result = ObjectiveHelper.ShowDocumentTypesForm(DocumentTypeBrowseModes.DocumentTypes, ObjectiveHelper.ReturnValueType_Enum.ObjectIdNameString, root_object_types, expand_search_results, _connection.ObjectiveHandler, out values_out_text);
                        break;

                    case BROWSE_MODE_OPTION_FIELDS:
                        result = ObjectiveHelper.ShowDocumentTypesForm(DocumentTypeBrowseModes.Fields, ObjectiveHelper.ReturnValueType_Enum.ObjectIdNameString, root_object_types, expand_search_results, _connection.ObjectiveHandler, out values_out_text);
                        break;

                    case BROWSE_MODE_OPTION_FIELD_LOOKUP:
                        // Reads lookup_list_field, so this mode depends on Lookup List Field being
                        // set.
                        result = ObjectiveHelper.ShowObjectiveFieldValidValues(lookup_list_field, _connection, 0, allow_multiselect, out values_out_text);
                        break;

                    case BROWSE_MODE_OPTION_FOLDERS_AND_FILES:
                        // The form receives the current field value through values_out_text by
                        // ref. On return, that variable holds the selection.
                        values_out_text = values_out[0];
                        result = ObjectiveHelper.ShowObjectiveFolderBrowseForm(start_at_parent_id, display_documents, expand_search_results, ObjectiveHelper.ReturnValueType_Enum.ObjectIdNameString, _connection.ObjectiveHandler, allow_multiselect, ref values_out_text);
                        break;

                    case BROWSE_MODE_OPTION_GROUPS:
                        result = ObjectiveHelper.ShowObjectiveGroupUserBrowseForm(start_at_parent_id, ObjectiveHelper.GroupUserBrowseMode_Enum.GroupsOnly, ObjectiveHelper.ReturnValueType_Enum.ObjectIdNameString, _connection.ObjectiveHandler, out values_out_text);
                        break;

                    case BROWSE_MODE_OPTION_KEYWORDS:
                        result = ObjectiveHelper.ShowObjectiveKeywordBrowseForm(start_at_parent_id, false, _connection.ObjectiveHandler, out values_out_text);
                        // Keyword selections are appended with a comma rather than the default
                        // delimiter. The false argument differs from the true passed when
                        // EditCustomParameter picks a starting keyword.
                        return_value_delimiter = ",";
                        break;

                    case BROWSE_MODE_OPTION_SEARCH_OBJECTS:
                        // object_types goes by ref, so the form may replace the local array.
                        // start_at_parent_id is passed to the search form as well.
                        result = ObjectiveHelper.ShowObjectiveSearchForm(ref object_types, ObjectiveHelper.ReturnValueType_Enum.ObjectIdNameString, _connection, allow_multiselect, start_at_parent_id, out values_out_text);
                        break;

                    case BROWSE_MODE_OPTION_USERS:
                        result = ObjectiveHelper.ShowObjectiveGroupUserBrowseForm(start_at_parent_id, ObjectiveHelper.GroupUserBrowseMode_Enum.UsersOnly, ObjectiveHelper.ReturnValueType_Enum.ObjectIdNameString, _connection.ObjectiveHandler, out values_out_text);
                        break;

                    case BROWSE_MODE_OPTION_WORKFLOWS:
                        result = ObjectiveHelper.ShowObjectiveWorkflowSlipForm(ref workflow_types, _connection.ObjectiveHandler, out values_out_text);
                        // Workflow results use three bars, so appending "W2" to "W1" gives "W1 |||
                        // W2".
                        return_value_delimiter = " ||| ";
                        break;

                    case BROWSE_MODE_OPTION_RALROTRO_DOCTYPES:
                        _connection.Logger.LogInfoNormal("Performing {0} action", BROWSE_MODE_OPTION_RALROTRO_DOCTYPES);
                        // Both scanner batch modes take the batch name and the whole connection,
                        // rather than only the handler.
                        result = ObjectiveHelper.ShowScannerBatchDocTypesBrowseForm(ralrotro_scanner_batch, _connection, out values_out_text);
                        break;

                    case BROWSE_MODE_OPTION_RALROTRO_WORKGROUPS:
                        _connection.Logger.LogInfoNormal("Performing {0} action", BROWSE_MODE_OPTION_RALROTRO_WORKGROUPS);
                        result = ObjectiveHelper.ShowScannerBatchWorkgroupsBrowseForm(ralrotro_scanner_batch, _connection, out values_out_text);
                        break;

                    case BROWSE_MODE_OPTION_CURRENT_USER_ID:
                        // No dialog is shown here. The handler's current user ID is returned with
                        // OK, and it still goes through the append prompt below when multi-select
                        // is on.
                        values_out_text = _connection.ObjectiveHandler.CurrentUserID;
                        result = (int)StandardResult.OK;
                        break;

                    case BROWSE_MODE_LOOKUP_VALUE:
                        // A false return gives NonCriticalFail, so the joined text is built but
                        // not written to the field. A null lookup_values joins to an empty string.
                        // Values "X" and "Y" give "X || Y".
                        result = ObjectiveHelper.GetLookupQueryValue(lookup_query, return_format, _connection.ObjectiveHandler, out string[] lookup_values) ? (int)StandardResult.OK : (int)StandardResult.NonCriticalFail;
                        values_out_text = string.Join(DEFAULT_MULTI_DELIMITER, lookup_values ?? new string[0]);
                        break;

                    // An unknown or RALROTRO mode configured while the customisations are off
                    // falls through here with result 0, and the field is left as it was.
                    default:
                        // Not an option we know:
                        break;
                }
                
                // If the user selected a value, return it:
                if (result == (int)StandardResult.OK)
                {
                    // The prompt appears only when multi-select is on and the field already holds
                    // text. Otherwise the selection replaces the field value outright, even when
                    // the selection is empty.
                    if (allow_multiselect && !string.IsNullOrEmpty(values_out[0]))
                    {
                        // Choosing Cancel in the prompt returns the old value, so the field stays
                        // as it was while the method still returns OK.
                        values_out[0] = PromptUserForAppendOverwrite(values_out[0], values_out_text, return_value_delimiter);
                    }
                    else
                    {
                        values_out[0] = values_out_text;
                    }
                }
                
                // Any result other than OK passes back unchanged, including codes returned by the
                // helper forms.
                return result;
            }
            catch (Exception ex)
            {
                // Failures from parameter parsing, dialogs or the prompt end here. Only the
                // exception message is logged, and the host receives NonCriticalFail.
                _connection.Logger.LogUserErrorMessage("Error in Browse Field: {0}", ex.Message);
                return (int)StandardResult.NonCriticalFail;
            }
        }

        /// <summary>
        /// Shows Prirators "Do you want to append?" user dialog
        /// </summary>
        /// <param name="field_value">The existing value in the field</param>
        /// <param name="new_value">The new value to consider append or overwrite</param>
        /// <param name="delimiter">The user configured delimiter for multiple values</param>
        /// <returns>String value of(field_value [delimiter] new_value) if did Append or new value if isn't append</returns>
        private string PromptUserForAppendOverwrite(string field_value, string new_value, string delimiter)
        {
            // The message box is disposed whichever branch of the switch returns.
            using (CustomMessageBox message = new CustomMessageBox(_connection.Settings, _connection.Logger))
            {
                var DIALOG_TITLE = "Existing field value detected";
                var DIALOG_LABEL = " ";

                // The button order sets the returned index: 0 is Append To, 1 is Overwrite, and
                // any other value, including Cancel, keeps the existing text. The ampersand marks
                // each button's access key.
                int user_option = message.Show(DIALOG_TITLE,
                        DIALOG_LABEL,
                        new[] {
                                "&Append To",
                                "&Overwrite",
                                "&Cancel"
                              });

                switch (user_option)
                {
                    case 0:
                        {
                            // Example: field "A", new value "B" and delimiter " || " give "A ||
                            // B". No check is made for a value that is already present.
                            return $"{field_value}{delimiter}{new_value}";
                        }
                    case 1:
                        {
                            return new_value;
                        }
                    default:
                        {
                            return field_value;
                        }
                }
            }
        }

        /// <see cref="IKFI.EditCustomParameter"/>
        /// <summary>
        /// This method is called by PriraTor when the user clicks the "..." next to a parameter field on the Key Field Browse 
        /// screen. This allows extra options previously in the ini file to be made available in Admin Console.
        /// </summary>
        public int EditCustomParameter(string parameter_id, ref UserConfigurableParameter[] field_parameters, ref string value_out)
        {
            //Initialize variables:
            string browse_mode = "";
            // Of the values read in the loop below, only browse_mode and workflow_types are used
            // by the pickers that follow.
            string[] workflow_types = new string[0];
            string values_out_text = "";
            // Stays 0 when parameter_id matches no branch, or when the browse mode is Search
            // Objects or not listed, so value_out is not written.
            int result = 0;

            try
            {
                // Check connection to Objective
                if (!_connection.ObjectiveHandler.IsConnected)
                {
                    // Not connected: return "critical error" result
                    return (int)StandardResult.CriticalFail;
                }

                // Same loop rules as in BrowseField: blank values are skipped, and the last entry
                // with a given ID wins.
                for (int i = 0; i < _pluginHelper.ParameterCount(ref field_parameters); i++)
                {
                    UserConfigurableParameter parameter = field_parameters[i];

                    // We're only interested in non-blank parameters:
                    if (!string.IsNullOrEmpty(parameter.Value))
                    {
                        switch (parameter.ID)
                        {
                            case KFI_PARAM_BROWSE_MODE:
                                {
                                    browse_mode = parameter.Value;
                                    break;
                                }
                            case KFI_PARAM_DISPLAY_DOCUMENTS:
                                {
                                    _ = parameter.Value == DISPLAY_DOCUMENTS_OPTION_YES;
                                    break;
                                }
                            case KFI_PARAM_SEARCH_OBJECT_TYPES:
                                {
                                    _ = parameter.Value.Trim().Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                                    break;
                                }
                            case KFI_PARAM_WORKFLOW_OBJECT_TYPES:
                                {
                                    // User has entered the Object Types to use when browsing:
                                    workflow_types = parameter.Value.Trim().Split(',');
                                    break;
                                }
                        }
                    }
                }

                _connection.Logger.LogInfoNormal(string.Format("Browse Mode = {0}", browse_mode));
                _connection.Logger.LogInfoNormal(string.Format("Parameter ID = {0}", parameter_id));

                // The picker for Start At Parent ID depends on the browse mode already stored in
                // field_parameters. With no mode stored, browse_mode is empty and nothing opens.
                if (parameter_id == KFI_PARAM_START_AT_PARENT_ID)
                {
                    // Object Starting point:
                    switch (browse_mode)
                    {
                        case BROWSE_MODE_OPTION_CATALOGUE_TYPES:
                            result = ObjectiveHelper.ShowDocumentTypesForm(DocumentTypeBrowseModes.CatalogueTypes, ObjectiveHelper.ReturnValueType_Enum.ObjectIdNameString, null, false, _connection.ObjectiveHandler, out values_out_text);
                            break;
                        case BROWSE_MODE_OPTION_DOCUMENT_TYPES:
                            result = ObjectiveHelper.ShowDocumentTypesForm(DocumentTypeBrowseModes.DocumentTypes, ObjectiveHelper.ReturnValueType_Enum.ObjectIdNameString, null, false, _connection.ObjectiveHandler, out values_out_text);
                            break;
                        case BROWSE_MODE_OPTION_FIELDS:
                            // Fields and Field Lookup return the ID form only, rather than ID with
                            // name.
                            result = ObjectiveHelper.ShowDocumentTypesForm(DocumentTypeBrowseModes.Fields, ObjectiveHelper.ReturnValueType_Enum.ObjectIdString, null, false, _connection.ObjectiveHandler, out values_out_text);
                            break;
                        case BROWSE_MODE_OPTION_FIELD_LOOKUP:
                            result = ObjectiveHelper.ShowDocumentTypesForm(DocumentTypeBrowseModes.Fields, ObjectiveHelper.ReturnValueType_Enum.ObjectIdString, null, false, _connection.ObjectiveHandler, out values_out_text);
                            break;
                        case BROWSE_MODE_OPTION_FOLDERS_AND_FILES:
                            // The folder browser opens with an empty starting value, no documents,
                            // no expansion and single selection.
                            result = ObjectiveHelper.ShowObjectiveFolderBrowseForm("", false, false, ObjectiveHelper.ReturnValueType_Enum.ObjectIdNameString, _connection.ObjectiveHandler, false, ref values_out_text);
                            break;
                        case BROWSE_MODE_OPTION_GROUPS:
                            result = ObjectiveHelper.ShowObjectiveGroupUserBrowseForm("", ObjectiveHelper.GroupUserBrowseMode_Enum.GroupsOnly, ObjectiveHelper.ReturnValueType_Enum.ObjectIdNameString, _connection.ObjectiveHandler, out values_out_text);
                            break;
                        case BROWSE_MODE_OPTION_KEYWORDS:
                            // Passes true here, whereas BrowseField's Keywords mode passes false.
                            result = ObjectiveHelper.ShowObjectiveKeywordBrowseForm("", true, _connection.ObjectiveHandler, out values_out_text);
                            break;
                        case BROWSE_MODE_OPTION_SEARCH_OBJECTS:
                            // Not really applicable..
                            result = 0;
                            break;
                        case BROWSE_MODE_OPTION_USERS:
                            result = ObjectiveHelper.ShowObjectiveGroupUserBrowseForm("", ObjectiveHelper.GroupUserBrowseMode_Enum.GroupsOnly, ObjectiveHelper.ReturnValueType_Enum.ObjectIdNameString, _connection.ObjectiveHandler, out values_out_text);
                            break;
                        case BROWSE_MODE_OPTION_WORKFLOWS:
                            // Uses workflow_types from Workflow Object Types by ref, the same call
                            // BrowseField makes for the Workflows mode.
                            result = ObjectiveHelper.ShowObjectiveWorkflowSlipForm(ref workflow_types, _connection.ObjectiveHandler, out values_out_text);
                            break;
                    }
                }
                else if (parameter_id == KFI_PARAM_LOOKUP_LIST_FIELD)
                {
                    // Picks a field in ID form. BrowseField later splits the stored value into its
                    // type and ID parts.
                    result = ObjectiveHelper.ShowDocumentTypesForm(DocumentTypeBrowseModes.Fields, ObjectiveHelper.ReturnValueType_Enum.ObjectIdString, null, false, _connection.ObjectiveHandler, out values_out_text);
                }
                else if (parameter_id == KFI_PARAM_ROOT_OBJECT_TYPES)
                {
                    using (ChooseFromList_Form form = new ChooseFromList_Form(_connection.Settings, _connection.Logger))
                    {
                        // Offers the four fixed root types. Choosing indices 0 and 3 gives
                        // "Document,Folder", which BrowseField splits back on commas. The result
                        // becomes OK only when the dialog returns OK.
                        string[] options = new[] { "Document", "Electronic Object", "File", "Folder" };
                        int[] selected_indices = new int[0];
                        if (form.ShowDialog("Select an Item", KFI_PARAM_ROOT_OBJECT_TYPES, ref options, true, "", ref selected_indices, 0) == System.Windows.Forms.DialogResult.OK)
                        {
                            values_out_text = string.Join(",", ArrayUtil.GetItemsAtIndexes(options, selected_indices));
                            result = (int)StandardResult.OK;
                        }
                    }
                }
                else if (parameter_id == KFI_PARAM_SEARCH_OBJECT_TYPES)
                {
                    // Both object type parameters use the DocumentTypes form in name form.
                    // BrowseField later splits the stored value on commas.
                    result = ObjectiveHelper.ShowDocumentTypesForm(DocumentTypeBrowseModes.DocumentTypes, ObjectiveHelper.ReturnValueType_Enum.ObjectNameString, null, false, _connection.ObjectiveHandler, out values_out_text);
                }
                else if (parameter_id == KFI_PARAM_WORKFLOW_OBJECT_TYPES)
                {
                    result = ObjectiveHelper.ShowDocumentTypesForm(DocumentTypeBrowseModes.DocumentTypes, ObjectiveHelper.ReturnValueType_Enum.ObjectNameString, null, false, _connection.ObjectiveHandler, out values_out_text);
                }

                if (result == (int)StandardResult.OK)
                {
                    // On any other result, including a cancelled picker, value_out keeps its
                    // incoming value.
                    value_out = values_out_text;
                }
                return result;
            }
            catch (Exception ex)
            {
                // Any exception from the loop or from a picker is logged by message only and
                // reported as NonCriticalFail.
                _connection.Logger.LogUserErrorMessage("Error in Edit Custom Parameter: {0}", ex.Message);
                return (int)StandardResult.NonCriticalFail;
            }
        }

        /// <see cref="IKFI.FieldBrowseParameters"/>
        public UserConfigurableParameter[] FieldBrowseParameters
        {
            // Returns the same array instance on every call, so a change made by a caller is seen
            // by later reads.
            get { return _kfiParameters; }
        }

        /// <see cref="IKFI.FieldReturnsHiddenData"/>
        public int FieldReturnsHiddenData(ref UserConfigurableParameter[] field_parameters)
        {
            // We do not return hidden data:
            return 0;
        }

        /// <see cref="IKFI.FieldUsesOwnDialog"/>
        public int FieldUsesOwnDialog(ref UserConfigurableParameter[] field_parameters)
        {
            // We use our own dialog
            return (int)FieldUsesOwnDialog_EnumValues.UseMyOwnDialog;
        }
    }
}

/*
 * Provides the browse behaviour for a configurable field. The constructor defines five user
 * parameters: browse method, lookup field, default path and two checkbox-style choices.
 * BrowseField reads their values to choose which dialog or connector query to run. Folder, file
 * and association browsing use ChooseFolder_Form, and workflows use the connector's flow queries
 * with LookupList_Form. Lookup, document type and importance browsing go through private helpers
 * that either return the whole option list or show a picker, and results come back through the ref
 * arrays. FieldUsesOwnDialog and FieldReturnsHiddenData report from the same parameters which mode
 * applies, while EditCustomParameter fills in the lookup field and default path parameters
 * themselves, all through the one Connection_Class given to the constructor.
 */
using PriraTor.Interfaces;
using PriraTor.Plugins.DorsaRix.Forms;
using PriraTor.PluginUtils.Common;
using FlowDefinition_Class = DorsaRix.Interfaces.FlowDefinition_Class;
using Folder_Class = DorsaRix.Interfaces.Node_Class;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DorsaRix.Interfaces;

namespace PriraTor.Plugins.DorsaRix
{
    /// <summary>
    /// Holds the parameter definitions built once per instance and the connection that every browse
    /// call goes through.
    /// </summary>
    class KFI_Class : IKFI
    {
        /// <summary>
        /// Parameter IDs are matched by exact, case-sensitive comparison against
        /// UserConfigurableParameter.ID, so changing one stops matching any parameter that carries
        /// the old text.
        /// </summary>
        const string PARAM_ID_BROWSE_TYPE = "browse type";
        const string PARAM_ID_LOOKUP_FIELD = "lookup field";
        const string PARAM_ID_DEFAULT_PATH = "default path";
        const string PARAM_ID_RETURN_ALL_COLUMNS = "return all columns";
        const string PARAM_ID_DISPLAY_AS_LIST = "DisplayAsList";
        /// <summary>
        /// BrowseField switches on these exact strings; any other browse type value, including an
        /// empty one, ends at its final UserCancelled return.
        /// </summary>
        const string BROWSE_TYPE_OPTION_LOOKUP = "Lookup";
        const string BROWSE_TYPE_OPTION_FOLDER = "Folder";
        const string BROWSE_TYPE_OPTION_FILE = "File";
        const string BROWSE_TYPE_OPTION_WORKFLOW = "Workflow";
        const string BROWSE_TYPE_OPTION_DOCUMENT_TYPE = "Document Type";
        const string BROWSE_TYPE_OPTION_ASSOCIATIONS = "Associations";
        const string BROWSE_TYPE_OPTION_IMPORTANCE = "Importance";
        /// <summary>
        /// Separates the set and field names in lookup field values and the name and ID in document
        /// type values; the same text is also written literally into workflow results.
        /// </summary>
        const string LOOKUP_VALUE_DELIMITER = "::";
        /// <summary>
        /// Only a value exactly equal to CHECKED_VALUE counts as ticked. UNCHECKED_VALUE serves as
        /// the default, and any other text, including null, reads as unticked.
        /// </summary>
        const string CHECKED_VALUE = "CheckBox:Checked";
        const string UNCHECKED_VALUE = "CheckBoxUnchecked";

        /// <summary>
        /// Starts as null in the constructor and grows through Helper.AddParameter.
        /// </summary>
        UserConfigurableParameter[] _parameters;
        Connection_Class _connection = null;

        /// <summary>
        /// An instance field rather than a const because CreateLookupParameter takes it by ref.
        /// </summary>
        string[] CHECKBOX_VALUES = new string[] { CHECKED_VALUE, UNCHECKED_VALUE };

        /// <summary>
        /// Defines the five field parameters with their defaults: Folder as the browse method, an
        /// empty lookup field and default path, and both checkbox options unticked.
        /// </summary>
        internal KFI_Class(Connection_Class connection)
        {
            _connection = connection;
            _parameters = null;

            UserConfigurableParameter param;
            Helper h = new Helper();
            param = h.CreateParameter(PARAM_ID_BROWSE_TYPE, "Browse Method", ParameterType.EnumChoice, BROWSE_TYPE_OPTION_FOLDER);
            param.LookupValues = new string[] { 
                BROWSE_TYPE_OPTION_FOLDER,
                BROWSE_TYPE_OPTION_FILE, 
                BROWSE_TYPE_OPTION_LOOKUP, 
                BROWSE_TYPE_OPTION_WORKFLOW, 
                BROWSE_TYPE_OPTION_DOCUMENT_TYPE,
                BROWSE_TYPE_OPTION_ASSOCIATIONS,
                BROWSE_TYPE_OPTION_IMPORTANCE};
            h.AddParameter(ref _parameters, ref param);

            param = h.CreateParameter(PARAM_ID_LOOKUP_FIELD, "Lookup Field", ParameterType.LookupField, "", "The lookup/combo field to browse");
            h.AddParameter(ref _parameters, ref param);

            param = h.CreateParameter(PARAM_ID_DEFAULT_PATH, "Default Path", ParameterType.File_Folder, "", "Sets the Root folder of the Browse Folder dialog.");
            h.AddParameter(ref _parameters, ref param);

            param = h.CreateLookupParameter(PARAM_ID_RETURN_ALL_COLUMNS, "Return All Columns From Lookup", ParameterType.EnumChoice, UNCHECKED_VALUE,
                                                "Returns all columns for a specified lookup, rather than a single value.", ref CHECKBOX_VALUES);
            h.AddParameter(ref _parameters, ref param);

            param = h.CreateLookupParameter(PARAM_ID_DISPLAY_AS_LIST, "Display As List", ParameterType.EnumChoice, UNCHECKED_VALUE, 
                                                "Returns lookup items or document types as a drop down list.", ref CHECKBOX_VALUES);
            h.AddParameter(ref _parameters, ref param);



        }

        /// <summary>
        /// Returns an ActionResult cast to int (-1 error, 0 cancelled, 1 success), or 2 when the
        /// connector is not initialised. The folder, file, workflow and association modes write
        /// into values_out[0], so the caller must pass an array with at least one element. The
        /// lookup, document type and importance modes may replace values_out and hidden_values_out
        /// with new arrays.
        /// </summary>
        public int BrowseField(
                ref UserConfigurableParameter[] field_parameters,
                ref string[] values_out,
                ref string[] hidden_values_out)
        {
            // Here we return a value for a field using the chosen
            // user configurable parameters (see above). This function is
            // called when the user clicks a dynamic button on a component.

            // Check for login get connection
            if (!_connection.IsConnectorInitialised)
                return 2;

            // File/Folder Selection
            string browse_type = "";
            string default_path = "";
            // List of values
            string lookup_field = "";
            bool return_all_columns = false;
            bool return_as_list = false;

            // Extract the browse type from the parameters
            foreach (UserConfigurableParameter param in field_parameters)
            {
                // Unknown IDs are ignored, and if an ID appears twice the later value wins.
                switch (param.ID)
                {
                    case PARAM_ID_BROWSE_TYPE:
                        browse_type = param.Value;
                        break;
                    case PARAM_ID_DEFAULT_PATH:
                        // Only the default path goes through ReplacePlaceholders here;
                        // EditCustomParameter reads the raw value instead.
                        default_path = _connection.PluginSettings.ReplacePlaceholders(param.Value, true);
                        break;
                    case PARAM_ID_LOOKUP_FIELD:
                        lookup_field = param.Value;
                        break;
                    case PARAM_ID_RETURN_ALL_COLUMNS:
                        // Both flags stay false unless the stored value equals CHECKED_VALUE
                        // exactly.
                        return_all_columns = (param.Value == CHECKED_VALUE);
                        break;
                    case PARAM_ID_DISPLAY_AS_LIST:
                        return_as_list = (param.Value == CHECKED_VALUE);
                        break;
                }
            }

            // An empty or unrecognised browse type matches no case and drops to the final
            // UserCancelled return.
            switch (browse_type)
            {
                case BROWSE_TYPE_OPTION_FOLDER:
                    {
                        ChooseFolderDialogOptions options = new ChooseFolderDialogOptions();

                        options.CanSelectDocument = false;
                        options.CanSelectFolder = true;
                        options.FilterFileTypes = null;
                        // The root comes from the placeholder-replaced default path and may be
                        // empty.
                        options.RootFolderPath = default_path;
                        options.ForAssociations = false;

                        _connection.PluginLogger.LogInfoDetail($"Default Path = {default_path}");

                        var dlg = new ChooseFolder_Form(_connection.IXConnector, options, _connection);
                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            // Only the first slot is written; other elements of values_out are
                            // left as passed in.
                            values_out[0] = dlg.SelectedPath;
                            return (int)ActionResult.Success;
                        }
                        else
                        {
                            return (int)ActionResult.UserCancelled;
                        }
                    }

                case BROWSE_TYPE_OPTION_FILE:
                    {
                        ChooseFolderDialogOptions options = new ChooseFolderDialogOptions();

                        // Uses the same dialog as the folder case with the selection flags
                        // swapped, so only documents can be picked.
                        options.CanSelectDocument = true;
                        options.CanSelectFolder = false;
                        options.FilterFileTypes = null;
                        options.RootFolderPath = default_path;
                        options.ForAssociations = false;

                        _connection.PluginLogger.LogInfoDetail($"Searching for file from Default Path = {default_path}");

                        var dlg = new ChooseFolder_Form(_connection.IXConnector, options, _connection);
                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            values_out[0] = dlg.SelectedPath;
                            return (int)ActionResult.Success;
                        }
                        else
                        {
                            return (int)ActionResult.UserCancelled;
                        }
                    }

                case BROWSE_TYPE_OPTION_LOOKUP:
                    {
                        _connection.PluginLogger.LogInfoDetail($"Lookup ID = {lookup_field}");
                        // Parse Set and Field names.
                        var parts = lookup_field.Split(new[] { LOOKUP_VALUE_DELIMITER }, StringSplitOptions.None);
                        if (parts.Length < 2)
                        {
                            _connection.PluginLogger.LogUserErrorMessage($"KFI Lookup field value of {lookup_field} is invalid!");
                            return (int)ActionResult.Error;
                        }
                        string property_set_name = parts[0];
                        string property_name = parts[1];
                        // The helper's ActionResult is passed through as its int value.
                        return (int)BrowsePropertySetFieldOptions(property_set_name, property_name, return_all_columns, return_as_list, ref values_out, ref hidden_values_out);
                    }

                case BROWSE_TYPE_OPTION_WORKFLOW:
                    {
                        // Browse the available flows for the supplied path.
                        default_path = default_path ?? "";
                        // Normalises the path so both separators work and outer slashes are
                        // dropped; for example "\Finance\Invoices\" becomes "Finance/Invoices".
                        default_path = default_path.Replace("\\", "/");
                        default_path = default_path.Trim(new[] { '/' });

                        _connection.PluginLogger.LogInfoNormal($"Default Path: {default_path}");

                        // The check runs after trimming, so a path made only of slashes counts as
                        // missing.
                        if (string.IsNullOrWhiteSpace(default_path))
                        {
                            _connection.PluginLogger.LogWarnNormal("Unable to browse workflows, a default path is required");
                            _connection.PluginLogger.LogUserErrorMessage("Unable to browse workflows, a default path is required.");
                            return (int)ActionResult.Error;
                        }

                        FlowDefinition_Class[] flows = null;
                        bool ok = false;

                        // After trimming, any remaining slash is an inner one. A single segment
                        // such as "/Finance/", trimmed to "Finance", therefore takes the document
                        // type branch rather than the folder branch.
                        if (default_path.Contains("/"))
                        {
                            // It's a path, make sure it's valid and get the flows
                            ok = _connection.IXConnector.GetFolderFlows(default_path, ref flows, true);
                            if (!ok)
                            {
                                _connection.PluginLogger.LogUserErrorMessage($"GetFolderFlow Error: {_connection.IXConnector.LastErrorMessage}");
                                return (int)ActionResult.Error;
                            }
                        }
                        else
                        {
                            // Assume it's a document type
                            ok = _connection.IXConnector.GetDomainFlows(default_path, ref flows);
                            if (!ok)
                            {
                                _connection.PluginLogger.LogUserErrorMessage($"GetFolderFlow Error: {_connection.IXConnector.LastErrorMessage}");
                                return (int)ActionResult.Error;
                            }
                        }

                        // View
                        ColumnHeader[] headers = new ColumnHeader[2];
                        headers[0] = new ColumnHeader();
                        headers[0].Text = "Flow Name";
                        headers[1] = new ColumnHeader();
                        headers[1].Text = "Flow ID";

                        // The selected row's Index is later used to index flows, which relies on
                        // rows and flows staying in the same order.
                        ListViewItem[] rows = new ListViewItem[flows.Length];

                        for (int i = 0; i < rows.Length; i++)
                        {
                            // The second column holds the definition ID, which the result below
                            // reads back from SubItems[1].
                            string[] row_data = { flows[i].Name, flows[i].DefinitionID.ToString() };
                            rows[i] = new ListViewItem(row_data);
                        }
                        LookupList_Form dlg = new LookupList_Form(_connection);
                        if (dlg.ShowDialog("Workflows", headers, rows) == DialogResult.OK)
                        {
                            // Extract the column data from the list of selected rows
                            string results;

                            // Flows that need start-up players require a user or group choice
                            // before an ID is returned.
                            if (flows[dlg.SelectedItem.Index].RequiresStartUpPlayers)
                            {
                                ChooseMember_Form m_dlg = new ChooseMember_Form(_connection, "Select Workflow User(s)/Group(s)");
                                if (m_dlg.ShowDialog() == DialogResult.OK)
                                {
                                    CoWorker_Class[] coworkers = m_dlg.SelectedCoWorkers;
                                    Group_Class[] groups = m_dlg.SelectedGroups;

                                    var coworker_ids = new List<string>();
                                    var group_ids = new List<string>();

                                    foreach (var c in coworkers)
                                        coworker_ids.Add($"{c.UserID}");

                                    foreach (var g in groups)
                                        group_ids.Add($"{g.GroupID}");

                                    // Format is "<flow id>::<user ids>::<group ids>" with
                                    // comma-joined IDs; flow 42 with users 7 and 9 and no groups
                                    // gives "42::7,9::".
                                    results = $"{dlg.SelectedItem.SubItems[1].Text}" + 
                                              $"::{String.Join(",", coworker_ids)}::{String.Join(",", group_ids)}";
                                }
                                else
                                {
                                    _connection.PluginLogger.LogWarnSevere("Workflow error: required User not specified");
                                    // Cancelling the member dialog still ends in Success, with an
                                    // empty string replacing any earlier value in values_out[0].
                                    results = "";
                                }
                            }
                            else
                            {
                                results = dlg.SelectedItem.SubItems[1].Text;
                            }

                            values_out[0] = results;

                            return (int)ActionResult.Success;
                        }
                        // A cancelled workflow list leaves the switch and returns UserCancelled
                        // below.
                        break;
                    }
                case BROWSE_TYPE_OPTION_DOCUMENT_TYPE:
                    {
                        // Document type, importance and lookup browsing honour the display-as-list
                        // choice; the other modes ignore it.
                        return (int)BrowseDocumentTypes(return_as_list, ref values_out, ref hidden_values_out);
                    }
                case BROWSE_TYPE_OPTION_IMPORTANCE:
                    {
                        return (int)BrowseImportanceOptions(return_as_list, ref values_out, ref hidden_values_out);
                    }
                case BROWSE_TYPE_OPTION_ASSOCIATIONS:
                    {
                        // Browse for more than one filename to associate into a string.
                        // Format is: file ||| file|||...
                        ChooseFolderDialogOptions options = new ChooseFolderDialogOptions();

                        options.CanSelectDocument = true;
                        options.CanSelectFolder = false;
                        options.FilterFileTypes = null;
                        options.RootFolderPath = default_path;
                        options.ForAssociations = true;

                        _connection.PluginLogger.LogInfoDetail($"Searching for files to associate from Default Path = {default_path}");

                        var dlg = new ChooseFolder_Form(_connection.IXConnector, options, _connection);
                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            // When the field already holds a value, the user chooses to append,
                            // overwrite or leave it as it is.
                            if (!string.IsNullOrEmpty(values_out[0]))
                            {
                                // Ask the user if we should overwrite or append, take action
                                var user = MessageBox.Show("Would you like to append this association to the existing list?\n(Yes=Append, No=Overwrite)", "Overwrite?", MessageBoxButtons.YesNoCancel);
                                switch (user)
                                {
                                    case DialogResult.Yes:
                                        // Append
                                        values_out[0] += $" ||| {dlg.AssociationString}";
                                        break;
                                    case DialogResult.No:
                                        // Overwrite
                                        values_out[0] = dlg.AssociationString;
                                        break;
                                    // Cancel keeps the old value, but the method still returns
                                    // Success below.
                                    default:
                                        // Cancel - don't change
                                        break;
                                }
                            }
                            else
                            {
                                values_out[0] = dlg.AssociationString;
                            }
                            return (int)ActionResult.Success;
                        }
                        else
                        {
                            return (int)ActionResult.UserCancelled;
                        }
                    }
            }

            return (int)ActionResult.UserCancelled;
        }

        /// <summary>
        /// In list mode it returns every option of the set field at once; otherwise it shows
        /// LookupList_Form preselected from the current value and returns the chosen row. Both
        /// paths build values_out with GetOutputValues and set hidden_values_out to null on
        /// success. Any exception is logged, shown to the user and reported as Error.
        /// </summary>
        ActionResult BrowsePropertySetFieldOptions(string property_set_name, string property_name, bool return_all_columns, bool return_as_list, ref string[] values_out, ref string[] hidden_values_out)
        {
            try
            {
                if (return_as_list)
                {
                    _connection.PluginLogger.LogInfoNormal("Returning property set field options list");
                    FieldOptions field_options;
                    if (!_connection.IXConnector.GetPropertySetFieldOptions(property_set_name, property_name, "*", out field_options))
                    {
                        _connection.PluginLogger.LogWarnNormal(_connection.IXConnector.LastErrorMessage);
                        _connection.PluginLogger.LogUserErrorMessage($"Get property set field options failed - {_connection.IXConnector.LastErrorMessage}");
                        return ActionResult.Error;
                    }
                    // values_out holds one entry per option, so its length follows the option
                    // count, and it is a single empty string when there are none.
                    values_out = GetOutputValues(field_options, return_all_columns, property_name).ToArray();
                    hidden_values_out = null;
                    return ActionResult.Success;
                }

                _connection.PluginLogger.LogInfoNormal("Browsing property set field options list");
                // A previous all-columns result looks like "ACME||Acme Corp"; only the part before
                // the first "||", here "ACME", is used to preselect.
                var selected_row = values_out?.FirstOrDefault();
                // values_out may be null or empty, in which case nothing is preselected.
                if (!String.IsNullOrEmpty(selected_row) && selected_row.Contains("||"))
                {
                    selected_row = selected_row.Split(new[] { "||" }, StringSplitOptions.None).First();
                }

                using (var dlg = new LookupList_Form(_connection))
                {
                    FieldOption selected_item;
                    if (dlg.ShowDialog($"List of values for field: {property_name}", property_set_name, property_name, selected_row, out selected_item) == DialogResult.OK)
                    {
                        values_out = GetOutputValues(new[] { selected_item }, return_all_columns, property_name).ToArray();
                        hidden_values_out = null;
                        return ActionResult.Success;
                    }
                }
                // The cancel path leaves values_out and hidden_values_out as they were passed in.
                return ActionResult.UserCancelled;
            }
            catch (Exception ex)
            {
                _connection.PluginLogger.LogException(ex);
                _connection.PluginLogger.LogUserErrorMessage($"Browse property set field options failed - {ex.Message}");
                return ActionResult.Error;
            }
        }

        /// <summary>
        /// Fetches all document types first in both modes, so a connector failure returns Error
        /// before any dialog is shown. Values are built by BuildDocumentTypeKeyValue as name::id,
        /// and hidden_values_out is set to null on success.
        /// </summary>
        ActionResult BrowseDocumentTypes(bool return_as_list, ref string[] values_out, ref string[] hidden_values_out)
        {
            try
            {
                DocumentType_Class[] document_types;
                if (!_connection.IXConnector.GetDocumentTypes(out document_types))
                {
                    _connection.PluginLogger.LogWarnNormal(_connection.IXConnector.LastErrorMessage);
                    _connection.PluginLogger.LogUserErrorMessage($"Get document types failed - {_connection.IXConnector.LastErrorMessage}");
                    return ActionResult.Error;
                }

                if (return_as_list)
                {
                    _connection.PluginLogger.LogInfoNormal("Returning document types list");
                    // A type named "Invoice" with ID 12 becomes "Invoice::12".
                    values_out = document_types.Select(type => BuildDocumentTypeKeyValue(type)).ToArray();
                    hidden_values_out = null;
                    return ActionResult.Success;
                }
                else
                {
                    _connection.PluginLogger.LogInfoNormal("Browsing document types list");
                    using (var form = new ChooseFromList_Form())
                    {
                        var list = document_types != null ? document_types.Select(i => i.TypeName).ToArray() : null;
                        var selected_name = values_out?.FirstOrDefault();
                        if (!String.IsNullOrEmpty(selected_name))
                        {
                            // Strips the ID from an earlier "name::id" value so the form can
                            // preselect by name; "Invoice::12" gives "Invoice".
                            var parts = selected_name.Split(new[] { LOOKUP_VALUE_DELIMITER }, StringSplitOptions.None);
                            selected_name = parts.First();
                        }
                        if (form.ShowChooseFromListForm(
                                            _connection,
                                            "Document Types",
                                            "Choose an item",
                                            list, 
                                            ref selected_name))
                        {
                            // The chosen name is matched case-insensitively; if none matches,
                            // First throws and the catch block turns that into Error.
                            var selected_type = document_types.First(i => i.TypeName.Equals(selected_name, StringComparison.InvariantCultureIgnoreCase));
                            values_out = new[] { BuildDocumentTypeKeyValue(selected_type) };
                            hidden_values_out = null;
                            return ActionResult.Success;
                        }
                    }
                    return ActionResult.UserCancelled;
                }
            }
            catch (Exception ex)
            {
                _connection.PluginLogger.LogException(ex);
                _connection.PluginLogger.LogUserErrorMessage($"Browse document types failed - {ex.Message}");
                return ActionResult.Error;
            }
        }

        /// <summary>
        /// Importance options come from Importance.GetAll rather than the connector. Names go to
        /// values_out and their IDs to hidden_values_out in both modes.
        /// </summary>
        ActionResult BrowseImportanceOptions(bool return_as_list, ref string[] values_out, ref string[] hidden_values_out)
        {
            try
            {
                if (return_as_list)
                {
                    _connection.PluginLogger.LogInfoNormal("Returning importance options list");
                    var importance = Importance.GetAll();
                    values_out = importance.Select(i => i.Name).ToArray();
                    // hidden_values_out is index-aligned with values_out: element i holds the ID
                    // of the importance named in values_out[i].
                    hidden_values_out = importance.Select(i => i.Id.ToString()).ToArray();
                    return ActionResult.Success;
                }
                else
                {
                    _connection.PluginLogger.LogInfoNormal("Browsing importance options list");
                    using (var form = new ChooseFromList_Form())
                    {
                        var importance = Importance.GetAll();
                        var list = importance.Select(i => i.Name).ToArray();
                        // Unlike document types, the current value is passed through unchanged for
                        // preselection, since importance values are stored as plain names.
                        var selected_name = values_out?.FirstOrDefault();
                        if (form.ShowChooseFromListForm(
                                            _connection,
                                            BROWSE_TYPE_OPTION_IMPORTANCE,
                                            "Choose an item",
                                            list, 
                                            ref selected_name))
                        {
                            // The chosen name is matched case-insensitively, and a failed match
                            // throws into the catch block as Error.
                            var selected_type = importance.First(i => i.Name.Equals(selected_name, StringComparison.InvariantCultureIgnoreCase));
                            values_out = new[] { selected_type.Name };
                            hidden_values_out = new[] { $"{selected_type.Id}" };
                            return ActionResult.Success;
                        }
                    }
                    return ActionResult.UserCancelled;
                }
            }
            catch (Exception ex)
            {
                _connection.PluginLogger.LogException(ex);
                _connection.PluginLogger.LogUserErrorMessage($"Browse importance options failed - {ex.Message}");
                return ActionResult.Error;
            }
        }

        /// <summary>
        /// Keeps each output value on one line for the "||"-joined lookup results.
        /// </summary>
        string RemoveInvalidCharacters(string text_string)
        {
            // Interpolation turns null into an empty string, and each CR, LF or tab becomes one
            // space, so "a\r\nb" becomes "a  b" with two spaces.
            return Regex.Replace($"{text_string}", @"[\r\n\t]", " ");
        }

        /// <summary>
        /// Fills in the lookup field or default path parameter itself through a dialog, writing
        /// value_out only on OK. Returns 2 before initialisation, 1 on success, and 0 on cancel or
        /// for any other parameter ID; in those cases value_out is left unchanged.
        /// </summary>
        public int EditCustomParameter(
                string parameter_id,
            ref UserConfigurableParameter[] field_parameters,
            ref string value_out)
        {
            // Check for login get connection
            if (!_connection.IsConnectorInitialised)
                return 2;

            int res = (int)ActionResult.UserCancelled;   // i.e. User cancelled

            string default_path = "";
            // Here the first default path entry wins, and its value is not passed through
            // ReplacePlaceholders.
            foreach (UserConfigurableParameter param in field_parameters)
            {
                if (param.ID == PARAM_ID_DEFAULT_PATH)
                {
                    default_path = param.Value;
                    break;
                }
            }


            switch (parameter_id)
            {
                case PARAM_ID_LOOKUP_FIELD:
                    // The raw default path is handed to the lookup field chooser.
                    ChooseLookupField_Form dlg = new ChooseLookupField_Form(_connection, default_path);
                    if (dlg.ShowDialog() != DialogResult.OK)
                        break;

                    // Passback for UI
                    value_out = dlg.Value;
                    res = (int)ActionResult.Success;

                    break;
                case PARAM_ID_DEFAULT_PATH:
                    {
                        ChooseFolderDialogOptions options = new ChooseFolderDialogOptions();

                        options.CanSelectDocument = false;
                        options.CanSelectFolder = true;
                        options.FilterFileTypes = null;
                        // The default path dialog starts from an empty root, whatever default path
                        // is currently set.
                        options.RootFolderPath = "";
                        options.ForAssociations = false;

                        var dlg2 = new ChooseFolder_Form(_connection.IXConnector, options, _connection);
                        if (dlg2.ShowDialog() == DialogResult.OK)
                        {
                            value_out = dlg2.SelectedPath;
                            res = (int)ActionResult.Success;
                        }
                        break;
                    }
            }

            return res;
        }

        /// <summary>
        /// Returns 1 only for the Importance browse type, the one mode that fills hidden_values_out
        /// with IDs. Every other value returned by GetParameterValue gives 0.
        /// </summary>
        public int FieldReturnsHiddenData(
                ref UserConfigurableParameter[] field_parameters)
        {
            string export_type = PluginHelper.GetParameterValue(field_parameters, PARAM_ID_BROWSE_TYPE);
            if (export_type == BROWSE_TYPE_OPTION_IMPORTANCE)
                return 1;

            return 0;
        }

        /// <summary>
        /// Returns 0 only when Display As List is ticked and the browse type is Document Type,
        /// Lookup or Importance, the three modes whose helpers honour return_as_list. Every other
        /// combination, including list mode with Folder or Workflow, returns 1.
        /// </summary>
        public int FieldUsesOwnDialog(
                ref UserConfigurableParameter[] field_parameters)
        {
            var return_as_list = PluginHelper.GetParameterValue(field_parameters, PARAM_ID_DISPLAY_AS_LIST);
            if (return_as_list == CHECKED_VALUE)
            {
                var browse_type = PluginHelper.GetParameterValue(field_parameters, PARAM_ID_BROWSE_TYPE);
                if (browse_type == BROWSE_TYPE_OPTION_DOCUMENT_TYPE || browse_type == BROWSE_TYPE_OPTION_LOOKUP || browse_type == BROWSE_TYPE_OPTION_IMPORTANCE)
                    return 0;
            }

            return 1;
        }

        #region Properties
        /// <summary>
        /// Returns the array built in the constructor itself, so changes made through it affect
        /// this instance.
        /// </summary>
        public UserConfigurableParameter[] FieldBrowseParameters
        {
            get { return _parameters; }
        }

        /// <summary>
        /// Passes through the connection's own parameter array.
        /// </summary>
        UserConfigurableParameter[] ConnectionParameters
        {
            get { return _connection.ConnectionParameters; }
        }
        #endregion

        #region Private - Utility Method
        /// <summary>
        /// Turns lookup options into display strings, one per option, choosing which columns to
        /// include from return_all_columns and property_name.
        /// </summary>
        List<string> GetOutputValues(IEnumerable<FieldOption> field_options, bool return_all_columns, string property_name)
        {
            // Null or empty input yields a single empty string, so callers always get at least one
            // element.
            if (field_options == null || field_options.Count() == 0)
                return new[] { "" }.ToList();

            // Columns are taken from the first option's parent, and every option is read with
            // those same columns.
            var columns = field_options.First().Parent.Columns;
            IEnumerable<FieldOptionColumn> output_columns;
            if (return_all_columns)
            {
                output_columns = columns;
            }
            else
            {
                // A single column is used whatever its name. With several columns, only those
                // whose name matches property_name ignoring case are kept: for columns Code and
                // Name and property Name, only the Name values are output, and no match gives
                // empty strings.
                if (columns.Count() == 1)
                    output_columns = columns.Take(1);
                else
                    // If, by some miracle, it returns all... at least we limit the output.
                    output_columns = columns.Where(c => c.Name.Equals(property_name, StringComparison.CurrentCultureIgnoreCase));
            }

            // Each option becomes one string with its chosen column values joined by "||"; values
            // ACME and Acme Corp give "ACME||Acme Corp".
            var output = field_options.Select(row => {
                                var elements = output_columns.Select(column => row.GetValue(column));
                                return RemoveInvalidCharacters(String.Join("||", elements));
                            })
                            .ToList();

            return output;
        }


        /// <summary>
        /// Values are cast to int for the IKFI methods. BrowseField and EditCustomParameter can
        /// also return 2, which is not a member.
        /// </summary>
        enum ActionResult
        {
            Error = -1,
            UserCancelled = 0,
            Success = 1,
        }


        /// <summary>
        /// Produces name::id using the lookup delimiter; BrowseDocumentTypes relies on this format
        /// when it splits a stored value back to its name.
        /// </summary>
        internal static string BuildDocumentTypeKeyValue(DocumentType_Class document_type)
        {
            return $"{document_type.TypeName}{LOOKUP_VALUE_DELIMITER}{document_type.TypeID}";
        }
        #endregion
    }
}

/*
 * Adds a Content Server browse button to a field, and several modes open different dialogs. The
 * constructor builds the settings the designer sees: browse mode, what can be selected, top
 * folder, hidden items and attribute. BrowseField reads those settings back at run time and opens
 * the dialog for the chosen mode. It writes the shown text to values_out[0] and, for some modes,
 * an ID string to hidden_values_out[0]. FieldReturnsHiddenData must agree with BrowseField about
 * which modes fill the hidden value. The top folder is stored as "id||volume" by
 * EditCustomParameter and split again by BrowseField.
 */
#region Using Directives

using System;

using PriraTor.Interfaces;
using PriraTor.Plugins.LivelinkECM.Forms;

#endregion

namespace PriraTor.Plugins.LivelinkECM
{
    /// <summary>
    /// Holds only the connection and the parameter list built once in the constructor, so one
    /// instance can serve many browse calls.
    /// </summary>
    internal class KfiBrowse : IKFI
    {
        #region Constants

        /// <summary>
        /// IDs that match each configured parameter to its meaning in BrowseField,
        /// EditCustomParameter and FieldReturnsHiddenData; renaming one would leave stored
        /// parameters unmatched.
        /// </summary>
        private const string KFI_PARAM_ID_BROWSE = "Browse";
        private const string KFI_PARAM_ID_FOLDER = "Folder";
        private const string KFI_PARAM_ID_SHOW_HIDDEN_ITEMS = "ShowHiddenItems";
        private const string KFI_PARAM_ID_ATTRIBUTE = "Attribute";
        private const string KFI_PARAM_ID_SELECT = "Select";

        /// <summary>
        /// Each string is both the text shown in the Browse Mode lookup and the value stored for
        /// it, and BrowseField and FieldReturnsHiddenData compare the stored value with these exact
        /// strings, so editing the text changes what a configured field matches.
        /// </summary>
        private const string BROWSE_OPTION_CLASSIFICATION_WORKSPACE = "Classification Workspace";
        private const string BROWSE_OPTION_ENTERPRISE_AND_PERSONAL_WORKSPACES = "Enterprise & Personal Workspaces";
        private const string BROWSE_OPTION_ENTERPRISE_WORKSPACE = "Enterprise Workspace";
        private const string BROWSE_OPTION_PERSONAL_WORKSPACE = "Personal Workspaces";
        private const string BROWSE_OPTION_SPECIFIED_FOLDER = "Specified Folder";
        private const string BROWSE_OPTION_MEMBERS = "Livelink Members";
        private const string BROWSE_OPTION_CATEGORY = "Category";
        private const string BROWSE_OPTION_CATEGORY_ATTRIBUTE = "Category Attribute Popup";
        private const string BROWSE_OPTION_SUPPLEMENTAL_MARKINGS = "Supplemental Markings";
        private const string BROWSE_OPTION_SECURITY_LEVELS = "Security Levels";

        /// <summary>
        /// Used only by the folder-browse modes, except Category, to decide which node types are
        /// visible and selectable.
        /// </summary>
        private const string SELECT_OPTION_FOLDER_OR_DOCUMENT = "Folder or Document";
        private const string SELECT_OPTION_FOLDER_ONLY = "Folder Only";
        private const string SELECT_OPTION_WORKFLOW_ONLY = "Workflow Only";

        #endregion

        #region Member Variables

        private Connection _connection;
        /// <summary>
        /// Starts null and is passed by reference to AddParameter in the constructor, so the helper
        /// can replace the array as each parameter is added; FieldBrowseParameters hands out this
        /// array.
        /// </summary>
        private UserConfigurableParameter[] _kfiParameters;

        /// <summary>
        /// Lookup list for the Browse Mode parameter, in the order the designer sees it; the
        /// default is set separately in the constructor.
        /// </summary>
        private string[] KFI_BROWSE_OPTIONS = new string[]
        {
            BROWSE_OPTION_ENTERPRISE_AND_PERSONAL_WORKSPACES,
            BROWSE_OPTION_ENTERPRISE_WORKSPACE,
            BROWSE_OPTION_PERSONAL_WORKSPACE,
            BROWSE_OPTION_SPECIFIED_FOLDER,
            BROWSE_OPTION_MEMBERS,
            BROWSE_OPTION_CATEGORY,
            BROWSE_OPTION_CATEGORY_ATTRIBUTE,
            BROWSE_OPTION_CLASSIFICATION_WORKSPACE,
            BROWSE_OPTION_SECURITY_LEVELS,
            BROWSE_OPTION_SUPPLEMENTAL_MARKINGS
        };

        private string[] KFI_SELECT_OPTIONS = new string[]
        {
            SELECT_OPTION_FOLDER_OR_DOCUMENT,
            SELECT_OPTION_FOLDER_ONLY,
            SELECT_OPTION_WORKFLOW_ONLY            
        };

        /// <summary>
        /// Lookup list for Show Hidden Items; BrowseField treats only "Yes" as on.
        /// </summary>
        private string[] BOOLEAN_OPTIONS = new string[]
        {
            "No",
            "Yes"
        };

        #endregion

        #region Constructors

        internal KfiBrowse(Connection connection)
        {
            this._connection = connection;

            // Parameters are added in this order, which is the order of the _kfiParameters array;
            // each lookup names its default value and its list of allowed strings.
            UserConfigurableParameter parameter = _connection.PluginHelper.CreateLookupParameter(KFI_PARAM_ID_BROWSE, "Browse Mode",
                ParameterType.Lookup, BROWSE_OPTION_ENTERPRISE_AND_PERSONAL_WORKSPACES,
                "Select a Content Server browse option.", ref KFI_BROWSE_OPTIONS, false);
            _connection.PluginHelper.AddParameter(ref _kfiParameters, ref parameter);

            parameter = _connection.PluginHelper.CreateLookupParameter(KFI_PARAM_ID_SELECT, "User Can Select",
                ParameterType.Lookup, SELECT_OPTION_FOLDER_ONLY,
                "Select the type of object(s) the user can select in the Folder Browser.", ref KFI_SELECT_OPTIONS, false);
            _connection.PluginHelper.AddParameter(ref _kfiParameters, ref parameter);

            // Custom parameter edited through EditCustomParameter, which stores the chosen folder
            // as "folderID||volumeID"; BrowseField reads it only in Specified Folder mode.
            parameter = _connection.PluginHelper.CreateParameter(KFI_PARAM_ID_FOLDER, "Top Level Folder",
                ParameterType.CustomParam, "",
                "Specify the parent folder to load when the Browse Specified Folder option is selected. Note: Format is \"folderID||volumeID\"", true);
            _connection.PluginHelper.AddParameter(ref _kfiParameters, ref parameter);

            parameter = _connection.PluginHelper.CreateLookupParameter(KFI_PARAM_ID_SHOW_HIDDEN_ITEMS, "Show Hidden Items",
                ParameterType.Lookup, "No",
                "Use this to show hidden items when browsing folders.", ref BOOLEAN_OPTIONS, false);
            _connection.PluginHelper.AddParameter(ref _kfiParameters, ref parameter);

            // Free text read only in Category Attribute Popup mode, where
            // CategoryHelper.ParseAttributeInfoString splits it on "::".
            parameter = _connection.PluginHelper.CreateParameter(KFI_PARAM_ID_ATTRIBUTE, "Attribute Popup",
                ParameterType.FreeText, "",
                "Specify the attribute of type popup to enable browsing of the valid values. Format is \"CatID::Ver::AttrName\".", false);
            _connection.PluginHelper.AddParameter(ref _kfiParameters, ref parameter);
        }

        #endregion


        #region IKFI Member Functions

        /// <summary>
        /// Returns 2 when not connected, 1 when a dialog was confirmed and a value written, 0 when
        /// the dialog was cancelled, nothing was chosen or the mode is unknown, and -1 after an
        /// exception. Callers must supply values_out and hidden_values_out with at least one
        /// element, since only index 0 is written.
        /// </summary>
        public int BrowseField(ref UserConfigurableParameter[] kfi_parameters, ref string[] values_out, ref string[] hidden_values_out)
        {
            if (!_connection.IsConnected)
            {
                return 2;
            }

            bool got_value = false;

            string attribute_id = "";
            string browse_option = "";
            string folder_id = "";
            string select_option = "";
            bool show_hidden_items = false;

            // Collects the settings from the parameters passed in, not from _kfiParameters, and
            // expands placeholders in each value first; parameters with other IDs are ignored, and
            // if an ID repeats the last one wins.
            foreach (var parameter in kfi_parameters)
            {
                string value = _connection.Settings.ReplacePlaceholders(parameter.Value);

                switch (parameter.ID)
                {
                    case KFI_PARAM_ID_ATTRIBUTE:
                        attribute_id = value;
                        break;
                    case KFI_PARAM_ID_BROWSE:
                        browse_option = value;
                        break;
                    case KFI_PARAM_ID_FOLDER:
                        folder_id = value;
                        break;
                    case KFI_PARAM_ID_SELECT:
                        select_option = value;
                        break;
                    case KFI_PARAM_ID_SHOW_HIDDEN_ITEMS:
                        // Anything other than exactly "Yes" leaves hidden items off.
                        show_hidden_items = (parameter.Value == "Yes");
                        break;
                }
            }

            // Any exception from parsing or from a dialog is caught below and turned into -1, so
            // the caller sees no exception.
            try
            {
                // Shows the valid values of one popup attribute; only the chosen value is
                // returned, with no hidden ID.
                if (browse_option == BROWSE_OPTION_CATEGORY_ATTRIBUTE)
                {
                    var attribute = CategoryHelper.ParseAttributeInfoString(attribute_id, "::",
                        global::LivelinkECM.Interfaces.AttributeTypes.kestCategory);

                    using (var choose_dialog = new ChooseFromList_Form(_connection.Settings, _connection.Logger))
                    {
                        choose_dialog.AttributeName = attribute.Name;
                        choose_dialog.CategoryId = attribute.CategoryID;
                        choose_dialog.CategoryVersion = attribute.CategoryVersion;
                        choose_dialog.AttributeSetName = attribute.SetName;
                        choose_dialog.AttributeSetRowIndex = attribute.RowIndex;

                        string form_title = string.Format("{0} - Lookup List", attribute.Name);

                        if (choose_dialog.ShowForm(_connection, ChooseFromList_Form.LookupType.AttributeValues, form_title, true, PluginUtils.Common.SettingStores.PluginKfiField) == System.Windows.Forms.DialogResult.OK)
                        {
                            values_out[0] = choose_dialog.SelectedAttributeValue;
                            got_value = true;
                        }
                    }
                }
                else if (browse_option == BROWSE_OPTION_MEMBERS)
                {
                    // The user name becomes the visible value and the numeric user ID the hidden
                    // one.
                    using (var choose_dialog = new BrowseMembers_Form(_connection.Settings, _connection.Logger))
                    {
                        if (choose_dialog.ShowForm(_connection, "Browse Member Form", true, PluginUtils.Common.SettingStores.PluginKfiField) == System.Windows.Forms.DialogResult.OK)
                        {
                            values_out[0] = choose_dialog.SelectedUser.UserName;
                            hidden_values_out[0] = string.Format("{0}", choose_dialog.SelectedUser.ID);

                            got_value = true;
                        }
                    }
                }
                else if (browse_option == BROWSE_OPTION_SPECIFIED_FOLDER || browse_option == BROWSE_OPTION_ENTERPRISE_AND_PERSONAL_WORKSPACES || browse_option == BROWSE_OPTION_ENTERPRISE_WORKSPACE
                    || browse_option == BROWSE_OPTION_PERSONAL_WORKSPACE || browse_option == BROWSE_OPTION_CATEGORY)
                {
                    // These five modes share the folder browser; the node-type lists and root
                    // workspaces are filled in two steps below before the dialog opens.
                    BrowseFolders_Form.BrowseSettings browse_settings = new BrowseFolders_Form.BrowseSettings();
                    browse_settings.ShowHiddenItems = show_hidden_items;

                    // Category mode ignores User Can Select and sets its own node types in the
                    // second switch.
                    if (browse_option != BROWSE_OPTION_CATEGORY)
                    {
                        // An unmatched select value adds no node types at all. Folder Only lets
                        // folders, records management files and projects be chosen; Folder or
                        // Document adds documents.
                        switch (select_option)
                        {
                            case SELECT_OPTION_FOLDER_ONLY:
                                browse_settings.SelectableNodeTypes.Add(global::LivelinkECM.Interfaces.NodeTypes.kntFolder);
                                browse_settings.SelectableNodeTypes.Add(global::LivelinkECM.Interfaces.NodeTypes.kntRecordsManagementFile);
                                browse_settings.SelectableNodeTypes.Add(global::LivelinkECM.Interfaces.NodeTypes.kntProject);

                                browse_settings.VisibleNodeTypes.Add(global::LivelinkECM.Interfaces.NodeTypes.kntFolder);
                                browse_settings.VisibleNodeTypes.Add(global::LivelinkECM.Interfaces.NodeTypes.kntRecordsManagementFile);
                                browse_settings.VisibleNodeTypes.Add(global::LivelinkECM.Interfaces.NodeTypes.kntProject);
                                break;

                            case SELECT_OPTION_FOLDER_OR_DOCUMENT:

                                browse_settings.SelectableNodeTypes.Add(global::LivelinkECM.Interfaces.NodeTypes.kntDocument);
                                browse_settings.SelectableNodeTypes.Add(global::LivelinkECM.Interfaces.NodeTypes.kntRecordsManagementFile);
                                browse_settings.SelectableNodeTypes.Add(global::LivelinkECM.Interfaces.NodeTypes.kntFolder);
                                browse_settings.SelectableNodeTypes.Add(global::LivelinkECM.Interfaces.NodeTypes.kntProject);

                                browse_settings.VisibleNodeTypes.Add(global::LivelinkECM.Interfaces.NodeTypes.kntDocument);
                                browse_settings.VisibleNodeTypes.Add(global::LivelinkECM.Interfaces.NodeTypes.kntRecordsManagementFile);
                                browse_settings.VisibleNodeTypes.Add(global::LivelinkECM.Interfaces.NodeTypes.kntFolder);
                                browse_settings.VisibleNodeTypes.Add(global::LivelinkECM.Interfaces.NodeTypes.kntProject);
                                break;

                            // Folders and projects stay visible so the user can open them and
                            // reach workflows, but only workflows can be chosen.
                            case SELECT_OPTION_WORKFLOW_ONLY:
                                browse_settings.SelectableNodeTypes.Add(global::LivelinkECM.Interfaces.NodeTypes.kntWorkflow);
                                browse_settings.VisibleNodeTypes.Add(global::LivelinkECM.Interfaces.NodeTypes.kntWorkflow);
                                browse_settings.VisibleNodeTypes.Add(global::LivelinkECM.Interfaces.NodeTypes.kntFolder);
                                browse_settings.VisibleNodeTypes.Add(global::LivelinkECM.Interfaces.NodeTypes.kntProject);
                                break;
                        }
                    }

                    switch (browse_option)
                    {
                        case BROWSE_OPTION_ENTERPRISE_AND_PERSONAL_WORKSPACES:
                            browse_settings.RootWorkspaces.Add(BrowseFolders_Form.ParentNodeType_Enum.EnterpriseWorkspace);
                            browse_settings.RootWorkspaces.Add(BrowseFolders_Form.ParentNodeType_Enum.PersonalWorkspace);
                            break;
                        case BROWSE_OPTION_ENTERPRISE_WORKSPACE:
                            browse_settings.RootWorkspaces.Add(BrowseFolders_Form.ParentNodeType_Enum.EnterpriseWorkspace);
                            break;
                        case BROWSE_OPTION_PERSONAL_WORKSPACE:
                            browse_settings.RootWorkspaces.Add(BrowseFolders_Form.ParentNodeType_Enum.PersonalWorkspace);
                            break;
                        // The stored "id||volume" string is split into the dialog's parent ID and
                        // volume, so "2000||-2000" becomes ParentID 2000 and ParentVolume -2000;
                        // an empty folder gives 0 and 0.
                        case BROWSE_OPTION_SPECIFIED_FOLDER:
                            browse_settings.RootWorkspaces.Add(BrowseFolders_Form.ParentNodeType_Enum.SpecifiedFolder);
                            LivelinkProxy.SplitNodeIdString(folder_id, out browse_settings.ParentID, out browse_settings.ParentVolume);
                            break;
                        // Only category definitions can be chosen, while category folders, folders
                        // and projects are shown for navigation below the Category Workspace root.
                        case BROWSE_OPTION_CATEGORY:
                            browse_settings.SelectableNodeTypes.Add(global::LivelinkECM.Interfaces.NodeTypes.kntCategoryDefinition);
                            browse_settings.VisibleNodeTypes.Add(global::LivelinkECM.Interfaces.NodeTypes.kntCategoryDefinition);
                            browse_settings.VisibleNodeTypes.Add(global::LivelinkECM.Interfaces.NodeTypes.kntCategoryFolder);
                            browse_settings.VisibleNodeTypes.Add(global::LivelinkECM.Interfaces.NodeTypes.kntFolder);
                            browse_settings.VisibleNodeTypes.Add(global::LivelinkECM.Interfaces.NodeTypes.kntProject);
                            browse_settings.RootWorkspaces.Add(BrowseFolders_Form.ParentNodeType_Enum.CategoryWorkspace);
                            break;
                    }

                    using (var browse_dialog = new BrowseFolders_Form(_connection.Settings, _connection.Logger))
                    {
                        // On OK the node name is shown and GetNodeIdString builds the hidden
                        // value, for example ID 1234 on volume 2000 gives "1234||2000".
                        if (browse_dialog.ShowForm(_connection, browse_settings, PluginUtils.Common.SettingStores.PluginKfiField) == System.Windows.Forms.DialogResult.OK)
                        {
                            var node_info = browse_dialog.SelectedNode;

                            values_out[0] = node_info.Name;
                            hidden_values_out[0] = LivelinkProxy.GetNodeIdString(node_info.ID, node_info.VolumeId);

                            got_value = true;
                        }
                    }
                }
                else if (browse_option == BROWSE_OPTION_CLASSIFICATION_WORKSPACE)
                {
                    // When the connector has no records management handler the dialog is not
                    // shown, and the method returns 0.
                    if (_connection.LLProxy.RecordsManagement != null)
                    {
                        using (var browse_dialog = new BrowseClassifications_Form(_connection.Settings, _connection.Logger))
                        {
                            if (browse_dialog.ShowForm(_connection, PluginUtils.Common.SettingStores.PluginKfiField) == System.Windows.Forms.DialogResult.OK)
                            {
                                var class_info = browse_dialog.SelectedClassification;

                                values_out[0] = class_info.Name;
                                hidden_values_out[0] = string.Format("{0}", class_info.ID);

                                got_value = true;
                            }
                        }
                    }
                }
                else if (browse_option == BROWSE_OPTION_SECURITY_LEVELS)
                {
                    using (var choose_dialog = new ChooseFromList_Form(_connection.Settings, _connection.Logger))
                    {
                        // Returns the numeric security level as text, for example "3", with no
                        // hidden value.
                        if (choose_dialog.ShowForm(_connection, ChooseFromList_Form.LookupType.SecurityLevels, BROWSE_OPTION_SECURITY_LEVELS, false, PluginUtils.Common.SettingStores.PluginKfiField) == System.Windows.Forms.DialogResult.OK)
                        {
                            values_out[0] = string.Format("{0}", choose_dialog.SelectedSecurityLevel.Level);
                            got_value = true;
                        }
                    }
                }
                else if (browse_option == BROWSE_OPTION_SUPPLEMENTAL_MARKINGS)
                {
                    using (var choose_dialog = new ChooseFromList_Form(_connection.Settings, _connection.Logger))
                    {
                        if (choose_dialog.ShowForm(_connection, ChooseFromList_Form.LookupType.SupplementalMarkings, "Supplemental Markings - Lookup List", false, PluginUtils.Common.SettingStores.PluginKfiField) == System.Windows.Forms.DialogResult.OK)
                        {
                            var selected_markings = choose_dialog.SelectedSuppMarkings;

                            // An OK with an empty or null selection still returns 0. Otherwise the
                            // marking codes are joined with commas, so two selected markings "A"
                            // and "B" give "A,B".
                            if (selected_markings != null && selected_markings.Length > 0)
                            {
                                string[] supp_marks_ids = new string[selected_markings.Length];

                                for (int i = 0; i < selected_markings.Length; i++)
                                {
                                    global::LivelinkECM.Interfaces.SuppMarkingInfo info = selected_markings[i];

                                    supp_marks_ids[i] = info.SuppMark;
                                }

                                values_out[0] = string.Join(",", supp_marks_ids);
                                got_value = true;
                            }
                        }
                    }
                }


                // got_value is set only in the branches where a dialog returned OK with a usable
                // selection.
                return got_value ? 1 : 0;
            }
            catch (Exception ex)
            {
                // Only the message reaches the user; the stack trace is not logged here.
                _connection.Logger.LogUserErrorMessage(ex.Message);
                return -1;
            }
        }

        #endregion

        #region IKFI Member Functions

        /// <summary>
        /// Called for custom parameters in the designer; only the Top Level Folder parameter is
        /// handled. Returns 2 when not connected, 1 with value_out set to "id||volume", 0 on cancel
        /// or any other parameter_id, and -1 after an exception.
        /// </summary>
        public int EditCustomParameter(string parameter_id, ref UserConfigurableParameter[] kfi_parameters, ref string value_out)
        {
            try
            {
                if (!_connection.IsConnected)
                {
                    return 2;
                }

                if (parameter_id == KFI_PARAM_ID_FOLDER)
                {
                    BrowseFolders_Form.BrowseSettings browse_settings = new BrowseFolders_Form.BrowseSettings();
                    browse_settings.SelectableNodeTypes.Add(global::LivelinkECM.Interfaces.NodeTypes.kntFolder);
                    browse_settings.VisibleNodeTypes.Add(global::LivelinkECM.Interfaces.NodeTypes.kntFolder);
                    browse_settings.VisibleNodeTypes.Add(global::LivelinkECM.Interfaces.NodeTypes.kntProject);
                    browse_settings.RootWorkspaces.Add(BrowseFolders_Form.ParentNodeType_Enum.EnterpriseWorkspace);
                    browse_settings.RootWorkspaces.Add(BrowseFolders_Form.ParentNodeType_Enum.PersonalWorkspace);
                    // Hidden items are always shown here, whatever the field's Show Hidden Items
                    // setting is.
                    browse_settings.ShowHiddenItems = true;

                    using (var browse_dialog = new BrowseFolders_Form(_connection.Settings, _connection.Logger))
                    {
                        // Uses the PluginKfi settings store, while BrowseField uses
                        // PluginKfiField.
                        if (browse_dialog.ShowForm(_connection, browse_settings, PluginUtils.Common.SettingStores.PluginKfi) == System.Windows.Forms.DialogResult.OK)
                        {
                            var node_info = browse_dialog.SelectedNode;
                            value_out = LivelinkProxy.GetNodeIdString(node_info.ID, node_info.VolumeId);

                            return 1;
                        }
                    }
                }

                // Reached on cancel and for any parameter other than the folder.
                return 0;
            }
            catch (Exception ex)
            {
                // Logs the full exception as well as showing the message to the user.
                _connection.Logger.LogException(ex);
                _connection.Logger.LogUserErrorMessage("Failed to browse parameter - " + ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// Returns 1 for the modes in which BrowseField writes hidden_values_out[0] (folder,
        /// workspace, category, classification and member browsing) and 0 for the attribute popup,
        /// security levels and supplemental markings. An unknown value, or no Browse parameter at
        /// all, gives 0.
        /// </summary>
        public int FieldReturnsHiddenData(ref UserConfigurableParameter[] field_parameters)
        {
            bool hidden_data = false;

            foreach (UserConfigurableParameter parameter in field_parameters)
            {
                if (parameter.ID == KFI_PARAM_ID_BROWSE)
                {
                    switch (parameter.Value)
                    {
                        case BROWSE_OPTION_CLASSIFICATION_WORKSPACE:
                            hidden_data = true;
                            break;
                        case BROWSE_OPTION_ENTERPRISE_AND_PERSONAL_WORKSPACES:
                            hidden_data = true;
                            break;
                        case BROWSE_OPTION_ENTERPRISE_WORKSPACE:
                            hidden_data = true;
                            break;
                        case BROWSE_OPTION_PERSONAL_WORKSPACE:
                            hidden_data = true;
                            break;
                        case BROWSE_OPTION_SPECIFIED_FOLDER:
                            hidden_data = true;
                            break;
                        case BROWSE_OPTION_MEMBERS:
                            hidden_data = true;
                            break;
                        case BROWSE_OPTION_CATEGORY:
                            hidden_data = true;
                            break;
                        case BROWSE_OPTION_CATEGORY_ATTRIBUTE:
                            hidden_data = false;
                            break;
                        case BROWSE_OPTION_SUPPLEMENTAL_MARKINGS:
                            hidden_data = false;
                            break;
                        case BROWSE_OPTION_SECURITY_LEVELS:
                            hidden_data = false;
                            break;

                    }

                    // Stops at the first Browse parameter, so a later duplicate is ignored.
                    break;
                }
            }

            return (hidden_data ? 1 : 0);
        }

        /// <summary>
        /// Returns 1 whatever the parameters are.
        /// </summary>
        public int FieldUsesOwnDialog(ref UserConfigurableParameter[] field_parameters) => 1;

        /// <summary>
        /// Returns the array built in the constructor, not a copy.
        /// </summary>
        public UserConfigurableParameter[] FieldBrowseParameters
        {
            get { return _kfiParameters; }
        }

        #endregion
    }
}

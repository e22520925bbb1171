/*
 * Provides an output target that saves a document to Content Server through Output_Form. It
 * exposes one setting, a default folder, which EditCustomParameter fills through the folder
 * browser as an "id||volume" string. OutputDocument starts the form at the last imported document
 * when a reference is given, or otherwise at the default folder. It returns 1 when the user
 * confirms the form.
 */
#region Using Directives

using PriraTor.Interfaces;
using PriraTor.Plugins.LivelinkECM.Forms;
using System;

#endregion

namespace PriraTor.Plugins.LivelinkECM
{
    internal class Output : IOutput
    {
        #region Constants

        private const string OUTPUT_PARAM_DEFAULT_FOLDER = "Default Folder";

        #endregion

        #region Member Variables

        private Connection _connection;
        private UserConfigurableParameter[] _outputParameters;

        #endregion

        #region Constructors

        public Output(Connection connection)
        {
            this._connection = connection;

            // Starts as an empty array so AddParameter, which takes it by reference, has an array
            // to extend.
            this._outputParameters = new UserConfigurableParameter[0];

            UserConfigurableParameter parameter = _connection.PluginHelper.CreateParameter(OUTPUT_PARAM_DEFAULT_FOLDER, OUTPUT_PARAM_DEFAULT_FOLDER,
                ParameterType.CustomParam, "", "Select a default folder for the Output Form.", true);
            _connection.PluginHelper.AddParameter(ref _outputParameters, ref parameter);
        }

        #endregion

        #region IOutput Members

        #region Methods        

        /// <summary>
        /// Returns 2 when not connected, 1 with value_out set to "id||volume" when a folder is
        /// chosen, 0 on cancel, when no parameter matches parameter_id, or for any other parameter,
        /// and -1 after an exception.
        /// </summary>
        public int EditCustomParameter(string parameter_id, ref UserConfigurableParameter[] output_parameters, ref string value_out)
        {
            try
            {
                if (!_connection.IsConnected)
                {
                    return 2;
                }

                // Looks for parameter_id among the parameters passed in; the first match decides
                // the result.
                foreach (UserConfigurableParameter parameter in output_parameters)
                {
                    if (parameter.ID == parameter_id)
                    {
                        if (parameter.ID == OUTPUT_PARAM_DEFAULT_FOLDER)
                        {
                            BrowseFolders_Form.BrowseSettings browse_settings = new BrowseFolders_Form.BrowseSettings();
                            browse_settings.SelectableNodeTypes.Add(global::LivelinkECM.Interfaces.NodeTypes.kntFolder);
                            browse_settings.SelectableNodeTypes.Add(global::LivelinkECM.Interfaces.NodeTypes.kntProject);
                            
                            browse_settings.VisibleNodeTypes.Add(global::LivelinkECM.Interfaces.NodeTypes.kntFolder);
                            browse_settings.VisibleNodeTypes.Add(global::LivelinkECM.Interfaces.NodeTypes.kntProject);

                            browse_settings.RootWorkspaces.Add(BrowseFolders_Form.ParentNodeType_Enum.EnterpriseWorkspace);
                            browse_settings.RootWorkspaces.Add(BrowseFolders_Form.ParentNodeType_Enum.PersonalWorkspace);

                            using (var browse_dialog = new BrowseFolders_Form(_connection.Settings, _connection.Logger))
                            {
                                // Folders and projects can be chosen under the Enterprise and
                                // Personal Workspace roots, and the PluginJob settings store is
                                // used.
                                if (browse_dialog.ShowForm(_connection, browse_settings, PluginUtils.Common.SettingStores.PluginJob) == System.Windows.Forms.DialogResult.OK)
                                {
                                    var node_info = browse_dialog.SelectedNode;
                                    value_out = LivelinkProxy.GetNodeIdString(node_info.ID, node_info.VolumeId);

                                    return 1;
                                }
                            }
                        }
                        else
                        {
                            return 0;
                        }
                    }
                }

                return 0;
            }
            catch (Exception ex)
            {
                _connection.Logger.LogWarnSevere(ex.Message);
                _connection.Logger.LogUserErrorMessage("Failed to browse parameter - " + ex.Message);

                return -1;
            }
        }

        /// <summary>
        /// Returns 2 when not connected, 1 when Output_Form is confirmed and 0 otherwise. This
        /// method has no try/catch, so exceptions from GetNode or the form reach the caller.
        /// </summary>
        public int OutputDocument(string document_path, ref UserConfigurableParameter[] output_parameters, string previous_document_reference)
        {
            if(!_connection.IsConnected)
            {
                return 2;
            }

            int output_result = 0;

            string default_folder = "";

            foreach (UserConfigurableParameter parameter in output_parameters)
            {
                if (parameter.ID == OUTPUT_PARAM_DEFAULT_FOLDER)
                {
                    default_folder = _connection.Settings.ReplacePlaceholders(parameter.Value, false);
                }
            }

            global::LivelinkECM.Interfaces.NodeInfo default_node = null;

            // previous_document_reference takes precedence over the default folder. For example,
            // "5678||2000" leads to GetNode(0, 5678), with only the ID part used and 0 passed as
            // the first argument. When both are empty, default_node stays null.
            if (!string.IsNullOrEmpty(default_folder) || !string.IsNullOrEmpty(previous_document_reference))
            {
                int default_folder_id = 0, default_vol_id = 0;

                if (!string.IsNullOrEmpty(previous_document_reference))
                {
                    _connection.Logger.LogInfoNormal("Using last imported document reference as default node: " + previous_document_reference);
                    LivelinkProxy.SplitNodeIdString(previous_document_reference, out default_folder_id, out default_vol_id);
                    default_node = _connection.LLProxy.Connector.GetNode(0, default_folder_id);
                }
                else
                {
                    _connection.Logger.LogInfoNormal("Loading default node for Output_Form");
                    LivelinkProxy.SplitNodeIdString(default_folder, out default_folder_id, out default_vol_id);
                    default_node = _connection.LLProxy.Connector.GetNode(0, default_folder_id);
                }
            }

            // The form receives the document path and the starting node, which may be null.
            using (Output_Form output_dialog = new Output_Form(_connection.Settings, _connection.Logger))
            {
                output_dialog.DocumentPath = document_path;
                output_dialog.DefaultSelectedNode = default_node;

                if (output_dialog.ShowForm(_connection, PluginUtils.Common.SettingStores.PluginJob) == System.Windows.Forms.DialogResult.OK)
                {
                    output_result = 1;
                }
            }

            // Stays 0 unless the form returned OK.
            return output_result;
        }        

        #region Properties

        public UserConfigurableParameter[] OutputParameters
        {
            get { return _outputParameters; }
        }

        #endregion

        #endregion

        #endregion
    }
}

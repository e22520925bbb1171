/*
 * Supplies the browse button for a KFI field. It exposes one lookup parameter that chooses what to
 * browse for, and when the field is browsed it opens the Alfresco folder dialog and returns the
 * chosen folder's object ID as the field value. The connected flag, settings, logger and connector
 * all come from the owning Connection. The remaining members tell the host that the plugin shows
 * its own dialog, returns no hidden data and has no custom parameter editors.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PriraTor.Interfaces;
using PriraTor.PluginUtils.Common;
using AlfrescoPlugin.Forms;

namespace AlfrescoPlugin.Plugin
{
    class Kfi : IKFI
    {
        // Plugin parameters
        private const string PARAM_ID_BROWSE_MODE = "BrowseMode";
        private const string BROWSE_MODE_FOLDERS = "Folders";

        private Connection _connection;
        private UserConfigurableParameter[] _params;
        private string[] _browseModes;


        internal Kfi(Connection connection)
        {
            _connection = connection;

            // Folders is both the only lookup choice and the default value of the Browse For
            // parameter.
            _browseModes = new string[] { BROWSE_MODE_FOLDERS };
            var param = _connection.PluginHelper.CreateLookupParameter(PARAM_ID_BROWSE_MODE, "Browse For", (int)ParameterType.Lookup,
                                    BROWSE_MODE_FOLDERS, "Select the Browse For option to use when this KFI Field's Browse button (F3) is pressed.",
                                    ref _browseModes, false);
            _connection.PluginHelper.AddParameter(ref _params, ref param);
        }

        #region Implementation of IKFI

        /// <summary>
        /// Any browse mode other than Folders, including an unset one, is answered like a cancel
        /// without opening a dialog. The result goes into values_out[0], so the caller must pass an
        /// array with at least one slot. hidden_values_out is never written, which matches
        /// FieldReturnsHiddenData answering Plugin_FALSE.
        /// </summary>
        public int BrowseField(ref UserConfigurableParameter[] field_parameters, ref string[] values_out,
            ref string[] hidden_values_out)
        {
            try
            {
                // The connection check sits inside the try, so an exception while reading the flag
                // is logged and reported as Plugin_ERROR like any other failure.
                if (!_connection.IsConnected)
                    return (int)IPluginStatus.Plugin_NOT_CONNECTED;

                var browseMode = PluginHelper.GetParameterValue(field_parameters, PARAM_ID_BROWSE_MODE);

                // Note: currently only one supported mode
                if (browseMode == BROWSE_MODE_FOLDERS)
                {
                    using (var form = new BrowseFolders_Form(_connection.Settings, _connection.Logger))
                    {
                        // Folders only (true, false) separates this call from the import dialog,
                        // which picks documents rather than folders.
                        var dialogResult = form.ShowForm(SettingStores.PluginKfiField, _connection.AlfrescoProxy, true, false);

                        if (dialogResult == DialogResult.OK)
                        {
                            // Only the object ID is returned, not the folder name, so the field
                            // stores an identifier that can be resolved against the repository
                            // later.
                            values_out[0] = form.SelectedItem.ObjectId;

                            return (int)IPluginStatus.Plugin_OK;
                        }
                        else
                        {
                            return (int)IPluginStatus.Plugin_USER_PRESSED_CANCEL;
                        }
                    }
                }
                else
                {
                    return (int)IPluginStatus.Plugin_USER_PRESSED_CANCEL;
                }
            }
            catch (Exception ex)
            {
                _connection.Logger.LogException(ex);

                _connection.Logger.LogUserErrorMessage(ex.Message);

                return (int)IPluginStatus.Plugin_ERROR;
            }
        }

        public int EditCustomParameter(string parameter_id, ref UserConfigurableParameter[] field_parameters, ref string value_out)
        {
            return (int)IPluginStatus.Plugin_FALSE;
        }

        public int FieldReturnsHiddenData(ref UserConfigurableParameter[] field_parameters)
        {
            return (int)IPluginStatus.Plugin_FALSE;
        }

        public UserConfigurableParameter[] FieldBrowseParameters
        {
            get { return _params; }
        }

        public int FieldUsesOwnDialog(ref UserConfigurableParameter[] field_parameters)
        {
            return (int)IPluginStatus.Plugin_TRUE;
        }

        #endregion
    }
}

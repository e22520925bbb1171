/*
 * Lets a user pick a document or folder path from MelriDex through ChooseFolder_Form, both when
 * setting up the field and when it is used. SettingDefinitions declares the field's settings and
 * hooks OnSettingBrowsing, which handles the Root Folder browse button with a picker that shows
 * only folders. ShowBrowseDialog later reads those settings, expands placeholders in the root
 * folder and returns the chosen path as the only display value. Each dialog gets its client from
 * the connector's GetOrCreateClient and disposes it once the dialog closes.
 */
using PriraTor.Connectors.MelriDex.UI.Forms;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.UI;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.MelriDex.Client.Actions
{
    internal class DocumentAndFolderBrowse : IKfiBrowse
    {
        /// <summary>
        /// Setting ids shared by SettingDefinitions, OnSettingBrowsing and the lookups in
        /// ShowBrowseDialog; changing one breaks reading saved settings under the old id.
        /// </summary>
        private const string ROOT_FOLDER = "RootFolder";
        private const string CAN_SELECT_DOCUMENT = "CanSelectDocument";
        private const string CAN_SELECT_FOLDER = "CanSelectFolder";
        private const string BROWSE_FORM_POSITION = "BrowseFormPosition";

        private readonly ConnectorBase _connector;

        public DocumentAndFolderBrowse(ConnectorBase connector)
        {
            _connector = connector ?? throw new System.ArgumentNullException(nameof(connector));
        }
        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            // The browse button of this setting raises SettingBrowsing, which OnSettingBrowsing
            // handles.
            setting_definitions.AddBrowseSetting(ROOT_FOLDER, "Root Folder",
                "Sets the root folder of the Browse Folder dialog.",
                ConnectorBrowseButtons.Button, 0, "", "", "");
            setting_definitions.AddCheckBoxSetting(CAN_SELECT_DOCUMENT, "Can Select Document", "Allow user to select documents",
                "true", "false", true);
            setting_definitions.AddCheckBoxSetting(CAN_SELECT_FOLDER, "Can Select Folder", "Allow user to select folders",
                "true", "false", true);            
            setting_definitions.AddTextSetting(BROWSE_FORM_POSITION, "Browse Form Position", "",
                ConnectorTextBoxValidations.None, "", "", "");
            // Kept out of view; its value is only handed to IWindowManager.ShowDialog in
            // ShowBrowseDialog.
            setting_definitions[BROWSE_FORM_POSITION].Visible = false;

            // Removed before registering so repeated calls leave a single handler on the same
            // settings object.
            setting_definitions.SettingBrowsing -= OnSettingBrowsing;
            setting_definitions.SettingBrowsing += OnSettingBrowsing;

            return true;
        }
        private void OnSettingBrowsing(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                (var actionResult, var serviceClient) = _connector.GetOrCreateClient(e.Context, e.ConnectionSettings);
                // Without a client no dialog can list folders, so the browse is cancelled.
                if (actionResult != ActionResult.Success)
                {
                    e.Cancel = true;
                    return;
                }

                // The client is disposed when the handler leaves this block, whichever branch
                // returns.
                using (serviceClient)
                {
                    // Only the Root Folder setting opens a picker; any other setting, or a dialog
                    // closed without OK, falls through to the cancel below.
                    if (e.CurrentSetting.Id == ROOT_FOLDER)
                    {
                        // The root folder setting picks folders only, starting from the top since
                        // RootFolderPath is empty.
                        ChooseFolderDialogOptions options = new ChooseFolderDialogOptions
                        {
                            CanSelectDocument = false,
                            CanSelectFolder = true,
                            FilterFileTypes = null,
                            RootFolderPath = "",
                            ForAssociations = false
                        };

                        using (var form = new ChooseFolder_Form(e.Context, serviceClient, options))
                        {
                            if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                // Returning here skips the cancel below, so the chosen path is
                                // kept as the new value.
                                e.NewValue = form.SelectedPath;
                                return;
                            }
                        }
                    }
                    e.Cancel = true;
                }
            }
            catch (System.Exception ex)
            {
                // The full exception goes to the log and only its message to the user; the browse
                // is cancelled and nothing escapes the event handler.
                e.Context.Logger.LogWarning(ex, ex.ToString());
                e.Context.LogUserErrorMessage(ex.Message);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Always false; ShowBrowseDialog leaves hidden_values empty to match.
        /// </summary>
        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            returns_hidden_data = false;
            return ActionResult.Success;
        }


        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            field_type = KfiFieldTypes.Text;
            return ActionResult.Success;
        }

        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, 
            System.Collections.Generic.List<string> display_values, System.Collections.Generic.List<string> hidden_values)
        {
            try
            {
                (var actionResult, var serviceClient) = _connector.GetOrCreateClient(context, connection_settings);
                if (actionResult != ActionResult.Success)
                {
                    return actionResult;
                }

                using (serviceClient)
                {
                    // The two check boxes decide which kinds of item can be picked, and
                    // placeholders in the stored root folder are replaced before the dialog starts
                    // there.
                    var folderFormOptions = new ChooseFolderDialogOptions
                    {
                        CanSelectDocument = kfi_field_settings[CAN_SELECT_DOCUMENT].Checked,
                        CanSelectFolder = kfi_field_settings[CAN_SELECT_FOLDER].Checked,
                        FilterFileTypes = null,
                        RootFolderPath = context.ReplacePlaceholders(kfi_field_settings[ROOT_FOLDER].Value),
                        ForAssociations = false
                    };
                    context.Logger.LogDebug("Root Path = " + folderFormOptions.RootFolderPath);

                    using (var form = new ChooseFolder_Form(context, serviceClient, folderFormOptions))
                    {
                        var position = kfi_field_settings[BROWSE_FORM_POSITION];

                        // Shown through the window manager with the stored position and the host's
                        // owner window.
                        var result = context.GetService<IWindowManager>().ShowDialog(form, position, owner_handle: context.OwnerWindowHandle);
                        if (result == System.Windows.Forms.DialogResult.OK)
                        {
                            // Both lists are cleared, so the result is exactly one display value,
                            // the selected path, and no hidden values.
                            display_values.Clear();
                            display_values.Add(form.SelectedPath);
                            hidden_values.Clear();
                            return ActionResult.Success;
                        }

                    }
                }
                // Reached when the dialog closes with any result other than OK; the lists are left
                // untouched.
                return ActionResult.Cancel;
            }
            catch (System.Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage(ex.Message);
                return ActionResult.Error;
            }
        }
    }
}

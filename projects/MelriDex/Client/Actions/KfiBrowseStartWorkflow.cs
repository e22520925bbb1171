using PriraTor.Connectors.MelriDex.UI.Forms;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.UI;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.Connectors.MelriDex.Common;
using ServiceClient = PriraTor.Connectors.MelriDex.Library.ServiceClient;

namespace PriraTor.Connectors.MelriDex.Client.Actions
{
    /// <summary>
    /// Workflow field browser. The field setup stores a library folder path, and at capture time
    /// the user picks and configures a workflow from that folder. The chosen flow is stored as one
    /// serialised display value with no hidden value.
    /// </summary>
    internal class KfiBrowseStartWorkflow : IKfiBrowse
    {
        #region Constants

        private const string FOLDER_PATH = "FolderPath";
        private const string WORKFLOW_FORM_POSITION = "WorkflowFormPosition";

        #endregion

        private readonly ConnectorBase _connector;

        public KfiBrowseStartWorkflow(ConnectorBase connector)
        {
            _connector = connector ?? throw new ArgumentNullException(nameof(connector));
        }

        /// <summary>
        /// Setting definitions
        /// </summary>
        /// <param name="context">Action execution context</param>
        /// <param name="setting_definitions">Setting definitions to be added</param>
        /// <returns>true if setting definitions were set successfully otherwise false.</returns>
        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            setting_definitions.AddBrowseSetting(
                FOLDER_PATH, 
                "Folder Path", 
                "Sets the folder path for determining available workflow definitions.", 
                default(ConnectorBrowseButtons), 
                default(ConnectorEditModes), 
                "", 
                "", 
                "");
            
            setting_definitions.AddTextSetting(WORKFLOW_FORM_POSITION, "Workflow Form Position");
            // Hidden setting that only stores the workflow form's window position between
            // showings. The window manager reads and writes it.
            setting_definitions[WORKFLOW_FORM_POSITION].Visible = false;
            
            // The folder picker runs in OnSettingBrowsing when the Folder Path browse button is
            // pressed during field setup.
            setting_definitions.SettingBrowsing -= OnSettingBrowsing;
            setting_definitions.SettingBrowsing += OnSettingBrowsing;
            
            return true;
        }

        #region Action Event Handlers

        /// <summary>
        /// Every path that does not assign NewValue sets Cancel, so a failed connection, another
        /// setting id, a dismissed dialog or an exception leaves the setting unchanged.
        /// </summary>
        private void OnSettingBrowsing(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                var (connect_result, client) = _connector.GetOrCreateClient(e.Context, e.ConnectionSettings);
                if (connect_result != ActionResult.Success)
                {
                    e.Cancel = true;
                    return;
                }
                
                // The client from GetOrCreateClient is disposed when the handler finishes.
                using (client)
                {
                    if (e.CurrentSetting.Id == FOLDER_PATH)
                    {
                        // Only folders can be chosen, and browsing starts at the library root.
                        var data = new ChooseFolderDialogOptions
                        {
                            CanSelectDocument = false,
                            CanSelectFolder = true,
                            FilterFileTypes = default,
                            RootFolderPath = "",
                            ForAssociations = false,
                        };
                        
                        using (var dlg = new ChooseFolder_Form(e.Context, client, data))
                        {
                            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                e.NewValue = dlg.SelectedPath;
                                return;
                            }
                        }
                    }
                    
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                e.Context.Logger.LogWarning(ex, ex.ToString());
                e.Context.LogUserErrorMessage(ex.Message);
                e.Cancel = true;
            }
        }

        #endregion

        #region IKfiBrowse Members
        
        /// <summary>
        /// Test if the field returns hidden (Lookup id, Document type Id, etc) or File type (PDF, Tiff, etc) data.
        /// </summary>
        /// <param name="context">Action execution context</param>
        /// <param name="kfi_field_settings">The KFI field</param>
        /// <param name="returns_hidden_data">Returns true if hidden data is returned otherwise false</param>
        /// <returns>Result of operation</returns>
        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            // False because ShowBrowseDialog fills display_values alone and never touches
            // hidden_values.
            returns_hidden_data = false;

            return ActionResult.Success;
        }

        /// <summary>
        /// Gets the root KFI field type. This determines which front end KFI plugin will load.
        /// </summary>
        /// <param name="context">Action execution context</param>
        /// <param name="kfi_field_settings">The KFI field</param>
        /// <param name="field_type">The field type</param>
        /// <returns>Result of operation</returns>
        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            field_type = KfiFieldTypes.ButtonBrowse;

            return ActionResult.Success;
        }

        /// <summary>
        /// Shows a browse dialog if available.
        /// </summary>
        /// <param name="context">Action execution context</param>
        /// <param name="kfi_field_settings">The KFI field</param>
        /// <param name="display_values">The display values. This is passed in for convenience. The action can modify this list if required.</param>
        /// <param name="hidden_values">The hidden values. This is passed in for convenience. The action can modify this list if required.</param>
        /// <returns>Result of operation.</returns>
        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                var (connect_result, client) = _connector.GetOrCreateClient(context, connection_settings);
                if (connect_result != ActionResult.Success)
                    return connect_result;

                using (client)
                {
                    // Placeholders are resolved at capture time, so the path may depend on
                    // document data. A null result becomes empty and is rejected below.
                    var folder_path = context.ReplacePlaceholders(kfi_field_settings[FOLDER_PATH].Value) ?? "";
                    // Backslashes become forward slashes and outer slashes are trimmed. For
                    // example, "\Sales\Contracts\" becomes "Sales/Contracts", so the first segment
                    // gives the domain name.
                    folder_path = folder_path.Replace(@"\", "/");
                    folder_path = folder_path.Trim('/');
                    
                    context.Logger.LogInformation("Folder Path: " + folder_path);

                    // This check runs after placeholder replacement and trimming, so a path made
                    // only of slashes or an unresolved empty placeholder also fails here.
                    if (string.IsNullOrWhiteSpace(folder_path))
                    {
                        context.Logger.LogWarning("Unable to browse workflows, a library path is required");
                        context.LogUserErrorMessage("Unable to browse workflows, a library path is required.");
                        return ActionResult.Error;
                    }

                    using (var form = new CreateFlow_Form(context, client, "Select a Workflow"))
                    {
                        form.FolderPath = folder_path;
                        // The first path segment is the domain. For "Sales/Contracts" it is
                        // "Sales", and a single-segment path is its own domain.
                        form.DomainName = folder_path.Split('/').First();
                        
                        var position_setting = kfi_field_settings[WORKFLOW_FORM_POSITION];
                        // Cancelling the form returns Continue rather than Error, and the existing
                        // display value is kept.
                        if (context.GetService<IWindowManager>().ShowDialog(form, position_setting, context.OwnerWindowHandle, WindowStartupLocation.CenterOwner) != System.Windows.Forms.DialogResult.OK)
                            return ActionResult.Continue;

                        var flow_properties = form.GetFlowStartProperties();
                        
                        display_values.Clear();
                        // The field value is the serialised flow start properties, replacing any
                        // earlier selection.
                        display_values.Add(FlowStartPropertiesSerialiser.Serialise(flow_properties));
                        
                        return ActionResult.Success;
                    }
                }
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());

                context.LogUserErrorMessage("Create workflow failed. Error=" + ex.Message);

                return ActionResult.Error;
            }
        }
        
        /// <summary>
        /// Gets the field values. Used by KFI fields that require lookup or list details.
        /// </summary>
        /// <param name="context">Action execution context</param>
        /// <param name="connection_settings">KFI connection settings.</param>
        /// <param name="kfi_field_settings">The KFI field.</param>
        /// <param name="display_values">The display values.</param>
        /// <param name="hidden_values">The hidden values.</param>
        /// <returns>Result of operation.</returns>
        public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            // No list values exist for this field. Its value comes only from ShowBrowseDialog.
            return ActionResult.Continue;
        }

        #endregion
    }
}

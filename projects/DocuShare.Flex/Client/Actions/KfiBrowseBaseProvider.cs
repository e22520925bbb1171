/*
 * Shared base for the field browse actions: it declares the per-field settings, builds a Flex
 * client from the connection settings, and hands that client with the loaded field settings to a
 * subclass's ShowWindow, which decides what to browse for and fills display_values.
 * SettingDefinitions attaches OnBrowseSetting to the settings' SettingBrowsing event, so the Start
 * at folder browse button works only after it has run. Both entry points load a fresh Settings
 * object on every call. Failures and exceptions are logged and end as Failed, or as a cancelled
 * setting edit.
 */
using System;
using System.Collections.Generic;
using PriraTor.Connectors.DocuShare.Flex.Library;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;

namespace PriraTor.Connectors.DocuShare.Flex.Client.Actions
{
    abstract class KfiBrowseBaseProvider
    {
        /// <summary>
        /// Connector given at construction; every browse uses it to build a client from the
        /// connection settings.
        /// </summary>
        readonly internal Connector _connector;

        /// <summary>
        /// Called by ShowBrowseDialog with a client that has already been created; the
        /// implementations shown replace display_values and return Success, or return UserCanceled.
        /// </summary>
        protected abstract ActionResult ShowWindow(IContext context, Settings settings, IFlexClient client, List<string> display_values, List<string> hidden_values);

        public KfiBrowseBaseProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Subscribes OnBrowseSetting before the settings are added; calling this twice on the same
        /// settings object attaches the handler twice.
        /// </summary>
        public virtual bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            kfi_field_settings.SettingBrowsing += OnBrowseSetting;
            return Settings.SettingDefinitions(context, kfi_field_settings);
        }

        /// <summary>
        /// Fields from this provider carry no hidden data, and the field is always a plain textbox.
        /// </summary>
        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            returns_hidden_data = false;
            return ActionResult.Success;
        }

        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            field_type = KfiFieldTypes.Textbox;
            return ActionResult.Success;
        }

        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                var settings = new Settings();
                settings.Load(kfi_field_settings);

                // A false result means no client could be built, so Failed is returned without
                // opening any window.
                if (!_connector.CreateClient(context, connection_settings, out var client))
                    return ActionResult.Failed;

				return ShowWindow(context, settings, client, display_values, hidden_values);
            }
            catch (Exception ex)
            {
                // Exceptions from loading settings, creating the client or the subclass window are
                // logged at Error level, shown to the user by message, and reported as Failed.
                context.LogException(LogLevel.Error, ex);
				context.LogUserErrorMessage("ShowBrowseDialog Ex: " + ex.Message);
                return ActionResult.Failed;
            }
        }

        /// <summary>
        /// Runs when a setting's browse button is pressed. Only the Start at folder setting is
        /// handled: it opens a folder browser starting at the saved folder and stores the chosen
        /// folder's handle as the new value. Any other setting, a dialog that does not return true,
        /// a failed client or an exception falls through to e.Cancel = true.
        /// </summary>
        internal virtual void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                var settings = new Settings();
                // Loaded from the action settings being edited, so the browser starts at the
                // folder already entered, if any.
                settings.Load(e.ActionSettings);

                if (!_connector.CreateClient(e.Context, e.ConnectionSettings, out var client))
                {
                    e.Cancel = true;
                    return;
                }

                var setting_id = e.CurrentSetting.Id;

                if (setting_id == Settings.ROOT_FOLDER)
                {
                    var presenter = new BrowseWindowPresenter(new UI.FlexBrowseWindowMediator(client, UI.BrowseTypes.FOLDER), settings.RootFolder);
                    e.Context.LogDebugMessage(LogLevel.Detailed, "Showing Browse Form");
                    if (UI.DialogUtil.ShowBrowseWindow(presenter, e.Context, settings.FormPosition, out Library.Models.Folder folder) == true)
                    {
                        e.NewValue = folder.Handle;
                        e.Context.LogDebugMessage(LogLevel.Detailed, "Item returned = " + folder.Handle);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                e.Context.LogException(LogLevel.Error, ex);
				e.Context.LogUserErrorMessage("OnBrowseSetting Ex: " + ex.Message);
            }

            // Reached on every path except a successful folder pick, which returns early.
            e.Cancel = true;
        }

        /// <summary>
        /// Typed view of the field settings; its properties stay null until Load is called.
        /// </summary>
        protected class Settings
        {
            public const string FORM_POSITION = "FormPosition";
            public const string ROOT_FOLDER = "RootFolder";
            public ISetting FormPosition { get; private set; }
            public string RootFolder { get; private set; }

            /// <summary>
            /// Reads both settings by key. An empty or null start folder value becomes null, so the
            /// browse windows get null rather than an empty string.
            /// </summary>
            public void Load(ISettings action_settings)
            {
                FormPosition = action_settings[FORM_POSITION];
                var root_value = action_settings[ROOT_FOLDER].Value;

                RootFolder = string.IsNullOrEmpty(root_value) ? null : root_value;
            }

            /// <summary>
            /// Registers a hidden text setting that stores the form position and a manually
            /// editable browse setting for the start folder; always returns true.
            /// </summary>
            public static bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
            {
                kfi_field_settings.AddTextSetting(FORM_POSITION, "Form Position", "", ConnectorTextBoxValidations.None);
                kfi_field_settings.AddBrowseSetting(ROOT_FOLDER, "Start at folder", 
                                                    "Select the folder to start at when browsing for a document or folder",
                                                    ConnectorBrowseButtons.BrowseHolder, ConnectorEditModes.Manual);
                kfi_field_settings[FORM_POSITION].Visible = false;
                return true;
            }
        }
    }
}

/*
 * Offers a drop-down (combo) field whose entries are the menu items of one DocuShare Flex
 * property. SettingDefinitions registers a hidden FormPosition and the LookupField browse setting,
 * and subscribes OnBrowseSetting. At design time, OnBrowseSetting lets the user pick a menu
 * property from the schema list and stores it as LookupField. At run time, ShowBrowseDialog splits
 * that value into class and property names, fetches the property's menu items through a client
 * built from the shared Connector, and returns the user's pick as the single display value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.Connectors.DocuShare.Flex.Library;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.DocuShare.Flex.Client.Actions
{
    [ActionDescriptor("PropertyMenuItem", "Lookup Property Menu Items", Description = "Lookup property menu items (drop-down list).")]
    internal class PropertyMenuItemLookupProvider : IKfiBrowse, IActionProvider
    {
        /// <summary>
        /// Shared connector that builds a fresh Flex client on every browse or dialog call; no
        /// client is kept between calls.
        /// </summary>
        protected readonly Connector _connector;

        public PropertyMenuItemLookupProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Subscribes the browse handler on the same settings collection that receives the
        /// definitions, so browsing LookupField reaches OnBrowseSetting.
        /// </summary>
        public virtual bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            kfi_field_settings.SettingBrowsing += OnBrowseSetting;
            return Settings.SettingDefinitions(context, kfi_field_settings);
        }

        /// <summary>
        /// Reports no hidden data because ShowBrowseDialog fills only display_values and leaves
        /// hidden_values as they are.
        /// </summary>
        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            returns_hidden_data = false;
            return ActionResult.Success;
        }

        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            field_type = KfiFieldTypes.KFI_TYPE_COMBO;
            return ActionResult.Success;
        }

        /// <summary>
        /// Returns Error for a blank property name, a client that can't be created or an exception.
        /// Returns Failed when the item fetch is unsuccessful or the list dialog is not confirmed.
        /// Only a confirmed pick yields Success.
        /// </summary>
        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                var settings = new Settings(kfi_field_settings);
                // LookupPropertyName is null whenever LookupField lacks the "||" separator, so an
                // unset or malformed field stops here.
                if (string.IsNullOrWhiteSpace(settings.LookupPropertyName))
                {
                    context.LogDebugMessage(LogLevel.Info, "Lookup field parameter is blank");
                    context.LogUserErrorMessage("Menu field option is mandatory");
                    return ActionResult.Error;
                }

                IFlexClient client;
                if (!_connector.CreateClient(context, connection_settings, out client)) return ActionResult.Error;

                context.LogDebugMessage(LogLevel.Debug, $"Getting property menu items");

                // The async fetch is waited on synchronously, so this call blocks until the client
                // answers; any exception it throws reaches the catch below.
                var menuItemResponse = client.GetPropertyMenuItemsAsync(settings.LookupClassName, settings.LookupPropertyName).GetAwaiter().GetResult();
                if (menuItemResponse.Success)
                {
                    string[] choices = client.FormatPropertyItems(menuItemResponse.Value);
                    var chosen = "";
                    if (context.FormTools.ShowChooseFromListForm("Select a menu item", "", choices, null, out chosen, null, context.OwnerWindow) == ActionResult.Success)
                    {
                        // The list is cleared first, so exactly one value, the chosen item, is
                        // handed back.
                        display_values.Clear();
                        display_values.Add(chosen);
                        return ActionResult.Success;
                    }
                }

                return ActionResult.Failed;
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                context.LogUserErrorMessage("ShowBrowseDialog Ex: " + ex.Message);

                return ActionResult.Error;
            }
        }

        /// <summary>
        /// Handles only LookupField. It cancels when no client can be created, when the schema
        /// request fails, or when the list is closed without a choice, so NewValue is set only on a
        /// confirmed pick.
        /// </summary>
        protected void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
        {
            switch (e.CurrentSetting.Id)
            {
                case Settings.LOOKUP_FIELD:
                    {
                        var fieldSettings = new Settings(e.ActionSettings);
                        IFlexClient client;
                        if (!_connector.CreateClient(e.Context, e.ConnectionSettings, out client))
                        {
                            e.Cancel = true;
                            break;
                        }

                        var response = client.GetMenuPropertiesFromSchemaAsync().GetAwaiter().GetResult();
                        if (!response.Success)
                        {
                            e.Cancel = true;
                            break;
                        }

                        var choices = response.Value.ToArray();
                        var chosen = "";
                        if (e.Context.FormTools.ShowChooseFromListForm("Choose a menu field", "", choices, null, out chosen, null, e.Context.OwnerWindow) == ActionResult.Success)
                        {
                            e.NewValue = chosen;
                            break;
                        }

                        e.Cancel = true;
                        break;

                    }
            }
        }

        private class Settings
        {
            public const string FORM_POSITION = "FormPosition";
            public const string LOOKUP_FIELD = "LookupField";

            public ISetting FormPosition { get; }

            public string LookupClassName { get; }

            public string LookupPropertyName { get; }

            /// <summary>
            /// Parses LookupField as "Class||Property". For "Document || Color", the split gives
            /// "Document " and " Color", which are trimmed to "Document" and "Color". For
            /// "A||B||C", only the first two parts are used. Without any separator, both names stay
            /// null.
            /// </summary>
            public Settings(ISettings action_settings)
            {
                var menuField = action_settings[LOOKUP_FIELD].Value;
                string[] result = null;

                if (!string.IsNullOrEmpty(menuField) && menuField.Contains("||"))
                {
                    result = menuField.Split(new string[] { "||" }, StringSplitOptions.None);
                }

                LookupClassName = (result != null) ? result[0].Trim() : null;
                LookupPropertyName = (result != null) ? result[1].Trim() : null;
            }

            /// <summary>
            /// FormPosition is defined as text and then hidden. LookupField is not editable, so its
            /// value comes from the browse handler.
            /// </summary>
            public static bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
            {
                kfi_field_settings.AddTextSetting(FORM_POSITION,
                                       "Form Position",
                                       "",
                                       ConnectorTextBoxValidations.CONN_TEXTBOX_ALPHANUMERIC,
                                       "",
                                       "");

                kfi_field_settings.AddBrowseSetting(LOOKUP_FIELD,
                                                    "Menu field",
                                                    "Browse the list of DocuShare object types for fields that are using menus",
                                                    ConnectorBrowseButtons.CONN_BROWSE_ONELINE_CUSTOM,
                                                    ConnectorEditModes.CONN_DISABLE_EDIT);


                kfi_field_settings[FORM_POSITION].Visible = false;

                return true;
            }
        }
    }
}

/*
 * Defines the four settings the connector shows to the host and reads their values back into typed
 * properties. The static SettingDefinitions registers each setting under a key constant, and Load
 * later looks values up with the same constants, so a key renamed in one place must be renamed in
 * the other. Load does not check anything itself, so a missing key or an unparsable service URL
 * surfaces as an exception to its caller.
 */
using PriraTor.Connectors.Sdk.Client;
using System;

namespace PriraTor.Connectors.DocuShare.Flex.Client
{
    public partial class Connector
    {
        /// <summary>
        /// Holds one set of loaded connection values; a fresh instance is filled by Load for each
        /// client created.
        /// </summary>
        private class Settings
        {
            /// <summary>
            /// Each constant is the setting id used both when defining the setting and when reading
            /// it in Load.
            /// </summary>
            public const string SERVICE_URL = "ServiceUrl";
            public Uri ServiceUrl { get; private set; }

            public const string USER_NAME = "Username";
            public string Username { get; private set; }

            public const string PASSWORD = "Password";
            public string Password { get; private set; }

            private const string FORM_POSITION = "FormPosition";
            /// <summary>
            /// Keeps the setting object itself rather than its string value, unlike the other three
            /// properties.
            /// </summary>
            public ISetting FormPosition { get; private set; }

            public void Load(ISettings action_settings)
            {
                // The Uri(string) constructor requires an absolute URI, so a relative, empty or
                // malformed value throws here and the remaining properties stay unset.
                ServiceUrl = new Uri(action_settings[SERVICE_URL].Value);
                Username = action_settings[USER_NAME].Value;
                Password = action_settings[PASSWORD].Value;
                // Read last; the credentials above are copied as raw text, with placeholders still
                // unresolved.
                FormPosition = action_settings[FORM_POSITION];
            }

            public static bool SettingDefinitions(IContext context, ISettings setting_definitions)
            {
                setting_definitions.AddTextSetting(
                    setting_id: SERVICE_URL,
                    display_name: "Service URL",
                    description: "Service URL for DocuShare Server",
                    validations: ConnectorTextBoxValidations.None,
                    placeholder: "",
                    tooltip_title: "",
                    tooltip_message: "");

                setting_definitions.AddTextSetting(
                    setting_id: USER_NAME,
                    display_name: USER_NAME,
                    description: "Username for DocuShare Server",
                    validations: ConnectorTextBoxValidations.None,
                    placeholder: "",
                    tooltip_title: "",
                    tooltip_message: "");

                setting_definitions.AddPasswordSetting(
                    setting_id: PASSWORD,
                    display_name: PASSWORD,
                    description: "Password for DocuShare Server",
                    placeholder: "",
                    tooltip_title: "",
                    tooltip_message: "");

                // Used to store the position of the Authorisation form
                setting_definitions.AddTextSetting(
                   setting_id: FORM_POSITION,
                   display_name: "Authorisation Form Position",
                   description: "Stores the Authorisation Form size and position",
                   validations: ConnectorTextBoxValidations.None,
                   placeholder: "",
                   tooltip_title: "",
                   tooltip_message: "");

                // Hidden after creation so the stored position stays in the settings without
                // appearing to users.
                setting_definitions[FORM_POSITION].Visible = false;

                // Always true; a failure inside the Add calls would surface as an exception
                // instead.
                return true;
            }
        }
    }
}

using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.Connectors.VelviNix.Ecm.Settings
{
    /// <summary>
    /// What the ECM Settings form keeps in the connection settings: its position (a hidden setting).
    /// </summary>
    public class EcmSettingsFormSettings
    {
        private const string FORM_POSITION = "EcmSettingsFormPosition";

        public EcmSettingsFormSettings(ISettings action_settings)
        {
            FormPosition = action_settings[FORM_POSITION];
        }

        /// <summary>Null where the connector did not define it.</summary>
        public ISetting FormPosition { get; }

        public static bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            setting_definitions.AddTextSetting(FORM_POSITION, "");
            setting_definitions[FORM_POSITION].Visible = false;
            return true;
        }
    }
}

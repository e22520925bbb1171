using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Extensions;

namespace PriraTor.Connectors.iManageWork.Client.Actions;

/// <summary>
/// The settings of the metadata search browses: auto search, the result limit and the kept window position.
/// </summary>
internal static class BrowseMetadataSettingsManager
{
    private const string AUTO_SEARCH = "AutoSearch";
    private const string FORM_POSITION = "FormPosition";
    private const string MAX_RESULTS = "MaxResults";

    public static bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
    {
        kfi_field_settings.AddCheckBoxSetting(AUTO_SEARCH, "Auto Search", "Check this option to automatically run a search when this field is browsed", "true", "false", false);
        kfi_field_settings.AddTextSetting(MAX_RESULTS, "Max Results", "Specify the maximum number of results that search can return", ConnectorTextBoxValidations.Numeric | ConnectorTextBoxValidations.WholeNumber, "200");
        kfi_field_settings.AddTextSetting(FORM_POSITION, "Form Position").Visible = false;
        return true;
    }

    public static BrowseMetadataSettings LoadSettings(IContext context, ISettings kfi_field_settings)
    {
        return new BrowseMetadataSettings
        {
            AutoSearch = kfi_field_settings[AUTO_SEARCH].Checked,
            FormPosition = kfi_field_settings[FORM_POSITION],
            MaxResults = kfi_field_settings[MAX_RESULTS].ValueAsInt32(200)
        };
    }
}

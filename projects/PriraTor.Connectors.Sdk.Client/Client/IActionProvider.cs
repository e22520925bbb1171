namespace PriraTor.Connectors.Sdk.Client;

/// <summary>Base of every client action: defines the action's settings.</summary>
public interface IActionProvider
{
    bool SettingDefinitions(IContext context, ISettings setting_definitions);
}

namespace PriraTor.Connectors.Sdk.Service;

/// <summary>Base of every service action interface.</summary>
public interface IActionProvider
{
    /// <summary>Defines the action's own settings in settings.</summary>
    bool SettingDefinitions(IContext context, ISettings settings);
}

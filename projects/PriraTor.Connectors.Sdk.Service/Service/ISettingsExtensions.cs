namespace PriraTor.Connectors.Sdk.Service;

/// <summary>Older spellings of ISettings members.</summary>
public static class ISettingsExtensions
{
    public static bool ContainsKey(this ISettings settings, string id) => settings.Contains(id);
}

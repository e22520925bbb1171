/*
 * Turns submitted SettingValue entries into updated ConnectionSetting records and attaches
 * validation results. Each step builds new records with `with` and leaves the input records
 * unchanged.
 */
namespace PriraTor.Server.Web.ConnectionProfiles;

using PriraTor.Server.Api.Contracts.Models;

internal static class ConnectionSettingExtensions
{
    public static ConnectionSetting ApplySettingValue(
        this ConnectionSetting connection_setting, 
        SettingValue setting_value)
    {
        string? new_value = null;

        if (connection_setting.SettingEditor == SettingEditors.CheckBox)
        {
            // Checkbox input is mapped rather than stored: "true" in any letter case, for example
            // "TRUE", stores CheckedValue, and any other text or null stores UncheckedValue.
            new_value = String.Equals(setting_value.Value, "true", StringComparison.CurrentCultureIgnoreCase) 
                ? connection_setting.CheckedValue
                : connection_setting.UncheckedValue;
        }
        else
        {
            new_value = setting_value.Value;
        }
        
        // A null value from a non-checkbox setting is stored as an empty string.
        return connection_setting with { Value = new_value ?? String.Empty };
    }
    
    public static IList<ConnectionSetting> ApplySettingValues(
        this IList<ConnectionSetting> connection_settings,
        IList<SettingValue> setting_values)
    {
        // ToDictionary throws if two settings share an Id.
        var settings_by_id = connection_settings
            .ToDictionary(kvp => kvp.Id, kvp => kvp);

        foreach (var setting_value in setting_values)
        {
            // The indexer throws for an Id that has no matching setting; if the same Id is
            // submitted twice, the later value wins.
            var updated_setting = settings_by_id[setting_value.Id]
                .ApplySettingValue(setting_value);
            
            settings_by_id[setting_value.Id] = updated_setting;
        }

        return settings_by_id.Values.ToArray();
    }
    
    public static IList<ConnectionSetting> ValidateSettings(
        this IList<ConnectionSetting> connection_settings)
    {
        var validator = new ConnectionSettingValidator();

        return connection_settings
            .Select(setting =>
            {
                var (valid, error) = validator.Validate(setting);

                // The setting's ValidationError is overwritten with whatever error the validator
                // returns.
                return setting with
                {
                    ValidationError = error
                };
            })
            .ToList();
    }
}

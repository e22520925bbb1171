using PriraTor.IntegrationServices.Contracts.V1.Models;
using PriraTor.IntegrationServices.Contracts.V1.Models.Types;
using PriraTor.Interfaces;

namespace PriraTor.IntegrationServices.Converters;

/// <summary>
/// Converts a classic plugin's parameters to the settings callers see, and gives the parameters the values of the
/// caller's settings. A lookup parameter becomes a list and a password one a password; every other type is text.
/// </summary>
internal static class UserConfigurableParameterConverter
{
    public static Setting ToApiModel(UserConfigurableParameter input)
    {
        return new Setting
        {
            Id = input.ID,
            DisplayName = input.DisplayName,
            Tooltip = input.Tooltip,
            SettingEditor = input.ParameterType switch
            {
                ParameterType.Password => SettingEditors.Password,
                ParameterType.Lookup => SettingEditors.List,
                _ => SettingEditors.Text
            },
            TextBoxValidation = TextBoxValidations.None,
            LookupValues = input.LookupValues ?? [],
            DefaultValue = input.DefaultValue,
            Value = input.Value
        };
    }

    /// <summary>
    /// Each parameter takes the value of the setting with its id (ignoring case), or else its default value.
    /// </summary>
    public static UserConfigurableParameter[] WithValues(UserConfigurableParameter[] parameters, IEnumerable<Setting> settings)
    {
        return parameters.Select(parameter =>
        {
            var setting = settings?.FirstOrDefault(item => string.Equals(item.Id, parameter.ID, StringComparison.CurrentCultureIgnoreCase));
            parameter.Value = setting == null ? parameter.DefaultValue : setting.Value;
            return parameter;
        }).ToArray();
    }
}

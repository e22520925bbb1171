using PriraTor.Connectors.Sdk.Extensions;

namespace PriraTor.Connectors.Sdk.Service;

/// <summary>Older spellings of the setting value helpers of PriraTor.Connectors.Sdk.Extensions.</summary>
public static class ISettingExtensions
{
    public static int GetValueAsInteger(this ISetting setting, int default_value) => setting.ValueAsInt32(default_value);
}

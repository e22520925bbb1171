namespace PriraTor.Connectors.Sdk.Core;

/// <summary>The value of a setting, client or service; what the Sdk.Extensions setting helpers read.</summary>
public interface ISettingValue
{
    string Value { get; }
}

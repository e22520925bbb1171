using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.Sdk.Service;

/// <summary>One connection or action setting; the host implements it.</summary>
public interface ISetting : ISettingValue
{
    string Id { get; }

    new string Value { get; set; }

    string DefaultValue { get; set; }

    /// <summary>True when Value is the checked value of a check box setting.</summary>
    bool Checked { get; }
}

namespace PriraTor.Connectors.Sdk.Client;

/// <summary>One connection or action setting.</summary>
public interface ISetting : ISettingBase
{
    string DisplayName { get; }

    new string Value { get; set; }

    /// <summary>True when the value is the checked value; setting it stores the checked or unchecked value.</summary>
    new bool Checked { get; set; }

    bool Visible { get; set; }

    bool Enabled { get; set; }
}

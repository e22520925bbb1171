using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.Sdk.Client;

/// <summary>What every setting offers to read (Value comes from ISettingValue, which the Sdk.Extensions helpers read).</summary>
public interface ISettingBase : ISettingValue
{
    string Id { get; }

    bool Checked { get; }
}

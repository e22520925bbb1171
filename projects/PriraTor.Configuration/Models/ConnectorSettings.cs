using PriraTor.Collections;

namespace PriraTor.Configuration.Models;

/// <summary>
/// Connector setting values keyed "connector.category.name".
/// </summary>
public class ConnectorSettings : InvariantCaseInsensitiveDictionary<string>
{
    public ConnectorSettings()
    {
    }

    public ConnectorSettings(IDictionary<string, string> items)
        : base(items)
    {
    }

    public ConnectorSettings Clone() => new(this);

    /// <summary>Stores value under name when it differs from default_value (null counts as empty), and otherwise removes name.</summary>
    public void SetValue(string name, string default_value, string value)
    {
        if ((value ?? string.Empty) != (default_value ?? string.Empty))
            this[name] = value ?? string.Empty;
        else
            Remove(name);
    }
}

namespace PriraTor.Connectors.Sdk.Client;

/// <summary>A connector's values kept on this machine.</summary>
public interface ILocalSettingsStore
{
    string Get(string key);

    void Set(string key, string value);
}

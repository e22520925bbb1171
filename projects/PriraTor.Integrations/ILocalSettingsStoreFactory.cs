/*
 * Creates a local settings store for a connector ID; LocalSettingService calls it on every
 * request.
 */
using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.Integrations;

public interface ILocalSettingsStoreFactory
{
    ILocalSettingsStore Create(string connector_id);
}

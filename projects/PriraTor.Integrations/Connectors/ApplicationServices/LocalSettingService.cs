/*
 * Reads and writes local settings for the one connector ID given at construction. Every call
 * creates a fresh store from the factory and passes the request's key, and value for Set, straight
 * through. Exceptions from creating or using the store come back inside the Result instead of
 * propagating.
 */
using PriraTor.ConnectorHost.Shared.ApplicationServices;
using PriraTor.ConnectorHost.Shared.ApplicationServices.Contracts;

namespace PriraTor.Integrations.Connectors.ApplicationServices;

public sealed class LocalSettingService : ILocalSettingService
{
    private readonly ILocalSettingsStoreFactory _factory;
    private readonly string _connectorId;

    public LocalSettingService(
        ILocalSettingsStoreFactory factory,
        string connector_id)
    {
        _factory = factory;
        _connectorId = connector_id;
    }

    public Result<string> Get(GetLocalSettingRequest request)
    {
        try
        {
            var store = _factory.Create(_connectorId);
            return store.Get(request.Key);
        }
        catch (Exception ex)
        {
            return ex;
        }
    }

    public Result<bool> Set(SetLocalSettingRequest request)
    {
        try
        {
            var store = _factory.Create(_connectorId);
            store.Set(request.Key, request.Value);
            // True is reported only after store.Set returns without throwing.
            return true;
        }
        catch (Exception ex)
        {
            return ex;
        }
    }
}

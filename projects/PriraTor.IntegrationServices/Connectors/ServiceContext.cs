/*
 * Gives a connector its logger and access to services from the host's dependency injection
 * container. GetService uses GetRequiredService, so asking for a type that is not registered
 * throws InvalidOperationException instead of returning null.
 */
using PriraTor.Connectors.Manifest;
using PriraTor.Connectors.Sdk.Service;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace PriraTor.IntegrationServices.Connectors;

internal class ServiceContext : IContext
{
    private readonly IServiceProvider _serviceProvider;

    public ServiceContext(string connector_id, ConnectorLogger connector_logger, IServiceProvider service_provider)
    {
        Logger = connector_logger;
        _serviceProvider = service_provider;
    }

    public ILogger Logger 
    {
        get; 
    }

    public T GetService<T>()
    {
        return _serviceProvider.GetRequiredService<T>();
    }
}

using PriraTor.ConnectorHost.Shared.ConnectorHostServices;

namespace PriraTor.Integrations.Connectors.Client.Grpc;

/// <summary>
/// A factory for creating a <see cref="ActionProviderClientHandler{TActionProviderService}"/>.
/// </summary>
internal sealed class ActionProviderClientHandlerFactory
{
    private readonly ConnectorHostService _serviceFactory;
    private readonly RequestScopeFactory _requestScopeFactory;

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="service_factory">The service factory.</param>
    /// <param name="request_scope_factory">The request scope factory.</param>
    public ActionProviderClientHandlerFactory(ConnectorHostService service_factory, RequestScopeFactory request_scope_factory)
    {
        _serviceFactory = service_factory;
        _requestScopeFactory = request_scope_factory;
    }

    /// <summary>
    /// Creates a new action provider client handler.
    /// </summary>
    /// <typeparam name="TActionProviderService">The service type.</typeparam>
    /// <param name="identity">The action provider identity.</param>
    /// <returns>A new action provider client handle instance.</returns>
    public ActionProviderClientHandler<TActionProviderService> Create<TActionProviderService>(ActionProviderIdentity identity) where TActionProviderService : class, IActionProviderService
    {
        // Every call builds a fresh handler that shares this factory's service factory and scope
        // factory. Handlers are not cached by identity.
        return new ActionProviderClientHandler<TActionProviderService>(identity, _serviceFactory, _requestScopeFactory);
    }
}

using PriraTor.Connectors.Manifest.Client;
using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.Integrations.Connectors.Client.Grpc;

/// <summary>
/// A factory for creating action provider client instances.
/// </summary>
internal sealed class ActionProviderClientFactory
{
    private readonly string _connectorId;
    private readonly ActionProviderClientHandlerFactory _clientHandlerFactory;

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="connector_id">The connector identifier.</param>
    /// <param name="client_handler_factory">The client handler factory.</param>
    public ActionProviderClientFactory(string connector_id, ActionProviderClientHandlerFactory client_handler_factory)
    {
        _connectorId = connector_id;
        _clientHandlerFactory = client_handler_factory;
    }

    /// <summary>
    /// Creates an action provider client instance.
    /// </summary>
    /// <typeparam name="TClient">The client type.</typeparam>
    /// <param name="action_info">The client action information.</param>
    /// <returns>A client instance for the specified action.</returns>
    public TClient Create<TClient>(ClientActionInfo action_info) where TClient : IActionProvider
    {
        // Every client built by this factory shares the connector id given at construction. Only
        // the action id varies per call.
        var identity = new ActionProviderIdentity(action_info.Id, _connectorId);

#pragma warning disable IDE0066
        var provider = action_info.ActionType switch
        {
            ClientActionTypes.JobImportDocument => (IActionProvider)new JobImportDocumentClient(identity, _clientHandlerFactory),
            ClientActionTypes.JobOutputDocument => new JobOutputDocumentClient(identity, _clientHandlerFactory),
            ClientActionTypes.KfiBrowse => new KfiBrowseClient(identity, _clientHandlerFactory),
            ClientActionTypes.UploadDocument => new UploadDocumentClient(identity, _clientHandlerFactory),
            _ => throw new NotSupportedException($"Client action type {action_info.ActionType} is not supported for gRPC hosted connector. ConnectorId={_connectorId}"),
        };
#pragma warning restore IDE0066

        // This is an unchecked downcast. Asking for a TClient that the chosen client does not
        // implement throws InvalidCastException.
        return (TClient)provider;
    }
}

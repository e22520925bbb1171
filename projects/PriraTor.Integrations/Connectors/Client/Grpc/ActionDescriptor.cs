/*
 * Describes one action of a gRPC-hosted connector. The id, name, description and type are read
 * straight from the ClientActionInfo it was built with. The action type is turned into the SDK
 * interface that callers should ask for. Building the working client is handed to the shared
 * ActionProviderClientFactory, which receives the same action info.
 */
using PriraTor.Connectors.Manifest.Client;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using System.Diagnostics;

namespace PriraTor.Integrations.Connectors.Client.Grpc;

/// <summary>
/// The descriptor for an action hosted over a gRPC connector.
/// </summary>
internal sealed class ActionDescriptor : IActionDescriptor
{
    /// <summary>
    /// Kept whole because every property reads through it and CreateInstance passes it unchanged to
    /// the factory.
    /// </summary>
    private readonly ClientActionInfo _actionInfo;
    private readonly ActionProviderClientFactory _clientFactory;

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="action_info">The client action information.</param>
    /// <param name="client_factory">The action provider client factory.</param>
    /// <exception cref="UnreachableException">Thrown when the action type is unknown.</exception>
    public ActionDescriptor(ClientActionInfo action_info, ActionProviderClientFactory client_factory)
    {
        _actionInfo = action_info;
        _clientFactory = client_factory;

        // Resolved once here, so an action type outside the ten listed throws UnreachableException
        // when the descriptor is built rather than when it is used. For example, KfiBrowse yields
        // IAsyncKfiBrowse and UploadDocument yields IAsyncUploadDocument.
        InterfaceType = action_info.ActionType switch
        {
            ClientActionTypes.JobImportDocument => typeof(IJobImportDocument),
            ClientActionTypes.JobImportDocuments => typeof(IJobImportDocuments),
            ClientActionTypes.JobOutputDocument => typeof(IJobOutputDocument),
            ClientActionTypes.KfiBrowse => typeof(IAsyncKfiBrowse),
            ClientActionTypes.Validation => typeof(IValidation),
            ClientActionTypes.RoutingImportDocuments => typeof(IRoutingImportDocuments),
            ClientActionTypes.RoutingOutputDocument => typeof(IRoutingOutputDocument),
            ClientActionTypes.TableQuery => typeof(ITableQuery),
            ClientActionTypes.UploadDocument => typeof(IAsyncUploadDocument),
            ClientActionTypes.DataSourceLookup => typeof(IDataSourceLookup),
            _ => throw new UnreachableException(),
        };
    }

    /// <inheritdoc />
    T IActionDescriptor.CreateInstance<T>() => _clientFactory.Create<T>(_actionInfo);

    /// <inheritdoc />
    public string Id => _actionInfo.Id;

    /// <inheritdoc />
    public string Name => _actionInfo.DisplayName;

    /// <inheritdoc />
    public string Description => _actionInfo.Description;

    /// <inheritdoc />
    public ClientActionTypes ActionType => _actionInfo.ActionType;

    /// <inheritdoc />
    public Type InterfaceType { get; }
}

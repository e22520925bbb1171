/*
 * Client-side proxy for a job output action in the connector host: it sends the settings and
 * document path over gRPC through a handler bound to this action's identity, copies user error
 * messages and document references from the response into the caller's objects, and returns the
 * mapped action result.
 */
using System.Linq;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;
using PriraTor.Connectors.Sdk.Core;
using ActionResult = PriraTor.Connectors.Sdk.Client.ActionResult;

namespace PriraTor.Integrations.Connectors.Client.Grpc;

internal sealed class JobOutputDocumentClient : IJobOutputDocument
{
    private readonly ActionProviderIdentity _identity;
    private readonly ActionProviderClientHandler<IJobOutputDocumentService> _clientHandler;
    private readonly ConnectorSettingMapper _settingMapper = new();

    public JobOutputDocumentClient(ActionProviderIdentity identity, ActionProviderClientHandlerFactory client_handler_factory)
    {
        _identity = identity;
        _clientHandler = client_handler_factory.Create<IJobOutputDocumentService>(identity);
    }

    public bool SettingDefinitions(IContext context, ISettings setting_definitions)
    {
        // Setting definitions are delegated to the shared handler unchanged.
        return _clientHandler.SettingDefinitions(context, setting_definitions);
    }

    public ActionResult OutputDocument(
        IContext context,
        ISettings connection_settings,
        ISettings output_settings,
        string document_path,
        IDocumentReferenceCollection document_references,
        IDocumentInfo document_info)
    {
        // ExecuteRequest returns the lambda's single ActionResult directly, unlike the import
        // client's tuple.
        return _clientHandler.ExecuteRequest(context, (client, request_context) =>
        {
            var request = new JobOutputDocumentRequest
            {
                Context = request_context,
                ConnectorId = _identity.ConnectorId,
                ActionId = _identity.ActionId,
                ConnectionSettings = _settingMapper.MapToValue(connection_settings),
                OutputSettings = _settingMapper.MapToValue(output_settings),
                DocumentPath = document_path
            };

            var result = client.OutputDocument(request);
            // Throws on a failed transport result before any error messages or references are
            // copied.
            result.ThrowIfFailed();

            // A null message list leaves the context untouched.
            if (result.Value.UserErrorMessages != null)
            {
                context.AppendUserErrorMessages(result.Value.UserErrorMessages);
            }

            // Update the document references from the response.
            DocumentReferenceMapper.MapTo(result.Value.DocumentReferences ?? [], document_references);

            // The host's result is converted to the SDK ActionResult type returned to the caller.
            return ActionResultMapper.Map(result.Value.ActionResult);
        });
    }
}

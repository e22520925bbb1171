/*
 * Client-side proxy for a job import action that runs in the connector host. Each call maps the
 * settings and file lists into a gRPC request and sends it through a handler bound to this
 * action's identity. It then copies user error messages and document references back into the
 * caller's objects and returns the mapped action result and document path.
 */
using System.Collections.Generic;
using System.Linq;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;
using PriraTor.Connectors.Sdk.Core;
using ActionResult = PriraTor.Connectors.Sdk.Client.ActionResult;

namespace PriraTor.Integrations.Connectors.Client.Grpc;

internal sealed class JobImportDocumentClient : IJobImportDocument
{
    private readonly ActionProviderIdentity _identity;
    private readonly ActionProviderClientHandler<IJobImportDocumentService> _clientHandler;
    private readonly ConnectorSettingMapper _settingMapper = new();

    public JobImportDocumentClient(ActionProviderIdentity identity, ActionProviderClientHandlerFactory client_handler_factory)
    {
        _identity = identity;
        // The handler is bound to this connector and action Id pair for the client's whole
        // lifetime.
        _clientHandler = client_handler_factory.Create<IJobImportDocumentService>(identity);
    }

    public bool SettingDefinitions(IContext context, ISettings setting_definitions)
    {
        return _clientHandler.SettingDefinitions(context, setting_definitions);
    }

    public ActionResult ImportDocument(
        IContext context,
        ISettings connection_settings,
        ISettings import_document_settings,
        IEnumerable<string> files_to_import,
        IEnumerable<string> files_to_delete,
        string target_folder,
        out string returned_document_path,
        IDocumentReferenceCollection document_references)
    {
        // The lambda returns a tuple, so the handler hands back both the mapped action result and
        // the raw document path.
        var (action_result, out_returned_document_path) = _clientHandler.ExecuteRequest(context, (client, request_context) =>
        {
            var request = new JobImportDocumentRequest
            {
                Context = request_context,
                ConnectorId = _identity.ConnectorId,
                ActionId = _identity.ActionId,
                ConnectionSettings = _settingMapper.MapToValue(connection_settings),
                ImportSettings = _settingMapper.MapToValue(import_document_settings),
                FilesToImport = files_to_import.ToArray(),
                FilesToDelete = files_to_delete.ToArray(),
                TargetFolder = target_folder
            };

            var result = client.ImportDocument(request);
            // A failed transport result throws from inside the lambda, before any messages or
            // references are copied.
            result.ThrowIfFailed();

            // Messages are appended to the caller's context only when the host sent a list.
            if (result.Value.UserErrorMessages != null)
            {
                context.AppendUserErrorMessages(result.Value.UserErrorMessages);
            }

            // Update the document references from the response.
            DocumentReferenceMapper.MapTo(result.Value.DocumentReferences ?? [], document_references);

            return (ActionResultMapper.Map(result.Value.ActionResult), result.Value.DocumentPath);
        });

        // A null path from the host becomes an empty string, so the out parameter is never null.
        returned_document_path = out_returned_document_path ?? string.Empty;
        return action_result;
    }
}

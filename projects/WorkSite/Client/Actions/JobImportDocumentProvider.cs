/*
 * Imports a document by letting the user pick one through the connection's open dialog, starting
 * at the given target folder. On success, the returned path goes out through
 * returned_document_path and the document id is recorded as a DOCID document reference; cancel and
 * error are passed back as the matching ActionResult.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.WorkSite.Library;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;

namespace PriraTor.Connectors.WorkSite.Client.Actions
{
    class JobImportDocumentProvider : IJobImportDocument
    {
        private readonly Connector _connector;

        public JobImportDocumentProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// No import settings are registered; the method only reports success.
        /// </summary>
        bool IActionProvider.SettingDefinitions(IContext context, ISettings import_document_settings)
        {
            return true;
        }

        ActionResult IJobImportDocument.ImportDocument(IContext context, ISettings connection_settings, ISettings import_document_settings, IEnumerable<string> files_to_import, IEnumerable<string> files_to_delete, string target_folder, out string returned_document_path, IDocumentReferenceCollection document_references)
        {
            // Assigned first so that the connection-failure and exception paths return the out
            // parameter as null.
            returned_document_path = null;

            try
            {
                if (!_connector.CreateConnection(context, connection_settings, out var connection))
                {
                    return ActionResult.Error;
                }

                // The owner window handle is converted to a 32-bit integer, which is the form this
                // library call takes.
                var result = connection.OpenFileUsingDialog(context.OwnerWindowHandle.ToInt32(), target_folder, out returned_document_path, out var document_id, out var user_message);

                context.Logger.LogInformation($"OpenFileUsingDialog returned code: {result}");
                switch (result)
                {
                    case ActionResults.Success:
                        context.Logger.LogDebug($"Adding document reference: DocumentId={document_id}");
                        // The same document id fills all three value slots of the DOCID reference.
                        document_references.Add("DOCID", "Document ID", document_id, document_id, document_id, DocumentReferenceTypes.ClassId);
                        return ActionResult.Success;

                    case ActionResults.Cancelled:
                        return ActionResult.Cancelled;

                    // Every result other than success or cancel shows the library's message to the
                    // user and returns Error.
                    default:
                        context.LogUserErrorMessage(user_message);
                        return ActionResult.Error;
                }
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, $"{ex}");
                context.LogUserErrorMessage($"ImportDocument Ex: {ex.Message}");
                return ActionResult.Error;
            }
        }
    }
}

/*
 * Runs the import action: it gets or creates an eDocs client from the connection settings and asks
 * it to open a file for the target folder. On success it records the returned document number and
 * name as document references, and it maps the client result onto an ActionResult. Any exception
 * is logged, shown to the user and reported as Error.
 */
using System;
using System.Collections.Generic;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.AlraVia.eDocs.Legacy.Client.Actions
{
    [ActionDescriptor("ImportDocument", "Import Document", Description = "Import a document for processing.")]
    class JobImportDocumentProvider : IJobImportDocument
    {
        readonly IClientConnector _connector;

        public JobImportDocumentProvider(IClientConnector connector)
        {
            _connector = connector ?? throw new ArgumentNullException(nameof(connector));
        }

        /// <summary>
        /// The import action defines no settings of its own and always reports success.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            return true;
        }

        public ActionResult ImportDocument(IContext context, ISettings connection_settings, ISettings import_document_settings,
            IEnumerable<string> files_to_import, IEnumerable<string> files_to_delete, string target_folder, out string returned_document_path,
            IDocumentReferenceCollection document_references)
        {
            // The out parameter must be assigned before every return, including the early client
            // failure and the exception path, so it stays null unless OpenFile sets it.
            returned_document_path = null;
            try
            {
                if (!_connector.GetOrCreateClient(context, connection_settings, out var client)) return ActionResult.Error;
                context.LogDebugMessage(LogLevel.Misc, "Import folder path = {0}", target_folder);
                switch (client.OpenFile(target_folder, out returned_document_path, out string document_number, out string document_name))
                {
                    case EdocsResult.Success:
                        context.LogDebugMessage(LogLevel.Misc, "Returned document path = '{0}'", returned_document_path);
                        // The DOCNUMBER reference is tagged DocumentAndVersionLink, and the output
                        // action looks for exactly that type in previous references before reading
                        // DOCNUMBER and DOCNAME to offer saving a new version.
                        document_references.Add("DOCNUMBER", "Document Number", document_number, document_number, document_number, DocumentReferenceTypes.DocumentAndVersionLink);
                        document_references.Add("DOCNAME", "Document Name", document_name, document_name, document_name);
                        return ActionResult.Success;
                    case EdocsResult.Cancelled:
                        context.LogDebugMessage(LogLevel.Misc, "User cancelled");
                        return ActionResult.Cancel;
                    // Any other client result maps to Error without a log entry here.
                    default:
                        return ActionResult.Error;
                }
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex, false);
                context.LogUserErrorMessage("Import Document Error = " + ex.Message);
                return ActionResult.Error;
            }
        }
    }
}

/*
 * Imports a document the user picks from eDocs. After getting a client from the connector, it
 * opens the eDocs file-open flow at the target folder. On success, it returns the document's path
 * and records the document's number and name as references. Cancellation and errors map to
 * ActionResult values, and exceptions are logged and reported as Failure.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;

namespace PriraTor.Connectors.AlraVia.eDocs.Legacy.Client.Actions
{
  /// <summary>
  /// Provides the eDocs Import action.
  /// </summary>
  class JobImportDocumentProvider : IJobImportDocument
  {
    private readonly IClientConnector _connector;

    public JobImportDocumentProvider( IClientConnector connector )
    {
      _connector = connector ?? throw new ArgumentNullException( nameof( connector ) );
    }

    public bool SettingDefinitions( IContext context, ISettings setting_definitions )
    {
      return true;
    }

    public ActionResult ImportDocument( IContext context, ISettings connection_settings, ISettings import_document_settings, IEnumerable<string> files_to_import, IEnumerable<string> files_to_delete, string target_folder, out string returned_document_path, IDocumentReferenceCollection document_references )
    {
      // The out parameter must be set before any return; it stays null when no client is obtained
      // or when an exception is thrown before OpenFile assigns it.
      returned_document_path = null;

      try
      {
        if ( !_connector.GetOrCreateClient( context, connection_settings, out var client ) )
        {
          return ActionResult.Failure;
        }

        // Logging the folder before the open call leaves a record of it even when OpenFile fails
        // or throws.
        context.Logger.LogInformation( "Import folder path = {0}", target_folder );

        EdocsResult result = client.OpenFile( target_folder, out returned_document_path, out var doc_id, out var doc_name );
        switch (result)
        {
          case EdocsResult.Success:
            context.Logger.LogInformation( "Returned document path = '{0}'", returned_document_path );

            // The document id fills all three value slots and is tagged NumericAlphaNumeric, so
            // the reference accepts both digit and mixed identifiers.
            document_references.Add(
              "DOCNUMBER",
              "Document Number",
              doc_id,
              doc_id,
              doc_id,
              DocumentReferenceTypes.NumericAlphaNumeric );

            // The name reference repeats doc_name in every value slot and, unlike DOCNUMBER, is
            // added without a reference type.
            document_references.Add(
              "DOCNAME",
              "Document Name",
              doc_name,
              doc_name,
              doc_name );

            return ActionResult.Success;

          case EdocsResult.Cancelled:
            context.Logger.LogInformation( "User cancelled" );
            return ActionResult.Cancelled;

          // Error and any unlisted result give Failure, while returned_document_path keeps
          // whatever OpenFile assigned.
          case EdocsResult.Error:
          default:
            return ActionResult.Failure;
        }
      }
      catch ( Exception ex )
      {
        // The full exception goes to the log as a warning, while the user sees only its message
        // prefixed for context.
        context.Logger.LogWarning( ex, ex.ToString() );
        context.LogUserErrorMessage( "Import Document Error = " + ex.Message );
        return ActionResult.Failure;
      }
    }
  }
}

/*
 * Lets a user pick an eDocs folder for a tree-browse field. It declares one checkbox setting and
 * reports the field as a tree browse that carries no hidden data. When the user browses, it gets a
 * client from the connector and opens the folder lookup; the checkbox, read back under the same
 * key, decides whether documents appear in that lookup. Only the chosen folder's name is written
 * to the display values, and any exception is logged, shown to the user and returned as Failure.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;

namespace PriraTor.Connectors.AlraVia.eDocs.Legacy.Client.Actions
{
  /// <summary>
  /// Provides the eDocs Folder Browse action
  /// </summary>
  class FolderBrowseProvider : IKfiBrowse
  {
    /// <summary>
    /// Key shared by SettingDefinitions and ShowBrowseDialog; changing it in only one place makes
    /// the indexer look up a setting that was never declared.
    /// </summary>
    private const string DISPLAY_DOCUMENTS = "DisplayDocuments";
    private readonly IClientConnector _connector;

    /// <summary>
    /// Creates a new instance of the action provider.
    /// </summary>
    /// <param name="connector">Connector interface.</param>
    public FolderBrowseProvider( IClientConnector connector )
    {
      _connector = connector ?? throw new ArgumentNullException( nameof( connector ) );
    }

    public bool SettingDefinitions( IContext context, ISettings setting_definitions )
    {
      // Declares the checkbox that ShowBrowseDialog later reads through DISPLAY_DOCUMENTS to
      // choose whether the lookup shows documents.
      setting_definitions.AddCheckBoxSetting( DISPLAY_DOCUMENTS,
                                              "Display Documents",
                                              "Display documents in folder browser.",
                                              "Yes",
                                              "No",
                                              false,
                                              string.Empty,
                                              "" );
      return true;
    }


    public ActionResult GetKfiFieldType( IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type )
    {
      field_type = KfiFieldTypes.TreeBrowse;
      return ActionResult.Success;
    }

    public ActionResult FieldReturnsHiddenData( IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data )
    {
      returns_hidden_data = false;
      return ActionResult.Success;
    }

    public ActionResult GetFieldValues( IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values )
    {
      throw new NotSupportedException();
    }

    public ActionResult ShowBrowseDialog( IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values )
    {
      try
      {
        // If no client can be obtained, Failure is returned before display_values is touched.
        if ( !_connector.GetOrCreateClient( context, connection_settings, out var client ) )
        {
          return ActionResult.Failure;
        }

        bool display_docs = kfi_field_settings[DISPLAY_DOCUMENTS].Checked;

        string location_id = "";
        // location_name is passed by ref, so the lookup receives this empty string as its starting
        // value.
        string location_name = "";
        switch (client.ShowFolderLookup( display_docs, out location_id, ref location_name ))
        {
          case EdocsResult.Success:
            // Clearing first leaves exactly one entry, the selected folder name, replacing any
            // value the field already held.
            display_values.Clear();
            display_values.Add( location_name );
            return ActionResult.Success;

          case EdocsResult.Cancelled:
            return ActionResult.Cancelled;

          // Error and any result not listed here both map to Failure, and display_values is left
          // unchanged.
          case EdocsResult.Error:
          default:
            return ActionResult.Failure;
        }
      }
      catch ( Exception ex )
      {
        // Failures in client creation, the settings lookup or the dialog are logged in full as a
        // warning, while the user sees only the exception message.
        context.Logger.LogWarning( ex, ex.ToString() );
        context.LogUserErrorMessage( "Browse Folders Error = " + ex.Message );
        return ActionResult.Failure;
      }
    }
  }
}

/*
 * Runs an import-document action: it loads the action's settings, connects a client and shows a
 * single-select document search form. The form is seeded with the search rows saved on the last
 * successful pick. When the user picks a document, the new search rows are saved and the document
 * is downloaded into the target folder. Its id and set id then fill the document references, and
 * the local file path is returned. Each path ends in Success, Failed or Cancelled, and any
 * exception is logged and reported as Failed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.VelviNix.Ecm.Common;
using PriraTor.Connectors.VelviNix.Ecm.Library;
using PriraTor.Connectors.VelviNix.Ecm.Library.Models;
using PriraTor.Connectors.VelviNix.Ecm.Settings;
using PriraTor.Connectors.VelviNix.Ecm.UI.Forms;
using PriraTor.Connectors.VelviNix.Ecm.UI.Models;

namespace PriraTor.Connectors.VelviNix.Ecm.Client.Actions
{
    [ActionDescriptor("ImportDocument", "Import Document", Description = "Import a document.")]
    internal class JobImportDocumentProvider : IJobImportDocument
    {
        private readonly IClientConnector _connector;
        private static readonly string[] IMPORT_FILE_TYPES = { "bmp", "gif", "jpg", "jp2", "tif", "tiff", "pdf", "png" };

        public JobImportDocumentProvider(IClientConnector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Registers the Return ID list setting and three hidden text settings on the action's
        /// settings, and always reports success.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings import_document_settings)
        {
            return Settings.AddSettingDefinitions(import_document_settings);
        }

        public ActionResult ImportDocument(IContext context, ISettings connection_settings, ISettings import_document_settings,
            IEnumerable<string> files_to_import, IEnumerable<string> files_to_delete, string target_folder, out string returned_document_path,
            IDocumentReferenceCollection document_references)
        {
            // Set before the try so that every Failed or Cancelled exit, including the catch,
            // leaves the out value null; only a successful download replaces it.
            returned_document_path = null;

            try
            {
                // Create the client
                IEcmClient client;
                var settings = new Settings();
                // Loading runs before the form is built because the saved search rows are handed
                // to the form below; the context is passed as the logger for deserialising those
                // rows.
                settings.Load(context, import_document_settings);

                // No form is shown if the client cannot be created.
                if (!_connector.CreateClient(context, connection_settings, out client))
                    return ActionResult.Failed;

                // Show the search form
                using (var frm = new SearchIndexes_Form(client, context))
                {
                    // Disallow multi-select and hide the combo
                    var form_profile = Utilities.GetDocumentSearchFormProfile(client);
                    // Only the first selected row is read further down, so multi-select is
                    // switched off to keep the choice unambiguous.
                    frm.AllowMultiSelect = false;
                    frm.DisableViewCombo = true;
                    frm.DisableAddNewIndex = true;
                    frm.DefaultViewName = client.DocumentViewName;

                    // The null-conditional keeps a missing saved search as null, and ToList gives
                    // the form its own list rather than the settings' list.
                    frm.SavedSearchRows = settings.LastDocumentSearchRows?.ToList();

                    // A dialog result other than OK, or OK with nothing selected, skips this block
                    // and falls through to the Cancelled return.
                    if (frm.ShowDialog(null, form_profile, false, context.OwnerWindow, null) == System.Windows.Forms.DialogResult.OK &&
                        frm.SelectedIndexes != null && frm.SelectedIndexes.Length > 0)
                    {
                        // Get the document
                        var doc_id_string = Utilities.GetIdFromDocumentIndexString(frm.SelectedIndexes[0]);
                        // The first selected row's index string is cut down to its id part, and
                        // the client converts that into a document id.
                        var doc_id = client.DocumentIdFromIndexString(doc_id_string).Value;

                        // Remember search parameters
                        settings.LastDocumentSearchRows = frm.SavedSearchRows?.ToList();
                        // The search rows are saved before the download, so they persist even when
                        // the download then fails.
                        settings.Save(context, import_document_settings);

                        // Download the document
                        context.LogDebugMessage(LogLevel.Debug, "Executing DownloadDocument");
                        var result = client.DownloadDocument(doc_id, target_folder);

                        if (result.Success)
                        {
                            // Create the return ID
                            context.LogDebugMessage(LogLevel.Debug, "Resolving document set id");
                            var set_id = client.GetDocumentSetID(doc_id);

                            context.LogDebugMessage(LogLevel.Debug, $"Updating document reference. DocID={doc_id}, DocSetID={set_id.Value}");
                            context.LogDebugMessage(LogLevel.Trace, $"Adding document reference: DocumentId={doc_id}");
                            // The reference type comes from the Return ID setting, which defaults
                            // to "Document Set". The document id and the set id are both passed as
                            // strings.
                            document_references.Populate(settings.ReturnDocumentReferenceType, doc_id.ToString(), set_id.Value.ToString());

                            // On success the download result's value is the path handed back to
                            // the caller.
                            returned_document_path = result.Value;

                            return ActionResult.Success;
                        }

                        // A failed download reports the client's error message to the user and
                        // returns Failed.
                        context.LogUserErrorMessage($"File download from ECM failed - {result.ErrorMessage}");

                        return ActionResult.Failed;
                    }
                }

                // Reached when the dialog was cancelled or closed without a selection.
                return ActionResult.Cancelled;
            }
            catch (Exception ex)
            {
                // The full exception goes to the log, while the user sees only its message.
                context.LogException(LogLevel.Error, ex);

                context.LogUserErrorMessage($"ImportDocument Ex: {ex.Message}");
                return ActionResult.Failed;
            }
        }

        /// <summary>
        /// Maps the action's stored settings to typed properties. The setting IDs below are shared
        /// by AddSettingDefinitions, Load and Save.
        /// </summary>
        private class Settings
        {
            // Setting IDs
            private const string RETURN_ID = "ReturnId";
            private const string FORM_POSITION = "FormPosition";
            private const string LAST_DOCUMENT_SEARCH_FIELD_NAMES = "LastDocumentSearchFieldNames";
            private const string LAST_DOCUMENT_SEARCH_FIELD_VALUES = "LastDocumentSearchFieldValues";

            public string ReturnDocumentReferenceType { get; set; }
            public ISetting FormPosition { get; set; }
            public List<SavedIndexSearchRow> LastDocumentSearchRows { get; set; }

            public static bool AddSettingDefinitions(ISettings action_settings)
            {
                // The choices come from DocumentReferenceTypeNames.All(), and "Document Set" is
                // preselected.
                action_settings.AddListSetting(RETURN_ID, "Return ID", "Specify the type of ID that should be used to populate the <<DOCID>> placeholder.",
                    ConnectorEditModes.UserSelect, "Document Set", DocumentReferenceTypeNames.All(), "", "");

                action_settings.AddTextSetting(FORM_POSITION, "", "", ConnectorTextBoxValidations.None, "", "", "");
                action_settings.AddTextSetting(LAST_DOCUMENT_SEARCH_FIELD_NAMES, "", "", ConnectorTextBoxValidations.None, "", "", "");
                action_settings.AddTextSetting(LAST_DOCUMENT_SEARCH_FIELD_VALUES, "", "", ConnectorTextBoxValidations.None, "", "", "");

                // These three settings hold state rather than user choices, so they are hidden
                // from the settings editor.
                action_settings[FORM_POSITION].Visible = false;
                action_settings[LAST_DOCUMENT_SEARCH_FIELD_NAMES].Visible = false;
                action_settings[LAST_DOCUMENT_SEARCH_FIELD_VALUES].Visible = false;

                return true;
            }

            public void Load(ILogger logger, ISettings action_settings)
            {
                ReturnDocumentReferenceType = action_settings[RETURN_ID].Value;
                FormPosition = action_settings[FORM_POSITION];
                // The saved search rows are stored as two parallel text settings, one for field
                // names and one for field values, and rebuilt here into a list.
                LastDocumentSearchRows = SavedIndexSearchRowSerialiser.Deserialise(logger, action_settings[LAST_DOCUMENT_SEARCH_FIELD_NAMES], action_settings[LAST_DOCUMENT_SEARCH_FIELD_VALUES]);
            }

            public void Save(ILogger logger, ISettings action_settings)
            {
                // Only the search rows are written back; the Return ID and form position settings
                // are never changed by this method.
                SavedIndexSearchRowSerialiser.Serialise(logger, LastDocumentSearchRows, action_settings[LAST_DOCUMENT_SEARCH_FIELD_NAMES], action_settings[LAST_DOCUMENT_SEARCH_FIELD_VALUES]);
            }
        }

    }
}

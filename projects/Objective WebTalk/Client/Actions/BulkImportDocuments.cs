/*
 * Runs a bulk document import against the connector's server and lets users edit the search that
 * drives it. ImportDocumentsAsync opens a session, reads and validates the action settings, and
 * expands placeholders in the stored search variables. It then hands the queries, the failed-id
 * store and a DocumentImportHandler to a BulkDocumentImporter. If the importer reports Complete,
 * it writes back only the variables marked for saving. SettingDefinitions registers the settings
 * and subscribes OnBrowseSetting, which opens an editor form over a live session and copies the
 * edited query and variables back into the settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.ObjectiveWebTalk.Forms;
using PriraTor.Connectors.ObjectiveWebTalk.Import;
using PriraTor.Connectors.ObjectiveWebTalk.Library;
using PriraTor.Connectors.ObjectiveWebTalk.Library.DataTypes;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Import;
using PriraTor.Connectors.Sdk.Extensions;
using PriraTor.Connectors.Shared.Core.Json;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.ObjectiveWebTalk.Client.Actions
{
    /// <summary>
    /// Serves both job and routing import actions through the same ImportDocumentsAsync and setting
    /// definitions.
    /// </summary>
    internal class BulkImportDocuments : IJobImportDocuments, IRoutingImportDocuments
    {
        /// <summary>
        /// Setting ids shared by SettingDefinitions, OnBrowseSetting and ImportDocumentsAsync; the
        /// same id must be used in all three or a value saved under one will not be found by the
        /// others.
        /// </summary>
        private const string TEXT_QUERY = "TextQuery";
        private const string METADATA_QUERY = "MetadataQuery";
        private const string IMPORT_DOCUMENT_LIMIT = "MaximumResults";
        private const string SEARCH_RESULT_LIMIT = "SearchResultLimit";
        private const string SEARCH_VARIABLES = "SearchVariables";
        private const string UPDATE_CATALOGUE_FIELDS_ON_SUCCESS = "UpdateCatalogueField";
        private const string UPDATE_CATALOGUE_FIELDS_ON_ERROR = "UpdateCatalogueFieldOnError";
        private const string CONSECUTIVE_ERROR_LIMIT = "ConsecutiveErrorLimit";
        private const string FAILED_DOCUMENT_IDS = "FailedDocumentIds";

        private readonly Connector _connector;

        public BulkImportDocuments(Connector connector)
        {
            // Every action needs the connector to get or create a session, so a missing connector
            // fails at construction rather than on first use.
            _connector = connector ?? throw new ArgumentNullException(nameof(connector));
        }

        /// <summary>
        /// Reads all configuration from import_documents_settings; the importer and handler do the
        /// searching and downloading into target_folder. The result is Accept when the importer
        /// finishes with Complete, and Error or Cancel when the session or importer reports those.
        /// </summary>
        public async Task<ImportedDocumentsResult> ImportDocumentsAsync(
            IContext context,
            ISettings connection_settings,
            ISettings import_documents_settings,
            IEnumerable<string> files_to_import,
            IEnumerable<string> files_to_delete,
            string target_folder,
            CancellationToken cancellation_token = new CancellationToken())
        {
            // Any exception from setting parsing, JSON handling or the import itself is turned
            // into an Error result by the catch below instead of propagating to the caller.
            try
            {
                // Get or Create session
                var get_session_result = _connector.GetOrCreateSession(
                    context,
                    connection_settings,
                    out var session,
                    out var result);
                // Only Error and Cancel are handled here; any other session result continues into
                // the import with the session just obtained.
                switch (get_session_result)
                {
                    case ActionResult.Error:
                        context.Logger.LogWarning("Get or create session failed");
                        context.LogUserErrorMessage(
                            $"Get or create session failed - {result}");
                        return ImportedDocumentsResult.Error(result);

                    case ActionResult.Cancel:
                        return ImportedDocumentsResult.Cancel();
                }

                // Process settings
                var text_query = import_documents_settings[TEXT_QUERY].Value;
                var metadata_query = import_documents_settings[METADATA_QUERY].Value;
                // Wraps the FailedDocumentIds setting so the importer can read and record ids of
                // documents that failed in earlier passes.
                var problem_document_ids_setting_store = new ProblemDocumentIdsSettingStore(
                    import_documents_settings[FAILED_DOCUMENT_IDS]);

                // Either query alone is enough; only when both are null or empty is there nothing
                // to search with.
                if (string.IsNullOrEmpty(text_query) && string.IsNullOrEmpty(metadata_query))
                {
                    context.Logger.LogWarning("No text query or metadata query defined, at least one is required to search for documents to import");
                    context.LogUserErrorMessage(
                        "No text query or metadata query defined, at least one is required to search for documents to import");
                    return ImportedDocumentsResult.Error(
                        "No text query or metadata query defined, at least one is required to search for documents to import");
                }

                // An empty list means no catalogue fields are changed on success; a value such as
                // "cA12:tA43:OCR in Progress|cA12:tA42:Download Date" is split into one entry per
                // pipe-separated part.
                var catalogue_fields_to_update_on_success = new List<CatalogueField>();
                if (!string.IsNullOrEmpty(import_documents_settings[UPDATE_CATALOGUE_FIELDS_ON_SUCCESS].Value))
                {
                    var result_split_fields = CatalogueFieldsHelper.SplitCatalogueFields(context.Logger,
                        import_documents_settings[UPDATE_CATALOGUE_FIELDS_ON_SUCCESS].Value);
                    // A malformed field list stops the action before any search runs, so no
                    // documents are touched with a partial update list.
                    if (!result_split_fields.Success)
                    {
                        context.LogUserErrorMessage(
                            result_split_fields.ErrorMessage);
                        return ImportedDocumentsResult.Error(
                            result_split_fields.ErrorMessage);
                    }

                    catalogue_fields_to_update_on_success = result_split_fields.CatalogueFields;
                }

                var catalogue_fields_to_update_on_error = new List<CatalogueField>();
                // Parsed the same way as the success list and also checked before the import
                // starts.
                if (!string.IsNullOrEmpty(import_documents_settings[UPDATE_CATALOGUE_FIELDS_ON_ERROR].Value))
                {
                    var result_split_fields = CatalogueFieldsHelper.SplitCatalogueFields(context.Logger,
                        import_documents_settings[UPDATE_CATALOGUE_FIELDS_ON_ERROR].Value);
                    if (!result_split_fields.Success)
                    {
                        context.LogUserErrorMessage(
                            result_split_fields.ErrorMessage);
                        return ImportedDocumentsResult.Error(
                            result_split_fields.ErrorMessage);
                    }

                    catalogue_fields_to_update_on_error = result_split_fields.CatalogueFields;
                }

                // Get search variable list
                var search_variable_setting = import_documents_settings[SEARCH_VARIABLES].Value ?? string.Empty;
                // A null deserialization result becomes an empty list, so the later loops and Any
                // check never see null; invalid JSON throws and is reported by the outer catch.
                var search_variables = JsonSerializer.Deserialize<SearchVariable[]>(search_variable_setting)?.ToList() ?? new List<SearchVariable>();
                // Snapshot of the unexpanded values, index-aligned with search_variables, taken
                // before placeholders are replaced so that variables not marked for saving can be
                // restored later.
                var original_search_variable_values = search_variables.Select(item => item.Value).ToList();
                // Replaces placeholders in each variable's Value in place, treating a null Value
                // as an empty string.
                search_variables.ForEach(search_variable =>
                    search_variable.Value = context.ReplacePlaceholders(search_variable.Value ?? string.Empty));

                // Perform import
                var client = new ObjectiveClient(session, context.Logger);
                var importer = new BulkDocumentImporter(context, client);
                // Fallbacks apply when a setting cannot be read as an integer: 50 documents, 1000
                // search results and a consecutive error limit of 0.
                importer.ImportDocumentLimit =
                    import_documents_settings[IMPORT_DOCUMENT_LIMIT].ValueAsInt32(50);
                importer.SearchResultLimit =
                    import_documents_settings[SEARCH_RESULT_LIMIT].ValueAsInt32(1000);
                importer.ConsecutiveErrorLimit =
                    import_documents_settings[CONSECUTIVE_ERROR_LIMIT].ValueAsInt32(0);
                // The handler receives the target folder and both catalogue field lists; the
                // importer decides which list applies to each document.
                var handler = new DocumentImportHandler(context.Logger, client,
                    target_folder,
                    catalogue_fields_to_update_on_success,
                    catalogue_fields_to_update_on_error);
                var bulk_import_result =
                    await importer.ImportDocumentsAsync(text_query, metadata_query,
                        problem_document_ids_setting_store, search_variables, handler).ConfigureAwait(false);

                // Only Error and Cancel return early; Complete and any other value end in Accept.
                switch (bulk_import_result)
                {
                    case ActionResult.Complete:
                        // Search variables are written back only when the importer reports
                        // Complete and at least one variable asks to be saved.
                        if (search_variables.Any(i => i.SaveOnCompletion))
                        {
                            // Example: with variables A (SaveOnCompletion) and B (not), A keeps
                            // its expanded value while B goes back to its original text, so B's
                            // placeholders are expanded again on the next run.
                            for (var i = 0; i < search_variables.Count; i++)
                            {
                                // Restore the original value for anything that wasn't marked as saving on completion
                                if (!search_variables[i].SaveOnCompletion)
                                    search_variables[i].Value = original_search_variable_values[i];
                            }

                            context.Logger.LogInformation("Saving changes to search variables");
                            // Overwrites the whole SearchVariables setting with the merged list,
                            // so the expanded values of saved variables become the stored values.
                            import_documents_settings[SEARCH_VARIABLES].Value =
                                JsonSerializer.Serialize<SearchVariable[]>(search_variables.ToArray());
                        }

                        break;

                    case ActionResult.Error:
                        return ImportedDocumentsResult.Error("Bulk import documents failed");

                    case ActionResult.Cancel:
                        return ImportedDocumentsResult.Cancel();
                }

                return ImportedDocumentsResult.Accept();
            }
            catch (Exception ex)
            {
                // The full exception including the stack trace goes to the log; the user message
                // and the result carry only ex.Message.
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage(ex.Message);
                return ImportedDocumentsResult.Error(ex.Message);
            }
        }

        /// <summary>
        /// Subscribes the browse handler before adding the settings; because the += subscription is
        /// not removed, each call to this method adds one more subscription. Always returns true.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings import_documents_settings)
        {
            import_documents_settings.SettingBrowsing += OnBrowseSetting;
            // Browse settings open the search editor through OnBrowseSetting instead of being
            // typed in directly.
            import_documents_settings.AddBrowseSetting(TEXT_QUERY, "Text Query",
                "Enter the text query to use for finding documents to be imported (i.e. contentexception:Extraction)",
                ConnectorBrowseButtons.Blank, ConnectorEditModes.Default);
            import_documents_settings.AddBrowseSetting(METADATA_QUERY, "Metadata Query",
                "Enter the metadata query to use for finding documents to be imported (i.e. \"PriraTor Backlog Status\" \"is exactly\" \"OCR Required\")",
                ConnectorBrowseButtons.Blank, ConnectorEditModes.Default);
            // The default values shown here ("50", "1000", "3") are the form defaults;
            // ImportDocumentsAsync uses its own fallbacks when a value cannot be read.
            import_documents_settings.AddTextSetting(IMPORT_DOCUMENT_LIMIT, "Max Results",
                "Enter the maximum number of documents to acquire from search results before exiting from import", ConnectorTextBoxValidations.NumericOnly, "50");
            import_documents_settings.AddTextSetting(SEARCH_RESULT_LIMIT, "Search Result Limit",
                "Limit for the number of results the search query can find", ConnectorTextBoxValidations.NumericOnly,
                "1000");
            import_documents_settings.AddBrowseSetting(SEARCH_VARIABLES, "Search Variables",
                "Use the browse button to configure variables for use in the text or metadata query",
                ConnectorBrowseButtons.Blank, ConnectorEditModes.Default);
            import_documents_settings.AddTextSetting(UPDATE_CATALOGUE_FIELDS_ON_SUCCESS, "Update Catalogue Fields on Success",
                "Update one or more catalogue fields on documents as they are downloaded. Use format {CatalogueId:FieldId:Value} with a pipe (|) delimiter for multiple fields. For example, \"cA12:tA43:OCR in Progress|cA12:tA42:Download Date\"");
            import_documents_settings.AddTextSetting(UPDATE_CATALOGUE_FIELDS_ON_ERROR, "Update Catalogue Fields on Error",
                "Update one or more catalogue fields on documents that fail to download. Use format {CatalogueId:FieldId:Value} with a pipe (|) delimiter for multiple fields. For example, \"cA12:tA43:OCR in Progress|cA12:tA42:Download Date\"");
            import_documents_settings.AddTextSetting(CONSECUTIVE_ERROR_LIMIT, "Consecutive Error Limit",
                "Allow up to this many consecutive document download errors before aborting the import operation, or use 0 to ignore all errors", ConnectorTextBoxValidations.NumericOnly,
                "3");
            // Holds the ids that ProblemDocumentIdsSettingStore reads and updates between import
            // passes.
            import_documents_settings.AddTextSetting(FAILED_DOCUMENT_IDS, "Failed Document Ids",
                "List of documents ids that have previously failed to download. Documents in this list will be ignored in subsequent import passes.", ConnectorTextBoxValidations.NumericOnly);
            return true;
        }

        /// <summary>
        /// Handles the browse button for TextQuery, MetadataQuery and SearchVariables. It needs a
        /// live session because the editor form is given that session.
        /// </summary>
        private void OnBrowseSetting(
            object sender, SettingBrowsingEventArgs e)
        {
            var get_session_result = _connector.GetOrCreateSession(e.Context, e.ConnectionSettings, out var session,
                out var result);
            // A cancelled session attempt cancels the browse quietly; only an Error is logged and
            // shown to the user.
            if (get_session_result != ActionResult.Complete)
            {
                if (get_session_result == ActionResult.Error)
                {
                    e.Context.Logger.LogWarning("Get or create session failed");
                    e.Context.LogUserErrorMessage($"Get or create session failed - {result}");
                }

                e.Cancel = true;
                return;
            }

            // The using declaration disposes the form when the handler returns on either path.
            using var editor_form = new ImportSearchEditor_Form();
            var settings = new ImportSearchEditor_Form.SearchSettings();
            settings.TextQuery = e.ActionSettings[TEXT_QUERY].Value ?? string.Empty;
            settings.MetadataQuery = e.ActionSettings[METADATA_QUERY].Value ?? string.Empty;
            settings.Variables = new List<SearchVariable>();
            // The two limits are only passed into the form; after OK just the queries and
            // variables are written back to the settings.
            settings.ImportDocumentLimit = e.ActionSettings[IMPORT_DOCUMENT_LIMIT].ValueAsInt32(50);
            // The fallback for the search result limit here is 200.
            settings.SearchResultLimit = e.ActionSettings[SEARCH_RESULT_LIMIT].ValueAsInt32(200);
            // Unreadable variable JSON is logged and the editor opens with an empty variable list
            // instead of cancelling the browse.
            try
            {
                var variables_setting = e.ActionSettings[SEARCH_VARIABLES].Value ?? string.Empty;
                settings.Variables = JsonSerializer.Deserialize<SearchVariable[]>(variables_setting)?.ToList() ?? new List<SearchVariable>();
            }
            catch (Exception ex)
            {
                e.Context.Logger.LogWarning(ex, ex.ToString());
                e.Context.LogUserErrorMessage("Unable to deserialize search variables setting");
            }

            // Deserialization can leave Variables null, and the form and the serialize call below
            // need a list.
            if (settings.Variables == null) settings.Variables = new List<SearchVariable>();
            // All three edited settings are written back whichever browse button opened the form,
            // so editing one keeps the other two consistent.
            if (editor_form.ShowForm(e.Context, settings, session) == System.Windows.Forms.DialogResult.OK)
            {
                // Update the settings
                e.ActionSettings[TEXT_QUERY].Value = settings.TextQuery;
                e.ActionSettings[METADATA_QUERY].Value = settings.MetadataQuery;
                e.ActionSettings[SEARCH_VARIABLES].Value = JsonSerializer.Serialize<SearchVariable[]>(settings.Variables.ToArray());

                // Return the new value to the application
                switch (e.CurrentSetting.Id)
                {
                    case TEXT_QUERY:
                        e.NewValue = e.ActionSettings[TEXT_QUERY].Value;
                        break;
                    case METADATA_QUERY:
                        e.NewValue = e.ActionSettings[METADATA_QUERY].Value;
                        break;
                    case SEARCH_VARIABLES:
                        e.NewValue = e.ActionSettings[SEARCH_VARIABLES].Value;
                        break;
                }
            }
            else
            {
                // Cancelling tells the application to keep the current value when the form is
                // closed without OK.
                e.Cancel = true;
            }
        }
    }
}

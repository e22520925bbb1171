/*
 * Imports documents found by a configured text or metadata query and can write edited search
 * variables back to the settings. ImportDocuments gets a session, requires at least one query,
 * parses the success and error catalogue field lists and loads the search variables from their
 * serialised setting. It keeps each variable's stored value, replaces placeholders and hands
 * everything to DocumentImporter; only on success, and only if some variable has SaveOnCompletion,
 * are the variables saved back. SettingDefinitions registers the settings and hooks browsing,
 * where OnBrowseSetting opens an editor that rewrites the queries and variables together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PriraTor.Connectors.ObjectiveWebTalk.Forms;
using PriraTor.Connectors.ObjectiveWebTalk.Import;
using PriraTor.Connectors.ObjectiveWebTalk.Library.DataTypes;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Data;
using PriraTor.Connectors.Sdk.Extensions;

namespace PriraTor.Connectors.ObjectiveWebTalk.Client.Actions
{
    [ActionDescriptor("", "")]
    class RoutingImportDocumentsProvider : IRoutingImportDocuments
    {
        private const string TEXT_QUERY = "TextQuery";
        private const string METADATA_QUERY = "MetadataQuery";
        private const string MAX_RESULTS = "MaximumResults";
        private const string SEARCH_VARIABLES = "SearchVariables";
        /// <summary>
        /// The success list is stored under UpdateCatalogueField, without a suffix, while the error
        /// list has its own key.
        /// </summary>
        private const string UPDATE_CATALOGUE_FIELDS_ON_SUCCESS = "UpdateCatalogueField";
        private const string UPDATE_CATALOGUE_FIELDS_ON_ERROR = "UpdateCatalogueFieldOnError";

        /// <summary>
        /// Supplies sessions to both the import and the browse handler; the constructor sets it
        /// once and throws on null.
        /// </summary>
        private readonly Connector _connector;

        public RoutingImportDocumentsProvider(Connector connector)
        {
            _connector = connector ?? throw new ArgumentNullException(nameof(connector));
        }

        public ActionResult ImportDocuments(IContext context, ISettings connection_settings, ISettings import_documents_settings,
            IEnumerable<string> files_to_import, IEnumerable<string> files_to_delete, string target_folder,
            out string returned_document_path, IDocumentReferenceCollection document_references)
        {
            // Assigned up front because it is an out parameter; no later path in this method sets
            // it to anything else.
            returned_document_path = "";
            try
            {
                var result = _connector.GetOrCreateSession(context, connection_settings, out var session, out string error_message);
                // Only Failed is logged; any other non-success result passes straight back to the
                // caller.
                if (result != ActionResult.Success)
                {
                    if (result == ActionResult.Failed)
                    {
                        context.LogDebugMessage(LogLevel.Error, "Get or create session failed");
                        context.LogUserErrorMessage($"Get or create session failed - {error_message}");
                    }

                    return result;
                }

                string text_query = import_documents_settings[TEXT_QUERY].Value;
                string metadata_query = import_documents_settings[METADATA_QUERY].Value;
                // 50 is the fallback given to ValueAsInt32 and matches the default text registered
                // for this setting in SettingDefinitions.
                int max_results = import_documents_settings[MAX_RESULTS].ValueAsInt32(50);
                // Either query alone is enough; only when both are null or empty does the import
                // stop as Failed before any search.
                if (string.IsNullOrEmpty(text_query) && string.IsNullOrEmpty(metadata_query))
                {
                    context.LogDebugMessage(LogLevel.Warning,
                        $"No text query or metadata query defined, at least one is required to search for documents to import");
                    context.LogUserErrorMessage($"No text query or metadata query defined, at least one is required to search for documents to import");
                    return ActionResult.Failed;
                }

                // Both lists start empty, so the importer always receives a list, and an empty
                // setting skips parsing and leaves nothing to update.
                var catalogue_fields = new List<CatalogueField>();
                if (!string.IsNullOrEmpty(import_documents_settings[UPDATE_CATALOGUE_FIELDS_ON_SUCCESS].Value))
                {
                    SplitCatalogueFieldsResult split_catalogue_result = CatalogueFieldsHelper.SplitCatalogueFields(context,
                        import_documents_settings[UPDATE_CATALOGUE_FIELDS_ON_SUCCESS].Value);
                    // A field list the helper cannot split stops the whole import before any
                    // search, with the helper's message shown to the user.
                    if (!split_catalogue_result.Success)
                    {
                        context.LogUserErrorMessage(split_catalogue_result.ErrorMessage);
                        return ActionResult.Failed;
                    }

                    catalogue_fields = split_catalogue_result.CatalogueFields;
                }

                var catalogue_fields_on_error = new List<CatalogueField>();
                if (!string.IsNullOrEmpty(import_documents_settings[UPDATE_CATALOGUE_FIELDS_ON_ERROR].Value))
                {
                    // The error list is parsed and checked the same way, and a failure here ends
                    // the import even when the success list parsed.
                    SplitCatalogueFieldsResult split_catalogue_result = CatalogueFieldsHelper.SplitCatalogueFields(context,
                        import_documents_settings[UPDATE_CATALOGUE_FIELDS_ON_ERROR].Value);
                    if (!split_catalogue_result.Success)
                    {
                        context.LogUserErrorMessage(split_catalogue_result.ErrorMessage);
                        return ActionResult.Failed;
                    }

                    catalogue_fields_on_error = split_catalogue_result.CatalogueFields;
                }

                // An exception while deserialising is not caught here and ends in the outer
                // handler as Failed.
                var search_variables = JsonSerializer.Deserialize<SearchVariable[]>(
                    import_documents_settings[SEARCH_VARIABLES].Value.NonNull()).NonNull().ToList();
                // Stored values captured before placeholder replacement, in the same order as
                // search_variables, so index i later restores variable i.
                var search_variables_default_values = search_variables.Select(item => item.Value).ToList();

                // Since search variables can save changes to the search variables, replace tokens and substitute the 
                // default values before search.
                search_variables.ForEach(search_variable => search_variable.Value = context.ReplacePlaceholders(search_variable.Value.NonNull()));
                // The same result variable now holds the importer's outcome, which is what the
                // method finally returns.
                result = DocumentImporter.ImportDocuments(context, session, target_folder, text_query, metadata_query, max_results,
                    search_variables, catalogue_fields, catalogue_fields_on_error);
                if (result == ActionResult.Success)
                {
                    // Restore the default values if save on completion was not set otherwise when saving the search variables back to the connector
                    // the search variables could have tokens replaced with a value.
                    if (search_variables.Any(i => i.SaveOnCompletion))
                    {
                        // Variables with SaveOnCompletion keep the value they hold after the
                        // import, while the rest go back to their stored values; a stored value
                        // holding a placeholder token is saved as the token again, not as its
                        // replaced text.
                        for (int i = 0; i < search_variables.Count; i++)
                        {
                            if (!search_variables[i].SaveOnCompletion)
                            {
                                search_variables[i].Value = search_variables_default_values[i];
                            }
                        }

                        context.LogDebugMessage(LogLevel.Trace, $"Saving changes to search variables");
                        // The whole array is rewritten into the setting, so saved and restored
                        // variables are serialised together.
                        import_documents_settings[SEARCH_VARIABLES].Value = JsonSerializer.Serialize(search_variables.ToArray());
                    }
                }

                // The importer's result is returned; a non-success result also skips saving the
                // search variables.
                return result;
            }
            catch (Exception error)
            {
                context.LogException(LogLevel.Error, error);
                // Only the bare exception message is shown to the user; the full exception goes to
                // the log.
                context.LogUserErrorMessage($"{error.Message}");
                return ActionResult.Failed;
            }
        }

        /// <summary>
        /// Browse settings raise SettingBrowsing, so subscribing here makes browsing the text
        /// query, metadata query or search variables open the editor.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings import_documents_settings)
        {
            import_documents_settings.SettingBrowsing += OnBrowseSetting;

            import_documents_settings
                .AddBrowseSetting(TEXT_QUERY, "Text Query",
                    "Enter the text query to use for finding documents to be imported (i.e. contentexception:Extraction)");

            import_documents_settings
                .AddBrowseSetting(METADATA_QUERY, "Metadata Query",
                    "Enter the metadata query to use for finding documents to be imported (i.e. \"PriraTor Backlog Status\" \"is exactly\" \"OCR Required\")");

            // Validated as an unsigned integer with default text 50, the same value
            // ImportDocuments falls back to.
            import_documents_settings
                .AddTextSetting(MAX_RESULTS, "Max Results",
                    "Enter the maximum number of results that can be returned by the text and metadata queries",
                    ConnectorTextBoxValidations.UnsignedInteger, "50");

            import_documents_settings
                .AddBrowseSetting(SEARCH_VARIABLES, "Search Variables",
                    "Use the browse button to configure variables for use in the text or metadata query");

            // Both catalogue field settings are plain text that CatalogueFieldsHelper parses when
            // the import runs, not when the value is entered.
            import_documents_settings
                .AddTextSetting(UPDATE_CATALOGUE_FIELDS_ON_SUCCESS, "Update Catalogue Fields on Success",
                    "Update one or more catalogue fields on documents as they are downloaded. Use format {CatalogueId:FieldId:Value} with a pipe (|) delimiter for multiple fields. " +
                    "For example, \"cA12:tA43:OCR in Progress|cA12:tA42:Download Date\"");

            import_documents_settings
                .AddTextSetting(UPDATE_CATALOGUE_FIELDS_ON_ERROR, "Update Catalogue Fields on Error",
                    "Update one or more catalogue fields on documents that fail to download. Use format {CatalogueId:FieldId:Value} with a pipe (|) delimiter for multiple fields. " +
                    "For example, \"cA12:tA43:OCR in Progress|cA12:tA42:Download Date\"");

            return true;
        }

        private void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
        {
            // The editor needs a session, so without one the browse is cancelled through e.Cancel
            // and only Failed is logged.
            var result = _connector.GetOrCreateSession(e.Context, e.ConnectionSettings, out var session, out string error_message);
            if (result != ActionResult.Success)
            {
                if (result == ActionResult.Failed)
                {
                    e.Context.LogDebugMessage(LogLevel.Error, "Get or create session failed");
                    e.Context.LogUserErrorMessage($"Get or create session failed - {error_message}");
                }
                e.Cancel = true;
                return;
            }

            using (var import_search_editor = new ImportSearchEditor_Form())
            {
                // The editor starts from the current settings, with MaxResults using the same
                // fallback of 50.
                var search_settings = new ImportSearchEditor_Form.SearchSettings
                {
                    TextQuery = e.ActionSettings[TEXT_QUERY].Value.NonNull(),
                    MetadataQuery = e.ActionSettings[METADATA_QUERY].Value.NonNull(),
                    Variables = new List<SearchVariable>(),
                    MaxResults = e.ActionSettings[MAX_RESULTS].ValueAsInt32(50),
                };

                // A stored variable list that cannot be deserialised is logged and reported, but
                // the editor still opens with an empty list, so saving from it replaces the
                // unreadable value.
                try
                {
                    var search_variable_setting_value = e.ActionSettings[SEARCH_VARIABLES].Value.NonNull();
                    search_settings.Variables = JsonSerializer.Deserialize<SearchVariable[]>(search_variable_setting_value).NonNull().ToList();
                }
                catch (Exception exc)
                {
                    e.Context.LogException(LogLevel.Error, exc);
                    e.Context.LogUserErrorMessage("Unable to deserialize search variables setting");
                }

                // Ensures the form and the later serialisation get a list even if the try block
                // left Variables null.
                if (search_settings.Variables == null)
                {
                    search_settings.Variables = new List<SearchVariable>();
                }
                
                // On OK, both queries and the variables are written back, whichever of them was
                // being browsed.
                if (import_search_editor.ShowForm(e.Context, search_settings, session) == DialogResult.OK)
                {
                    e.ActionSettings[TEXT_QUERY].Value = search_settings.TextQuery;
                    e.ActionSettings[METADATA_QUERY].Value = search_settings.MetadataQuery;
                    e.ActionSettings[SEARCH_VARIABLES].Value =
                        JsonSerializer.Serialize(search_settings.Variables.ToArray());

                    // The browsed setting also gets its value through e.NewValue; any other
                    // setting id leaves NewValue unset.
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
                    // Closing the editor without OK cancels the browse and writes nothing back.
                    e.Cancel = true;
                    return;
                }
            }
        }
    }
}

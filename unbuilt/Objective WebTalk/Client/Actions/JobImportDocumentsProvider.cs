/*
 * Runs a job that searches Objective WebTalk with a text query and/or a metadata query, imports
 * the matching documents, and defines the settings and editor dialog that configure that search.
 * ImportDocuments gets a session from the shared Connector, reads and checks the settings, expands
 * placeholders in the search variables, and passes everything to Import.DocumentImporter. On
 * success it writes back only the variables flagged for saving. SettingDefinitions registers the
 * settings and attaches OnBrowseSetting, which opens one form that edits the text query, metadata
 * query and variables together and writes all three back.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;

using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Data;
using PriraTor.Connectors.Sdk.Extensions;


namespace PriraTor.Connectors.ObjectiveWebTalk.Client.Actions
{
    [ActionDescriptor("", "")]
    class JobImportDocumentsProvider : IJobImportDocuments
    {
        private const string SEARCH_FORM_POSITION                   = "SearchFormPosition";

        /// <summary>
        /// Setting keys. The same strings register the settings in SettingDefinitions and read them
        /// in ImportDocuments and OnBrowseSetting, so changing one changes which stored value is
        /// found.
        /// </summary>
        private const string TEXT_QUERY                             = "TextQuery";
        private const string METADATA_QUERY                         = "MetadataQuery";
        private const string MAX_RESULTS                            = "MaximumResults";

        private const string SEARCH_VARIABLES                       = "SearchVariables";

        /// <summary>
        /// The settings collection is indexed by the key string, not by the constant name, and this
        /// key is "UpdateCatalogueField" in the singular.
        /// </summary>
        private const string UPDATE_CATALOGUE_FIELDS_ON_SUCCESS     = "UpdateCatalogueField";
        private const string UPDATE_CATALOGUE_FIELDS_ON_ERROR       = "UpdateCatalogueFieldOnError";

        /// <summary>
        /// Connector that owns the session manager and any prompted credentials; every provider the
        /// connector registers gets this same instance.
        /// </summary>
        readonly Connector _connector;

        public JobImportDocumentsProvider(Connector connector)
        {
            _connector = connector ?? throw new ArgumentNullException(nameof(connector));
        }

        public ActionResult ImportDocuments(IContext context, ISettings connection_settings, ISettings import_documents_settings, IEnumerable<string> files_to_import, IEnumerable<string> files_to_delete, string target_folder, out string returned_document_path, IDocumentReferenceCollection document_references)
        {
            // The out parameter is assigned up front so that every return path leaves it set,
            // including the catch; no path here assigns any other value.
            returned_document_path = "";


            // Any exception thrown below is logged by the catch at the end and turned into
            // Failure, including one from session creation or from deserializing the variables.
            try
            {
                // Get (or create) an Objective WebTalk session
                ActionResult result = _connector.GetOrCreateSession(context, connection_settings, out Library.ObjectiveSession session, out string error_message);
                // UserCancel and any other non-success result are returned without logging. Only
                // Failure is reported to the user, with the session manager's message appended.
                if (result != ActionResult.Success)
                {
                    if(result == ActionResult.Failure)
                    {
                        context.LogDebugMessage(LogLevel.Error, "Get or create session failed");
                        context.LogUserErrorMessage($"Get or create session failed - {error_message}");
                    }
                    return result;
                }

                // Extract connection and setting parameters
                string text_query = import_documents_settings[TEXT_QUERY].Value;
                string meta_query = import_documents_settings[METADATA_QUERY].Value;
                // 50 is passed to ValueAsInt32 and is the same value registered as this setting's
                // default in SettingDefinitions.
                int max = import_documents_settings[MAX_RESULTS].ValueAsInt32(50);

                // At least one query is required. With both empty, the job fails here before any
                // catalogue parsing or import. With only a metadata query set, the empty text
                // query is still passed on.
                if(string.IsNullOrEmpty(text_query) && string.IsNullOrEmpty(meta_query))
                {
                    context.LogDebugMessage(
                        LogLevel.Information,
                        "No text query or metadata query defined, at least one is required to search for documents to import");

                    context.LogUserErrorMessage(
                        "No text query or metadata query defined, at least one is required to search for documents to import");
                    return ActionResult.Failure;
                }

                // Get the configured catalogue fields to update
                List<Library.DataTypes.CatalogueField> catalogue_fields = new List<Library.DataTypes.CatalogueField>();
                // An empty setting leaves the list empty, so nothing is updated on success. A
                // parse failure stops the job before any search or import runs, and the helper's
                // message is shown to the user.
                if (string.IsNullOrEmpty(import_documents_settings[UPDATE_CATALOGUE_FIELDS_ON_SUCCESS].Value) == false)
                {
                    var result_split = Import.CatalogueFieldsHelper.SplitCatalogueFields(
                        context,
                        import_documents_settings[UPDATE_CATALOGUE_FIELDS_ON_SUCCESS].Value);
                    if (result_split.Success == false)
                    {
                        context.LogUserErrorMessage(result_split.ErrorMessage);
                        return ActionResult.Failure;
                    }

                    catalogue_fields = result_split.CatalogueFields;
                }

                // The same parsing is applied to the fields for documents whose import fails. Each
                // list is parsed independently, so either one may be empty.
                List<Library.DataTypes.CatalogueField> catalogue_fields_on_error = new List<Library.DataTypes.CatalogueField>();
                if (string.IsNullOrEmpty(import_documents_settings[UPDATE_CATALOGUE_FIELDS_ON_ERROR].Value) == false)
                {
                    var result_split = Import.CatalogueFieldsHelper.SplitCatalogueFields(
                        context,
                        import_documents_settings[UPDATE_CATALOGUE_FIELDS_ON_ERROR].Value);
                    if (result_split.Success == false)
                    {
                        context.LogUserErrorMessage(result_split.ErrorMessage);
                        return ActionResult.Failure;
                    }

                    catalogue_fields_on_error = result_split.CatalogueFields;
                }

                // These objects are new instances built from the stored JSON, so the placeholder
                // replacement below changes only in-memory values and leaves the setting string as
                // it is.
                List<Import.SearchVariable> search_variables =
                    JsonSerializer.Deserialize<Import.SearchVariable[]>(import_documents_settings[SEARCH_VARIABLES].Value.NonNull()).NonNull().ToList();
                // Copy the list of variables that were in the original configuration
                List<string> initial_search_variables = search_variables.Select(item => item.Value).ToList();
                // Replace placeholders
                search_variables.ForEach(delegate (Import.SearchVariable search_variable)
                {
                    // Each variable's value is expanded in place, so the search uses the resolved
                    // text instead of the stored placeholder text.
                    search_variable.Value = context.ReplacePlaceholders(search_variable.Value.NonNull());
                });


                // Import any documents in Objective WebTalk which match the import search 
                result = Import.DocumentImporter.ImportDocuments(
                    context,
                    session,
                    target_folder,
                    text_query,
                    meta_query,
                    max,
                    search_variables,
                    catalogue_fields,
                    catalogue_fields_on_error);
                // Variables are written back only when the import succeeds; on any other result
                // the stored setting keeps its earlier contents.
                if (result == ActionResult.Success)
                {
                    // Example: variable A has SaveOnCompletion true and B has it false. A keeps
                    // whatever value it holds after the import, while B is reset to its original
                    // unexpanded text, so B's placeholders are resolved again on the next run. If
                    // no variable is flagged, the setting is not touched.
                    if (search_variables.Any(i => i.SaveOnCompletion) == true)
                    {
                        // Update the configured search variables that user has chosen to save
                        for (int i = 0; i < search_variables.Count; i++)
                            if (search_variables[i].SaveOnCompletion == false)
                                search_variables[i].Value = initial_search_variables[i];

                        context.LogDebugMessage(LogLevel.Verbose, "Saving changes to search variables");
                        // Serialized as an array, the same shape that is deserialized at the start
                        // of this method and in OnBrowseSetting.
                        import_documents_settings[SEARCH_VARIABLES].Value = JsonSerializer.Serialize<Import.SearchVariable[]>(search_variables.ToArray());
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                // Full exception details go to the debug log; only the message is shown to the
                // user.
                context.LogException(LogLevel.Error, ex);
                context.LogUserErrorMessage(ex.Message);
                return ActionResult.Failure;
            }
        }

        /// <summary>
        /// Registers the job's settings and attaches OnBrowseSetting to this collection's browse
        /// event. The handler tells the three browse-type settings apart by e.CurrentSetting.Id.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings import_documents_settings)
        {
            import_documents_settings.SettingBrowsing += OnBrowseSetting;

            import_documents_settings.AddBrowseSetting(
                TEXT_QUERY,
                "Text Query",
                "Enter the text query to use for finding documents to be imported (i.e. contentexception:Extraction)",
                ConnectorBrowseButtons.None,
                ConnectorEditModes.User,
                "",
                "",
                "");
            import_documents_settings.AddBrowseSetting(
                METADATA_QUERY,
                "Metadata Query",
                "Enter the metadata query to use for finding documents to be imported (i.e. \"PriraTor Backlog Status\" \"is exactly\" \"OCR Required\")",
                ConnectorBrowseButtons.None,
                ConnectorEditModes.User,
                "",
                "",
                "");
            // The default "50" matches the fallback used wherever this value is read.
            import_documents_settings.AddTextSetting(
                MAX_RESULTS,
                "Max Results",
                "Enter the maximum number of results that can be returned by the text and metadata queries",
                ConnectorTextBoxValidations.Integer,
                "50");

            import_documents_settings.AddBrowseSetting(
                SEARCH_VARIABLES,
                "Search Variables",
                "Use the browse button to configure variables for use in the text or metadata query",
                ConnectorBrowseButtons.None,
                ConnectorEditModes.User,
                "",
                "",
                "");

            // Only string validation is applied here. The pipe-delimited format described in the
            // help text is checked when ImportDocuments parses the value.
            import_documents_settings.AddTextSetting(
                UPDATE_CATALOGUE_FIELDS_ON_SUCCESS,
                "Update Catalogue Fields on Success",
                @"Update one or more catalogue fields on documents as they are downloaded. Use format {CatalogueId:FieldId:Value} with a pipe (|) delimiter for multiple fields. For example, ""cA12:tA43:OCR in Progress|cA12:tA42:Download Date""",
                ConnectorTextBoxValidations.String,
                "");
            import_documents_settings.AddTextSetting(
                UPDATE_CATALOGUE_FIELDS_ON_ERROR,
                "Update Catalogue Fields on Error",
                @"Update one or more catalogue fields on documents that fail to download. Use format {CatalogueId:FieldId:Value} with a pipe (|) delimiter for multiple fields. For example, ""cA12:tA43:OCR in Progress|cA12:tA42:Download Date""",
                ConnectorTextBoxValidations.String,
                "");

            return true;
        }

        /// <summary>
        /// Opens the search editor with a live session that is handed to the form. e.Cancel is set
        /// if the session cannot be obtained or the dialog is not confirmed with OK.
        /// </summary>
        private void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
        {
            // Get (or create) an Objective WebTalk session
            ActionResult result = _connector.GetOrCreateSession(e.Context, e.ConnectionSettings, out Library.ObjectiveSession session, out string error_message);
            // As in ImportDocuments, only Failure is reported; UserCancel from the login prompt
            // just cancels the browse.
            if (result != ActionResult.Success)
            {
                if (result == ActionResult.Failure)
                {
                    e.Context.LogDebugMessage(LogLevel.Error, "Get or create session failed");
                    e.Context.LogUserErrorMessage($"Get or create session failed - {error_message}");
                }
                e.Cancel = true;
                return;
            }

            // The form is disposed when the using block ends, whether or not the user confirms.
            using (var form = new Forms.ImportSearchEditor_Form())
            {
                var search_settings = new Forms.ImportSearchEditor_Form.SearchSettings();
                search_settings.TextQuery = e.ActionSettings[TEXT_QUERY].Value.NonNull();
                search_settings.MetadataQuery = e.ActionSettings[METADATA_QUERY].Value.NonNull();

                // The list starts empty, so if deserialization below fails the form still receives
                // a list.
                search_settings.Variables = new List<Import.SearchVariable>();

                search_settings.MaxResults = e.ActionSettings[MAX_RESULTS].ValueAsInt32(50);

                // A stored value that cannot be read is logged and reported but does not block the
                // editor; the user then edits starting from no variables.
                try
                {
                    var serializedSearchVariables = e.ActionSettings[SEARCH_VARIABLES].Value.NonNull();
                    search_settings.Variables = JsonSerializer.Deserialize<Import.SearchVariable[]>(serializedSearchVariables)
                        .NonNull().ToList();
                }
                catch (Exception ex)
                {
                    e.Context.LogException(LogLevel.Error, ex);
                    e.Context.LogUserErrorMessage("Unable to deserialize search variables setting");
                }

                if (search_settings.Variables == null)
                    search_settings.Variables = new List<Import.SearchVariable>();

                // The form works on search_settings, and its fields are read back only when the
                // result is OK.
                if (form.ShowForm(
                    e.Context,
                    search_settings,
                    session) == DialogResult.OK)
                {
                    // All three values are written to the action settings, not only the one being
                    // browsed, so the queries and the variables stay consistent with each other.
                    e.ActionSettings[TEXT_QUERY].Value = search_settings.TextQuery;
                    e.ActionSettings[METADATA_QUERY].Value = search_settings.MetadataQuery;
                    e.ActionSettings[SEARCH_VARIABLES].Value = JsonSerializer.Serialize<Import.SearchVariable[]>(search_settings.Variables.ToArray());

                    // e.NewValue is set only for the setting whose browse opened the dialog,
                    // copied from the value just written; any other id leaves it unset.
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
                    // Closing without OK writes nothing, so all three settings keep their previous
                    // values.
                    e.Cancel = true;
                }
            }
        }
    }
}

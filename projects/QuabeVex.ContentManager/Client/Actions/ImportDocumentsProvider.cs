/*
 * Runs a bulk import by handing a stored query, its search variables and record options to
 * Import.DocumentImporter, and lets users edit those settings in a dialog. SettingDefinitions
 * registers the settings and hooks three editor events. The browse handler opens a WPF editor for
 * the query, search variables and update fields together, then writes them back as JSON.
 * ImportDocuments reads the same settings at run time and fills placeholders in the search
 * variable values. After a successful run it saves back the variables flagged SaveOnCompletion,
 * and each entry point opens and disposes its own service client.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using Core = PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Connectors.QuabeVex.ContentManager.Client.Actions
{
    /// <summary>
    /// One class is declared for both the job and the routing import interfaces, so both share this
    /// ImportDocuments implementation.
    /// </summary>
    [ActionDescriptor("BulkImportDocuments", "Bulk Import Documents", Description = "Bulk import documents using a search query.")]
    internal class ImportDocumentsProvider : IJobImportDocuments, IRoutingImportDocuments
    {
        private readonly Connector _connector;

        /// <summary>
        /// These strings are both the setting ids and the lookup keys, and OnSettingBrowsing
        /// matches them against e.CurrentSetting.Id, so renaming one changes what is stored and
        /// what the switch matches.
        /// </summary>
        private const string SEARCH_FORM_POSITION = "SearchFormPosition";
        private const string QUERY = "Query";
        private const string PAGE_SIZE = "PageSize";
        private const string SEARCH_VARIABLES = "SearchVariables";
        private const string RETURN_RECORD_FIELDS = "ReturnRecordFields";
        private const string UPDATE_RECORD_FIELDS = "UpdateRecordFields";
        private const string CHECKOUT = "Checkout";
        private const string CHECKOUT_COMMENTS = "CheckoutComments";

        public ImportDocumentsProvider(Connector connector)
        {
            _connector = connector ?? throw new ArgumentNullException(nameof(connector));
        }

        public ActionResult ImportDocuments(IContext context, ISettings connection_settings, ISettings import_documents_settings, IEnumerable<string> files_to_import, IEnumerable<string> files_to_delete, string target_folder, out string returned_document_path, IDocumentReferenceCollection document_references)
        {
            // The out parameter must be set before every return, including the catch path, and it
            // is left empty on all of them.
            returned_document_path = "";

            try
            {
                using (var content_manager_client = _connector.CreateServiceClient(context, connection_settings))
                {
                    var query = import_documents_settings[QUERY].Value;
                    // 50 is passed as the default, the same value SettingDefinitions offers and
                    // the browse handler uses.
                    var pageSize = import_documents_settings[PAGE_SIZE].ValueAsInt32(50);

                    // The service client is already open here, and the using block disposes it on
                    // this early return.
                    if (string.IsNullOrEmpty(query))
                    {
                        context.LogDebugMessage(Core.LogLevel.Warning, "A valid query is required to search for documents to import");
                        context.LogUserErrorMessage("A valid query is required to search for documents to import");
                        // -1 is cast to ActionResult to report failure, the same value the catch
                        // block returns.
                        return (ActionResult)(-1);
                    }

                    var searchVariables = import_documents_settings[SEARCH_VARIABLES].Value.NonNull().Deserialize<Import.SearchVariable[]>().NonNull().ToList();
                    // The raw values are copied before placeholder substitution so that variables
                    // not flagged SaveOnCompletion can be restored to their template text later.
                    var oldSearchVariablesValues = searchVariables.Select(item => item.Value).ToList();

                    var updateFields = import_documents_settings[UPDATE_RECORD_FIELDS].Value.NonNull();

                    // Return fields are split on commas without trimming, so "a,,b" gives
                    // ["a","b"] but "a, b" gives "a" and " b". A null setting leaves ReturnFields
                    // null.
                    var requestOptions = new Import.RecordImportOptions
                    {
                        ReturnFields = import_documents_settings[RETURN_RECORD_FIELDS].Value?.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList(),
                        UpdateFields = updateFields.Deserialize<Import.UpdateField[]>().NonNull().ToList(),
                        Checkout = import_documents_settings[CHECKOUT].Checked,
                        CheckoutComments = import_documents_settings[CHECKOUT_COMMENTS].Value
                    };

                    // This changes the SearchVariable objects in place, so the strings captured
                    // above are the only record of the unsubstituted values.
                    searchVariables.ForEach(search_variable =>
                    {
                        search_variable.Value = context.ReplacePlaceholders(search_variable.Value.NonNull());
                    });

                    // Blocking with GetAwaiter().GetResult() lets an importer exception reach the
                    // catch block directly rather than wrapped in an AggregateException.
                    var result = Import.DocumentImporter.ImportDocumentsAsync(context, content_manager_client, target_folder, query, 1, pageSize, searchVariables, requestOptions).GetAwaiter().GetResult();

                    if(result == ActionResult.Success)
                    {
                        if(searchVariables.Any(i => i.SaveOnCompletion))
                        {
                            // Index i lines up with oldSearchVariablesValues because both lists
                            // come from the same sequence. With A flagged to save and B not, A
                            // keeps its substituted value, B gets its template back, and both are
                            // serialized.
                            for (var i = 0; i < searchVariables.Count; ++i)
                            {
                                if (searchVariables[i].SaveOnCompletion == false)
                                {
                                    searchVariables[i].Value = oldSearchVariablesValues[i];
                                }
                            }

                            context.LogDebugMessage(Core.LogLevel.Verbose, "Saving changes to search variables");
                            // Nothing is written when no variable is flagged, so the placeholders
                            // stay unresolved in the stored settings.
                            import_documents_settings[SEARCH_VARIABLES].Value = Sdk.Data.JsonSerializer.Serialize(searchVariables.ToArray());
                        }
                    }

                    // The import result decides whether search variables are saved, and is
                    // returned to the caller. An exception or an empty query yields -1.
                    return result;
                }
            }
            catch (Exception ex)
            {
                // This also catches failures from creating the service client, so the user sees
                // the exception message and the caller gets -1.
                context.LogException(Core.LogLevel.Error, ex);
                context.LogUserErrorMessage(ex.Message);
                return (ActionResult)(-1);
            }
        }

        public bool SettingDefinitions(IContext context, ISettings import_documents_settings)
        {
            import_documents_settings.AddBrowseSetting(QUERY, QUERY, "Enter the metadata query to use for finding records to be imported (i.e. OCRStatus:Requested)");
            import_documents_settings.AddTextSetting(PAGE_SIZE, "Page Size", "Page size for results returned by record search", ConnectorTextBoxValidations.PositiveIntegers, "50");
            import_documents_settings.AddBrowseSetting(SEARCH_VARIABLES, "Search Variables", "Use the browse button to configure variables for use in the text or metadata query");
            import_documents_settings.AddTextSetting(RETURN_RECORD_FIELDS, "Return Fields", "Comma separated list of fields to also fetch and insert into the generated XML index file.", ConnectorTextBoxValidations.None, "");
            import_documents_settings.AddBrowseSetting(UPDATE_RECORD_FIELDS, "Update Fields", "Update one or more record fields as they are downloaded.");
            import_documents_settings.AddCheckBoxSetting(CHECKOUT, "Check-out", "Check out records as they are downloaded.", "true", "false", true);
            import_documents_settings.AddTextSetting(CHECKOUT_COMMENTS, "Check-out Comments", "");

            // These handlers rely only on their event args and _connector, not on any per-call
            // state.
            import_documents_settings.InitialisedForEdit += OnSettingsInitialise;
            import_documents_settings.SettingChanging += OnSettingChanging;
            import_documents_settings.SettingBrowsing += OnSettingBrowsing;

            return true;
        }

        private void OnSettingChanging(object sender, SettingChangingEventArgs e)
        {
            // The comments box can be edited only while check-out is ticked.
            e.ActionSettings[CHECKOUT_COMMENTS].Enabled = e.ActionSettings[CHECKOUT].Checked;
        }

        private void OnSettingsInitialise(object sender, SettingsInitialisedEventArgs e)
        {
            // The same rule is applied when the editor opens, so the initial state matches the
            // stored checkbox value.
            e.ActionSettings[CHECKOUT_COMMENTS].Enabled = e.ActionSettings[CHECKOUT].Checked;
        }

        private void OnSettingBrowsing(object sender, SettingBrowsingEventArgs e)
        {
            // The dialog gets a live client so it can work against the server while editing, and
            // the client is disposed when the dialog closes.
            using (var content_manager_client = _connector.CreateServiceClient(e.Context, e.ConnectionSettings))
            {
                var settings = new Import.BulkImportSettings();

                settings.PageSize = e.ActionSettings[PAGE_SIZE].ValueAsInt32(50);
                settings.Query = e.ActionSettings[QUERY].Value.NonNull();
                settings.SearchVariables = new List<Import.SearchVariable>();
                settings.UpdateFields = new List<Import.UpdateField>();

                // Each setting is parsed in its own try, so a malformed value logs an error and
                // falls back to the empty list set above, and the dialog still opens.
                try
                {
                    var searchVariables = e.ActionSettings[SEARCH_VARIABLES].Value.NonNull();
                    settings.SearchVariables = searchVariables.Deserialize<Import.SearchVariable[]>().NonNull().ToList();
                }
                catch (Exception ex)
                {
                    e.Context.LogException(Core.LogLevel.Error, ex);
                    e.Context.LogUserErrorMessage("Unable to deserialize search variables setting");
                }

                try
                {
                    var updateFields = e.ActionSettings[UPDATE_RECORD_FIELDS].Value.NonNull();
                    settings.UpdateFields = updateFields.Deserialize<Import.UpdateField[]>().NonNull().ToList();
                }
                catch (Exception ex)
                {
                    e.Context.LogException(Core.LogLevel.Error, ex);
                    e.Context.LogUserErrorMessage("Unable to deserialize update fields setting");
                }

                var presenter = new UI.Wpf.Presenters.BulkImportEditorPresenter(e.Context, content_manager_client, settings);

                var view = new UI.Wpf.Views.BulkImportEditorView();
                presenter.AttachView(view);
                // ShowDialog returns bool?, so only an explicit true counts as accepted, and false
                // or null both cancel.
                if (view.ShowDialog() == true)
                {
                    // All three settings are written back whichever one was browsed, because the
                    // dialog edits them together.
                    e.ActionSettings[QUERY].Value = settings.Query;
                    e.ActionSettings[SEARCH_VARIABLES].Value = Sdk.Data.JsonSerializer.Serialize(settings.SearchVariables.ToArray());
                    e.ActionSettings[UPDATE_RECORD_FIELDS].Value = Sdk.Data.JsonSerializer.Serialize(settings.UpdateFields.ToArray());

                    // Only the setting being browsed gets its new value through e.NewValue, and
                    // any other id leaves NewValue untouched.
                    switch (e.CurrentSetting.Id)
                    {
                        case QUERY:
                            e.NewValue = e.ActionSettings[QUERY].Value;
                            break;

                        case SEARCH_VARIABLES:
                            e.NewValue = e.ActionSettings[SEARCH_VARIABLES].Value;
                            break;

                        case UPDATE_RECORD_FIELDS:
                            e.NewValue = e.ActionSettings[UPDATE_RECORD_FIELDS].Value;
                            break;
                    }
                }
                else
                {
                    // Cancelling keeps the stored settings as they were, since nothing above was
                    // written back.
                    e.Cancel = true;
                }
            }
        }
    }
}

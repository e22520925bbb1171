/*
 * Updates the catalogue metadata of an existing document rather than uploading content. Each entry
 * point that talks to the server first builds an API client from the connection settings and
 * returns the factory's result unchanged when it is not Success. The user fills a required
 * Document ID and an optional Catalogue ID; the catalogue can be picked in a browse dialog, and
 * custom fields can then be filled from it. On upload, custom field values become catalogue
 * updates, are merged with the document's current values and written back, and the document ID is
 * recorded as a reference. Exceptions are logged, shown to the user and reported as Failed.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Upload;
using PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Wpf.BrowseObjectDefinitions;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.ObjectiveEcmApi;
using PriraTor.ObjectiveEcmApi.Models.Responses;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Client.Actions
{
    internal class UploadMetadataOnly : IAsyncUploadDocument
    {
        /// <summary>
        /// Names of the two built-in fields; they key the BuiltinFields lookups below, so renaming
        /// one changes both what users see and what those lookups expect.
        /// </summary>
        private const string DOCUMENT_ID = "Document ID";
        private const string CATALOGUE_ID = "Catalogue ID";
        
        private readonly IApiClientFactory _clientFactory;

        public UploadMetadataOnly(IApiClientFactory client_factory)
        {
            _clientFactory = client_factory;
        }
        
        /// <inheritdoc />
        public ActionResult BrowseStaticFieldValue(IContext context, ISettings connection_settings,
            ISettings upload_settings, IFieldSet current_field_set, string field_name, ref string field_value)
        {
            try
            {
                // The out client is used only after Success.
                var result = _clientFactory.CreateApiClient(context, connection_settings, out var objective_client, out _);
                
                if (result != ActionResult.Success) return result;

                // Only Catalogue ID has a browser; for any other field the value is left as it was
                // and Success is returned.
                if (field_name == CATALOGUE_ID)
                {
                    var dialog_result = BrowseObjectDefinitionsView.ShowDialog(context.Logger, objective_client,
                        new[] { typeof(ResponseCatalogue) }, "Select Catalogue", context.OwnerWindowHandle,
                        out var selected_object);

                    // Only an explicit true writes the value; any other dialog result keeps
                    // field_value unchanged.
                    if (dialog_result == true)
                        field_value = (selected_object as ResponseCatalogue).Id;
                }
                
                return ActionResult.Success;
            }
            catch (Exception ex)
            {
                // The short message goes to the user and the full exception to the log.
                context.LogUserErrorMessage("Browse static field value failed. Ex=" + ex.Message);
                context.Logger.LogWarning(ex, ex.ToString());
                return ActionResult.Failed;
            }
        }

        /// <inheritdoc />
        public ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings,
            IFieldSetDefinition upload_field_set)
        {
            // Both are string fields; Document ID is required because the update targets an
            // existing document by it.
            upload_field_set.AddField(DOCUMENT_ID, string.Empty, true, UploadFieldTypes.StringOnly, "String", 0, 0,
                ValueRequiredTypes.Required, false);
            upload_field_set.AddField(CATALOGUE_ID, string.Empty, true, UploadFieldTypes.StringOnly, "String", 0, 0,
                ValueRequiredTypes.NotRequired, false);

            // Users may add fields by typing any name, with every field type available.
            upload_field_set.AllowArbitraryFieldNameEntry = true;
            upload_field_set.AvailableFieldTypes = UploadFieldTypes.All;

            return ActionResult.Success;
        }

        /// <inheritdoc />
        public async Task<ActionResult> GetCustomUploadFieldsAsync(IContext context, ISettings connection_settings,
            ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields,
            CancellationToken cancellation_token)
        {
            try
            {
                var result = _clientFactory.CreateApiClient(context, connection_settings, out var objective_client, out _);
                
                if (result != ActionResult.Success) return result;

                // Reads the catalogue chosen in the built-in field, whether typed or browsed.
                var catalogue_id = current_field_set.BuiltinFields[CATALOGUE_ID].Value;
                
                // Without a catalogue there is nothing to load, so it reports Cancelled rather
                // than Failed, after telling the user and the log.
                if (string.IsNullOrEmpty(catalogue_id))
                {
                    context.LogUserErrorMessage($"A valid {CATALOGUE_ID} is required to auto populate fields");
                    context.Logger.LogWarning($"A valid {CATALOGUE_ID} is required to auto populate fields");
                    return ActionResult.Cancelled;
                }

                // Repository, manager and appender are built per call around this client, so
                // nothing is kept between calls.
                var catalogue_repository = new CatalogueRepository(objective_client);
                
                var catalogue_fields_mgr = new DocumentCatalogueFieldsManager(context.Logger, catalogue_repository);

                var fields_appender = new CustomFieldsAppender(custom_fields);
                
                // Passes the catalogue ID and an appender wrapping custom_fields to the manager.
                await catalogue_fields_mgr.PopulateCustomFieldsFromCatalogue(catalogue_id, fields_appender)
                    .ConfigureAwait(false);
                
                return ActionResult.Success;
            }
            catch (Exception ex)
            {
                context.LogUserErrorMessage("Get custom upload fields failed. Ex=" + ex.Message);
                context.Logger.LogWarning(ex, ex.ToString());
                return ActionResult.Failed;
            }
        }

        /// <inheritdoc />
        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            // Returns true without touching setting_definitions.
            return true;
        }

        /// <inheritdoc />
        public async Task<ActionResult> UploadDocumentAsync(IContext context, ISettings connection_settings,
            ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path,
            IDocumentReferenceCollection document_references, IDocumentInfo document_info,
            CancellationToken cancellation_token)
        {
            try
            {
                var result = _clientFactory.CreateApiClient(context, connection_settings, out var objective_client, out _);

                if (result != ActionResult.Success) return result;
                
                // Its value is the target of every step below.
                var document_id = upload_field_set.BuiltinFields[DOCUMENT_ID].Value;
                
                var catalogue_repository = new CatalogueRepository(objective_client);

                var catalogue_fields_mgr = new DocumentCatalogueFieldsManager(context.Logger, catalogue_repository);

                var catalogue_combiner = new RequestCatalogueCombiner(context.Logger, catalogue_repository);
                
                // One values provider, tied to the document ID, feeds both the field resolver and
                // the later merge, so both read the same document.
                var document_catalogue_values_provider =
                    new ObjectCatalogueValuesProvider(context.Logger, objective_client, document_id);

                var field_resolver = new ExistingDocumentCatalogueFieldResolver(context.Logger, catalogue_repository,
                    document_catalogue_values_provider);
                
                var field_value_formatter = new CatalogueFieldValueFormatter(context.Logger);

                // Each custom field is wrapped in a read-only adapter before the updates are built
                // from them.
                var read_only_custom_fields =
                    upload_field_set.CustomFields.Select(f => new ReadOnlyCustomFieldAdapter(f)).ToArray();
                
                var request_catalogues = await catalogue_fields_mgr
                    .BuildCatalogueUpdatesFromCustomFields(read_only_custom_fields, field_resolver, true, field_value_formatter)
                    .ConfigureAwait(false);
                
                context.Logger.LogInformation("Merging field values with existing document values");
                
                // The merge runs after the updates are built, so they are combined with values the
                // document already holds before anything is written.
                request_catalogues = await catalogue_combiner.MergeWithExistingValues(request_catalogues,
                    document_catalogue_values_provider).ConfigureAwait(false);

                context.Logger.LogInformation($"Applying catalogue values to document {document_id}");
                
                // Writing happens once, after the merge; if it throws, no reference is added and
                // Failed is returned.
                await objective_client.UpdateDocumentCatalogueValues(document_id, request_catalogues)
                    .ConfigureAwait(false);

                // Records the updated document under the DocumentId key, using the ID for each of
                // the three value arguments.
                document_references.Add("DocumentId", DOCUMENT_ID, document_id, document_id, document_id,
                    DocumentReferenceTypes.Document);

                return ActionResult.Success;
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage("Update document metadata failed. Error=" + ex.Message);
                return ActionResult.Failed;
            }
        }
    }
}

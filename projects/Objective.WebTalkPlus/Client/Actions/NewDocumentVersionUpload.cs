/*
 * Uploads a local file as a new version of an existing document on the ECM server, using a client
 * built per call from the connection settings. GetBuiltinUploadFields defines the fixed fields.
 * BrowseStaticFieldValue fills Catalogue ID from a picker dialog, and GetCustomUploadFieldsAsync
 * adds custom fields from that catalogue. UploadDocumentAsync reads the document, turns custom
 * fields into catalogue updates, creates a version, merges and applies catalogue values to it and
 * releases the file. It then applies the same values to the document and records references. A
 * failure between version creation and release triggers a revert of the document before
 * FailedAndTerminateProcess is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Upload;
using PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Wpf.BrowseObjectDefinitions;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Client.Extensions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Shared.Core;
using PriraTor.Connectors.Shared.Core.Environment;
using PriraTor.ObjectiveEcmApi;
using PriraTor.ObjectiveEcmApi.Models.Requests;
using PriraTor.ObjectiveEcmApi.Models.Responses;
using PriraTor.ObjectiveEcmApi.Params;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using ILogger = Microsoft.Extensions.Logging.ILogger;
using Path = System.IO.Path;

// ReSharper disable LocalizableElement

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Client.Actions
{
    /// <summary>
    /// Creates a new Version of an existing Objective Document.
    /// </summary>
    /// <remarks>
    /// The plugin must implement <see cref="IActionProvider"/>, which
    /// will allow it to appear in the list of available linked actions.
    /// </remarks>
    internal class NewDocumentVersionUpload :
        IAsyncUploadDocument,
        IActionProvider
    {
        /// <summary>
        /// These strings are both the field names registered in GetBuiltinUploadFields and the keys
        /// later read from BuiltinFields, so one constant serves both sides. DOCUMENT_ID also
        /// becomes the display name of the document reference.
        /// </summary>
        private const string DOCUMENT_ID = "Document ID";
        private const string CATALOGUE_ID = "Catalogue ID";
        private const string REASON = "Reason";
        private const string COMMENT = "Comment";
        private const string CORPORATE_VALUE = "Corporate Value";
        private const string STATUS = "Status";

        /// <summary>
        /// No client is cached between calls; each method asks this factory for a new one and
        /// returns the factory's status unchanged when it is not Success.
        /// </summary>
        private readonly IApiClientFactory _clientFactory;

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        public NewDocumentVersionUpload(IApiClientFactory client_factory)
        {
            _clientFactory = client_factory;
        }

        /// <summary>
        /// Allow static field to retrieve its value via an UI, file browse or http request.
        /// </summary>
        /// <param name="context">context</param>
        /// <param name="connection_settings">connection settings</param>
        /// <param name="upload_settings">upload settings</param>
        /// <param name="current_field_set">current field set</param>
        /// <param name="field_name">name of the target static field (e.g. Author)</param>
        /// <param name="field_value">updated field value</param>
        /// <returns>success or fail</returns>
        public ActionResult BrowseStaticFieldValue(IContext context,
            ISettings connection_settings,
            ISettings upload_settings,
            IFieldSet current_field_set,
            string field_name,
            ref string field_value)
        {
            try
            {
                var client_status = _clientFactory.CreateApiClient(context, connection_settings, out var objective_client, out var _);
                if (client_status != ActionResult.Success)
                    return client_status;

                // Only Catalogue ID has a browse behaviour. Any other field name falls through to
                // Success with field_value left as it came in.
                if (field_name == CATALOGUE_ID)
                {
                    // The dialog is limited to catalogue objects, which is what lets the cast
                    // below assume a ResponseCatalogue.
                    var select_types = new[] {typeof (ResponseCatalogue)};

                    object selected_object;
                    var show_result = BrowseObjectDefinitionsView.ShowDialog(
                        context.Logger,
                        objective_client,
                        select_types,
                        "Select Catalogue",
                        context.OwnerWindowHandle,
                        out selected_object);

                    // Only an explicit true result writes the selected catalogue's Id. Any other
                    // result keeps the incoming value and still returns Success.
                    if (show_result == true)
                        field_value = ((ResponseCatalogue) selected_object).Id;
                }

                return ActionResult.Success;
            }
            catch (Exception ex)
            {
                // Every exception here, from client creation, the dialog or the cast, ends the
                // whole process rather than just this field.
                context.LogUserErrorMessage("Browse static field value failed. Ex=" + ex.Message);
                context.Logger.LogWarning(ex, ex.ToString());
                return ActionResult.FailedAndTerminateProcess;
            }
        }

        /// <summary>
        /// All the builtin upload fields for this action.
        /// </summary>
        /// <param name="context">context</param>
        /// <param name="connection_settings">connection settings</param>
        /// <param name="upload_settings">upload settings</param>
        /// <param name="upload_field_set">builtin upload field set</param>
        /// <returns>success or fail</returns>
        public ActionResult GetBuiltinUploadFields(IContext context,
            ISettings connection_settings,
            ISettings upload_settings,
            IFieldSetDefinition upload_field_set)
        {
            // Every field is registered as required, but only Document ID must always have a
            // value. UploadDocumentAsync skips Comment, Corporate Value and Status when they are
            // blank.
            upload_field_set.AddField(DOCUMENT_ID, string.Empty, required: true, value_required: ValueRequiredTypes.Always, fieldTypes: UploadFieldTypes.StringOnly);
            upload_field_set.AddField(CATALOGUE_ID, string.Empty, required: true, value_required: ValueRequiredTypes.Never, fieldTypes: UploadFieldTypes.StringOnly);
            upload_field_set.AddField(REASON, string.Empty, required: true, value_required: ValueRequiredTypes.Never, fieldTypes: UploadFieldTypes.StringOnly);
            upload_field_set.AddField(COMMENT, string.Empty, required: true, value_required: ValueRequiredTypes.Never, fieldTypes: UploadFieldTypes.StringOnly);
            // Corporate Value is the only boolean-only builtin field and is added through the
            // positional overload rather than named arguments.
            upload_field_set.AddField(CORPORATE_VALUE, string.Empty, true, UploadFieldTypes.BooleanOnly, "Boolean", 0, 0, ValueRequiredTypes.Never, false);
            upload_field_set.AddField(STATUS, string.Empty, required: true, value_required: ValueRequiredTypes.Never, fieldTypes: UploadFieldTypes.StringOnly);
            // Users may add fields of any name and type. These arrive in UploadDocumentAsync as
            // CustomFields and are turned into catalogue updates there.
            upload_field_set.AllowArbitraryFieldNameEntry = true;
            upload_field_set.AvailableFieldTypes = UploadFieldTypes.All;

            return ActionResult.Success;
        }

        /// <summary>
        /// All the custom upload fields for this action.
        /// </summary>
        /// <param name="context">context</param> 
        /// <param name="connection_settings">connection settings</param>
        /// <param name="upload_settings">upload settings</param>
        /// <param name="current_field_set">current field set (with builtin fields filled out)</param>
        /// <param name="custom_fields">custom fields</param>
        /// <param name="cancellation_token">cancellation token</param>
        /// <returns>success or fail</returns>
        public async Task<ActionResult> GetCustomUploadFieldsAsync(IContext context,
            ISettings connection_settings,
            ISettings upload_settings,
            IFieldSet current_field_set,
            ICustomFields custom_fields,
            System.Threading.CancellationToken cancellation_token)
        {
            try
            {
                var client_status = _clientFactory.CreateApiClient(context, connection_settings, out var objective_client, out var _);
                if (client_status != ActionResult.Success)
                    return client_status;

                // The catalogue must already be chosen among the builtin fields. A blank value
                // returns plain Failed, while exceptions below return FailedAndTerminateProcess.
                var catalogue_id = current_field_set.BuiltinFields[CATALOGUE_ID].Value;
                if (string.IsNullOrEmpty(catalogue_id))
                {
                    context.LogUserErrorMessage("A valid Catalogue ID is required to auto populate fields");
                    context.Logger.LogWarning("A valid Catalogue ID is required to auto populate fields");
                    return ActionResult.Failed;
                }

                var definition_repo = new CatalogueRepository(objective_client);
                var definition_manager = new DocumentCatalogueFieldsManager(context.Logger, definition_repo);

                // The manager's results reach the caller only through the custom_fields object
                // wrapped here; nothing else is returned.
                var target_custom_fields = new CustomFieldsAppender(custom_fields);
                await definition_manager.PopulateCustomFieldsFromCatalogue(catalogue_id, target_custom_fields).ConfigureAwait(false);

                return ActionResult.Success;
            }
            catch (Exception ex)
            {
                context.LogUserErrorMessage("Get custom upload fields failed. Ex=" + ex.Message);
                context.Logger.LogWarning(ex, ex.ToString());
                return ActionResult.FailedAndTerminateProcess;
            }
        }

        /// <summary>
        /// All the configurable action settings.
        /// </summary>
        /// <param name="context">context</param>
        /// <param name="setting_definitions">setting definitions</param>
        /// <returns>success or fail</returns>
        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            // This action defines no settings and reports success.
            return true;
        }

        /// <summary>
        /// Upload the document to the target location.
        /// </summary>
        /// <param name="context">context</param>
        /// <param name="connection_settings">connection settings</param>
        /// <param name="upload_settings">upload settings</param>
        /// <param name="upload_field_set">given upload field set</param>
        /// <param name="document_path">given document path</param>
        /// <param name="index_file_path">given document path</param>
        /// <param name="document_references">document references</param>
        /// <param name="document_info">document info</param>
        /// <param name="cancellation_token">cancellation token</param>
        /// <returns>success or fail</returns>
        public async Task<ActionResult> UploadDocumentAsync(IContext context, 
            ISettings connection_settings,
            ISettings upload_settings, 
            IFieldSet upload_field_set, 
            string document_path, 
            string index_file_path,
            IDocumentReferenceCollection document_references,
            IDocumentInfo document_info,
            System.Threading.CancellationToken cancellation_token)
        {
            try
            {
                var client_status = _clientFactory.CreateApiClient(context, connection_settings, out var objective_client, out var _);
                if (client_status != ActionResult.Success)
                    return client_status;

                // The document is fetched before any change, so document_snapshot holds the
                // version numbers as they were before this upload. ShouldPublishDocument relies on
                // that for a status beginning with C.
                var document_id = upload_field_set.BuiltinFields[DOCUMENT_ID].Value;
                var options = new GetDocumentOptions();
                context.Logger.LogInformation("Getting document info " + document_id);
                var document_snapshot = await objective_client.GetDocument(document_id, options).ConfigureAwait(false);

                var definition_repo = new CatalogueRepository(objective_client);
                var definition_manager = new DocumentCatalogueFieldsManager(context.Logger, definition_repo);
                var catalogue_combiner = new RequestCatalogueCombiner(context.Logger, definition_repo);
                // This provider is bound to document_id, so field resolution while building
                // updates draws on that document's existing catalogue values.
                var existing_values_provider = new ObjectCatalogueValuesProvider(context.Logger, objective_client, document_id);
                var existing_resolver = new ExistingDocumentCatalogueFieldResolver(context.Logger, definition_repo, existing_values_provider);
                var valueFormatter = new CatalogueFieldValueFormatter(context.Logger);

                // Catalogue updates are built before anything is written to the server. A failure
                // up to CreateDocumentVersion goes to the outer catch, which does not revert
                // because nothing has changed yet.
                var custom_fields = upload_field_set.CustomFields.Select(f => new ReadOnlyCustomFieldAdapter(f)).ToArray();
                var update_catalogues = await definition_manager.BuildCatalogueUpdatesFromCustomFields(
                        custom_fields,
                        existing_resolver,
                        true,
                        valueFormatter)
                    .ConfigureAwait(false);

                // Only the document ID and the Reason value are sent; a blank Reason is passed as
                // it is.
                var create_request = new RequestDocumentVersionCreate
                {
                    DocumentId = document_id,
                    Reason = upload_field_set.BuiltinFields[REASON].Value
                };

                context.Logger.LogInformation("Creating new version of document " + document_id);
                var document_version = await objective_client.CreateDocumentVersion(create_request).ConfigureAwait(false);

                // This is declared outside the inner try because the same merged list is applied
                // to the document itself after the release succeeds.
                IList<RequestCatalogue> merged_catalogue_fields = null;
                // The inner try covers every step after the version exists. Any failure here leads
                // to a revert attempt so the document is not left on a half-built version.
                try
                {
                    context.Logger.LogInformation("Getting current catalogue values for document version " + document_version.Id);
                    // Values are read from the new version, not the document, so the merge starts
                    // from what the server gave that version.
                    var new_catalogue_values = await objective_client.GetDocumentVersionCatalogueValues(document_version.Id).ConfigureAwait(false);

                    context.Logger.LogInformation("Merging upload field values with current catalogue values");
                    merged_catalogue_fields = await catalogue_combiner.MergeWithExistingValues(update_catalogues, new_catalogue_values).ConfigureAwait(false);

                    context.Logger.LogInformation("Applying catalogue values to document version " + document_version.Id);
                    await objective_client.UpdateDocumentVersionCatalogueValues(document_version.Id, merged_catalogue_fields).ConfigureAwait(false);

                    context.Logger.LogInformation("Opening read-only file stream '" + document_path + "'");
                    // The using block closes the file only after ReleaseDocumentVersion completes,
                    // so the release reads from an open stream for its whole duration.
                    using (var stream = System.IO.File.OpenRead(document_path))
                    {
                        var version_release = new RequestDocumentRelease
                        {
                            FileName = System.IO.Path.GetFileName(document_path),
                            Content = stream
                        };

                        var version_comment = upload_field_set.BuiltinFields[COMMENT].Value;
                        // A blank comment leaves VersionComment unset instead of sending an empty
                        // string.
                        if (!string.IsNullOrEmpty(version_comment))
                        {
                            version_release.VersionComment = version_comment;
                            context.Logger.LogInformation("Version Comment = '" + version_release.VersionComment + "'");
                        }

                        var corporate_value = upload_field_set.BuiltinFields[CORPORATE_VALUE].Value;
                        if (!string.IsNullOrEmpty(corporate_value))
                        {
                            // The text is converted with StringConverter.ConvertToBoolean, and a
                            // blank field leaves CorporateValue unset.
                            version_release.CorporateValue = StringConverter.ConvertToBoolean(upload_field_set.BuiltinFields[CORPORATE_VALUE].Value);
                            context.Logger.LogInformation($"Corporate Value = '{version_release.CorporateValue}'");
                        }

                        var document_status = upload_field_set.BuiltinFields[STATUS].Value;
                        if (!string.IsNullOrEmpty(document_status))
                        {
                            // The status text is mapped to true, false or null by its first
                            // letter. A blank Status skips this and leaves Publish unset.
                            version_release.Publish = ShouldPublishDocument(context.Logger, document_status, document_snapshot);
                            context.Logger.LogInformation($"Publish = '{version_release.Publish}'");
                        }

                        // The file length is formatted only for this log line; the server receives
                        // the stream itself.
                        context.Logger.LogInformation("Releasing document version " + document_version.Id + ". FileLength=" + ByteFormatter.FormatValue((int)stream.Length, ByteFormats.Auto, "#,##0", "#,##0.0"));
                        await objective_client.ReleaseDocumentVersion(document_version.Id, version_release).ConfigureAwait(false);
                    }
                }
                catch (Exception ex)
                {
                    context.LogUserErrorMessage("Upload new version faild. Error=" + ex.Message);
                    context.Logger.LogWarning(ex, ex.ToString());
                    // The revert swallows its own errors, so this failure's result is returned
                    // even if the revert also fails.
                    await RevertDocumentNoThrow(context, document_id, objective_client).ConfigureAwait(false);
                    return ActionResult.FailedAndTerminateProcess;
                }

                context.Logger.LogInformation("Applying catalogue values to document " + document_id);
                // This runs after the release and outside the inner try. If it throws, the
                // released version stays in place and the outer catch returns
                // FailedAndTerminateProcess without reverting.
                await objective_client.UpdateDocumentCatalogueValues(document_id, merged_catalogue_fields).ConfigureAwait(false);

                // The document ID is recorded as DiskOutput, while the version ID and label are
                // recorded as TableOutput rows.
                document_references.Add("DocumentId", DOCUMENT_ID, document_id, document_id, document_id, DocumentReferenceTypes.DiskOutput);
                document_references.Add("VersionId", "Version ID", document_version.Id, document_version.Id, document_version.Id, DocumentReferenceTypes.TableOutput);
                document_references.Add("VersionLabel", "Version Label", document_version.VersionLabel, document_version.VersionLabel, document_version.VersionLabel, DocumentReferenceTypes.TableOutput);

                return ActionResult.Success;
            }
            catch (Exception ex)
            {
                context.LogUserErrorMessage("Upload new version failed. Error=" + ex.Message);
                context.Logger.LogWarning(ex, ex.ToString());
                return ActionResult.FailedAndTerminateProcess;
            }
        }

        /// <summary>
        /// Only the first character of the status counts, compared case-insensitively in the
        /// current culture. Text starting with P gives true and text starting with D gives false.
        /// Text starting with C compares the pre-upload snapshot's current and last published
        /// version numbers, so 3 and 3 gives true and 4 and 3 gives false. Anything else, or text
        /// starting with another letter, gives null.
        /// </summary>
        private bool? ShouldPublishDocument(ILogger logger, string document_state, ResponseEDocument document)
        {
            if (document_state.StartsWith("P", StringComparison.CurrentCultureIgnoreCase))
                return true;
            
            if (document_state.StartsWith("D", StringComparison.CurrentCultureIgnoreCase))
                return false;
            
            if (document_state.StartsWith("C", StringComparison.CurrentCultureIgnoreCase))
            {
                logger.LogInformation($"Checking if current version is published: CurrentVersionId={document.CurrentVersionNumber}, LastPublishedVersionId={document.LastPublishedVersionNumber}");
                return document.CurrentVersionNumber == document.LastPublishedVersionNumber;
            }

            return null;
        }

        /// <summary>
        /// Every exception from the revert is caught, logged and reported to the user, so the
        /// caller's own failure result is what gets returned.
        /// </summary>
        private async Task RevertDocumentNoThrow(IContext context, string document_id, EcmHttpClient objective_client)
        {
            try
            {
                context.Logger.LogWarning("Reverting document " + document_id + " to previous version");
                await objective_client.RevertDocument(document_id).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage("Unable to revert document to previous version on server. Error=" + ex.Message);
            }
        }
    }
}

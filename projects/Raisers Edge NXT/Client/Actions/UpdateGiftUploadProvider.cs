/*
 * Defines an upload action that writes custom fields onto an existing gift record.
 * GetBuiltinUploadFields declares three header ID fields and a repeating Custom Fields set whose
 * children come from the Custom Field template. BrowseStaticFieldValue lets the user pick a
 * constituent ID or a category through dialogs. UploadDocumentAsync reads the header values,
 * resolves the gift ID either directly or from the constituent and origin source IDs, parses each
 * custom field set in name order and posts each one to that gift. The field and template name
 * constants must match across definition, browse and upload, because every stage finds fields by
 * these strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.RaisersEdgeNxt.Client.Windows;
using PriraTor.Connectors.RaisersEdgeNxt.Library;
using PriraTor.Connectors.RaisersEdgeNxt.Library.Managers;
using PriraTor.Connectors.RaisersEdgeNxt.Shared;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Gift;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Gift.Models;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Shared.Core.Collections;
using PriraTor.Connectors.Sdk.UI;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdgeNxt.Client.Actions {
    internal class UpdateGiftUploadProvider : IAsyncUploadDocument
    {
        private const string BOOLEAN_FIELD_TYPE = "Boolean";
        private const string CURRENCY_FIELD_TYPE = "Currency";
        private const string DATE_FIELD_TYPE = "Date";
        private const string FUZZY_DATE_FIELD_TYPE = "Fuzzy Date";
        private const string INTEGER_FIELD_TYPE = "Integer";
        private const string STRING_FIELD_TYPE = "String";

        /// <summary>
        /// COMMON_FIELD_TYPES offers every type. The single-item arrays lock a field to one type.
        /// </summary>
        private static string[] COMMON_FIELD_TYPES = new string[] { STRING_FIELD_TYPE, BOOLEAN_FIELD_TYPE, CURRENCY_FIELD_TYPE, DATE_FIELD_TYPE, FUZZY_DATE_FIELD_TYPE, INTEGER_FIELD_TYPE };
        private static string[] DATE_ONLY_FIELD_TYPES = new string[] { DATE_FIELD_TYPE };
        private static string[] STRING_ONLY_FIELD_TYPES = new string[] { STRING_FIELD_TYPE };

        private readonly Connector _connector;

        public UpdateGiftUploadProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Adds no upload settings and only returns true.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings upload_settings)
        {
            return true;
        }
        #region Upload Builtin
        /// <summary>
        /// Declares the layout that BrowseStaticFieldValue and UploadDocumentAsync later find by
        /// name. Arbitrary field name entry is switched off, so only the fields declared here can
        /// appear.
        /// </summary>
        public ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set)
        {
            upload_field_set.AvailableFieldTypes = COMMON_FIELD_TYPES;
            upload_field_set.AllowArbitraryFieldNameEntry = false;

            // Gift Record Id is the only header field whose required-value type is not None.
            // UploadDocumentAsync can still work out the gift ID from the other two IDs when this
            // field is empty.
            upload_field_set.AddField(
                HeaderFields.GIFT_RECORD_ID,
                "",
                false,
                STRING_ONLY_FIELD_TYPES,
                STRING_FIELD_TYPE,
                0,
                0,
                ValueRequiredTypes.EitherClientOrServerSide,
                false
            );

            upload_field_set.AddField(
                HeaderFields.CONSTITUENT_RECORD_ID,
                "",
                false,
                STRING_ONLY_FIELD_TYPES,
                STRING_FIELD_TYPE,
                0,
                0,
                ValueRequiredTypes.None,
                false
            );

            upload_field_set.AddField(
               HeaderFields.ORIGIN_SOURCE_ID,
               "",
               false,
               STRING_ONLY_FIELD_TYPES,
               STRING_FIELD_TYPE,
               0,
               0,
               ValueRequiredTypes.None,
               false
           );

            // Each instance the user adds to this repeating container becomes a child field set.
            // ParseCustomFields reads only the children built from the Custom Field template.
            IFieldSetDefinition custom_fields = upload_field_set.AddFieldSet(
                name: HeaderFields.CUSTOM_FIELDS,
                field_types: COMMON_FIELD_TYPES,
                repeating: true,
                value_required_type: ValueRequiredTypes.None
            );

            IFieldSetDefinition custom_field = custom_fields.Templates.AddFieldSet(
                name: TemplateNames.CUSTOM_FIELD,
                field_types: COMMON_FIELD_TYPES,
                repeating: false,
                value_required_type: ValueRequiredTypes.None
            );
            // Category is the only sub-field created with the final argument set to true, and it
            // is the one BrowseStaticFieldValue offers a category list for.
            custom_field.AddField(
                CustomFieldFields.CATEGORY,
                "",
                false,
                STRING_ONLY_FIELD_TYPES,
                STRING_FIELD_TYPE,
                0,
                255,
                ValueRequiredTypes.None,
                true
            );
            custom_field.AddField(
                CustomFieldFields.DATE,
                "",
                false,
                DATE_ONLY_FIELD_TYPES,
                DATE_FIELD_TYPE,
                0,
                255,
                ValueRequiredTypes.None,
                false
            );
            custom_field.AddField(
                CustomFieldFields.COMMENTS,
                "",
                false,
                STRING_ONLY_FIELD_TYPES,
                STRING_FIELD_TYPE,
                50,
                50,
                ValueRequiredTypes.None,
                false
            );
            // Value accepts every common type but defaults to String. The entered text is stored
            // on the model unchanged, with no conversion by type.
            custom_field.AddField(
                CustomFieldFields.VALUE,
                "",
                false,
                COMMON_FIELD_TYPES,
                STRING_FIELD_TYPE,
                0,
                255,
                ValueRequiredTypes.None,
                false
            );


            return ActionResult.Completed;
        }

        #endregion
        #region Upload Custom
        public Task<ActionResult> GetCustomUploadFieldsAsync(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields, CancellationToken cancellation_token)
        {
            return Task.FromResult(ActionResult.ProviderDecides);
        }
        #endregion
        #region Browse Static Field Value
        /// <summary>
        /// Browse handling depends on where the field sits. Root-level fields are header fields,
        /// and nested sets are matched by template name, so the same field name in another set is
        /// not browsed. A field with no handler, or a dialog that is cancelled, returns
        /// ProviderDecides. Any exception becomes Error together with a message shown to the user.
        /// </summary>
        public ActionResult BrowseStaticFieldValue(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, string field_name, ref string field_value)
        {
            try
            {
                ApiClientFactory api_client_factory = new ApiClientFactory(context, _connector, connection_settings);

                // Reference equality with Root picks out the top-level field set, which holds the
                // header fields.
                if (current_field_set.Root == current_field_set)
                {
                    switch (field_name)
                    {
                        case HeaderFields.CONSTITUENT_RECORD_ID:
                            {
                                ConstituentSearchWindow constituent_search_window = new ConstituentSearchWindow(
                                    logger: context.Logger,
                                    client_factory: api_client_factory
                                );
                                // Only a result equal to true commits the selection. Any other
                                // result breaks out and ends in ProviderDecides with field_value
                                // unchanged.
                                if (constituent_search_window.ShowDialog() == true)
                                {
                                    context.Logger.LogInformation($"Selected Constituent ID = {constituent_search_window.SelectedItem.Id}");
                                    field_value = constituent_search_window.SelectedItem.Id;
                                    return ActionResult.Completed;
                                }
                            }
                            break;
                    }
                }
                else if (current_field_set.Definition.TemplateName == TemplateNames.CUSTOM_FIELD)
                {
                    switch (field_name)
                    {
                        case CustomFieldFields.CATEGORY:
                            using (GiftClient gift_client = api_client_factory.CreateGiftClient())
                            {
                                context.Logger.LogInformation("Getting custom field categories");

                                // The async API call runs inside Task.Run and is then blocked on,
                                // so its continuations do not need the caller's synchronization
                                // context, which a blocked UI thread could not service. Only
                                // category names are offered, and the current field_value is
                                // passed as the preselected item.
                                IEnumerable<string> options = Task.Run(() => gift_client.GiftcustomfieldcategoriesAsync())
                                    .GetAwaiter()
                                    .GetResult()
                                    .Value
                                    .Select(category => category.Name);


                                // field_value is replaced only when the list form returns
                                // Completed. Any other result leaves it as it was.
                                if (context.GetService<IFormTools>().ShowChooseFromListForm("Categories", "", options, field_value, out string selected_option, null, context.OwnerWindowHandle) == ActionResult.Completed)
                                {
                                    field_value = selected_option;
                                    return ActionResult.Completed;
                                }
                            }
                            break;
                    }
                }
                return ActionResult.ProviderDecides;
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage("Browse failed - " + ex.Message);
                return ActionResult.Error;
            }
        }

        #endregion
        #region Upload Document
        /// <summary>
        /// Header values are read first, then the gift ID is resolved, then each parsed custom
        /// field is posted in order. The first post that fails stops the loop and returns Error, so
        /// any fields posted before it remain on the gift. Every other failure, including a missing
        /// ID or an unparseable date, is caught by the outer handler and reported as Error.
        /// </summary>
        public async Task<ActionResult> UploadDocumentAsync(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info, CancellationToken cancellation_token)
        {
            try
            {
                ApiClientFactory api_client_factory = new ApiClientFactory(context, _connector, connection_settings);

                using (GiftClient gift_client = api_client_factory.CreateGiftClient())
                {
                    string gift_record_id = null;
                    string constituent_record_id = null;
                    string origin_source_id = null;
                   
                    // Empty values are skipped, so an empty field leaves its variable null, and
                    // the checks below treat it as absent.
                    foreach (ITargetField field in upload_field_set.BuiltinFields)
                    {
                        if (!string.IsNullOrEmpty(field.Value))
                        {
                            context.Logger.LogInformation($"Setting '{field.Name}' = '{field.Value}'");
                            switch (field.Name)
                            {
                                case HeaderFields.GIFT_RECORD_ID:
                                    gift_record_id = field.Value;
                                    break;
                                case HeaderFields.CONSTITUENT_RECORD_ID:
                                    constituent_record_id = field.Value;
                                    break;
                                case HeaderFields.ORIGIN_SOURCE_ID:
                                    origin_source_id = field.Value;
                                    break;
                            }
                        }
                    }

                    // Check if we have a gift_record_id, if not, use the Origin Source ID and Constituent Record ID to find the Gift Record ID
                    if (string.IsNullOrEmpty(gift_record_id) && !string.IsNullOrEmpty(origin_source_id)) {
                        // Without a constituent ID the origin source lookup is never tried, and
                        // the upload fails here.
                        if (string.IsNullOrEmpty(constituent_record_id)) {
                            throw new Exception("A valid Constituent Record ID is required to locate gift using Origin Source ID");
                        }

                        // Check if the gift record exists
                        string gift_record_id_returned = await FindGiftRecordIdByConstituentAndOriginSourceId(context.Logger, gift_client, constituent_record_id, origin_source_id).ConfigureAwait(false);

                        // The helper throws when no gift matches, so this line runs only after a
                        // gift was found.
                        gift_record_id = gift_record_id_returned;
                    }

                    // This check is reached with an empty ID when neither a gift ID nor an origin
                    // source ID was supplied.
                    if (string.IsNullOrEmpty(gift_record_id)) {
                        throw new Exception("A valid Gift Record ID is required to upload an attachment");
                    }

                    List<CustomField> custom_fields = ParseCustomFields(context, upload_field_set);
                    foreach (CustomField custom_field in custom_fields)
                    {
                        try
                        {
                            context.Logger.LogInformation($"Posting custom field: Category='{custom_field.Category}' Comments='{custom_field.Comment}' Date='{custom_field.Date?.ToString("yyyy-MM-dd")}' Value='{custom_field.Value}'");
                            // Each field is linked to the resolved gift just before it is posted.
                            // ParseCustomFields leaves ParentId unset.
                            custom_field.ParentId = gift_record_id;
                            await gift_client.GiftcustomfieldCreateAsync(custom_field);
                        }
                        catch (Exception ex)
                        {
                            context.Logger.LogWarning(ex, ex.ToString());
                            context.LogUserErrorMessage("Add custom field error - " + ex.Message);
                            return ActionResult.Error;
                        }
                    }

                    return ActionResult.Completed;
                }
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage(message: ex.Message);

                return ActionResult.Error;
            }
        }

        /// <summary>
        /// Wraps the lookup so that a missing gift becomes an exception naming both IDs. That
        /// exception then reaches the user through the outer handler in UploadDocumentAsync.
        /// </summary>
        private async Task<string> FindGiftRecordIdByConstituentAndOriginSourceId(Microsoft.Extensions.Logging.ILogger logger, GiftClient gift_client, string constituent_record_id, string origin_source_id)
        {
            FindGiftByConstituentAndOriginSourceId find_gift_by_constituent_and_origin_source_id = new FindGiftByConstituentAndOriginSourceId(logger, gift_client);
            SkyApi.Gift.Models.Gift gift = await find_gift_by_constituent_and_origin_source_id.ExecuteAsync(constituent_record_id, origin_source_id).ConfigureAwait(false);

            if (gift == null) {
                throw new Exception($"Could not find gift record for constituent id {constituent_record_id} with origin source id '{origin_source_id}'");
            }

            return gift.Id;
        }

        #endregion
        #region Parse Fields
        /// <summary>
        /// Returns an empty list when the whole Custom Fields set is ignored. Child sets are
        /// ordered by name with NaturalComparer, and that order fixes the order in which fields are
        /// posted.
        /// </summary>
        private static List<CustomField> ParseCustomFields(IContext context, IFieldSet field_set)
        {
            context.Logger.LogInformation("Parsing Custom Field field sets");

            List<CustomField> custom_fields = new List<CustomField>();
            if (!field_set.FieldSets[HeaderFields.CUSTOM_FIELDS].IsIgnored)
            {
                foreach (IFieldSet custom_field_set in field_set.FieldSets[HeaderFields.CUSTOM_FIELDS].FieldSets.OrderBy(i => i.Name, new NaturalComparer()))
                {
                    if (custom_field_set.IsIgnored)
                    {
                        context.Logger.LogInformation($"Skipping '{custom_field_set.Name}', field set is ignored");
                        continue;
                    }

                    // A set not built from the Custom Field template is skipped with a warning
                    // instead of failing the upload.
                    if (custom_field_set.Definition.TemplateName != TemplateNames.CUSTOM_FIELD)
                    {
                        context.Logger.LogWarning($"Skipping '{custom_field_set.Name}', field set should be derived from template '{TemplateNames.CUSTOM_FIELD}'");
                        continue;
                    }

                    context.Logger.LogInformation($"Processing '{custom_field_set.Name}'");
                    CustomField custom_field = ParseCustomFieldFields(context, custom_field_set);
                    custom_fields.Add(custom_field);
                }
            }

            return custom_fields;
        }

        /// <summary>
        /// Only non-empty values are copied, so any sub-field that is absent stays unset on the
        /// model.
        /// </summary>
        private static CustomField ParseCustomFieldFields(IContext context, IFieldSet field_set)
        {
            context.Logger.LogInformation("Parsing Custom Field fields");

            CustomField custom_field = new CustomField();
            foreach (ITargetField field in field_set.BuiltinFields)
            {
                if (!string.IsNullOrEmpty(field.Value))
                {
                    switch (field.Name)
                    {
                        case CustomFieldFields.CATEGORY:
                            custom_field.Category = field.Value;
                            break;
                        case CustomFieldFields.COMMENTS:
                            custom_field.Comment = field.Value;
                            break;
                        case CustomFieldFields.DATE:
                            // DateTime.Parse uses the current culture, so the same day-month text
                            // can read differently on machines with different locales. Text that
                            // cannot be parsed throws, which fails the whole upload.
                            custom_field.Date = DateTime.Parse(field.Value);
                            break;
                        case CustomFieldFields.VALUE:
                            custom_field.Value = field.Value;
                            break;
                    }
                }
            }

            return custom_field;
        }
        #endregion

        /// <summary>
        /// This nested class hides the imported CustomFieldFields enum, so inside this provider the
        /// unqualified name refers to these string constants. Browse and parse both match field
        /// names against these constants.
        /// </summary>
        private static class CustomFieldFields
        {
            public const string CATEGORY = "Category";
            public const string COMMENTS = "Comments";
            public const string DATE = "Date";
            public const string VALUE = "Value";
        }

        /// <summary>
        /// CUSTOM_FIELDS names the repeating container rather than a single value, and
        /// ParseCustomFields looks it up by this name.
        /// </summary>
        private static class HeaderFields
        {
            public const string GIFT_RECORD_ID = "Gift Record Id";
            public const string CONSTITUENT_RECORD_ID = "Constituent Record Id";
            public const string ORIGIN_SOURCE_ID = "Origin Source Id";
            public const string CUSTOM_FIELDS = "Custom Fields";
        }

        /// <summary>
        /// The same template name is used to define the custom field set and to recognise its
        /// instances in browse and parse.
        /// </summary>
        private static class TemplateNames
        {
            public const string CUSTOM_FIELD = "Custom Field";
        }
    }
}

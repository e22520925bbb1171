/*
 * Provides a lookup field whose values come from an advanced search against the Objective API.
 * SettingDefinitions registers four text settings and hooks OnSettingBrowsing, so the user can
 * pick the object type from a document-type tree. At lookup time, ShowBrowseDialogAsync builds an
 * API client from the connection settings and expands placeholders in the object type and query.
 * It then runs the search and turns each hit into one display value by filling the return format
 * with that object's fields. Each API client is created per call and disposed when that call ends.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Common;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Common.Placeholders;
using PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms.Settings;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Extensions;
using PriraTor.Connectors.Sdk.Windows;
using PriraTor.ObjectiveEcmApi.Models.Responses;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Client.Actions;

internal class LookupObjectProperties : IAsyncKfiBrowse
{
    /// <summary>
    /// Setting ids. The same strings register the settings, select the browse target in
    /// OnSettingBrowsing and read the values in ShowBrowseDialogAsync.
    /// </summary>
    const string OBJECT_TYPE = "ObjectType";
    const string METADATA_QUERY = "MetadataQuery";
    const string RETURN_FORMAT = "ReturnFormat";
    const string SEARCH_RESULT_LIMIT = "SearchResultLimit";

    private readonly IApiClientFactory _clientFactory;

    public LookupObjectProperties(IApiClientFactory client_factory)
    {
        _clientFactory = client_factory;
    }

    public bool SettingDefinitions(
        IContext context,
        ISettings kfi_field_settings)
    {
        kfi_field_settings.AddTextSetting(
            OBJECT_TYPE,
            "Object Type",
            "Type of object to search for (e.g. document)",
            default_value: "document");

        kfi_field_settings.AddTextSetting(
            METADATA_QUERY,
            "Metadata Query",
            "Specify the search query used to find one or more items (e.g. \"object id\" \"is\" \"A406\")");

        kfi_field_settings.AddTextSetting(
            RETURN_FORMAT,
            "Return Format",
            "Specify the return text format, including placeholders to be used to retrieve the query lookup value. eg: {TITLE}");

        // The numeric validation and the "200" default keep ValueAsInt32 in ShowBrowseDialogAsync
        // reading a number for SetMaxResults.
        kfi_field_settings.AddTextSetting(
            SEARCH_RESULT_LIMIT,
            "Search Result Limit",
            "Limit for the number of results the search query can find",
            ConnectorTextBoxValidations.Numerical,
            default_value: "200");

        // Every browse on these settings raises OnSettingBrowsing, but only the object type
        // setting is acted on there.
        kfi_field_settings.SettingBrowsing += OnSettingBrowsing;

        return true;
    }

    void OnSettingBrowsing(object sender, SettingBrowsingEventArgs e)
    {
        try
        {
            // Any other setting id leaves the event untouched, with no new value and no cancel.
            if (e.CurrentSetting.Id == OBJECT_TYPE)
            {
                var result = _clientFactory.CreateApiClient(e.Context, e.ConnectionSettings, out var api_client, out var error);
                // A non-success result other than Error cancels quietly. Only Error shows the
                // client factory's message to the user.
                if (result != ActionResult.Success)
                {
                    if (result == ActionResult.Error)
                    {
                        e.Context.LogUserErrorMessage("ShowBrowseDialogAsync: " + error);
                    }

                    e.Cancel = true;
                    return;
                }

                // The client is needed only while the document-type form is open, so it is
                // disposed as soon as the form returns.
                using (api_client)
                {
                    var form_settings = new DocTypeBrowseFormSettings
                    {
                        BrowseMode = DocumentTypeBrowseModes.DocumentTypes,
                        ExpandTopLevelNodes = true,
                        FormPosition = new()
                    };

                    (ActionResult browse_result, String return_value) = ObjectiveHelper.ShowDocumentTypesForm(e.Context, api_client, form_settings, ReturnValueTypeEnum.ObjectNameString);
                  
                    // Any outcome other than Success cancels the browse instead of assigning a
                    // value.
                    if (browse_result == ActionResult.Success)
                    {
                        e.NewValue = return_value;
                    }
                    else
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Any exception from client creation or the form is logged in full, reported briefly
            // to the user, and cancels the browse.
            e.Context.Logger.LogWarning(ex, ex.ToString());
            e.Context.LogUserErrorMessage("Browse setting failed. Error = {Error}", ex.Message);
            e.Cancel = true;
        }
    }

    public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings,
        out bool returns_hidden_data)
    {
        returns_hidden_data = false;

        return ActionResult.Success;
    }

    public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings,
        ISettings kfi_field_settings,
        out KfiFieldTypes field_type)
    {
        // Paired with FieldReturnsHiddenData returning false, the lookup is driven by
        // display_values alone.
        field_type = KfiFieldTypes.LookupReturnsDisplayValue;

        return ActionResult.Success;
    }

    public async Task<ActionResult> ShowBrowseDialogAsync(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values, CancellationToken cancellation_token)
    {
        try
        {
            // Create api client instance
            var result = _clientFactory.CreateApiClient(context, connection_settings, out var client, out var error);
            // The factory's result is passed straight back, so a non-error failure reaches the
            // caller without a user message.
            if (result != ActionResult.Success)
            {
                if (result == ActionResult.Error)
                {
                    context.LogUserErrorMessage("ShowBrowseDialogAsync: " + error);
                }

                return result;
            }

            using var client_scope = client;

            // The object type and query get placeholders from the current context. The query's
            // substituted values go through EscapeQuotesInPlaceholderText.
            string object_search_type = context.ReplacePlaceholders(kfi_field_settings[OBJECT_TYPE].Value);
            string metadata_query = context.ReplacePlaceholders(kfi_field_settings[METADATA_QUERY].Value,
                format_value: EscapeQuotesInPlaceholderText);
            // The return format is left raw here because its placeholders are filled per hit
            // below, from that hit's object, not from the context.
            string return_format = kfi_field_settings[RETURN_FORMAT].Value;

            int maximum_results_count = kfi_field_settings[SEARCH_RESULT_LIMIT].ValueAsInt32();

            var search_request = await new AdvancedSearchRequestBuilder(context.Logger, client)
                .SetObjectTypes(object_search_type)
                .SetMetadataQuery(metadata_query)
                .SetMaxResults(maximum_results_count)
                .BuildAsync()
                .ConfigureAwait(false);

            // search results will be streamed
            var search_results = client.AdvancedSearch(search_request, 50);

            // browse found catalogue objects
            display_values.Clear();

            // Pages arrive asynchronously. A page whose Hits is null contributes nothing, and an
            // empty search leaves display_values empty.
            await foreach (var results_page in search_results.ConfigureAwait(false))
            {
                ResponseAdvancedSearch search_info = results_page.Content;

                if(search_info.Hits is { } search_hits)
                {
                    foreach (var hit in search_hits)
                    {
                        var object_result = hit.Result;

                        // New handlers are built for each hit because each one is bound to that
                        // hit's object id. Reusing them would fill every value from the same
                        // object.
                        IPlaceholderHandler[] handlers = [
                            new CatalogueFieldPlaceholderHandler(context.Logger, client, object_result.Id),
                            new ObjectPropertyPlaceholderHandler(context.Logger, client, object_result.Id)
                        ];

                        var content_replacer = new ObjectPropertyPlaceholderReplacer(context.Logger, handlers);
                        string content = content_replacer.Replace(return_format);

                        // One display value is added per hit, in the order the pages and hits
                        // arrive.
                        display_values.Add(content);
                    }
                }
            }

            return ActionResult.Success;
        }
        catch (Exception ex)
        {
            // Any failure part way through returns Error. Values already added before the failure
            // stay in display_values.
            context.Logger.LogWarning(ex, ex.ToString());
            context.LogUserErrorMessage("ShowBrowseDialogAsync Ex: " + ex.Message);

            return ActionResult.Error;
        }
    }

    /// <summary>
    /// Doubles every quote in a substituted value, e.g. A"1 becomes A""1, so the value cannot close
    /// a quoted query term early. A null input returns null.
    /// </summary>
    private static string EscapeQuotesInPlaceholderText(string input)
    {
        return input?.Replace("\"", "\"\"");
    }
}

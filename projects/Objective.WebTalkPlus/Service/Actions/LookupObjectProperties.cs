/*
 * Implements a lookup that finds objects by an advanced search and turns each hit into a display
 * name and a value. SettingDefinitions declares the five settings that LookupValuesAsync later
 * reads by the same key constants. A lookup run creates an API client, builds a search request
 * from the object type, metadata query and result limit, and then streams the result pages. For
 * each hit, placeholders in the two format strings are filled in from that object's properties and
 * catalogue fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Common.Placeholders;
using PriraTor.Connectors.Sdk.Extensions;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Lookup;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using PriraTor.Connectors.Sdk.Core;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Service.Actions;
internal class LookupObjectProperties : ILookup
{
    /// <summary>
    /// Keys shared by SettingDefinitions and LookupValuesAsync, so changing a value here changes
    /// the key under which saved settings are found.
    /// </summary>
    private const string OBJECT_TYPE = "ObjectType";
    private const string METADATA_QUERY = "MetadataQuery";
    private const string DISPLAY_FORMAT = "DisplayFormat";
    private const string VALUE_FORMAT = "ValueFormat";
    private const string SEARCH_RESULT_LIMIT = "SearchResultLimit";
    private readonly IApiClientFactory _clientFactory;
    public LookupObjectProperties(IApiClientFactory client_factory)
    {
        _clientFactory = client_factory;
    }

    /// <summary>
    /// Registers the settings with the defaults that LookupValuesAsync relies on, for example the
    /// object type "document" and a limit of 200, and always reports success.
    /// </summary>
    public bool SettingDefinitions(IContext context, ISettings setting_definitions)
    {
        setting_definitions.AddTextSetting(OBJECT_TYPE, "Object Type", "Type of object to search for (e.g. document)", validations: TextBoxValidations.None, defaultValue: "document");

        setting_definitions.AddTextSetting(METADATA_QUERY, "Metadata Query", "Specify the search query used to find one or more items (e.g. \"object id\" \"is\" \"A406\")", validations: TextBoxValidations.None, defaultValue: "");

        setting_definitions.AddTextSetting(DISPLAY_FORMAT, "Display Format", "Specify the format to use for display, including placeholders to be used to retrieve the query lookup value. eg: {Name}", validations: TextBoxValidations.None, defaultValue: "");
        setting_definitions.AddTextSetting(VALUE_FORMAT, "Value Format", "Specify the format to use as value, including placeholders to be used to retrieve the query lookup value. eg: {Name}", validations: TextBoxValidations.None, defaultValue: "");

        // Number validation is what lets ValueAsInt32 read this setting later; the limit is passed
        // to the request builder as its maximum result count.
        setting_definitions.AddTextSetting(SEARCH_RESULT_LIMIT, "Search Result Limit", "Limit for the number of results the search query can find", validations: TextBoxValidations.Number, defaultValue: "200");

        return true;
    }

    public async Task<LookupValuesResult> LookupValuesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings lookup_settings, CancellationToken cancellation_token)
    {
        try
        {
            // The out client is only used after an OK status; on failure, the factory's status and
            // errors are passed straight back to the caller.
            var client_result = _clientFactory.CreateApiClient(context, connection_settings, client_authorisation, out var client);
            if (client_result.Status != StatusCodes.OK)
            {
                return new(client_result.Status, client_result.Errors);
            }

            // The client is disposed only after the asynchronous enumeration below has finished,
            // because every page and every placeholder lookup uses it.
            using (client)
            {
                var object_type = lookup_settings[OBJECT_TYPE].Value;
                var metadata_query = lookup_settings[METADATA_QUERY].Value;

                var display_format = lookup_settings[DISPLAY_FORMAT].Value;
                var value_format = lookup_settings[VALUE_FORMAT].Value;

                var search_result_limit = lookup_settings[SEARCH_RESULT_LIMIT].ValueAsInt32();

                var request = await new AdvancedSearchRequestBuilder(context.Logger, client)
                            .SetObjectTypes(object_type)
                            .SetMetadataQuery(metadata_query)
                            .SetMaxResults(search_result_limit)
                            .BuildAsync()
                            .ConfigureAwait(false);

                // Results arrive as an asynchronous stream of pages. Cancellation stops the
                // enumeration, and the resulting exception is caught below.
                var items = client.AdvancedSearch(request, 50).WithCancellation(cancellation_token);

                var result = new List<LookupValue>();
                await foreach (var item in items.ConfigureAwait(false))
                {
                    // Pages without hits are skipped rather than treated as errors.
                    if (item.Content.Hits is not null)
                    {
                        foreach (var hit in item.Content.Hits)
                        {
                            var object_result = hit.Result;

                            // A new replacer is built for each hit so that both handlers resolve
                            // placeholders against that hit's object Id.
                            var replacer = new ObjectPropertyPlaceholderReplacer(context.Logger, new IPlaceholderHandler[] {
                                new ObjectPropertyPlaceholderHandler(context.Logger, client, object_result.Id),
                                new CatalogueFieldPlaceholderHandler(context.Logger, client, object_result.Id)
                            });

                            result.Add(new LookupValue()
                            {
                                Name = replacer.Replace(display_format),
                                Value = replacer.Replace(value_format)
                            });
                        }
                    }
                }

                // An empty search is still a success: it is logged, and an empty list is returned.
                if (result.Any())
                {
                    return new LookupValuesResult(StatusCodes.OK, result);
                }

                context.Logger.LogInformation("No results found");

                return new LookupValuesResult(StatusCodes.OK, Array.Empty<LookupValue>());
            }
        }
        catch (Exception ex)
        {
            // Any failure, including cancellation or a failed placeholder lookup, discards the
            // partial results and is reported with only the exception message.
            context.Logger.LogWarning(ex, ex.ToString());

            return new LookupValuesResult(StatusCodes.ObjectProcessingError, ex.Message);
        }
    }
}

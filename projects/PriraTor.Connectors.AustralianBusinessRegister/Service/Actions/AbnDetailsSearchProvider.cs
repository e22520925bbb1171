/*
 * Exposes the ABR entity search as a search action with one search type, whose single ABN/ACN
 * field accepts only the Equal operator. SearchNodesAsync takes the value of the first filter in
 * the query and sends it to SearchByABNv201408Async through a client from the connector. It then
 * branches on the payload type, as the lookup provider does. A business entity becomes a single
 * SearchNode: its Id is the first ABN identifier, its Name is the first business name, and its
 * properties come from ObjectPlaceholderReplacer applied to the display format. Errors and
 * unexpected payloads produce a failed SearchNodesResult, so the method returns at most one node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.AustralianBusinessRegister.AbrXmlSearch;
using PriraTor.Connectors.AustralianBusinessRegister.Common;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Search;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.AustralianBusinessRegister.Service.Actions
{
    class AbnDetailsSearchProvider : ISearch
    {
        /// <summary>
        /// The only setting, read in SearchNodesAsync as the template for the node's properties.
        /// </summary>
        private const string DISPLAY_VALUE_FORMAT = "DisplayValueFormat";

        readonly Connector _connector;

        public AbnDetailsSearchProvider(Connector connector)
        {
            this._connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            setting_definitions.AddTextSetting(DISPLAY_VALUE_FORMAT, "Display Value Format", "Specify the format to use for the display value returned from the selected item (ie. \"{ASICNumber}\")", TextBoxValidations.None, "{ASICNumber}");
            return true;
        }

        /// <summary>
        /// No I/O happens here, so the fixed search type is wrapped in a completed task; the
        /// settings arguments are not read.
        /// </summary>
        public Task<GetSearchTypesResult> GetSearchTypesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings search_settings, CancellationToken cancellation_token)
        {
            // "BusinessEntity" is the type id; the third argument is passed as null.
            var search_type = new SearchType("BusinessEntity", "Business Entity", null);

            search_type.Fields.AddRange(new List<SearchField>()
            {
                new SearchField("ABN/ACN", "ABN or ACN", new []
                {
                    FilterOperators.Equal
                })
            });

            return Task.FromResult(new GetSearchTypesResult(StatusCodes.Success, new[] { search_type }));
        }

        /// <summary>
        /// parent_id is not used, so the results are always flat, with no child nodes.
        /// </summary>
        public async Task<SearchNodesResult> SearchNodesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings search_settings, SearchQuery search_query, string parent_id, CancellationToken cancellation_token)
        {
            try
            {
                if (!_connector.GetAuthenticationGuid(context, connection_settings, out string authentication_guid))
                    return new SearchNodesResult(StatusCodes.Failed_Item, "A valid Authentication GUID is required");

                // Only the first filter counts. A null query or an empty filter list yields null,
                // and that null is still passed to the service call.
                var search_value = search_query?.Filters?.FirstOrDefault()?.Value;

                using (var client = _connector.CreateServiceClient(context))
                {
                    context.Logger.LogInformation($"Executing ABR search: Method=SearchByABNv201408Async Value={search_value}");

                    var abn_response_result = await client.SearchByABNv201408Async(search_value, "N", authentication_guid).ConfigureAwait(false);
                    var response = abn_response_result.ABRPayloadSearchResults.response.Item;

                    // An error payload carries the service's code and description, which go into
                    // both the log and the failed result.
                    if (response is ResponseException exception)
                    {
                        context.Logger.LogWarning($"Search failed: Code='{exception.exceptionCode}' Description='{exception.exceptionDescription}'");
                        return new SearchNodesResult(StatusCodes.Failed_Item, $"Search failed: Code='{exception.exceptionCode}' Description='{exception.exceptionDescription}'");
                    }

                    if (response is ResponseBusinessEntity201408 business_entity)
                    {
                        // A new replacer is created for each entity, with a logger scoped to the
                        // current context.
                        var abn_placeholder_replacer = new ObjectPlaceholderReplacer(new Sdk.Core.ContextLogger(context));

                        context.Logger.LogInformation($"Found business entity: ASICNumber={business_entity.ASICNumber}");

                        // The null-conditional chains leave Id or Name null when the entity has no
                        // ABN entries or no business names.
                        var sr = new SearchNode
                        {
                            Id = business_entity?.ABN?.FirstOrDefault()?.identifierValue,
                            Name = business_entity?.businessName?.FirstOrDefault()?.organisationName,
                            Properties = abn_placeholder_replacer.GenerateMatchesDictionary(search_settings[DISPLAY_VALUE_FORMAT].Value, business_entity)
                        };

                        return new SearchNodesResult(StatusCodes.Success, new[] { sr });
                    }
                    else
                    {
                        // This branch covers every payload type other than the two handled above.
                        context.Logger.LogWarning($"Unexpected response type: {response.GetType().Name}");
                        return new SearchNodesResult(StatusCodes.Failed_Item, $"Unexpected response type: {response.GetType().Name}");
                    }
                }
            }
            catch (Exception exception)
            {
                // The full exception goes to the log, while the caller sees only its message.
                context.Logger.LogWarning(exception, exception.ToString());
                return new SearchNodesResult(StatusCodes.Failed_Item, exception.Message);
            }
        }
    }
}

/*
 * Answers a search for an ABN or ACN by calling the ABR service client that the connector creates,
 * then turns the names found in the returned business entity into search nodes. SettingDefinitions
 * registers three search settings, and SearchNodesAsync reads them back by the same keys.
 * GetSearchTypesAsync advertises a single search type with a single field. The entity is
 * serialised back to XML so that XPath can collect organisation names from anywhere in it, and
 * individuals are named through a configurable format string. Every failure path, including thrown
 * exceptions, returns a Failed result instead of throwing.
 */
using PriraTor.Connectors.AustralianBusinessRegister.Common;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using PriraTor.Connectors.AustralianBusinessRegister.AbrXmlSearch;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using Search = PriraTor.Connectors.Sdk.Service.Actions.Search;

namespace PriraTor.Connectors.AustralianBusinessRegister.Service.Actions
{
    class AbnNamesSearchProvider : ISearch
    {
        /// <summary>
        /// These keys are shared between SettingDefinitions and SearchNodesAsync, so renaming one
        /// without the other breaks the setting lookups.
        /// </summary>
        private const string RETURN_ALL_NAMES = "ReturnAllNames";
        private const string REMOVE_DUPLICATES = "RemoveDuplicates";
        private const string INDIVIDUAL_NAME_FORMAT = "IndividualNameFormat";
        private readonly Connector _connector;

        public AbnNamesSearchProvider(Connector connector)
        {
            _connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            setting_definitions.AddCheckBoxSetting(RETURN_ALL_NAMES, "Return All Names", "Return all names, otherwise the main name.", "true", "false");
            setting_definitions.AddCheckBoxSetting(REMOVE_DUPLICATES, "Remove Duplicates", "Remove duplicate names from results.", "true", "false");
            // The default format is filled from the Individual's properties by
            // ObjectPlaceholderReplacer. The setting is not required, so it can be empty;
            // SearchNodesAsync then formats with an empty string.
            setting_definitions.AddTextSetting(INDIVIDUAL_NAME_FORMAT, "Individual Name Format", "Format to use for Individual/Sole Trader name.", Sdk.Service.TextBoxValidations.NotRequired, "{familyName}, {givenName} {otherGivenName}");
            return true;
        }

        public Task<Search.GetSearchTypesResult> GetSearchTypesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings search_settings, CancellationToken cancellation_token)
        {
            // The operators array has one element, left at the enum's default value.
            var search_field = new Search.SearchField("ABN/ACN", "ABN or ACN", new Search.FilterOperators[1]);
            var search_type = new Search.SearchType("BusinessEntity", "Business Entity");
            search_type.Fields.AddRange(new List<Search.SearchField>() { search_field });

            return Task.FromResult(new Search.GetSearchTypesResult(StatusCodes.Success, new Search.SearchType[] { search_type }));
        }

        public async Task<Search.SearchNodesResult> SearchNodesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings search_settings, Search.SearchQuery search_query, string parent_id, CancellationToken cancellation_token)
        {
            try
            {
                // Returns early, without contacting the service, when the connector cannot supply
                // an authentication GUID.
                if (!_connector.GetAuthenticationGuid(context, connection_settings, out var authentication_guid))
                {
                    return new Search.SearchNodesResult(StatusCodes.Failed, "A valid Authentication GUID is required");
                }

                // Only the first filter's value is used. A null query or an empty filter list
                // leaves the query null, which the empty check below rejects.
                var query_filter = search_query?.Filters?.FirstOrDefault();
                var query = query_filter?.Value;

                var results = new List<string>();

                var remove_duplicates = search_settings[REMOVE_DUPLICATES].Checked;

                // A missing value is reported as a Warning, not a Failed result, and no service
                // call is made.
                if (string.IsNullOrEmpty(query))
                {
                    context.Logger.LogInformation("Not performing ABN search, no search value was supplied");
                    return new Search.SearchNodesResult(StatusCodes.Warning, "A search value is required");
                }

                using (var client = _connector.CreateServiceClient(context)) 
                {
                    context.Logger.LogInformation($"Executing ABR search: Method=SearchByABNv201408Async Value={query}");
                    // The query goes to the ABN method exactly as the user typed it, with the
                    // second argument fixed at "N".
                    var response = await client.SearchByABNv201408Async(query, "N", authentication_guid).ConfigureAwait(false);

                    // Item holds one of several response types: an exception report, an ABN
                    // business entity, or something else, which is handled in the final branch.
                    var payload = response.ABRPayloadSearchResults.response.Item;
                    if (payload is ResponseException exception)
                    {
                        context.Logger.LogWarning($"Search failed: Code='{exception.exceptionCode}' Description='{exception.exceptionDescription}'");
                        return new Search.SearchNodesResult(StatusCodes.Failed, $"Search for ABN '{query}' failed - {exception.exceptionDescription}");
                    }
                    if (payload is ResponseBusinessEntity201408 entity)
                    {
                        using (var stream = new MemoryStream())
                        {
                            context.Logger.LogDebug("Serialising item to XML for XPath query");
                            // XPath needs an XML document, so the entity is serialised into
                            // memory. The stream must be rewound to position 0 before loading, or
                            // the load would start reading at the end of the stream.
                            new XmlSerializer(entity.GetType()).Serialize(stream, entity);
                            stream.Flush();
                            stream.Position = 0;
                            context.Logger.LogDebug("Loading XML from stream");
                            var document = new XmlDocument();
                            document.Load(stream);
                            var namespace_manager = new XmlNamespaceManager(document.NameTable);
                            // The prefix must map to the same namespace as the XmlType attributes;
                            // otherwise the abr: paths below match nothing.
                            namespace_manager.AddNamespace("abr", "http://abr.business.gov.au/ABRXMLSearch/");

                            if (search_settings[RETURN_ALL_NAMES].Checked)
                            {
                                context.Logger.LogInformation("Searching ABN entity for all names");
                                // The // axis matches organisationName at any depth, so main,
                                // trading and any other organisation names are all collected in
                                // document order.
                                foreach (XmlNode node in document.DocumentElement.SelectNodes("//abr:organisationName", namespace_manager))
                                {
                                    var name = node.InnerText;
                                    context.Logger.LogInformation($"Found name: '{name}'");
                                    // The duplicate test ignores case under the current culture.
                                    // For example, "Acme Pty Ltd" followed by "ACME PTY LTD" keeps
                                    // only the first.
                                    if (!remove_duplicates || !results.Contains(name, StringComparer.CurrentCultureIgnoreCase))
                                    {
                                        results.Add(name);
                                    }
                                }

                                // For entities with type code "IND", the individual's formatted
                                // name is appended after any organisation names, in the same list
                                // and under the same duplicate rule.
                                if (entity.entityType?.entityTypeCode == "IND")
                                {
                                    var placeholder_replacer = new ObjectPlaceholderReplacer(new Sdk.Core.ContextLogger(context));
                                    foreach (var item in entity.Items)
                                    {
                                        if (item is Individual individual)
                                        {
                                            var name = placeholder_replacer.ReplacePlaceholders(search_settings[INDIVIDUAL_NAME_FORMAT].Value ?? "", individual);
                                            // TrimEnd removes the trailing space the default
                                            // format leaves when otherGivenName is empty, so
                                            // "{familyName}, {givenName} " becomes "{familyName},
                                            // {givenName}".
                                            name = name.TrimEnd();
                                            context.Logger.LogInformation($"Found name: '{name}'");
                                            if (!remove_duplicates || !results.Contains(name, StringComparer.CurrentCultureIgnoreCase))
                                            {
                                                results.Add(name);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                context.Logger.LogInformation("Searching ABN entity for main name");
                                // The union returns nodes in document order, so whichever of
                                // mainName and mainTradingName comes first in the serialised XML
                                // supplies the single name. The duplicate setting does not matter
                                // here because at most one name is added.
                                var nodes = document.DocumentElement.SelectNodes("//abr:mainName/abr:organisationName|//abr:mainTradingName/abr:organisationName", namespace_manager);
                                if (nodes.Count > 0)
                                {
                                    var name = nodes[0].InnerText;
                                    context.Logger.LogInformation($"Found name: '{name}'");
                                    results.Add(name);
                                }
                            }
                        }

                        // Each node uses the name as both its Name and its Id. If nothing matched,
                        // the result is Success with no nodes.
                        var items = results?.Select(x => new Search.SearchNode() { Name = x, Id = x });
                        return new Search.SearchNodesResult(StatusCodes.Success, items);
                    }
                    else
                    {
                        // Any payload that is neither an exception report nor a 201408 business
                        // entity is reported as Failed.
                        context.Logger.LogWarning($"Unexpected response type: {payload.GetType().Name}");
                        return new Search.SearchNodesResult(StatusCodes.Failed, $"Search for ABN '{query}' encountered an unexpected response type");
                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception raised above, from the service call, the serialiser or XML
                // loading, ends up here as a Failed result carrying the exception message.
                context.Logger.LogWarning(ex, ex.ToString());
                return new Search.SearchNodesResult(StatusCodes.Failed, ex.Message);
            }
        }
    }
}

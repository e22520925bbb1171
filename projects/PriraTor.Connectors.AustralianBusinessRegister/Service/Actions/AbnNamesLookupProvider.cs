/*
 * Looks up the business names recorded against an ABN through the ABR XML search service.
 * SettingDefinitions declares the four lookup settings, and LookupValuesAsync reads them back
 * under the same keys. LookupValuesAsync gets an authentication GUID from the connector and runs
 * the search. When the reply is a business entity, it serialises the entity back to XML so names
 * can be picked out with XPath. Each name becomes a LookupValue whose Name and Value are the same
 * string, and any failure, including a thrown exception, comes back as an Error result rather than
 * escaping.
 */
using PriraTor.Connectors.AustralianBusinessRegister.AbrXmlSearch;
using PriraTor.Connectors.AustralianBusinessRegister.Common;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Lookup;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace PriraTor.Connectors.AustralianBusinessRegister.Service.Actions
{
    class AbnNamesLookupProvider : ILookup
    {
        /// <summary>
        /// These keys link the settings declared in SettingDefinitions to the reads in
        /// LookupValuesAsync, so both must change together.
        /// </summary>
        private const string SEARCH_FOR_NUMBER = "SearchForNumber";
        private const string RETURN_ALL_NAMES = "ReturnAllNames";
        private const string REMOVE_DUPLICATES = "RemoveDuplicates";
        private const string INDIVIDUAL_NAME_FORMAT = "IndividualNameFormat";

        private readonly Connector _connector;

        public AbnNamesLookupProvider(Connector connector)
        {
            _connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            setting_definitions.AddTextSetting(SEARCH_FOR_NUMBER, "Search For Number", "Enter the ABN or ACN number to search for.");
            setting_definitions.AddCheckBoxSetting(RETURN_ALL_NAMES, "Return All Names", "Return all names, otherwise the main name.");
            setting_definitions.AddCheckBoxSetting(REMOVE_DUPLICATES, "Remove Duplicates", "Remove duplicate names from results.");
            // The default format is filled from an Individual record by ObjectPlaceholderReplacer
            // further down.
            setting_definitions.AddTextSetting(INDIVIDUAL_NAME_FORMAT, "Individual Name Format", "Format to use for Individual/Sole Trader name.", TextBoxValidations.NoValidations, "{familyName}, {givenName} {otherGivenName}");
            return true;
        }

        public async Task<LookupValuesResult> LookupValuesAsync(IContext context, ISettings connection_settings, Sdk.Service.Authorisation.ClientAuthorisation client_authorisation, ISettings lookup_settings, CancellationToken cancellation_token)
        {
            try
            {
                // The GUID obtained here is passed as the third argument to the search call.
                if (!_connector.GetAuthenticationGuid(context, connection_settings, out var guid))
                    return new LookupValuesResult(StatusCodes.Error, "A valid Authentication GUID is required");

                var display_values = new List<string>();

                var search_value = lookup_settings[SEARCH_FOR_NUMBER].Value;
                var remove_duplicates = lookup_settings[REMOVE_DUPLICATES].Checked;

                // Only null or empty is rejected, so a whitespace-only value still goes to the
                // service.
                if (string.IsNullOrEmpty(search_value))
                {
                    context.Logger.LogInformation($"Not performing ABN search, no search value was supplied");
                    return new LookupValuesResult(StatusCodes.Warning, $"A search value is required");
                }

                using (var client = _connector.CreateServiceClient(context))
                {
                    context.Logger.LogInformation($"Executing ABR search: Method=SearchByABNv201408Async Value={search_value}");
                    // The payload item is either a ResponseException or a business entity, and
                    // each case is handled below.
                    var response = (await client.SearchByABNv201408Async(search_value, "N", guid).ConfigureAwait(false)).ABRPayloadSearchResults.response.Item;
                    if (response is ResponseException exception)
                    {
                        context.Logger.LogWarning($"Search failed: Code='{exception.exceptionCode}' Description='{exception.exceptionDescription}'");
                        return new LookupValuesResult(StatusCodes.Error, $"Search for ABN '{search_value}' failed - {exception.exceptionDescription}");
                    }
                    if (response is ResponseBusinessEntity201408 result)
                    {
                        using (var stream = new System.IO.MemoryStream())
                        {
                            context.Logger.LogDebug($"Serialising item to XML for XPath query");
                            // Turning the typed result back into XML lets a single XPath find
                            // organisationName elements wherever they sit in the entity, without
                            // walking each typed member.
                            var serializer = new XmlSerializer(result.GetType());
                            serializer.Serialize(stream, result);
                            stream.Flush();
                            // The stream must be rewound, or Load would start reading at the end
                            // of the written data.
                            stream.Position = 0;

                            context.Logger.LogDebug($"Loading XML from stream");
                            var doc = new XmlDocument();
                            doc.Load(stream);

                            var nsmgr = new XmlNamespaceManager(doc.NameTable);
                            // The serialised elements are in this namespace, so the XPath names
                            // need the registered "abr" prefix to match at all.
                            nsmgr.AddNamespace("abr", "http://abr.business.gov.au/ABRXMLSearch/");

                            if (lookup_settings[RETURN_ALL_NAMES].Checked)
                            {
                                context.Logger.LogInformation($"Searching ABN entity for all names");
                                // The descendant axis collects every organisationName in document
                                // order, whatever its parent element.
                                foreach (XmlNode entry in doc.DocumentElement.SelectNodes($"//abr:organisationName", nsmgr))
                                {
                                    var found_value = entry.InnerText;
                                    context.Logger.LogInformation($"Found name: '{found_value}'");
                                    // Duplicates are compared case-insensitively under the current
                                    // culture, so "ACME LTD" followed by "Acme Ltd" keeps only the
                                    // first spelling.
                                    if (remove_duplicates && display_values.Contains(found_value, StringComparer.CurrentCultureIgnoreCase))
                                        continue;
                                    display_values.Add(found_value);
                                }

                                // For an entity typed "IND", names are also built from its
                                // Individual items and added after any organisation names found
                                // above.
                                if (result.entityType?.entityTypeCode == "IND")
                                {
                                    var replacer = new ObjectPlaceholderReplacer(new Sdk.Core.ContextLogger(context));

                                    foreach (var entry in result.Items)
                                    {
                                        if (entry is Individual individual)
                                        {
                                            // A null format becomes an empty string, so the
                                            // replacer is never given null.
                                            var found_value = replacer.ReplacePlaceholders(lookup_settings[INDIVIDUAL_NAME_FORMAT].Value ?? "", individual);
                                            // Trailing spaces are trimmed, so that if the last
                                            // placeholder comes out empty, "Family, Given "
                                            // becomes "Family, Given".
                                            found_value = found_value.TrimEnd();
                                            context.Logger.LogInformation($"Found name: '{found_value}'");
                                            if (remove_duplicates && display_values.Contains(found_value, StringComparer.CurrentCultureIgnoreCase))
                                                continue;
                                            display_values.Add(found_value);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                context.Logger.LogInformation($"Searching ABN entity for main name");
                                // The union returns matches in document order, so names[0] is
                                // whichever of the two elements comes first in the XML. Only that
                                // one is added, so the duplicate setting has no effect on this
                                // path.
                                var names = doc.DocumentElement.SelectNodes($"//abr:mainName/abr:organisationName|//abr:mainTradingName/abr:organisationName", nsmgr);
                                if (names.Count > 0)
                                {
                                    var found_value = names[0].InnerText;
                                    context.Logger.LogInformation($"Found name: '{found_value}'");
                                    display_values.Add(found_value);
                                }
                            }
                        }

                        // A list with no names still returns Success, with no values.
                        return new LookupValuesResult(StatusCodes.Success, display_values.Select(x => new LookupValue() { Name = x, Value = x }));
                    }

                    // This is reached when the item is neither an exception nor a business entity.
                    context.Logger.LogWarning($"Unexpected response type: {response.GetType().Name}");
                    return new LookupValuesResult(StatusCodes.Error, $"Search for ABN '{search_value}' encountered an unexpected response type");
                }
            }
            catch (Exception ex)
            {
                // The log keeps the full exception text, but the result carries only its message.
                context.Logger.LogWarning(ex, ex.ToString());
                return new LookupValuesResult(StatusCodes.Error, ex.Message);
            }
        }
    }
}

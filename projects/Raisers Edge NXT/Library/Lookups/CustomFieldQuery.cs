/*
 * Filters a constituent's custom fields by one field value and returns the first match.
 * ConstituentQuery fetches the list and calls Execute with the parts left after "Custom Fields".
 * Execute reads the field name, QueryCustomFields reads the comparison and value and scans the
 * list, and ProcessMatch formats the match. Any part left after that is rejected as an unsupported
 * sub item.
 */
namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups
{
    using Client;
    using Microsoft.Extensions.Logging;
    using SkyApi.Constituent.Models;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    internal class CustomFieldQuery : ObjectQueryProvider<CustomField>
    {
        internal CustomFieldQuery(ILogger logger, ApiClientFactory client_factory)
            : base(logger, client_factory, "Custom Field", new CustomFieldReader(logger))
        {
        }

        public IEnumerable<LookupResult> Execute(IEnumerable<CustomField> custom_fields, LookupQuery query)
        {
            string? property_name = query.QueryParts.Dequeue();

            switch((property_name ?? string.Empty).ToUpperInvariant())
            {
                // Category, date and value pass the field name as it was written in the query, not
                // its upper-cased form, to the property read.
                case "CATEGORY":
                case "DATE":
                case "VALUE":
                    return QueryCustomFields(custom_fields, property_name, query);

                // COMMENTS is passed on as "Comment", the name the reader maps.
                case "COMMENTS":
                    return QueryCustomFields(custom_fields, "Comment", query);

                default:
                    throw new Exception($"Find attribute using field '{property_name}' is not supported");
            }
        }

        /// <summary>
        /// Only EQUALS is accepted. Each field's value is read as a string and compared ignoring
        /// case under the current culture. The first hit wins, so if two fields both have Category
        /// "Giving", only the earlier one in the list is returned.
        /// </summary>
        private IEnumerable<LookupResult> QueryCustomFields(IEnumerable<CustomField> custom_fields, string property_name, LookupQuery query)
        {
            string? comparison = query.QueryParts.Dequeue();
            string? value = query.QueryParts.Dequeue();

            if((comparison ?? string.Empty).ToUpperInvariant() == "EQUALS")
            {
                foreach(var custom_field in custom_fields)
                {
                    if(string.Equals(GetPropertyValueAsString(custom_field, property_name), value, StringComparison.CurrentCultureIgnoreCase))
                    {
                        return ProcessMatch(custom_field, query);
                    }
                }

                // No match gives an empty result rather than an exception, unlike the constituent
                // lookup by lookup id.
                Logger.LogDebug($"Custom field value '{value}' not matched");
                return Enumerable.Empty<LookupResult>();
            }
            else
            {
                throw new Exception($"Find attribute using comparison '{comparison}' is not supported");
            }
        }

        /// <summary>
        /// A custom field has no sub items, so any further part, after one is dequeued for the
        /// message, ends in an exception.
        /// </summary>
        private IEnumerable<LookupResult> ProcessMatch(CustomField custom_field, LookupQuery query)
        {
            if(query.QueryParts.Count == 0)
            {
                return new[] { FormatLookupResult(custom_field, query) };
            }

            string? property_name = query.QueryParts.Dequeue();
            throw new Exception($"Find custom field sub item '{property_name}' is not supported");
        }
    }
}

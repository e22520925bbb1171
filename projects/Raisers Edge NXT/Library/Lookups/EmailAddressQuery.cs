/*
 * Resolves the email part of a constituent lookup, either from the single address held on the
 * constituent or from a fetched list. The single-address Execute goes straight to ProcessMatch.
 * The list Execute reads a field name, then QueryEmailAddresses reads the comparison and value and
 * scans for the first match. ProcessMatch formats the match when no parts remain and rejects any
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

    internal class EmailAddressQuery : ObjectQueryProvider<EmailAddress>
    {
        public EmailAddressQuery(ILogger logger, ApiClientFactory client_factory)
            : base(logger, client_factory, "Email Address", new EmailAddressReader(logger))
        {
        }

        /// <summary>
        /// No field, comparison or value parts are read here, so the query must end right after
        /// "Email Address"; any further part is rejected as a sub item.
        /// </summary>
        public IEnumerable<LookupResult> Execute(EmailAddress email_address, LookupQuery query)
        {
            return ProcessMatch(email_address, query);
        }

        public IEnumerable<LookupResult> Execute(IEnumerable<EmailAddress> email_addresses, LookupQuery query)
        {
            string? property_name = query.QueryParts.Dequeue();

            switch((property_name ?? string.Empty).ToUpperInvariant())
            {
                // ADDRESS and TYPE take the same path, and the name is passed as written to read
                // "Address" or "Type".
                case "ADDRESS":
                    return QueryEmailAddresses(email_addresses, property_name, query);

                case "TYPE":
                    return QueryEmailAddresses(email_addresses, property_name, query);

                default:
                    throw new Exception($"Find email address using field '{property_name}' is not supported");
            }
        }

        /// <summary>
        /// Only EQUALS is accepted, compared ignoring case under the current culture, and the first
        /// match wins. For example, the value "home" matches an entry whose Type reads "Home".
        /// </summary>
        private IEnumerable<LookupResult> QueryEmailAddresses(IEnumerable<EmailAddress> email_addresses, string property_name, LookupQuery query)
        {
            string? comparison = query.QueryParts.Dequeue();
            string? value = query.QueryParts.Dequeue();

            if((comparison ?? string.Empty).ToUpperInvariant() == "EQUALS")
            {
                foreach(var email_address in email_addresses)
                {
                    if(string.Equals(GetPropertyValueAsString(email_address, property_name), value, StringComparison.CurrentCultureIgnoreCase))
                    {
                        return ProcessMatch(email_address, query);
                    }
                }

                // An empty list or no match gives an empty result, not an exception.
                Logger.LogDebug($"Email address value '{value}' not matched");
                return Enumerable.Empty<LookupResult>();
            }
            else
            {
                throw new Exception($"Find email address using comparison '{comparison}' is not supported");
            }
        }

        private IEnumerable<LookupResult> ProcessMatch(EmailAddress email_address, LookupQuery query)
        {
            if(query.QueryParts.Count == 0)
            {
                return new[] { FormatLookupResult(email_address, query) };
            }

            string? property_name = query.QueryParts.Dequeue();
            throw new Exception($"Find email address sub item '{property_name}' is not supported");
        }
    }
}

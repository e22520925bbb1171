/*
 * Resolves lookup queries against phones by taking tokens from query.QueryParts in order: field
 * name, comparer, then target. Only NUMBER or TYPE with EQUALS is accepted. The first phone whose
 * formatted value matches is passed to ProcessMatch. ProcessMatch formats it when no tokens remain
 * and rejects any further token. The query's token queue is consumed, so a LookupQuery cannot be
 * run twice.
 */
using PriraTor.Connectors.RaisersEdgeNxt.Client;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups
{
    internal class PhoneQuery : ObjectQueryProvider<Phone>
    {
        public PhoneQuery(IContext context, ApiClientFactory client_factory) : base(context, client_factory, "Phone", new PhoneReader(context))
        {
        }

        public IEnumerable<LookupResult> Execute(Phone phone, LookupQuery query)
        {
            return ProcessMatch(phone, query);
        }

        public IEnumerable<LookupResult> Execute(IEnumerable<Phone> phones, LookupQuery query)
        {
            var property_name = query.QueryParts.Dequeue();

            // The field name is upper-cased only for this check; its original form goes to the
            // reader, which matches names case-insensitively.
            switch (property_name.NonNull().ToUpperInvariant())
            {
                case "NUMBER":
                    return QueryPhones(phones, property_name, query);

                case "TYPE":
                    return QueryPhones(phones, property_name, query);

                default:
                    throw new Exception($"Find phone using field '{property_name}' is not supported");
            }
        }

        private IEnumerable<LookupResult> QueryPhones(IEnumerable<Phone> phones, string property_name, LookupQuery query)
        {
            // Both tokens are removed before the comparer is checked, so an unsupported comparer
            // has already consumed the target.
            var comparer = query.QueryParts.Dequeue();
            var target = query.QueryParts.Dequeue();

            switch (comparer.NonNull().ToUpperInvariant())
            {
                case "EQUALS":
                    // The loop returns on the first match, so later phones with the same value are
                    // ignored.
                    foreach (var phone in phones)
                    {
                        var value = GetPropertyValueAsString(phone, property_name);
                        // Comparison ignores case under the current culture; a null value matches
                        // only a null target.
                        if (string.Equals(value, target, StringComparison.CurrentCultureIgnoreCase))
                        {
                            return ProcessMatch(phone, query);
                        }
                    }

                    Context.LogDebugMessage(LogLevel.Trace, $"Phone value '{target}' not matched");
                    // No match gives an empty result rather than an exception.
                    return Enumerable.Empty<LookupResult>();

                default:
                    throw new Exception($"Find phone using comparison '{comparer}' is not supported");
            }
        }

        private IEnumerable<LookupResult> ProcessMatch(Phone phone, LookupQuery query)
        {
            if (query.QueryParts.Count == 0)
            {
                // With no tokens left, the matched phone becomes the single result.
                return new[] { FormatLookupResult(phone, query) };
            }

            // Any remaining token is removed and rejected, since phones have no sub items here.
            var phone_part = query.QueryParts.Dequeue();
            
            throw new Exception($"Find address phone sub item '{phone_part}' is not supported");
        }
    }
}

/*
 * Resolves a lookup query against constituents by consuming the query's parts in order: a field
 * name, a comparison, a value, then an optional sub item. Execute picks the field, QueryById or
 * QueryByLookupId fetch one constituent through a client from ClientFactory, and ProcessMatch
 * either formats that constituent or hands the remaining parts to the query class for the chosen
 * sub item. Every step dequeues from the same shared QueryParts, so each method relies on the one
 * before it having removed exactly its own parts. An unsupported field, comparison or sub item
 * raises an Exception.
 */
namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups
{
    using Client;
    using Microsoft.Extensions.Logging;
    using SkyApi.Constituent.Models;
    using SkyApi.Shared.Models;
    using System;
    using System.Collections.Generic;

    internal class ConstituentQuery : ObjectQueryProvider<Constituent>
    {
        /// <summary>
        /// Gives the base class the "Constituent" name and a ConstituentReader, so it is set up for
        /// reading Constituent fields.
        /// </summary>
        public ConstituentQuery(ILogger logger, ApiClientFactory client_factory)
            : base(logger, client_factory, "Constituent", new ConstituentReader(logger))
        {
        }

        /// <summary>
        /// Example: the parts "Lookup Id", "Equals", "123", "Addresses", … are consumed as the
        /// field here, the comparison and value in QueryByLookupId, the sub item in ProcessMatch,
        /// and the rest by AddressQuery.
        /// </summary>
        public IEnumerable<LookupResult> Execute(LookupQuery query)
        {
            string? property_name = query.QueryParts.Dequeue();

            // Upper-casing makes field names case-insensitive, so "lookup id" also reaches
            // QueryByLookupId. A null name becomes empty and ends in the unsupported-field
            // exception.
            switch((property_name ?? string.Empty).ToUpperInvariant())
            {
                case "LOOKUP ID":
                    return QueryByLookupId(query);

                case "ID":
                    return QueryById(query);

                default:
                    throw new Exception($"Find constituent using field '{property_name}' is not supported");
            }
        }

        /// <summary>
        /// Fetches one constituent directly by the given id. Only EQUALS is accepted, in any letter
        /// case.
        /// </summary>
        private IEnumerable<LookupResult> QueryById(LookupQuery query)
        {
            string? comparison = query.QueryParts.Dequeue();
            string? value = query.QueryParts.Dequeue();

            if((comparison ?? string.Empty).ToUpperInvariant() == "EQUALS")
            {
                using var client = ClientFactory.CreateConstituentClient();
                // Result blocks the calling thread until the request completes.
                var constituent = client.ConstituentGetAsync(value).Result;
                return ProcessMatch(constituent, query);
            }
            else
            {
                throw new Exception($"Find constituent using comparison '{comparison}' is not supported");
            }
        }

        /// <summary>
        /// The lookup id is searched first, and the id from the single hit is then used to fetch
        /// the Constituent that ProcessMatch works on.
        /// </summary>
        private IEnumerable<LookupResult> QueryByLookupId(LookupQuery query)
        {
            string? comparison = query.QueryParts.Dequeue();
            string? value = query.QueryParts.Dequeue();

            if((comparison ?? string.Empty).ToUpperInvariant() == "EQUALS")
            {
                using var client = ClientFactory.CreateConstituentClient();
                var result = client.ConstituentSearchAsync(value, null, "lookup_id").Result;

                // Exactly one hit is required. Zero hits, or two constituents sharing the value,
                // both log a warning and throw, rather than returning an empty result as the
                // list-based sub queries do.
                if(result.Count == 1)
                {
                    string? id = result.Value[0].Id;
                    Logger.LogInformation($"Found constituent {id}, fetching additional details");
                    // A second request is made because ProcessMatch needs a Constituent, while the
                    // search supplies only items whose Id is read here.
                    var constituent = client.ConstituentGetAsync(id).Result;
                    return ProcessMatch(constituent, query);
                }
                else
                {
                    Logger.LogWarning($"Could not find constituent by lookup id '{value}'");
                    throw new Exception($"Could not find constituent by lookup id '{value}'");
                }
            }
            else
            {
                throw new Exception($"Find constituent using comparison '{comparison}' is not supported");
            }
        }

        /// <summary>
        /// With no parts left, the constituent itself is the single result. Otherwise the next part
        /// names a sub item, and the parts after it are left for that sub item's query class to
        /// consume.
        /// </summary>
        private IEnumerable<LookupResult> ProcessMatch(Constituent constituent, LookupQuery query)
        {
            if(query.QueryParts.Count == 0)
            {
                return new[] { FormatLookupResult(constituent, query) };
            }

            string? property_name = query.QueryParts.Dequeue();

            switch(property_name.ToUpperInvariant())
            {
                // List-valued sub items fetch their collection with a new client scoped to the
                // case block. That client is disposed once the sub query has returned its result.
                case "ADDRESSES":
                    {
                        using var client = ClientFactory.CreateConstituentClient();
                        var addresses = client.AddresslistSingleconstituentAsync(constituent.Id, true).Result;
                        return new AddressQuery(Logger, ClientFactory).Execute(addresses.Value, query);
                    }

                case "CONSTITUENT CODES":
                    {
                        using var client = ClientFactory.CreateConstituentClient();
                        var codes = client.ConstituentcodelistSingleconstituentAsync(constituent.Id).Result;
                        return new ConstituentCodeQuery(Logger, ClientFactory).Execute(codes.Value, query);
                    }

                case "CUSTOM FIELDS":
                    {
                        using var client = ClientFactory.CreateConstituentClient();
                        var fields = client.ConstituentcustomfieldlistSingleconstituentAsync(constituent.Id).Result;
                        return new CustomFieldQuery(Logger, ClientFactory).Execute(fields.Value, query);
                    }

                // Singular entries (Email Address, Phone, Preferred Address) pass the value
                // already held on the constituent and make no extra request. Plural entries fetch
                // the full list first.
                case "EMAIL ADDRESS":
                    return new EmailAddressQuery(Logger, ClientFactory).Execute(constituent.Email, query);

                case "EMAIL ADDRESSES":
                    {
                        using var client = ClientFactory.CreateConstituentClient();
                        var email_addresses = client.EmailaddresslistSingleconstituentAsync(constituent.Id, true).Result;
                        return new EmailAddressQuery(Logger, ClientFactory).Execute(email_addresses.Value, query);
                    }

                case "PHONE":
                    return new PhoneQuery(Logger, ClientFactory).Execute(constituent.Phone, query);

                case "PHONES":
                    {
                        using var client = ClientFactory.CreateConstituentClient();
                        var phone_numbers = client.PhonelistSingleconstituentAsync(constituent.Id, true).Result;
                        return new PhoneQuery(Logger, ClientFactory).Execute(phone_numbers.Value, query);
                    }

                case "PREFERRED ADDRESS":
                    return new AddressQuery(Logger, ClientFactory).Execute(constituent.Address, query);

                case "RELATIONSHIPS":
                    {
                        using var client = ClientFactory.CreateConstituentClient();
                        var relationships = client.RelationshiplistSingleconstituentAsync(constituent.Id).Result;
                        return new RelationshipQuery(Logger, ClientFactory).Execute(relationships.Value, query);
                    }

                // Sub item names are matched after upper-casing, so "phones" and "Phones" both
                // select the phone list.
                default:
                    throw new Exception($"Find constituent sub item '{property_name}' is not supported");
            }
        }
    }
}

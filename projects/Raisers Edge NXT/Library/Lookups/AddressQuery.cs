/*
 * Finds one address of a constituent by reading a query's parts in order: a field name, a
 * comparison, then a value. Execute over a collection dispatches on the field, QueryAddresses
 * scans for the first address whose field text equals the value, and ProcessMatch formats that
 * address once the query is used up. The single-address overload goes straight to ProcessMatch.
 * Every step dequeues from the same query object, so each call consumes the parts it reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;

using PriraTor.Connectors.RaisersEdgeNxt.Client;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups
{
  class AddressQuery : ObjectQueryProvider<Address>
  {
    public AddressQuery(ILogger logger, ApiClientFactory client_factory)
      : base(logger, client_factory, "Address", new AddressReader(logger))
    {
    }

    public IEnumerable<LookupResult> Execute(Address address, LookupQuery query)
    {
      return ProcessMatch(address, query);
    }

    public IEnumerable<LookupResult> Execute(IEnumerable<Address> addresses, LookupQuery query)
    {
      // The field name is taken off the queue before dispatch, so later steps see only the
      // comparison and the value.
      var property_name = query.QueryParts.Dequeue();
      switch ((property_name ?? string.Empty).ToUpperInvariant())
      {
        // Only the names Id and Type are accepted, case-insensitively; the original casing is
        // passed on to the property reader.
        case "ID":
          return QueryAddresses(addresses, property_name, query);

        case "TYPE":
          return QueryAddresses(addresses, property_name, query);

        default:
          throw new Exception($"Find address using field '{property_name}' is not supported");
      }
    }

    IEnumerable<LookupResult> QueryAddresses(IEnumerable<Address> addresses, string property_name, LookupQuery query)
    {
      // For the parts Type, equals, Home, the comparison is equals and the value is Home. An
      // address whose Type reads as home matches, because the test ignores case.
      var comparison = query.QueryParts.Dequeue();
      var value = query.QueryParts.Dequeue();

      switch ((comparison ?? string.Empty).ToUpperInvariant())
      {
        case "EQUALS":
          foreach (var address in addresses)
          {
            // Only the first matching address is returned and later ones are not checked. If none
            // match, any parts after the value stay queued and no exception is raised.
            if (string.Equals(GetPropertyValueAsString(address, property_name), value, StringComparison.CurrentCultureIgnoreCase))
              return ProcessMatch(address, query);
          }
          Logger.LogDebug($"Address value '{value}' not matched");
          return Enumerable.Empty<LookupResult>();

        default:
          throw new Exception($"Find address using comparison '{comparison}' is not supported");
      }
    }

    IEnumerable<LookupResult> ProcessMatch(Address address, LookupQuery query)
    {
      // An empty queue means the match is final and becomes one result. Any leftover part is
      // dequeued only to name it in the exception.
      if (query.QueryParts.Count == 0)
        return new LookupResult[] { FormatLookupResult(address, query) };

      // we have more search parameters 
      var search_param = query.QueryParts.Dequeue();
      throw new Exception($"Find address sub item '{search_param}' is not supported");
    }
  }
}

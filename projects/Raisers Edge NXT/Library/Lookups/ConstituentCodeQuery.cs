/*
 * Filters a constituent's codes by one field and returns every code that matches. Execute either
 * formats all codes when the query has no parts or reads a field name. QueryConstituentCodes then
 * reads the comparison and value and collects the matches, and ProcessMatch formats each match.
 * The query's parts queue is shared and drained in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;

using PriraTor.Connectors.RaisersEdgeNxt.Client;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups
{
  class ConstituentCodeQuery : ObjectQueryProvider<ConstituentCode>
  {
    internal ConstituentCodeQuery(ILogger logger, ApiClientFactory client_factory)
      : base(logger, client_factory, "Constituent Code", new ConstituentCodeReader(logger))
    {
    }

    public IEnumerable<LookupResult> Execute(IEnumerable<ConstituentCode> constituent_codes, LookupQuery query)
    {
      if (query.QueryParts.Count == 0)
      {
        // ToArray formats every code before returning, rather than when the result is enumerated.
        return constituent_codes.Select((c) => FormatLookupResult(c, query)).ToArray();
      }

      // we have search parameters
      var property_name = query.QueryParts.Dequeue();
      switch ((property_name ?? string.Empty).ToUpperInvariant())
      {
        // These names match the reader's Description, Inactive, Start and End keys. Id is
        // registered in the reader but is not accepted here.
        case "DESCRIPTION":
        case "INACTIVE":
        case "START":
        case "END":
          return QueryConstituentCodes(constituent_codes, property_name, query);

        default:
          throw new Exception($"Find constituent code using field '{property_name}' is not supported");
      }
    }

    // query the constituent codes collection 
    IEnumerable<LookupResult> QueryConstituentCodes(IEnumerable<ConstituentCode> constituent_codes, string property_name, LookupQuery query)
    {
      var comparison = query.QueryParts.Dequeue();
      var value = query.QueryParts.Dequeue();

      switch ((comparison ?? string.Empty).ToUpperInvariant())
      {
        case "EQUALS":
          var results = new List<LookupResult>();
          foreach (var constituent_code in constituent_codes)
          {
            // Unlike the address and appeal lookups, all matching codes are kept. For the parts
            // Inactive, equals, false, every code whose Inactive reads as false, ignoring case, is
            // added.
            if (string.Equals(GetPropertyValueAsString(constituent_code, property_name), value, StringComparison.CurrentCultureIgnoreCase))
            {
              results.Add(ProcessMatch(constituent_code, query));
            }
          }

          if (!results.Any())
          {
            Logger.LogDebug("Could not match Constituent Code: Property='{0}' Value='{1}'", property_name, value);
          }

          return results;

        default:
          throw new Exception($"Find constituent code using comparison '{comparison}' is not supported");
      }
    }

    LookupResult ProcessMatch(ConstituentCode constituent_code, LookupQuery query)
    {
      // Because this runs once per match, any part left after the value throws at the first match.
      // With no matches it is never reached.
      if (query.QueryParts.Count == 0)
      {
        return FormatLookupResult(constituent_code, query);
      }

      // we have more search parameters 
      var search_param = query.QueryParts.Dequeue();
      throw new Exception($"Find constituent code sub item '{search_param}' is not supported");
    }
  }
}

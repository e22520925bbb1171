/*
 * Resolves an appeal lookup either against appeals already in hand or, when none are given, by
 * fetching one appeal from the fundraising API by its id. Execute reads the field name,
 * QueryAppeals or QueryById reads the comparison and value, and ProcessMatch formats the result
 * only when no parts remain. All three share the query's queue of parts and dequeue from it in
 * that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;

using PriraTor.Connectors.RaisersEdgeNxt.Client;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Fundraising;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Fundraising.Models;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups
{
  class AppealQuery : ObjectQueryProvider<Appeal>
  {
    public AppealQuery(ILogger logger, ApiClientFactory client_factory)
      : base(logger, client_factory, "Appeal", new AppealReader(logger))
    {
    }

    public IEnumerable<LookupResult> Execute(LookupQuery query, IEnumerable<Appeal> appeals = null)
    {
      if (query.QueryParts.Count == 0)
      {
        // With no parts, each given appeal is formatted lazily as the result is enumerated. A null
        // collection yields null rather than an empty sequence.
        return appeals?.Select((appeal) => FormatLookupResult(appeal, query));
      }

      // we have search parameters
      var property_name = query.QueryParts.Dequeue();
      switch ((property_name ?? string.Empty).ToUpperInvariant())
      {
        case "ID":
          // Id is the only field accepted. A supplied collection is filtered in memory; otherwise
          // the value is sent to the server.
          if (appeals != null)
            return QueryAppeals(appeals, property_name, query);

          // this does not support paging but we have a targeted query, so just return whatever 
          // the server gives us 
          return QueryById(query);

        default:
          throw new Exception($"Find appeal using field '{property_name}' is not supported");
      }
    }

    // query the Appeal endpoint
    IEnumerable<LookupResult> QueryById(LookupQuery query)
    {
      var comparison = query.QueryParts.Dequeue();
      var value = query.QueryParts.Dequeue();

      switch ((comparison ?? string.Empty).ToUpperInvariant())
      {
        case "EQUALS":
          // The client is disposed as the block ends. ProcessMatch returns an array that is
          // already built, so the result does not depend on the client afterwards.
          using (var api = ClientFactory.CreateFundraisingClient())
          {
            // Result blocks until the request finishes and wraps any failure in an
            // AggregateException.
            Appeal constituent_appeal = api.AppealGetAsync(value).Result;
            return ProcessMatch(constituent_appeal, query);
          }

        default:
          throw new Exception($"Find appeal using comparison '{comparison}' is not supported");
      }
    }

    // query the appeals collection 
    IEnumerable<LookupResult> QueryAppeals(IEnumerable<Appeal> appeals, string property_name, LookupQuery query)
    {
      var comparison = query.QueryParts.Dequeue();
      var value = query.QueryParts.Dequeue();

      switch ((comparison ?? string.Empty).ToUpperInvariant())
      {
        case "EQUALS":
          foreach (var appeal in appeals)
          {
            // Only the first appeal whose Id text matches the value, ignoring case, is returned.
            if (string.Equals(GetPropertyValueAsString(appeal, property_name), value, StringComparison.CurrentCultureIgnoreCase))
              return ProcessMatch(appeal, query);
          }

          Logger.LogDebug($"Appeal value '{value}' not matched");
          return Enumerable.Empty<LookupResult>();

        default:
          throw new Exception($"Find appeal using comparison '{comparison}' is not supported");
      }
    }

    IEnumerable<LookupResult> ProcessMatch(Appeal appeal, LookupQuery query)
    {
      if (query.QueryParts.Count == 0)
      {
        return new LookupResult[] { FormatLookupResult(appeal, query) };
      }

      // we have more search parameters 
      var search_param = query.QueryParts.Dequeue();
      throw new Exception($"Find appeal sub item '{search_param}' is not supported");
    }
  }
}

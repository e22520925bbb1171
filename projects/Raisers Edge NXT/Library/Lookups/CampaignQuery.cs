/*
 * Fetches a single campaign from the fundraising API by id and formats it as a lookup result.
 * Execute reads the field name, QueryById reads the comparison and value and calls the server, and
 * ProcessMatch checks that no query parts remain. Unlike the appeal lookup, there is no in-memory
 * collection path, so every search is a server request.
 */
using System;
using System.Collections.Generic;
using Microsoft.Extensions.Logging;

using PriraTor.Connectors.RaisersEdgeNxt.Client;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Fundraising;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Fundraising.Models;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups
{
  class CampaignQuery : ObjectQueryProvider<Campaign>
  {
    public CampaignQuery(ILogger logger, ApiClientFactory client_factory)
      : base(logger, client_factory, "Appeal", new CampaignReader(logger))
    {
    }

    public IEnumerable<LookupResult> Execute(LookupQuery query)
    {
      // all searches are targeted requests
      var property_name = query.QueryParts.Dequeue();
      switch ((property_name ?? string.Empty).ToUpperInvariant())
      {
        case "ID":
          // Id is the only field accepted. Any other name throws before the comparison and value
          // are read.
          return QueryById(query);

        default:
          throw new Exception($"Find campaign using field '{property_name}' is not supported");
      }
    }

    // query the Campaign endpoint
    IEnumerable<LookupResult> QueryById(LookupQuery query)
    {
      var comparison = query.QueryParts.Dequeue();
      var value = query.QueryParts.Dequeue();

      switch ((comparison ?? string.Empty).ToUpperInvariant())
      {
        case "EQUALS":
          using (var api = ClientFactory.CreateFundraisingClient())
          {
            // Result waits for the request synchronously, and the returned array is complete
            // before the client is disposed.
            Campaign constituent_campaign = api.CampaignGetAsync(value).Result;
            return ProcessMatch(constituent_campaign, query);
          }

        default:
          throw new Exception($"Find campaign using comparison '{comparison}' is not supported");
      }
    }

    IEnumerable<LookupResult> ProcessMatch(Campaign campaign, LookupQuery query)
    {
      if (query.QueryParts.Count == 0)
      {
        return new LookupResult[] { FormatLookupResult(campaign, query) };
      }

      // we have more search parameters 
      var search_param = query.QueryParts.Dequeue();
      throw new Exception($"Find campaign sub item '{search_param}' is not supported");
    }
  }
}

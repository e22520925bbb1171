/*
 * Routes a lookup by its first query part, case-insensitively, to the appeal, campaign,
 * constituent or fund query, which then consumes the rest of the queue. A new provider, and with
 * it a new model reader, is built on every call.
 */
using System;
using System.Linq;

using System.Collections.Generic;
using Microsoft.Extensions.Logging;

using PriraTor.Connectors.RaisersEdgeNxt.Client;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups
{
	internal class LookupManager
	{
		readonly ILogger _logger;
		readonly ApiClientFactory _clientFactory;

		public LookupManager
		(
			ILogger logger,
			ApiClientFactory client_factory
		)
		{
			_logger = logger;
			_clientFactory = client_factory;
		}

		public IEnumerable<LookupResult> Execute(LookupQuery query)
		{
			string lookup_type = query.QueryParts.Dequeue();
			switch ((lookup_type ?? string.Empty).ToUpperInvariant())
			{
				case "APPEAL":
					return new AppealQuery(_logger, _clientFactory).Execute(query);
				case "CAMPAIGN":
					return new CampaignQuery(_logger, _clientFactory).Execute(query);
				case "CONSTITUENT":
					return new ConstituentQuery(_logger, _clientFactory).Execute(query);
				case "FUND":
					return new FundQuery(_logger, _clientFactory).Execute(query);
				default:
					// A null or unknown type lands here; an empty queue instead throws from the
					// Dequeue above.
					throw new Exception($"Lookup type '{lookup_type}' is not supported at this level");
			}
		}
	}
}

/*
 * Resolves fund lookups by reading the query's parts in order: a field (only "Id" is accepted), a
 * comparison (only "Equals"), a value, and then nothing further. With no list passed in, the fund
 * is fetched from the fundraising API by id. With a list passed in, the first fund whose Id
 * matches is used. Each match becomes a LookupResult through the display and hidden formats held
 * by the base class. Every step dequeues from the same queue, so one run uses up a LookupQuery.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.RaisersEdgeNxt.Client;

using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Fundraising.Models;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups
{
	internal class FundQuery: ObjectQueryProvider<Fund>
	{
		public FundQuery(
			ILogger logger,
			ApiClientFactory client_factory
		) : base(logger, client_factory, "Fund", new FundReader(logger))
		{
		}
		/// <summary>
		/// With no parts left, a supplied list is formatted lazily, so placeholders are resolved
		/// only when the caller enumerates; with no list, the result is null rather than an empty
		/// sequence.
		/// </summary>
		public IEnumerable<LookupResult> Execute(LookupQuery query, IEnumerable<Fund> funds=null)
		{
			if (query.QueryParts.Count == 0)
			{
				if (funds==null)
				{
					return null;
				}
				return funds.Select(fund => FormatLookupResult(fund, query));
			}
			string field = query.QueryParts.Dequeue();
			switch ((field ?? string.Empty).ToUpperInvariant())
			{
				case "ID":
					if (funds != null)
					{
						return QueryFunds(funds, field, query);
					}
					// Traced example: the parts "Id", "Equals", "42" leave "Equals" and "42" for
					// QueryById, which fetches that single fund.
					return QueryById(query);
				default:
					throw new Exception($"Find fund using field '{field}' is not supported");
			}
		}
		IEnumerable<LookupResult> QueryById(
			LookupQuery query
		)
		{
			// Dequeue on an empty queue throws InvalidOperationException, so a query missing its
			// comparison or value fails here.
			string comparison = query.QueryParts.Dequeue();
			string value = query.QueryParts.Dequeue();
			switch ((comparison ?? string.Empty).ToUpperInvariant())
			{
				case "EQUALS":
					using (var client = ClientFactory.CreateFundraisingClient())
					{
						// Waits synchronously on the API call; ProcessMatch returns an array, so
						// the result is fully built before the client is disposed.
						var fund = client.FundGetAsync(value).Result;
						return ProcessMatch(fund, query);
					}
				default:
					throw new Exception($"Find fund using comparison '{comparison}' is not supported");
			}
		}

		IEnumerable<LookupResult> QueryFunds(
			IEnumerable<Fund> funds,
			string property_name,
			LookupQuery query
		)
		{
			string comparison = query.QueryParts.Dequeue();
			string value = query.QueryParts.Dequeue();
			switch ((comparison ?? string.Empty).ToUpperInvariant())
			{
				case "EQUALS":
					foreach (Fund fund in funds)
					{
						// Matching is case-insensitive on the reader's string form, and the loop
						// stops at the first hit.
						if (String.Equals(GetPropertyValueAsString(fund, property_name), value, StringComparison.CurrentCultureIgnoreCase))
						{
							return ProcessMatch(fund, query);
						}
					}
					Logger.LogDebug("Fund value '{0}' not matched", value);
					return Enumerable.Empty<LookupResult>();
				default:
					throw new Exception($"Find fund using comparison '{comparison}' is not supported");
			}
		}

		IEnumerable<LookupResult> ProcessMatch(
			Fund fund,
			LookupQuery query
		)
		{
			if (query.QueryParts.Count == 0)
			{
				return new[] { FormatLookupResult(fund, query) };
			}
			string query_object = query.QueryParts.Dequeue();
			throw new Exception($"Find fund sub item '{query_object}' is not supported");
		}
	}
}

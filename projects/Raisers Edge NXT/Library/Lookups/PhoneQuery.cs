/*
 * Finds a phone within a list already in hand, or formats a single given phone, using the same
 * queue of query parts as the other lookups. For a list, the parts are a field ("Number" or
 * "Type"), the comparison "Equals" and a value. The first phone whose field matches is formatted,
 * and any parts still left over throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Extensions.Logging;

using PriraTor.Connectors.RaisersEdgeNxt.Client;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups
{
	internal class PhoneQuery: ObjectQueryProvider<Phone>
	{
		public PhoneQuery(
			ILogger logger,
			ApiClientFactory client_factory
		) : base(logger, client_factory, "Phone", new PhoneReader(logger))
		{
		}

		/// <summary>
		/// Used when the phone is already chosen; the queue must still be empty, or ProcessMatch
		/// throws.
		/// </summary>
		public IEnumerable<LookupResult> Execute
		(
			Phone phone,
			LookupQuery query
		)
		{
			return ProcessMatch(phone, query);
		}

		public IEnumerable<LookupResult> Execute(IEnumerable<Phone> phones, LookupQuery query)
		{
			string field = query.QueryParts.Dequeue();
			switch ((field ?? string.Empty).ToUpperInvariant())
			{
				case "NUMBER":
					// The field is passed as typed, which works because reader keys are
					// case-insensitive.
					return QueryPhones(phones, field, query);
				case "TYPE":
					return QueryPhones(phones, field, query);
				default:
					throw new Exception($"Find phone using field '{field}' is not supported");
			}
		}

		IEnumerable<LookupResult> QueryPhones(
			IEnumerable<Phone> phones,
			string property_name,
			LookupQuery query
		)
		{
				string comparison = query.QueryParts.Dequeue();
				string value = query.QueryParts.Dequeue();
				switch ((comparison ?? string.Empty).ToUpperInvariant())
				{
					case "EQUALS":
						// Returns on the first match; if none match, an empty sequence comes back
						// and only a debug line is logged.
						foreach (Phone phone in phones)
						{
							if (String.Equals(
								GetPropertyValueAsString(phone, property_name),
								value,
								StringComparison.CurrentCultureIgnoreCase))
							{
								return ProcessMatch(phone, query);
							}
						}
						Logger.LogDebug($"Phone value '{value}' not matched");
						return Enumerable.Empty<LookupResult>();
					default:
						throw new Exception($"Find phone using comparison '{comparison}' is not supported");
				}
		}

		IEnumerable<LookupResult> ProcessMatch(
			Phone phone,
			LookupQuery query
		)
		{
			if (query.QueryParts.Count == 0)
			{
				return new[] { FormatLookupResult(phone, query) };
			}
			string query_object = query.QueryParts.Dequeue();
			throw new Exception($"Find address phone sub item '{query_object}' is not supported");
		}
	}
}

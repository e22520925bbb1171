/*
 * Filters a list of relationship records already in hand by type, name, start or end, using the
 * same queue of query parts as the other lookups. Unlike the fund and phone lookups, it keeps
 * every match, not just the first. The model type is used here under the alias RelationshipsRead.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Microsoft.Extensions.Logging;

using PriraTor.Connectors.RaisersEdgeNxt.Client;

using RelationshipsRead = PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models.RelationshipRead;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups
{
	internal class RelationshipQuery: ObjectQueryProvider<RelationshipsRead>
	{
		internal RelationshipQuery(
			ILogger logger,
			ApiClientFactory client_factory
		) : base(logger, client_factory, "Relationship", new RelationshipReader(logger))
		{
		}

		public IEnumerable<LookupResult> Execute(IEnumerable<RelationshipsRead> relationships, LookupQuery query)
		{
			// With no parts left, every relationship is formatted at once, since ToArray forces
			// the work now.
			if (query.QueryParts.Count == 0)
			{
				return relationships.Select(c => FormatLookupResult(c, query)).ToArray();
			}

			string category = query.QueryParts.Dequeue();
			switch ((category ?? string.Empty).ToUpperInvariant())
			{
				case "TYPE":
				case "NAME":
				case "START":
				case "END":
					// The field is passed as typed; reader keys are case-insensitive, so "start"
					// reads "Start".
					return QueryRelationships(relationships, category, query);
				default:
					throw new Exception($"Find constituent code using field '{category}' is not supported");
			}
		}

		IEnumerable<LookupResult> QueryRelationships(
			IEnumerable<RelationshipsRead> relationships,
			string property_name,
			LookupQuery query
		)
		{
			string comparison = query.QueryParts.Dequeue();
			string value = query.QueryParts.Dequeue();
			switch ((comparison ?? string.Empty).ToUpperInvariant())
			{
				case "EQUALS":
					List<LookupResult> results = new List<LookupResult>();
					foreach (RelationshipsRead relationship in relationships)
					{
						// The comparison uses the reader's string form, so the value must be
						// written as GetPropertyValueAsString renders that field, for example
						// year-month-day for a DateTime.
						if (String.Equals(GetPropertyValueAsString(relationship, property_name), value, StringComparison.CurrentCultureIgnoreCase))
						{
							// All matches share the query, so one leftover part makes the first
							// match throw and no partial list is returned.
							results.Add(ProcessMatch(relationship, query));
						}
					}
					if (!results.Any())
					{
						Logger.LogDebug("Could not match relationship: Property='{0}' Value='{1}'", property_name, value);
					}
					// An empty list means no match; it is logged at debug level, not raised as an
					// error.
					return results;
				default:
					throw new Exception($"Find relationship using comparison '{comparison}' is not supported");
			}
		}

		LookupResult ProcessMatch(
			RelationshipsRead relationship,
			LookupQuery query
		)
		{
			if (query.QueryParts.Count == 0)
			{
				return FormatLookupResult(relationship, query);
			}
			string query_object = query.QueryParts.Dequeue();
			throw new Exception($"Find relationship sub item '{query_object}' is not supported");
		}
	}
}

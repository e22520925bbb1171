/*
 * Turns a lookup query's plain string steps into typed steps, then runs the query for the record
 * type named by the first step. Execute takes the type off the queue and copies the remaining
 * steps out. It clears the queue and refills it with QueryPart objects, read in groups of four:
 * field, comparison, value and an optional sub item. The static parsers of the chosen query class
 * build those parts. That query's own Execute then reads the refilled queue. A sub item changes
 * which parser handles the next group, but dispatch always follows the first step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdge.Library.Lookups
{
    /// <summary>
    /// Holds only the logger and session it passes to each query it creates, and keeps no
    /// per-lookup state between calls.
    /// </summary>
    internal class LookupManager
    {
        readonly ILogger _logger;
        readonly RESession _session;

        public LookupManager(ILogger logger, RESession session)
        {
            _logger = logger;
            _session = session;
        }

        /// <summary>
        /// The first step picks the record type, matched case-insensitively. The remaining steps are typed for
        /// the query stage that reads them: lookup field, comparison, value, then an optional sub item whose
        /// stage reads the steps after it.
        /// </summary>
        public IEnumerable<LookupResult> Execute(LookupQuery query)
        {
            // Dequeue throws InvalidOperationException on an empty queue; a first step that is not
            // a string gives null, which is treated as the empty type below and rejected as
            // unsupported.
            string lookup_type = query.QueryParts.Dequeue() as string;
            // The remaining steps are copied out before Clear because the same queue is refilled
            // with typed steps; Cast<string> throws if any of them is not a string.
            var parts = query.QueryParts.Cast<string>().ToList();
            query.QueryParts.Clear();

            var stage = (lookup_type ?? string.Empty).ToUpperInvariant();
            // Each pass consumes four steps. Example: Fund, Description, Equals, General leaves
            // three parts; pass i=0 enqueues field, comparison and value, skips the sub item
            // because 3 < 3 fails, and the loop ends. A missing comparison or value reaches its
            // parser or QueryPart as null through ElementAtOrDefault.
            for (int i = 0; i < parts.Count; i += 4)
            {
                switch (stage)
                {
                    case "APPEAL":
                        query.QueryParts.Enqueue(new QueryPart<AppealQuery.LookupField>(AppealQuery.LookupFieldFromString(parts[i])));
                        query.QueryParts.Enqueue(new QueryPart<AppealQuery.LookupFieldOperator>(AppealQuery.LookupFieldComparisonFromString(parts.ElementAtOrDefault(i + 1))));
                        query.QueryParts.Enqueue(new QueryPart<string>(parts.ElementAtOrDefault(i + 2)));
                        if (i + 3 < parts.Count)
                        {
                            var sub = AppealQuery.SubQueryFromString(parts[i + 3]);
                            query.QueryParts.Enqueue(new QueryPart<AppealQuery.SubQueries>(sub));
                            // The next group is parsed in the stage this sub item names, so its
                            // name must upper-case to APPEAL, FUND or CONSTITUENT, or the default
                            // case throws.
                            stage = sub.ToString().ToUpperInvariant();
                        }
                        break;
                    case "FUND":
                        query.QueryParts.Enqueue(new QueryPart<FundQuery.LookupField>(FundQuery.LookupFieldFromString(parts[i])));
                        query.QueryParts.Enqueue(new QueryPart<FundQuery.LookupFieldOperator>(FundQuery.LookupFieldComparisonFromString(parts.ElementAtOrDefault(i + 1))));
                        query.QueryParts.Enqueue(new QueryPart<string>(parts.ElementAtOrDefault(i + 2)));
                        if (i + 3 < parts.Count)
                        {
                            var sub = FundQuery.SubQueryFromString(parts[i + 3]);
                            query.QueryParts.Enqueue(new QueryPart<FundQuery.SubQueries>(sub));
                            stage = sub.ToString().ToUpperInvariant();
                        }
                        break;
                    case "CONSTITUENT":
                        query.QueryParts.Enqueue(new QueryPart<ConstituentQuery.LookupField>(ConstituentQuery.LookupFieldFromString(parts[i])));
                        query.QueryParts.Enqueue(new QueryPart<ConstituentQuery.LookupFieldOperator>(ConstituentQuery.LookupFieldComparisonFromString(parts.ElementAtOrDefault(i + 1))));
                        query.QueryParts.Enqueue(new QueryPart<string>(parts.ElementAtOrDefault(i + 2)));
                        if (i + 3 < parts.Count)
                        {
                            var sub = ConstituentQuery.SubQueryFromString(parts[i + 3]);
                            query.QueryParts.Enqueue(new QueryPart<ConstituentQuery.SubQueries>(sub));
                            // A constituent's sub items are typed by their own queries, not by the top-level ones.
                            stage = "CONSTITUENT " + sub.ToString().ToUpperInvariant();
                        }
                        break;
                    // An empty or unknown type throws here only when there are steps to parse;
                    // with none, the dispatch switch below throws instead.
                    default:
                        throw new Exception($"Lookup type '{stage}' is not supported at this level");
                }
            }

            // Dispatch uses the first step again rather than stage, which a sub item may have
            // changed.
            switch ((lookup_type ?? string.Empty).ToUpperInvariant())
            {
                case "APPEAL":
                    return new AppealQuery(_logger, _session).Execute(query);
                case "FUND":
                    return new FundQuery(_logger, _session).Execute(query);
                case "CONSTITUENT":
                    return new ConstituentQuery(_logger, _session).Execute(query);
                default:
                    throw new Exception($"Lookup type '{lookup_type}' is not supported at this level");
            }
        }
    }
}

/*
 * Answers lookup queries over appeal records by consuming a shared queue of query parts in a fixed
 * order: a lookup field, a comparison operator, a string value, then an optional sub-query.
 * Execute either loads one appeal by id through the session or scans appeals a caller supplied.
 * The first match goes to ProcessMatch, which either formats it or hands its funds to FundQuery
 * together with the same, partly consumed queue. Formatting replaces each {name} token in the
 * display and hidden format strings with the named appeal property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using BBREAPI7;
using PriraTor.Connectors.RaisersEdge.Library.Utilities;
using PriraTor.Connectors.RaisersEdge.Library.Wrappers;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdge.Library.Lookups
{
    internal class AppealQuery
    {
        private readonly ILogger _logger;
        private readonly RESession _session;

        /// <summary>
        /// Property names that may appear as {name} tokens in the display and hidden format
        /// strings; PropertyFromString maps text onto them.
        /// </summary>
        internal enum Properties
        {
            Id,
            Description,
            DefaultFund,
            DefaultFundId,
            StartDate,
            EndDate
        }

        internal enum SubQueries
        {
            Fund
        }

        internal enum LookupFieldOperator
        {
            Equals
        }

        internal enum LookupField
        {
            Id
        }

        #region Enum mapping

        /// <summary>
        /// Matching ignores case, and names with two or more words are accepted with or without a
        /// single space, so "Start Date" and "STARTDATE" both give StartDate. Null input reaches
        /// the default branch and throws.
        /// </summary>
        internal static Properties PropertyFromString(string input)
        {
            switch (input?.ToUpperInvariant())
            {
                case "ID":
                    return Properties.Id;
                case "DESCRIPTION":
                    return Properties.Description;
                case "DEFAULTFUND":
                case "DEFAULT FUND":
                    return Properties.DefaultFund;
                case "DEFAULTFUNDID":
                case "DEFAULT FUND ID":
                    return Properties.DefaultFundId;
                case "STARTDATE":
                case "START DATE":
                    return Properties.StartDate;
                case "ENDDATE":
                case "END DATE":
                    return Properties.EndDate;
                default:
                    throw new Exception($"Appeal return field '{input}' is not supported");
            }
        }

        internal static SubQueries SubQueryFromString(string input)
        {
            if (input?.ToUpperInvariant() == "FUND") return SubQueries.Fund;
            // Unlike the other mappers, an unsupported sub-query throws SubQueryException rather
            // than a plain Exception.
            throw new SubQueryException($"Find appeal sub item '{input}' is not supported");
        }

        internal static LookupField LookupFieldFromString(string input)
        {
            if (input?.ToUpperInvariant() == "ID") return LookupField.Id;
            throw new Exception($"Find appeal using field '{input}' is not supported");
        }

        internal static LookupFieldOperator LookupFieldComparisonFromString(string input)
        {
            if (input?.ToUpperInvariant() == "EQUALS") return LookupFieldOperator.Equals;
            throw new Exception($"Find appeal using comparison '{input}' is not supported");
        }

        #endregion

        public AppealQuery(ILogger logger, RESession session)
        {
            _logger = logger;
            _session = session;
        }

        public IEnumerable<LookupResult> Execute(LookupQuery query, IEnumerable<CAppeal> appeals = null)
        {
            // With no parts left, every appeal the caller supplied is formatted; if no appeals
            // were supplied, the result is null rather than an empty sequence.
            if (query.QueryParts.Count == 0)
                return appeals?.Select(fund => FormatLookupResult(fund, query));

            // A first part of any other type becomes null through the as cast and falls through to
            // the empty result.
            var firstPart = query.QueryParts.Dequeue() as QueryPart<LookupField>;
            if (firstPart?.Value == LookupField.Id)
            {
                // Appeals passed in by a parent query are filtered in memory on the Appeal_ID
                // field; without them the appeal is loaded through the session.
                return appeals != null
                    ? QueryAppeals(appeals, EAPPEALFields.Appeal_fld_Appeal_ID, query)
                    : QueryById(query);
            }

            return Enumerable.Empty<LookupResult>();
        }

        private IEnumerable<LookupResult> QueryById(LookupQuery query)
        {
            // Both parts are dequeued before either is checked, so a queue holding fewer than two
            // parts makes Queue.Dequeue throw InvalidOperationException.
            var queryPart = query.QueryParts.Dequeue() as QueryPart<LookupFieldOperator>;
            var queryPart2 = query.QueryParts.Dequeue() as QueryPart<string>;

            if (queryPart?.Value == LookupFieldOperator.Equals && queryPart2 != null)
            { 
                // The wrapper loads the record using the value string and is disposed when the
                // using block exits.
                using (var appeal = new Wrappers.Appeal(_logger, _session))
                {
                    appeal.LoadById(queryPart2.Value);
                    return ProcessMatch(appeal.DataObject as CAppeal, query);
                }
            }

            return Enumerable.Empty<LookupResult>();
        }

        private IEnumerable<LookupResult> QueryAppeals(IEnumerable<CAppeal> appeals, EAPPEALFields field,
            LookupQuery query)
        {
            var queryPart = query.QueryParts.Dequeue() as QueryPart<LookupFieldOperator>;
            var queryPart2 = query.QueryParts.Dequeue() as QueryPart<string>;

            if (queryPart?.Value == LookupFieldOperator.Equals && queryPart2 != null)
            {
                foreach (var appeal in appeals)
                {
                    // The field is read through the IBBDataObject indexer and cast to string, so a
                    // non-string value becomes null and never matches. The comparison uses the
                    // current culture and ignores case, and the scan stops at the first match.
                    if (string.Equals(((IBBDataObject) appeal)[(int) field] as string, queryPart2.Value,
                        StringComparison.CurrentCultureIgnoreCase))
                    {
                        return ProcessMatch(appeal, query);
                    }
                }

                _logger.LogDebug($"Appeal value '{queryPart2.Value}' not matched");
                return Enumerable.Empty<LookupResult>();
            }

            return Enumerable.Empty<LookupResult>();
        }

        private IEnumerable<LookupResult> ProcessMatch(CAppeal appeal, LookupQuery query)
        {
            // With no parts left, the one matched appeal becomes a single formatted result.
            if (query.QueryParts.Count == 0)
                return new[] {FormatLookupResult(appeal, query)};

            var subQueryPart = query.QueryParts.Dequeue() as QueryPart<SubQueries>;
            if (subQueryPart?.Value == SubQueries.Fund)
            {
                // The remaining parts run against this appeal's funds only, which are converted to
                // a list before being passed to FundQuery.
                return new FundQuery(_logger, _session).Execute(query, appeal.Funds.UICollectionToList<CFund>());
            }

            return Enumerable.Empty<LookupResult>();
        }

        private LookupResult FormatLookupResult(CAppeal appeal, LookupQuery query)
        {
            // Group 1 holds the text between the braces, so "{Start Date}" is resolved as
            // StartDate. An unknown name throws from PropertyFromString and stops the whole result
            // from being built.
            string Replace(Match match)
            {
                return GetConstituentPropertyValue(appeal, PropertyFromString(match.Groups[1].Value));
            }

            var result = new LookupResult
            {
                DisplayValue = Regex.Replace(query.DisplayValueFormat, @"\{([^\}]+)\}", Replace, RegexOptions.IgnoreCase),
                HiddenValue = Regex.Replace(query.HiddenValueFormat, @"\{([^\}]+)\}", Replace, RegexOptions.IgnoreCase)
            };
            return result;
        }

        private string GetConstituentPropertyValue(CAppeal appeal, Properties property)
        {
            switch (property)
            {
                case Properties.Id:
                    return appeal[EAPPEALFields.Appeal_fld_ID] as string;
                case Properties.Description:
                    return appeal[EAPPEALFields.Appeal_fld_DESCRIPTION] as string;
                case Properties.DefaultFund:
                    return appeal[EAPPEALFields.APPEAL_fld_DEFAULT_FUND] as string;
                case Properties.DefaultFundId:
                    // A direct cast is used here, unlike the as casts in the other branches, so a
                    // non-null value that is not a string throws.
                    var value = (string) appeal[EAPPEALFields.APPEAL_fld_DEFAULT_FUND];
                    if (string.IsNullOrEmpty(value)) return null;
                    // When FundUseShortDesc returns true, the stored value is returned unchanged;
                    // otherwise GetFundID writes the id into fundId by reference.
                    if (_session.UtilityCode.FundUseShortDesc()) return value;
                    object fundId = null;
                    _logger.LogInformation($"Lookup up Fund ID using description '{value}'");
                    _session.UtilityCode.GetFundID(value, false, true, ref fundId);
                    return (string) fundId;
                case Properties.StartDate:
                    // The as cast yields null for a missing or non-date value; dates are formatted
                    // with the current culture's short date pattern.
                    var startDate = appeal[EAPPEALFields.Appeal_fld_START_DATE] as DateTime?;
                    if (!startDate.HasValue) return null;
                    return startDate.Value.ToShortDateString();
                case Properties.EndDate:
                    var endDate = appeal[EAPPEALFields.Appeal_fld_END_DATE] as DateTime?;
                    if (!endDate.HasValue) return null;
                    return endDate.Value.ToShortDateString();
            }

            // Reached only for a value outside the cases above.
            return null;
        }
    }
}

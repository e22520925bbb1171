/*
 * Answers a lookup over one constituent's appeals. With no query parts, every appeal is formatted.
 * Otherwise the parts are taken from the query's queue as property, Equals operator and value, and
 * the first appeal whose property matches the value, ignoring case, is formatted alone. Formatting
 * replaces each {name} token in the query's display and hidden formats with that appeal's
 * property, and PropertyFromString resolves the names. Property values are read from the appeal by
 * field enum and converted to strings.
 */
using BBREAPI7;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace PriraTor.Connectors.RaisersEdge.Library.Lookups
{
    /// <summary>
    /// A constituent's appeals, found by one property and formatted; as ConstituentCodesQuery does for codes.
    /// </summary>
    internal class ConstituentAppealQuery
    {
        internal enum Properties
        {
            Appeal,
            Comments,
            Date,
            Id,
            Package,
            Response
        }

        internal enum LookupFieldOperator
        {
            Equals
        }

        internal static Properties PropertyFromString(string input)
        {
            // Case-insensitive through ToUpperInvariant, so "date" and "Date" both give Date; null
            // or any other name reaches the default branch and throws.
            switch (input?.ToUpperInvariant())
            {
                case "APPEAL":
                    return Properties.Appeal;
                case "COMMENTS":
                    return Properties.Comments;
                case "DATE":
                    return Properties.Date;
                case "ID":
                    return Properties.Id;
                case "PACKAGE":
                    return Properties.Package;
                case "RESPONSE":
                    return Properties.Response;
                default:
                    throw new Exception($"Constituent Appeal return field '{input}' is not supported");
            }
        }

        private readonly ILogger _logger;
        private readonly RESession _session;

        public ConstituentAppealQuery(ILogger logger, RESession session)
        {
            _logger = logger;
            _session = session;
        }

        public IEnumerable<LookupResult> Execute(IEnumerable<CConstitAppeal> appeals, LookupQuery query)
        {
            if (query.QueryParts.Count == 0)
                return appeals?.Select(appeal => FormatLookupResult(appeal, query));

            // The parts are dequeued, so the query is consumed. The && chain stops at the first
            // part of the wrong kind, and such a query gives an empty result.
            if (query.QueryParts.Dequeue() is QueryPart<Properties> propertyPart
                && query.QueryParts.Dequeue() is QueryPart<LookupFieldOperator> operatorPart && operatorPart.Value == LookupFieldOperator.Equals
                && query.QueryParts.Dequeue() is QueryPart<string> valuePart)
            {
                // Only the first match is used; e.g. property Package with value "spring" matches
                // "Spring" under the current culture's comparison rules.
                var appeal = appeals?.FirstOrDefault(item => string.Equals(GetPropertyValue(item, propertyPart.Value), valuePart.Value, StringComparison.CurrentCultureIgnoreCase));
                if (appeal == null)
                {
                    _logger.LogDebug($"Constituent Appeal value '{valuePart.Value}' not matched");
                    return Enumerable.Empty<LookupResult>();
                }
                // Any part left after a match asks for a sub-query, which appeals do not support.
                if (query.QueryParts.Count > 0)
                    throw new SubQueryException("Find Constituent Appeal sub item is not supported");
                return new[] { FormatLookupResult(appeal, query) };
            }

            return Enumerable.Empty<LookupResult>();
        }

        private LookupResult FormatLookupResult(CConstitAppeal appeal, LookupQuery query)
        {
            // Group 1 is the text between the braces, e.g. "{Appeal} - {Date}" calls the evaluator
            // with "Appeal" and then "Date"; an unknown name throws from PropertyFromString.
            MatchEvaluator evaluator = match => GetPropertyValue(appeal, PropertyFromString(match.Groups[1].Value));

            return new LookupResult
            {
                DisplayValue = Regex.Replace(query.DisplayValueFormat, @"\{([^\}]+)\}", evaluator, RegexOptions.IgnoreCase),
                HiddenValue = Regex.Replace(query.HiddenValueFormat, @"\{([^\}]+)\}", evaluator, RegexOptions.IgnoreCase)
            };
        }

        private static string GetPropertyValue(CConstitAppeal appeal, Properties property)
        {
            switch (property)
            {
                case Properties.Appeal:
                    return Convert.ToString(appeal[ECONSTITUENT_APPEALSFields.CONSTITUENT_APPEALS_fld_Appeal]);
                case Properties.Comments:
                    return Convert.ToString(appeal[ECONSTITUENT_APPEALSFields.CONSTITUENT_APPEALS_fld_COMMENTS]);
                case Properties.Date:
                    return Convert.ToString(appeal[ECONSTITUENT_APPEALSFields.CONSTITUENT_APPEALS_fld_DATE]);
                case Properties.Id:
                    return Convert.ToString(appeal[ECONSTITUENT_APPEALSFields.CONSTITUENT_APPEALS_fld_ID]);
                case Properties.Package:
                    return Convert.ToString(appeal[ECONSTITUENT_APPEALSFields.CONSTITUENT_APPEALS_fld_Package]);
                case Properties.Response:
                    return Convert.ToString(appeal[ECONSTITUENT_APPEALSFields.CONSTITUENT_APPEALS_fld_Response]);
            }

            // Reached only for a Properties value outside the six named, such as a cast integer.
            return null;
        }
    }
}

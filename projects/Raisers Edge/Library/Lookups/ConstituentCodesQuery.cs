/*
 * Answers lookup queries against a list of constituent codes by consuming a LookupQuery's queue of
 * parts in order. Execute formats every code when the queue is empty. Otherwise it takes a
 * property part, and QueryCodes takes an operator part and a value part, then returns the first
 * code whose property text matches. ProcessMatch formats that match only if no parts remain.
 * FormatLookupResult fills the query's display and hidden templates by turning each {name}
 * placeholder into a property through PropertyFromString and GetPropertyValue. Because parts are
 * dequeued, a LookupQuery is changed by execution and cannot be run twice.
 */
using BBREAPI7;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace PriraTor.Connectors.RaisersEdge.Library.Lookups
{
    internal class ConstituentCodesQuery
    {
        /// <summary>
        /// Fields a query may filter on or a format template may name; PropertyFromString maps text
        /// onto these.
        /// </summary>
        internal enum Properties
        {
            Id,
            Code,
            ConstituentId,
            DateFrom,
            DateTo,
            ImportId,
            LongDescription,
            Sequence,
            ShortDescription,
        }

        /// <summary>
        /// Equals is the only comparison handled by QueryCodes.
        /// </summary>
        internal enum LookupFieldOperator
        {
            Equals
        }

        /// <summary>
        /// Matches regardless of case through ToUpperInvariant and accepts spaced and unspaced
        /// aliases, e.g. "Const Id" becomes "CONST ID" and maps to ConstituentId. Null or unknown
        /// names fall to the default case and throw.
        /// </summary>
        internal static Properties PropertyFromString(string input)
        {
            switch (input?.ToUpperInvariant())
            {
                case "CODE":
                    return Properties.Code;

                case "CONSTID":
                case "CONST ID":
                case "CONSTITUENTID":
                case "CONSTITUENT ID":
                    return Properties.ConstituentId;

                case "DATEFROM":
                case "DATE FROM":
                    return Properties.DateFrom;

                case "DATE TO":
                case "DATETO":
                    return Properties.DateTo;

                case "ID":
                    return Properties.Id;

                case "IMPORTID":
                case "IMPORT ID":
                    return Properties.ImportId;

                case "LONGDESC":
                case "LONG DESC":
                case "LONGDESCRIPTION":
                case "LONG DESCRIPTION":
                    return Properties.LongDescription;

                case "SEQUENCE":
                case "SEQ":
                    return Properties.Sequence;

                case "SHORTDESC":
                case "SHORTDESCRIPTION":
                case "SHORT DESC":
                case "SHORT DESCRIPTION":
                    return Properties.ShortDescription;

                default:
                    throw new Exception($"Constituent Code return field '{input}' is not supported");
            }
        }

        /// <summary>
        /// Accepts only "equals" in any letter case; null or any other text throws.
        /// </summary>
        internal static LookupFieldOperator LookupFieldComparisonFromString(string input)
        {
            switch (input?.ToUpperInvariant())
            {
                case "EQUALS":
                    return LookupFieldOperator.Equals;
                default:
                    throw new Exception($"Find Constituent Code using comparison '{input}' is not supported");
            }
        }

        private readonly ILogger _logger;
        private readonly RESession _session;

        public ConstituentCodesQuery(ILogger logger, RESession session)
        {
            _logger = logger;
            _session = session;
        }

        /// <summary>
        /// With no parts left, each code is formatted, and null codes gives a null sequence rather
        /// than an empty one. If the next part is not a property part, it is still consumed and an
        /// empty result is returned.
        /// </summary>
        public IEnumerable<LookupResult> Execute(IEnumerable<CConstituentCode> codes, LookupQuery query)
        {
            if (query.QueryParts.Count == 0)
            {
                return codes?.Select(fund => FormatLookupResult(fund, query));
            }

            if (query.QueryParts.Dequeue() is QueryPart<Properties> propertyPart)
            {
                return QueryCodes(codes ?? new CConstituentCode[0], propertyPart.Value, query);
            }

            // This is not the query you are looking for...
            return Enumerable.Empty<LookupResult>();
        }

        private IEnumerable<LookupResult> QueryCodes(IEnumerable<CConstituentCode> codes, Properties property, LookupQuery query)
        {
            // Both parts are dequeued before their types are checked, so fewer than two remaining
            // parts makes Queue.Dequeue throw InvalidOperationException.
            var operatorItem = query.QueryParts.Dequeue();
            var valueItem = query.QueryParts.Dequeue();

            if (operatorItem is QueryPart<LookupFieldOperator> operatorPart
                && valueItem is QueryPart<string> valuePart)
            {
                switch (operatorPart.Value)
                {
                    case LookupFieldOperator.Equals:
                        foreach (var code in codes)
                        {
                            // Compares with the current culture, ignoring case, and returns on the
                            // first hit, so later codes with the same value are never returned.
                            if (string.Equals(GetPropertyValue(code, property), valuePart.Value, StringComparison.CurrentCultureIgnoreCase))
                            {
                                return ProcessMatch(code, query);
                            }
                        }
                        _logger.LogDebug($"Constituent Code value '{valuePart}' not matched");
                        return Enumerable.Empty<LookupResult>();
                }
            }

            // This is not the query you are looking for...
            return Enumerable.Empty<LookupResult>();
        }

        /// <summary>
        /// A match becomes a one-item result only when the query is fully consumed; any trailing
        /// part is dequeued and then the method throws.
        /// </summary>
        private IEnumerable<LookupResult> ProcessMatch(CConstituentCode code, LookupQuery query)
        {
            if (query.QueryParts.Count == 0)
            {
                return new[] { FormatLookupResult(code, query) };
            }

            // Currently no support for returning a constituent code after the query, so this is not the query you are looking for...
            query.QueryParts.Dequeue();

            throw new Exception("Find Constituent Code sub item is not supported");
        }

        private LookupResult FormatLookupResult(CConstituentCode code, LookupQuery query)
        {
            // Group 1 is the text between braces, so a template "{Code} - {Short Desc}" becomes
            // the code value, " - ", then the short description. A placeholder name
            // PropertyFromString does not know throws while formatting.
            MatchEvaluator op = (Match match) => GetPropertyValue(code, PropertyFromString(match.Groups[1].Value));

            return new LookupResult()
            {
                DisplayValue = Regex.Replace(query.DisplayValueFormat, @"\{([^\}]+)\}", op, RegexOptions.IgnoreCase),
                HiddenValue = Regex.Replace(query.HiddenValueFormat, @"\{([^\}]+)\}", op, RegexOptions.IgnoreCase)
            };
        }

        /// <summary>
        /// Reads the field through the code's indexer and converts it with Convert.ToString, which
        /// turns a null field into an empty string; null is returned only for a value outside the
        /// handled enum members.
        /// </summary>
        private static string GetPropertyValue(CConstituentCode code, Properties property)
        {
            switch (property)
            {
                case Properties.Code:
                    return Convert.ToString(code[ECONSTITUENT_CODEFields.CONSTITUENT_CODE_fld_CODE]);
                case Properties.ConstituentId:
                    return Convert.ToString(code[ECONSTITUENT_CODEFields.CONSTITUENT_CODE_fld_CONSTIT_ID]);
                case Properties.DateFrom:
                    return Convert.ToString(code[ECONSTITUENT_CODEFields.CONSTITUENT_CODE_fld_DATE_FROM]);
                case Properties.DateTo:
                    return Convert.ToString(code[ECONSTITUENT_CODEFields.CONSTITUENT_CODE_fld_DATE_TO]);
                case Properties.Id:
                    return Convert.ToString(code[ECONSTITUENT_CODEFields.CONSTITUENT_CODE_fld_ID]);
                case Properties.ImportId:
                    return Convert.ToString(code[ECONSTITUENT_CODEFields.CONSTITUENT_CODE_fld_IMPORT_ID]);
                case Properties.LongDescription:
                    return Convert.ToString(code[ECONSTITUENT_CODEFields.CONSTITUENT_CODE_fld_LONG_DESC_READONLY]);
                case Properties.Sequence:
                    return Convert.ToString(code[ECONSTITUENT_CODEFields.CONSTITUENT_CODE_fld_SEQUENCE]);
                case Properties.ShortDescription:
                    return Convert.ToString(code[ECONSTITUENT_CODEFields.CONSTITUENT_CODE_fld_SHORT_DESC_READONLY]);
            }

            return null;
        }
    }
}

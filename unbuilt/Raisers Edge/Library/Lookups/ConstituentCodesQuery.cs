/*
 * Resolves a lookup query against a set of constituent code objects and returns display and hidden
 * values built from templates. Execute reads the query's queue of parts in order: first a
 * property, then an operator, then a value. The first code whose property matches is formatted. A
 * query with no parts formats every code instead. Formatting replaces each {Name} placeholder in
 * both format strings with that field's value, using PropertyFromString and GetPropertyValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.Connectors.RaisersEdge.Library.Lookups
{
    internal class ConstituentCodesQuery
    {
        /// <summary>
        /// These are the fields a query can filter on or a template can name. GetPropertyValue maps
        /// each one to an API field.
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
            ShortDescription
        }

        internal enum LookupFieldOperator
        {
            Equals
        }

        private readonly IContext _applicationContext;
        private readonly RESession _session;

        /// <summary>
        /// The input is upper-cased with the invariant culture, so "Long Desc" and "longdesc" both
        /// map to LongDescription. Any unlisted name throws, so a template with an unknown
        /// placeholder fails while it is being formatted.
        /// </summary>
        internal static Properties PropertyFromString(string input)
        {
            switch (input.NonNull().ToUpperInvariant())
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
                case "DATETO":
                case "DATE TO":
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
                case "SEQ":
                case "SEQUENCE":
                    return Properties.Sequence;
                case "SHORTDESC":
                case "SHORT DESC":
                case "SHORTDESCRIPTION":
                case "SHORT DESCRIPTION":
                    return Properties.ShortDescription;
                default:
                    throw new Exception($"Constituent Code return field '{input}' is not supported");
            }
        }

        /// <summary>
        /// Equals is the only comparison accepted, and any other name throws.
        /// </summary>
        internal static LookupFieldOperator LookupFieldComparisonFromString(string input)
        {
            switch (input.NonNull().ToUpperInvariant())
            {
                case "EQUALS":
                    return LookupFieldOperator.Equals;
                default:
                    throw new Exception($"Find Constituent Code using comparison '{input}' is not supported");
            }
        }

        public ConstituentCodesQuery(IContext context, RESession session)
        {
            _applicationContext = context;
            _session = session;
        }

        /// <summary>
        /// QueryParts is consumed by dequeuing, so a LookupQuery can be executed only once. With no
        /// parts, a null codes gives a null result rather than an empty one. The Select is lazy, so
        /// formatting and any placeholder errors happen only when the caller enumerates.
        /// </summary>
        public IEnumerable<LookupResult> Execute(IEnumerable<BBREAPI7.CConstituentCode> codes, LookupQuery query)
        {
            if (query.QueryParts.Count == 0)
            {
                return codes?.Select(fund => FormatLookupResult(fund, query));
            }

            // The part is removed even when it is not a property part, and in that case the result
            // is empty.
            if (query.QueryParts.Dequeue() is QueryPart<Properties> firstPart)
            {
                // A null collection becomes an empty array, so the loop in QueryCodes has
                // something to enumerate.
                return QueryCodes(codes ?? new BBREAPI7.CConstituentCode[0], firstPart.Value, query);
            }

            return Enumerable.Empty<LookupResult>();
        }

        /// <summary>
        /// The operator and value parts must come next in that order. Dequeue throws
        /// InvalidOperationException if the queue runs short. A part of the wrong type gives an
        /// empty result.
        /// </summary>
        private IEnumerable<LookupResult> QueryCodes(IEnumerable<BBREAPI7.CConstituentCode> codes, Properties property, LookupQuery query)
        {
            var operatorPart = query.QueryParts.Dequeue() as QueryPart<LookupFieldOperator>;
            var valuePart = query.QueryParts.Dequeue() as QueryPart<string>;
            if (operatorPart != null && valuePart != null)
            {
                switch (operatorPart.Value)
                {
                    case LookupFieldOperator.Equals:
                        // Only the first match in enumeration order is returned. For example, if
                        // two codes both have Code "DON", the later one is never reached.
                        foreach (var code in codes)
                        {
                            // The match ignores case under the current culture, so "don" matches
                            // "DON". A null field converts to an empty string, which matches an
                            // empty search value.
                            if (string.Equals(GetPropertyValue(code, property), valuePart.Value, StringComparison.CurrentCultureIgnoreCase))
                            {
                                return ProcessMatch(code, query);
                            }
                        }

                        // Reaching this point means no code matched, so the result is empty
                        // instead of an error.
                        _applicationContext.LogDebugMessage(LogLevel.Normal, $"Constituent Code value '{valuePart}' not matched");
                        return Enumerable.Empty<LookupResult>();
                }
            }
            return Enumerable.Empty<LookupResult>();
        }

        /// <summary>
        /// Any parts left after the value part are treated as a sub-item request. One of them is
        /// dequeued and then an exception is thrown.
        /// </summary>
        private IEnumerable<LookupResult> ProcessMatch(BBREAPI7.CConstituentCode code, LookupQuery query)
        {
            if (query.QueryParts.Count == 0)
            {
                return new[] { FormatLookupResult(code, query) };
            }
            else
            {
                query.QueryParts.Dequeue();
                throw new Exception($"Find Constituent Code sub item is not supported");
            }
        }

        private LookupResult FormatLookupResult(BBREAPI7.CConstituentCode code, LookupQuery query)
        {
            // Group 1 is the text between the braces. For example, "{Code} - {Short Desc}" on a
            // code whose Code is "DON" and whose short description is "Donor" gives "DON - Donor".
            MatchEvaluator matchEvaluator = match => GetPropertyValue(code, PropertyFromString(match.Groups[1].Value));

            return new LookupResult
            {
                DisplayValue = Regex.Replace(query.DisplayValueFormat, @"\{([^\}]+)\}", matchEvaluator, RegexOptions.IgnoreCase),
                HiddenValue = Regex.Replace(query.HiddenValueFormat, @"\{([^\}]+)\}", matchEvaluator, RegexOptions.IgnoreCase)
            };
        }

        /// <summary>
        /// Convert.ToString turns a null field into an empty string. The default branch returns
        /// null only for values outside the enum.
        /// </summary>
        private static string GetPropertyValue(BBREAPI7.CConstituentCode code, Properties property)
        {
            switch (property)
            {
                case Properties.Id:
                    return Convert.ToString(code[BBREAPI7.ECONSTITUENT_CODEFields.CONSTITUENT_CODE_fld_ID]);
                case Properties.Code:
                    return Convert.ToString(code[BBREAPI7.ECONSTITUENT_CODEFields.CONSTITUENT_CODE_fld_CODE]);
                case Properties.ConstituentId:
                    return Convert.ToString(code[BBREAPI7.ECONSTITUENT_CODEFields.CONSTITUENT_CODE_fld_CONSTIT_ID]);
                case Properties.DateFrom:
                    return Convert.ToString(code[BBREAPI7.ECONSTITUENT_CODEFields.CONSTITUENT_CODE_fld_DATE_FROM]);
                case Properties.DateTo:
                    return Convert.ToString(code[BBREAPI7.ECONSTITUENT_CODEFields.CONSTITUENT_CODE_fld_DATE_TO]);
                case Properties.ImportId:
                    return Convert.ToString(code[BBREAPI7.ECONSTITUENT_CODEFields.CONSTITUENT_CODE_fld_IMPORT_ID]);
                case Properties.LongDescription:
                    return Convert.ToString(code[BBREAPI7.ECONSTITUENT_CODEFields.CONSTITUENT_CODE_fld_LONG_DESC_READONLY]);
                case Properties.Sequence:
                    return Convert.ToString(code[BBREAPI7.ECONSTITUENT_CODEFields.CONSTITUENT_CODE_fld_SEQUENCE]);
                case Properties.ShortDescription:
                    return Convert.ToString(code[BBREAPI7.ECONSTITUENT_CODEFields.CONSTITUENT_CODE_fld_SHORT_DESC_READONLY]);
                default:
                    return null;
            }
        }
    }
}

/*
 * Builds lookup entries from a Raiser's Edge tribute collection by filling `{Name}` placeholders
 * in the query's display and hidden format strings with each tribute's field values. Execute casts
 * every collection item to CTribute and passes it to FormatLookupResult. That method runs a regex
 * evaluator over both format strings, turning each placeholder into a Properties value through
 * PropertyFromString. GetItemPropertyValue then reads the matching ETributeFields entry and turns
 * it into text.
 */
using BBREAPI7;
using Microsoft.Extensions.Logging;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using ILogger = Microsoft.Extensions.Logging.ILogger;

namespace PriraTor.Connectors.RaisersEdge.Library.Lookups
{
    internal class TributeQuery
    {
        private const string ENTITY_TYPE_NAME = "Tribute";
        private readonly ILogger _logger;
        private readonly RESession _session;

        internal enum Properties
        {
            Active,
            DefaultFund,
            Description,
            FromDate,
            Id,
            Notes,
            ToDate,
            TributeType
        }

        /// <summary>
        /// Matching ignores case through ToUpperInvariant and accepts forms with or without a
        /// space, so "from date" maps to FromDate. A null or unknown name falls to the default case
        /// and throws, which stops the whole Execute call.
        /// </summary>
        internal static Properties PropertyFromString(string input)
        {
            switch (input?.ToUpperInvariant())
            {
                case "ACTIVE":
                    return Properties.Active;
                case "DEFAULTFUND":
                case "DEFAULT FUND":
                    return Properties.DefaultFund;
                case "DESCRIPTION":
                    return Properties.Description;
                case "FROMDATE":
                case "FROM DATE":
                    return Properties.FromDate;
                case "ID":
                    return Properties.Id;
                case "NOTES":
                    return Properties.Notes;
                case "TODATE":
                case "TO DATE":
                    return Properties.ToDate;
                case "TRIBUTETYPE":
                case "TRIBUTE TYPE":
                    return Properties.TributeType;
                default:
                    throw new Exception($"Tribute return field '{input}' is not supported");
            }
        }

        public TributeQuery(ILogger logger, RESession session)
        {
            _logger = logger;
            _session = session;
        }

        /// <summary>
        /// ToList formats every item right away, so an unsupported placeholder throws here and not
        /// during later enumeration of the result.
        /// </summary>
        public IEnumerable<LookupResult> Execute(CTributes collection, LookupQuery query)
        {
            _logger.LogInformation("Returning all Tribute entries");

            return collection
                .Cast<CTribute>()
                .Select(item => FormatLookupResult(item, query))
                .ToList();
        }

        private LookupResult FormatLookupResult(CTribute item, LookupQuery query)
        {
            // Both format strings share this evaluator; group 1 holds the text between the braces,
            // without the braces themselves.
            MatchEvaluator eval = (Match match) =>
            {
                return GetItemPropertyValue(item,
                    PropertyFromString(match.Groups[1].Value));
            };

            // With "{Description} - {Id}", a tribute whose Description is "Memorial" and whose Id
            // is 12 gives "Memorial - 12". Text outside braces is copied unchanged.
            var result = new LookupResult()
            {
                DisplayValue = Regex.Replace(query.DisplayValueFormat,
                    @"\{([^\}]+)\}", eval, RegexOptions.IgnoreCase),
                HiddenValue = Regex.Replace(query.HiddenValueFormat,
                    @"\{([^\}]+)\}", eval, RegexOptions.IgnoreCase)
            };

            return result;
        }

        private string GetItemPropertyValue(CTribute item, Properties property)
        {
            switch (property)
            {
                case Properties.Active:
                    // Convert.ToString on an object turns a null field into an empty string
                    // instead of throwing.
                    return Convert.ToString(item[ETributeFields.Tribute_fld_ACTIVE]).ToString();
                case Properties.DefaultFund:
                    return Convert.ToString(item[ETributeFields.Tribute_fld_DEFAULT_FUND]).ToString();
                case Properties.Description:
                    return Convert.ToString(item[ETributeFields.Tribute_fld_DESCRIPTION]).ToString();
                case Properties.FromDate:
                    // Using "as DateTime?" gives null when the field holds anything other than a
                    // boxed DateTime, so a missing date returns null instead of throwing. Dates
                    // use the current culture's short date pattern.
                    var dt = item[ETributeFields.Tribute_fld_FROM_DATE] as DateTime?;

                    if (dt == null)
                    {
                        return null;
                    }

                    return dt.Value.ToShortDateString();
                case Properties.Id:
                    // The Id is converted to an int first, so a numeric string or a wider numeric
                    // type comes out as plain digits.
                    return Convert.ToInt32(item[ETributeFields.Tribute_fld_ID]).ToString();
                case Properties.Notes:
                    return Convert.ToString(item[ETributeFields.Tribute_fld_NOTES]).ToString();
                case Properties.ToDate:
                    var dts = item[ETributeFields.Tribute_fld_TO_DATE] as DateTime?;

                    if (dts == null)
                    {
                        return null;
                    }

                    return dts.Value.ToShortDateString();
                case Properties.TributeType:
                    return Convert.ToString(item[ETributeFields.Tribute_fld_TRIBUTE_TYPE]).ToString();
                default:
                    break;
            }

            return null;
        }
    }
}

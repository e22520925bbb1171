/*
 * Resolves lookups against a collection of assigned-solicitor records. Execute either formats
 * every record, or reads a property, an operator and a value from the query's parts and keeps the
 * records that match. Each kept record becomes a LookupResult. Its display and hidden strings are
 * built by replacing {Name} placeholders in the query's format strings with that record's field
 * values. PropertyFromString and GetPropertyValue must stay in step, because every placeholder
 * name passes through both. A filtering call dequeues parts, so Execute changes the query it is
 * given.
 */
using BBREAPI7;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace PriraTor.Connectors.RaisersEdge.Library.Lookups
{
    internal class AssignedSolicitorQuery
    {
        /// <summary>
        /// Fields that can be filtered on or named as placeholders in the display and hidden
        /// formats.
        /// </summary>
        internal enum Properties
        {
            Id,
            Amount,
            Campaign,
            ConstituentId,
            DateFrom,
            DateTo,
            Fund,
            Notes,
            SolicitorId,
            SolicitorName,
            SolicitorType,
            SortName
        }

        internal enum LookupFieldOperator
        {
            Equals,
            NotEquals
        }

        /// <summary>
        /// Appears in log and exception messages only.
        /// </summary>
        private const string ENTITY_TYPE_NAME = "Assigned Solicitor";

        private readonly ILogger _logger;
        private readonly RESession _session;

        /// <summary>
        /// Matches case-insensitively through an upper-invariant copy, so it accepts both joined
        /// and spaced forms: "Sort Name" becomes "SORT NAME" and maps to SortName. Null input and
        /// any unknown name reach the throwing default arm.
        /// </summary>
        internal static Properties PropertyFromString(string input)
        {
            return input?.ToUpperInvariant() switch
            {
                "AMOUNT" => Properties.Amount,
                "CAMPAIGN" => Properties.Campaign,
                "CONSTITUENTID" or "CONSTITUENT ID" => Properties.ConstituentId,
                "DATEFROM" or "DATE FROM" => Properties.DateFrom,
                "DATETO" or "DATE TO" => Properties.DateTo,
                "FUND" => Properties.Fund,
                "ID" => Properties.Id,
                "NOTES" => Properties.Notes,
                "SOLICITORID" or "SOLICITOR ID" => Properties.SolicitorId,
                "SOLICITORNAME" or "SOLICITOR NAME" => Properties.SolicitorName,
                "SOLICITORTYPE" or "SOLICITOR TYPE" => Properties.SolicitorType,
                "SORTNAME" or "SORT NAME" => Properties.SortName,
                _ => throw new Exception($"{ENTITY_TYPE_NAME} return field '{input}' is not supported")
            };
        }

        /// <summary>
        /// Works the same way: "not equals" maps to NotEquals, while null or any other text throws.
        /// </summary>
        internal static LookupFieldOperator LookupFieldComparisonFromString(string input)
        {
            return input?.ToUpperInvariant() switch
            {
                "EQUALS" => LookupFieldOperator.Equals,
                "NOTEQUALS" or "NOT EQUALS" => LookupFieldOperator.NotEquals,
                _ => throw new Exception($"Find {ENTITY_TYPE_NAME} using comparison '{input}' is not supported")
            };
        }

        public AssignedSolicitorQuery(ILogger logger, RESession session)
        {
            _logger = logger;
            _session = session;
        }

        public IEnumerable<LookupResult> Execute(CAssignedSolicitors collection, LookupQuery query)
        {
            // With no parts there is no filter, so every record is formatted, and ToList does that
            // work eagerly.
            if (query.QueryParts.Count == 0)
            {
                _logger.LogInformation($"Returning all {ENTITY_TYPE_NAME} entries");

                return collection.Cast<CAssignedSolicitor>()
                                 .Select(item => FormatLookupResult(item, query))
                                 .ToList();
            }

            // The first part must name a property. If it has another type it is still dequeued,
            // and the call returns no results.
            if (query.QueryParts.Dequeue() is QueryPart<Properties> propertyQueryPart)
            {
                return QuerySolicitors(collection.Cast<CAssignedSolicitor>(), propertyQueryPart.Value, query);
            }

            return Enumerable.Empty<LookupResult>();
        }

        private IEnumerable<LookupResult> QuerySolicitors(IEnumerable<CAssignedSolicitor> solicitors, Properties property, LookupQuery query)
        {
            // The next two parts must be the operator and then the value, in that order. A part of
            // the wrong type becomes null through "as", and the method then returns nothing.
            var fieldComparison = query.QueryParts.Dequeue() as QueryPart<LookupFieldOperator>;
            var propertyValue = query.QueryParts.Dequeue() as QueryPart<string>;

            if (fieldComparison != null && propertyValue != null)
            {
                // Comparison uses current culture and ignores case. Any operator other than
                // NotEquals is treated as Equals. A null field value, such as a missing date,
                // never equals a non-null search value, so NotEquals keeps it.
                Func<string, string, bool> comparer = fieldComparison.Value switch
                {
                    LookupFieldOperator.NotEquals => (x, y) => !string.Equals(x, y, StringComparison.CurrentCultureIgnoreCase),
                    _ => (x, y) => string.Equals(x, y, StringComparison.CurrentCultureIgnoreCase)
                };

                var matchingItems = new List<LookupResult>();
                foreach (var item in solicitors)
                {
                    var value = GetPropertyValue(item, property);
                    if (comparer(value, propertyValue.Value))
                    {
                        matchingItems.Add(FormatLookupResult(item, query));
                    }
                }

                return matchingItems;
            }

            return Enumerable.Empty<LookupResult>();
        }

        private LookupResult FormatLookupResult(CAssignedSolicitor item, LookupQuery query)
        {
            // Each {...} is replaced by the named field of this record. For example, "{Sort Name}
            // ({ID})" with sort name "Smith" and id 42 gives "Smith (42)". A placeholder name that
            // PropertyFromString does not know throws and aborts the whole lookup.
            return new LookupResult
            {
                DisplayValue = Regex.Replace(query.DisplayValueFormat, @"\{([^\}]+)\}", match => GetPropertyValue(item, PropertyFromString(match.Groups[1].Value)), RegexOptions.IgnoreCase),
                HiddenValue = Regex.Replace(query.HiddenValueFormat, @"\{([^\}]+)\}", match => GetPropertyValue(item, PropertyFromString(match.Groups[1].Value)), RegexOptions.IgnoreCase)
            };
        }

        private string GetPropertyValue(CAssignedSolicitor item, Properties property)
        {
            // Id fields pass through Convert.ToInt32 so they print as whole numbers. Dates become
            // current-culture short date strings, or null when the field does not hold a DateTime.
            // Convert.ToString turns a null field into an empty string.
            return property switch
            {
                Properties.Amount => Convert.ToString(item[EASSIGNEDSOLICITORFields.ASSIGNEDSOLICITOR_fld_AMOUNT]),
                Properties.Campaign => Convert.ToString(item[EASSIGNEDSOLICITORFields.ASSIGNEDSOLICITOR_fld_CAMPAIGN]),
                Properties.ConstituentId => Convert.ToString(Convert.ToInt32(item[EASSIGNEDSOLICITORFields.ASSIGNEDSOLICITOR_fld_CONSTITUENT_ID])),
                Properties.DateFrom => (item[EASSIGNEDSOLICITORFields.ASSIGNEDSOLICITOR_fld_DATE_FROM] as DateTime?)?.ToShortDateString(),
                Properties.DateTo => (item[EASSIGNEDSOLICITORFields.ASSIGNEDSOLICITOR_fld_DATE_TO] as DateTime?)?.ToShortDateString(),
                Properties.Fund => Convert.ToString(item[EASSIGNEDSOLICITORFields.ASSIGNEDSOLICITOR_fld_FUND]),
                Properties.Id => Convert.ToString(Convert.ToInt32(item[EASSIGNEDSOLICITORFields.ASSIGNEDSOLICITOR_fld_ID])),
                Properties.Notes => Convert.ToString(item[EASSIGNEDSOLICITORFields.ASSIGNEDSOLICITOR_fld_NOTES]),
                Properties.SolicitorId => Convert.ToString(Convert.ToInt32(item[EASSIGNEDSOLICITORFields.ASSIGNEDSOLICITOR_fld_SOLICITOR_ID])),
                Properties.SolicitorName => Convert.ToString(item[EASSIGNEDSOLICITORFields.ASSIGNEDSOLICITOR_fld_SOLICITOR_NAME]),
                Properties.SolicitorType => Convert.ToString(item[EASSIGNEDSOLICITORFields.ASSIGNEDSOLICITOR_fld_SOLICITOR_TYPE]),
                Properties.SortName => Convert.ToString(item[EASSIGNEDSOLICITORFields.ASSIGNEDSOLICITOR_fld_SORT_NAME]),
                _ => null
            };
        }
    }
}

/*
 * Resolves a lookup query against a constituent's preferred address. Execute hands that address to
 * ProcessMatch, which reads the query's remaining parts in order. With none left, it fills the
 * query's display and hidden format strings from the address fields. Otherwise it removes the next
 * part and, for a sub-query, passes the address's attributes or phones with the same, now shorter,
 * query to AttributeQuery or PhoneQuery. Because parts are dequeued from the shared query object,
 * the query is consumed as it is resolved, and the order of its parts decides the path taken.
 */
using PriraTor.Connectors.RaisersEdge.Common;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace PriraTor.Connectors.RaisersEdge.Library.Lookups
{
    class AddressQuery
    {
        /// <summary>
        /// The nested collections a query can descend into from an address; ProcessMatch branches
        /// on these.
        /// </summary>
        internal enum SubQueries
        {
            Attribute,
            Phone
        }

        private readonly ILogger _logger;
        private readonly RESession _session;

        /// <summary>
        /// Matching ignores case because the input is upper-cased with the invariant culture, so
        /// "phone" and "PHONE" both give Phone. A null input turns the switch value null, falls to
        /// default and throws SubQueryException, as does any other text.
        /// </summary>
        internal static AddressQuery.SubQueries SubQueryFromString(string input)
        {
            switch (input?.ToUpperInvariant())
            {
                case "ATTRIBUTE":
                    return AddressQuery.SubQueries.Attribute;
                case "PHONE":
                    return AddressQuery.SubQueries.Phone;
                default:
                    throw new SubQueryException($"Find address sub item '{input}' is not supported");
            }
        }

        /// <summary>
        /// The address fields a format string may name inside braces; GetAddressPropertyValue maps
        /// each one to an address field.
        /// </summary>
        internal enum Properties
        {
            AddressBlock,
            City,
            Country,
            County,
            DateFrom,
            DateTo,
            DpBarcode,
            Dpc,
            InfoSource,
            Lot,
            NzCity,
            Postcode,
            Preferred,
            Region,
            SendMail,
            State,
            Suburb,
            Type
        }

        /// <summary>
        /// Names are accepted with or without the inner space and in any case, e.g. placeholder
        /// "{date from}" yields group "date from", upper-cased to "DATE FROM", giving DateFrom. An
        /// unknown name throws, and since this runs inside the regex evaluator, the whole
        /// formatting call fails.
        /// </summary>
        internal static Properties PropertyFromString(string input)
        {
            switch (input?.ToUpperInvariant())
            {
                case "ADDRESSBLOCK":
                case "ADDRESS BLOCK":
                    return Properties.AddressBlock;
                case "CITY":
                    return Properties.City;
                case "COUNTRY":
                    return Properties.Country;
                case "COUNTY":
                    return Properties.County;
                case "DATEFROM":
                case "DATE FROM":
                    return Properties.DateFrom;
                case "DATE TO":
                case "DATETO":
                    return Properties.DateTo;
                case "DPBARCODE":
                case "DP BARCODE":
                    return Properties.DpBarcode;
                case "DPC":
                    return Properties.Dpc;
                case "INFOSOURCE":
                case "INFO SOURCE":
                    return Properties.InfoSource;
                case "LOT":
                    return Properties.Lot;
                case "NZ CITY":
                case "NZCITY":
                    return Properties.NzCity;
                case "POSTCODE":
                    return Properties.Postcode;
                case "PREFERRED":
                    return Properties.Preferred;
                case "REGION":
                    return Properties.Region;
                case "SENDMAIL":
                case "SEND MAIL":
                    return Properties.SendMail;
                case "STATE":
                    return Properties.State;
                case "SUBURB":
                    return Properties.Suburb;
                case "TYPE":
                    return Properties.Type;
                default:
                    throw new Exception($"Constituent return field '{input}' is not supported");
            }
        }

        public AddressQuery(ILogger logger, RESession session)
        {
            _logger = logger;
            _session = session;
        }

        public IEnumerable<LookupResult> Execute(Wrappers.Constituent constituent, LookupQuery query)
        {
            return ProcessMatch(
                constituent.PreferredAddress,
                query);
        }

        IEnumerable<LookupResult> ProcessMatch(BBREAPI7.CConstitAddress address, LookupQuery query)
        {
            // No parts left means the query stops at the address itself, so exactly one formatted
            // result is returned.
            if (query.QueryParts.Count == 0)
            {
                return new[] { FormatLookupResult(address, query) };
            }

            // Dequeue removes the part whatever its type; a part that is not an address sub-query
            // yields an empty result rather than an error.
            if (query.QueryParts.Dequeue() is QueryPart<AddressQuery.SubQueries> instance)
            {
                switch (instance.Value)
                {
                    case AddressQuery.SubQueries.Attribute:
                        // The same query is passed on, so the attribute query sees only the parts
                        // after the one just removed.
                        return new AttributeQuery(_logger, _session).Execute(
                                address.Attributes,
                                query);
                    case AddressQuery.SubQueries.Phone:
                        return new PhoneQuery(_logger, _session).Execute(
                                address.Phones,
                                query);
                    default:
                        // Only reached for a SubQueries value outside the two named members.
                        throw new Exception($"Find address sub item '{instance}' is not supported");
                }
            }
            return Enumerable.Empty<LookupResult>();
        }

        LookupResult FormatLookupResult(BBREAPI7.CConstitAddress address, LookupQuery query)
        {
            // One evaluator serves both format strings; group 1 is the text between the braces.
            // For "{City} {Postcode}" the evaluator is called with "City" and then "Postcode", and
            // each match is replaced by that field's value. Empty braces "{}" do not match the
            // pattern and stay in the text.
            var evaluator = new MatchEvaluator(
                match => GetAddressPropertyValue(address, AddressQuery.PropertyFromString(match.Groups[1].Value)));
            return new LookupResult
            {
                DisplayValue = Regex.Replace(
                    query.DisplayValueFormat,
                    @"\{([^\}]+)\}",
                    evaluator,
                    RegexOptions.IgnoreCase),
                HiddenValue = Regex.Replace(
                    query.HiddenValueFormat,
                    @"\{([^\}]+)\}",
                    evaluator,
                    RegexOptions.IgnoreCase)
            };
        }

        /// <summary>
        /// String fields are read with "as string", so a stored value of another type gives null.
        /// Dates are given as short date strings in the current culture, or null when the stored
        /// value is not a DateTime.
        /// </summary>
        private string GetAddressPropertyValue(BBREAPI7.CConstitAddress address, Properties property)
        {
            switch (property)
            {
                case Properties.AddressBlock:
                    return address[BBREAPI7.ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_ADDRESS_BLOCK] as string;
                case Properties.City:
                    return address[BBREAPI7.ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_CITY] as string;
                case Properties.Country:
                    return address[BBREAPI7.ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_COUNTRY] as string;
                case Properties.County:
                    return address[BBREAPI7.ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_COUNTY] as string;
                case Properties.DateFrom:
                    return (address[BBREAPI7.ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_DATE_FROM] as DateTime?)?.ToShortDateString();
                case Properties.DateTo:
                    return (address[BBREAPI7.ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_DATE_TO] as DateTime?)?.ToShortDateString();
                case Properties.Dpc:
                    return address[BBREAPI7.ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_DPC] as string;
                case Properties.DpBarcode:
                    return address[BBREAPI7.ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_DPBARCODE] as string;
                case Properties.InfoSource:
                    return address[BBREAPI7.ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_INFO_SOURCE] as string;
                case Properties.Lot:
                    return address[BBREAPI7.ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_LOT] as string;
                case Properties.NzCity:
                    return address[BBREAPI7.ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_NZCITY] as string;
                case Properties.Postcode:
                    return address[BBREAPI7.ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_POST_CODE] as string;
                case Properties.Preferred:
                    // The flag is read dynamically, converted to Int16 and passed through
                    // VariantBool.ToBool, so the result is always "Yes" or "No" rather than the
                    // raw value.
                    return (VariantBool.ToBool(Convert.ToInt16((dynamic)address[BBREAPI7.ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_PREFERRED]))) ? "Yes" : "No";
                case Properties.Region:
                    return address[BBREAPI7.ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_REGION] as string;
                case Properties.SendMail:
                    return (VariantBool.ToBool(Convert.ToInt16((dynamic)address[BBREAPI7.ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_SENDMAIL]))) ? "Yes" : "No";
                case Properties.State:
                    return address[BBREAPI7.ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_STATE] as string;
                case Properties.Suburb:
                    return address[BBREAPI7.ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_SUBURB] as string;
                case Properties.Type:
                    return address[BBREAPI7.ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_TYPE] as string;
                default:
                    // Only reached for a Properties value outside the named members.
                    return null;
            }
        }
    }
}

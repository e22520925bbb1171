/*
 * Turns the phone entries of a constituent address into lookup results, either all of them or the
 * first one matching a single field condition. Execute and QueryPhones read the query's QueryParts
 * queue in a fixed order: field, then operator, then value, removing each part as it goes, so the
 * query is changed by running it. ProcessMatch expects nothing left in the queue after a match.
 * FormatLookupResult fills each {Name} placeholder in the display and hidden format strings by
 * resolving the name with PropertyFromString and reading the value with GetPhonePropertyValue.
 */
using BBREAPI7;
using PriraTor.Connectors.RaisersEdge.Common;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace PriraTor.Connectors.RaisersEdge.Library.Lookups
{
    internal class PhoneQuery
    {
        private readonly ILogger _logger;
        private readonly RESession _session;

        internal enum LookupField
        {
            Number,
            PhoneType,
        }

        internal enum LookupFieldOperator
        {
            Equals,
        }

        internal enum Properties
        {
            CannotBeShared,
            DoNotContact,
            DoNotShare,
            Number,
            PhoneType,
            ShareStatus,
            TextMessage,
        }

        /// <summary>
        /// Matching ignores case and accepts each name with or without spaces, such as "Phone Type"
        /// or "phonetype". A null or unknown name falls to the default branch and throws, and
        /// because this runs once per placeholder, one bad placeholder stops the whole result from
        /// being built.
        /// </summary>
        internal static Properties PropertyFromString(string input)
        {
            switch (input?.ToUpperInvariant())
            {
                case "CANNOTBESHARED":
                case "CANNOT BE SHARED":
                    return Properties.CannotBeShared;
                case "DO NOT CONTACT":
                case "DONOTCONTACT":
                    return Properties.DoNotContact;
                case "DO NOT SHARE":
                case "DONOTSHARE":
                    return Properties.DoNotShare;
                case "NUMBER":
                    return Properties.Number;
                case "PHONE TYPE":
                case "PHONETYPE":
                    return Properties.PhoneType;
                case "SHARE STATUS":
                case "SHARESTATUS":
                    return Properties.ShareStatus;
                case "TEXT MESSAGE":
                case "TEXTMESSAGE":
                    return Properties.TextMessage;
                default:
                    throw new Exception($"Address Phone return field '{input}' is not supported");
            }
        }

        /// <summary>
        /// Only Number and PhoneType can be searched; the other Properties names can be displayed
        /// but not used to search, and any of them here throws.
        /// </summary>
        internal static LookupField LookupFieldFromString(string input)
        {
            switch (input?.ToUpperInvariant())
            {
                case "NUMBER":
                    return LookupField.Number;
                case "PHONETYPE":
                case "PHONE TYPE":
                    return LookupField.PhoneType;
                default:
                    throw new Exception($"Find phone using field '{input}' is not supported");
            }
        }

        /// <summary>
        /// Only "equals" is accepted, in any case; null or any other operator throws.
        /// </summary>
        internal static LookupFieldOperator LookupFieldComparisonFromString(string input)
        {
            if (input?.ToUpperInvariant() == "EQUALS")
            {
                return LookupFieldOperator.Equals;
            }

            throw new Exception($"Find phone using comparison '{input}' is not supported");
        }

        public PhoneQuery(ILogger logger, RESession session)
        {
            _logger = logger;
            _session = session;
        }

        public IEnumerable<LookupResult> Execute(CConstitAddressPhones phones, LookupQuery query)
        {
            // With no query parts there is no filter, so every phone on the address is formatted,
            // in collection order.
            if (query.QueryParts.Count == 0)
            {
                _logger.LogInformation("Returning all phone entries");
                return phones.Cast<CConstitAddressPhone>().Select(phone => FormatLookupResult(phone, query)).ToList();
            }

            // The first part is removed even when it is not a field part, and in that case the
            // result is empty.
            if (query.QueryParts.Dequeue() is QueryPart<LookupField> fieldPart)
            {
                switch (fieldPart.Value)
                {
                    case LookupField.Number:
                        return QueryPhones(phones, ECONSTIT_ADDRESS_PHONEFields.CONSTIT_ADDRESS_PHONES_fld_NUM, query);
                    case LookupField.PhoneType:
                        return QueryPhones(phones, ECONSTIT_ADDRESS_PHONEFields.CONSTIT_ADDRESS_PHONES_fld_PHONETYPE, query);
                }
            }

            return Enumerable.Empty<LookupResult>();
        }

        private IEnumerable<LookupResult> QueryPhones(CConstitAddressPhones phones, ECONSTIT_ADDRESS_PHONEFields field, LookupQuery query)
        {
            // Both parts are removed before they are checked, and a part of the wrong type becomes
            // null through "as", which gives an empty result.
            var compPart = query.QueryParts.Dequeue() as QueryPart<LookupFieldOperator>;
            var valuePart = query.QueryParts.Dequeue() as QueryPart<string>;

            if (compPart != null && valuePart != null)
            {
                if (compPart.Value == LookupFieldOperator.Equals)
                {
                    foreach (CConstitAddressPhone phone in phones)
                    {
                        // A field value that is not a string becomes null and never equals a
                        // non-null search value. The comparison uses the current culture and
                        // ignores case, so searching PhoneType for "home" matches "Home".
                        if (string.Equals(phone[field] as string, valuePart.Value, StringComparison.CurrentCultureIgnoreCase))
                        {
                            // The loop returns on the first match, so any later phones with the
                            // same value are never returned.
                            return ProcessMatch(phone, query);
                        }
                    }

                    _logger.LogDebug($"Phone value '{valuePart.Value}' not matched");
                    return Enumerable.Empty<LookupResult>();
                }
            }

            return Enumerable.Empty<LookupResult>();
        }

        private IEnumerable<LookupResult> ProcessMatch(CConstitAddressPhone itemPhone, LookupQuery query)
        {
            // After the field, operator and value are used up, any part still in the queue would
            // ask for a sub-item, which is removed and then rejected with an exception.
            if (query.QueryParts.Count == 0)
                return new[] { FormatLookupResult(itemPhone, query) };

            query.QueryParts.Dequeue();

            throw new Exception("Find address phone sub item is not supported");
        }

        private LookupResult FormatLookupResult(CConstitAddressPhone phone, LookupQuery query)
        {
            // Group 1 is the text between the braces. For example, "{Number} ({Phone Type})"
            // becomes the number, a space, and the phone type in parentheses.
            MatchEvaluator evaluator = match => GetPhonePropertyValue(phone, PropertyFromString(match.Groups[1].Value));

            return new LookupResult
            {
                DisplayValue = Regex.Replace(query.DisplayValueFormat, @"\{([^\}]+)\}", evaluator, RegexOptions.IgnoreCase),
                HiddenValue = Regex.Replace(query.HiddenValueFormat, @"\{([^\}]+)\}", evaluator, RegexOptions.IgnoreCase),
            };
        }

        /// <summary>
        /// The three flag fields are converted with Convert.ToInt16 and VariantBool.ToBool and
        /// shown as "Yes" or "No". The text fields use "as string", so a non-string value comes
        /// back as null. The final null is reached only for a value outside the Properties enum.
        /// </summary>
        private string GetPhonePropertyValue(CConstitAddressPhone phone, Properties property)
        {
            switch (property)
            {
                case Properties.CannotBeShared:
                    return VariantBool.ToBool(Convert.ToInt16(phone[ECONSTIT_ADDRESS_PHONEFields.CONSTIT_ADDRESS_PHONES_fld_CANNOTBESHARED])) ? "Yes" : "No";

                case Properties.DoNotContact:
                    return VariantBool.ToBool(Convert.ToInt16(phone[ECONSTIT_ADDRESS_PHONEFields.CONSTIT_ADDRESS_PHONES_fld_DO_NOT_CALL])) ? "Yes" : "No";

                case Properties.DoNotShare:
                    return VariantBool.ToBool(Convert.ToInt16(phone[ECONSTIT_ADDRESS_PHONEFields.CONSTIT_ADDRESS_PHONES_fld_DONOTSHARE])) ? "Yes" : "No";

                case Properties.Number:
                    return phone[ECONSTIT_ADDRESS_PHONEFields.CONSTIT_ADDRESS_PHONES_fld_NUM] as string;

                case Properties.PhoneType:
                    return phone[ECONSTIT_ADDRESS_PHONEFields.CONSTIT_ADDRESS_PHONES_fld_PHONETYPE] as string;

                case Properties.ShareStatus:
                    return phone[ECONSTIT_ADDRESS_PHONEFields.CONSTIT_ADDRESS_PHONES_fld_SHARESTATUS] as string;

                case Properties.TextMessage:
                    return phone[ECONSTIT_ADDRESS_PHONEFields.CONSTIT_ADDRESS_PHONES_fld_TEXT_MSG] as string;
            }

            return null;
        }
    }
}

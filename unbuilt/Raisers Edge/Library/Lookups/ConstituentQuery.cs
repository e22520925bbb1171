/*
 * Answers a lookup query about one constituent loaded through the BBREAPI7 session, consuming the
 * query's parts from its queue in a fixed order: lookup field, comparison, value, then an optional
 * sub-query kind. When nothing follows the value, the constituent itself is the answer, and its
 * display and hidden texts are built by replacing each {Name} placeholder in the query's format
 * strings with a constituent property. When a sub-query kind follows, the loaded constituent's
 * matching collection and the same query, with its remaining parts, are handed to another query
 * class. The static parsers turn user text into the enums and throw on text they do not recognise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using BBREAPI7;
using PriraTor.Connectors.RaisersEdge.Library.Utilities;
using PriraTor.Connectors.RaisersEdge.Library.Wrappers;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.RaisersEdge.Library.Lookups
{
    /// <summary>
    /// Holds only the context and session, but each Execute call dequeues parts from the query it
    /// is given, so a query object cannot be executed twice.
    /// </summary>
    internal class ConstituentQuery
    {
        /// <summary>
        /// Placeholder names usable inside the display and hidden format strings;
        /// PropertyFromString produces these and GetConstituentPropertyValue reads them.
        /// </summary>
        internal enum Properties
        {
            /// <summary>Constituent ID</summary>
            Id,
            BirthDate,
            BirthPlace,
            Deceased,
            DeceasedDate,
            Ethnicity,
            FirstName,
            FullName,
            Gender,
            Income,
            LastName,
            MaidenName,
            MaritalStatus,
            MiddleName,
            Nickname,
            NoValidAddresses,
            ReceiptType,
            RecordId,
            Religion,
            Suffix1,
            Suffix2,
            Target,
            Title1,
            Title2
        }

        /// <summary>
        /// Selects which child collection of the loaded constituent ProcessMatch hands to a further
        /// query.
        /// </summary>
        internal enum SubQueries
        {
            Appeal,
            AssignedSolicitor,
            Attribute,
            Codes,
            PreferredAddress,
            Tribute
        }

        internal enum LookupField
        {
            /// <summary>Constituent ID</summary>
            Id
        }

        internal enum LookupFieldOperator
        {
            /// <summary>Equals</summary>
            Equals
        }

        /// <summary>
        /// Matching ignores case because the input is upper-cased first, and multi-word names
        /// accept both joined and spaced forms, so "Birth date" becomes "BIRTH DATE" and maps to
        /// BirthDate. Id and RecordId accept only the joined spellings. Unknown text throws, and
        /// because this runs inside the regex evaluator, one bad placeholder aborts the whole
        /// result.
        /// </summary>
        internal static Properties PropertyFromString(string input)
        {
            switch (input.NonNull().ToUpperInvariant())
            {
                case "ID":
                    return Properties.Id;

                case "BIRTHDATE":
                case "BIRTH DATE":
                    return Properties.BirthDate;

                case "BIRTHPLACE":
                case "BIRTH PLACE":
                    return Properties.BirthPlace;

                case "DECEASED":
                    return Properties.Deceased;

                case "DECEASEDDATE":
                case "DECEASED DATE":
                    return Properties.DeceasedDate;

                case "ETHNICITY":
                    return Properties.Ethnicity;

                case "FIRSTNAME":
                case "FIRST NAME":
                    return Properties.FirstName;

                case "FULLNAME":
                case "FULL NAME":
                    return Properties.FullName;

                case "GENDER":
                    return Properties.Gender;

                case "INCOME":
                    return Properties.Income;

                case "LASTNAME":
                case "LAST NAME":
                    return Properties.LastName;

                case "MAIDENNAME":
                case "MAIDEN NAME":
                    return Properties.MaidenName;

                case "MARITALSTATUS":
                case "MARITAL STATUS":
                    return Properties.MaritalStatus;

                case "MIDDLENAME":
                case "MIDDLE NAME":
                    return Properties.MiddleName;

                case "NICKNAME":
                    return Properties.Nickname;

                case "NOVALIDADDRESSES":
                case "NO VALID ADDRESSES":
                    return Properties.NoValidAddresses;

                case "RECEIPTTYPE":
                case "RECEIPT TYPE":
                    return Properties.ReceiptType;

                case "RECORDID":
                    return Properties.RecordId;

                case "RELIGION":
                    return Properties.Religion;

                case "SUFFIX1":
                case "SUFFIX 1":
                    return Properties.Suffix1;

                case "SUFFIX2":
                case "SUFFIX 2":
                    return Properties.Suffix2;

                case "TARGET":
                    return Properties.Target;

                case "TITLE1":
                case "TITLE 1":
                    return Properties.Title1;

                case "TITLE2":
                case "TITLE 2":
                    return Properties.Title2;

                default:
                    throw new Exception("Constituent return field '" + input + "' is not supported");
            }
        }

        /// <summary>
        /// Unlike PropertyFromString, only joined spellings are accepted here, and a failure throws
        /// SubQueryException rather than a plain Exception.
        /// </summary>
        internal static SubQueries SubQueryFromString(string input)
        {
            switch (input.NonNull().ToUpperInvariant())
            {
                case "APPEAL":
                    return SubQueries.Appeal;

                case "ASSIGNEDSOLICITOR":
                    return SubQueries.AssignedSolicitor;

                case "ATTRIBUTE":
                    return SubQueries.Attribute;

                case "CODES":
                    return SubQueries.Codes;

                case "PREFERREDADDRESS":
                    return SubQueries.PreferredAddress;

                case "TRIBUTE":
                    return SubQueries.Tribute;

                default:
                    throw new SubQueryException("Constituent return field '" + input + "' is not supported");
            }
        }

        /// <summary>
        /// "ID" is the only accepted lookup field, in any letter case.
        /// </summary>
        internal static LookupField LookupFieldFromString(string input)
        {
            switch (input.NonNull().ToUpperInvariant())
            {
                case "ID":
                    return LookupField.Id;

                default:
                    throw new Exception("Find constituent using field '" + input + "' is not supported");
            }
        }

        /// <summary>
        /// "EQUALS" is the only accepted comparison, in any letter case.
        /// </summary>
        internal static LookupFieldOperator LookupFieldComparisonFromString(string input)
        {
            switch (input.NonNull().ToUpperInvariant())
            {
                case "EQUALS":
                    return LookupFieldOperator.Equals;

                default:
                    throw new Exception("Find constituent using comparison '" + input + "' is not supported");
            }
        }

        /// <summary>
        /// QueryById casts this context to ILogger, so the object passed in must also implement
        /// ILogger or that cast throws.
        /// </summary>
        private readonly IContext _applicationContext;

        private readonly RESession _session;

        public ConstituentQuery(IContext context, RESession session)
        {
            _applicationContext = context;
            _session = session;
        }

        /// <summary>
        /// The first part is read with "as", so a part of another type becomes null, falls to the
        /// default branch and yields an empty result instead of throwing.
        /// </summary>
        public IEnumerable<LookupResult> Execute(LookupQuery query)
        {
            var filterQueryProperty = query.QueryParts.Dequeue() as QueryPart<LookupField>;

            switch (filterQueryProperty?.Value)
            {
                case LookupField.Id: // constituent ID
                    return QueryById(query);
                default:
                    return Enumerable.Empty<LookupResult>();
            }
        }

        private IEnumerable<LookupResult> QueryById(LookupQuery query)
        {
            // Both the comparison and the value are dequeued before either is checked, so they are
            // consumed even when the method returns empty.
            var queryComparison = query.QueryParts.Dequeue() as QueryPart<LookupFieldOperator>;
            var formulaValue = query.QueryParts.Dequeue() as QueryPart<string>;

            if (formulaValue == null)
            {
                return Enumerable.Empty<LookupResult>();
            }

            // A missing or wrongly typed comparison part gives null here and therefore an empty
            // result.
            switch (queryComparison?.Value)
            {
                case LookupFieldOperator.Equals:
                    // ProcessMatch runs inside the using block, so the constituent is still loaded
                    // while its values or collections are read; it is disposed once the return
                    // leaves the block.
                    using (var constituent = new Constituent((ILogger)_applicationContext, _session))
                    {
                        constituent.LoadByConstituentId(formulaValue.Value); //formulaValue is ID
                        return ProcessMatch(constituent, query);
                    }
                default:
                    return Enumerable.Empty<LookupResult>();
            }
        }

        private IEnumerable<LookupResult> ProcessMatch(Constituent constituent, LookupQuery query)
        {
            // No remaining parts means the caller wants the constituent itself, giving exactly one
            // formatted result.
            if (query.QueryParts.Count == 0)
            {
                return new[] {FormatLookupResult(constituent, query)};
            }

            // The query, still holding its remaining parts, is passed on so the child query can
            // dequeue its own filters. Appeals and codes are first turned into typed lists,
            // assigned solicitors, attributes and tributes are passed as they are, and the
            // preferred-address query receives the whole constituent.
            var subQuery = query.QueryParts.Dequeue() as QueryPart<SubQueries>;

            switch (subQuery?.Value)
            {
                case SubQueries.Attribute:
                    return new AttributeQuery(_applicationContext, _session).Execute(constituent.Attributes, query);

                case SubQueries.Appeal:
                    return new ConstituentAppealQuery(_applicationContext, _session).Execute(constituent.Appeals.UICollectionToList<CConstitAppeal>(), query);

                case SubQueries.Codes:
                    return new ConstituentCodesQuery(_applicationContext, _session).Execute(constituent.ConstituentCodes.UICollectionToList<CConstituentCode>(), query);

                case SubQueries.PreferredAddress:
                    return new AddressQuery(_applicationContext, _session).Execute(constituent, query);

                case SubQueries.AssignedSolicitor:
                    return new AssignedSolicitorQuery(_applicationContext, _session).Execute(constituent.AssignedSolicitors, query);

                case SubQueries.Tribute:
                    return new TributeQuery(_applicationContext, _session).Execute(constituent.Tributes, query);

                default:
                    return Enumerable.Empty<LookupResult>();
            }
        }

        private LookupResult FormatLookupResult(Constituent constituent, LookupQuery query)
        {
            // Called once per placeholder match; group 1 is the text between the braces, for
            // example "{Last Name}" yields "Last Name", which parses to LastName and is replaced
            // by that surname.
            MatchEvaluator evaluator = match =>
            {
                var codeTableName = PropertyFromString(match.Groups[1].Value);

                return GetConstituentPropertyValue(constituent, codeTableName);
            };

            // The pattern needs at least one character other than "}" inside the braces, so "{}"
            // is left as literal text. An opening brace inside a placeholder is kept as part of
            // the name, so "{a{b}" yields the name "a{b" and throws. Both strings are built from
            // the same already-loaded constituent.
            return new LookupResult
            {
                DisplayValue = Regex.Replace(
                    query.DisplayValueFormat, @"\{([^\}]+)\}", evaluator, RegexOptions.IgnoreCase),
                HiddenValue = Regex.Replace(
                    query.HiddenValueFormat, @"\{([^\}]+)\}", evaluator, RegexOptions.IgnoreCase)
            };
        }

        /// <summary>
        /// Every enum member has its own case, so the default branch is reached only by a value
        /// cast from outside the enum. Id returns the constituent ID text, while RecordId returns
        /// the numeric Id converted with ToString.
        /// </summary>
        private string GetConstituentPropertyValue(Constituent constituent, Properties property)
        {
            switch (property)
            {
                case Properties.Id:
                    return constituent.ConstituentId;

                case Properties.RecordId:
                    return constituent.Id.ToString();

                case Properties.FullName:
                    return constituent.DataObject.ConstituentName;

                case Properties.FirstName:
                    return constituent.DataObject.FirstName;

                case Properties.MiddleName:
                    return constituent.DataObject.MiddleName;

                case Properties.LastName:
                    return constituent.DataObject.LastName;

                case Properties.MaidenName:
                    return constituent.DataObject.MaidenName;

                case Properties.Nickname:
                    return constituent.DataObject.Nickname;

                case Properties.Gender:
                    return constituent.DataObject.Gender;

                // A missing birth date gives null rather than an empty string, and a present date
                // is formatted with the current culture's short date pattern.
                case Properties.BirthDate:
                    return constituent.DataObject.BirthDate?.ToShortDateString();

                case Properties.MaritalStatus:
                    return constituent.DataObject.MaritalStatus;

                case Properties.BirthPlace:
                    return constituent.DataObject.BirthPlace;

                case Properties.Religion:
                    return constituent.DataObject.Religion;

                case Properties.Ethnicity:
                    return constituent.DataObject.Ethnicity;

                case Properties.Target:
                    return constituent.DataObject.Target;

                case Properties.Income:
                    return constituent.DataObject.Income;

                case Properties.ReceiptType:
                    return constituent.DataObject.ReceiptType;

                case Properties.Title1:
                    return constituent.DataObject.Title1;

                case Properties.Title2:
                    return constituent.DataObject.Title2;

                case Properties.Suffix1:
                    return constituent.DataObject.Suffix1;

                case Properties.Suffix2:
                    return constituent.DataObject.Suffix2;

                // The stored flag goes through ToBool and is reported as "Yes" or "No", never as
                // the raw value.
                case Properties.Deceased:
                    return constituent.DataObject.Deceased.ToBool() ? "Yes" : "No";

                // Like the birth date, an absent date of death gives null.
                case Properties.DeceasedDate:
                    return constituent.DataObject.DateDeceased?.ToShortDateString();

                // Reported as "Yes" or "No" from ToBool, the same way as the deceased flag.
                case Properties.NoValidAddresses:
                    return constituent.DataObject.NoValidAddresses.ToBool() ? "Yes" : "No";

                default:
                    return null;
            }
        }
    }
}

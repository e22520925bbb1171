/*
 * Answers a lookup about one constituent by consuming the query's QueryParts in order: a lookup
 * field, then an operator, then a value string. It then loads the constituent with that value as
 * its constituent ID. If no parts remain, it builds one LookupResult by filling the {Property}
 * placeholders in the query's display and hidden formats. Otherwise the next part picks a
 * sub-query, which receives the matching constituent collection and the rest of the queue. Every
 * step dequeues its own parts, so the order of parts in the queue is the protocol, and a part of
 * the wrong type ends the lookup with an empty result.
 */
using PriraTor.Connectors.RaisersEdge.Library.Utilities;
using PriraTor.Connectors.RaisersEdge.Library.Wrappers;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace PriraTor.Connectors.RaisersEdge.Library.Lookups
{
    internal class ConstituentQuery
    {
        #region Enums

        /// <summary>
        /// Placeholder names usable inside the format strings; PropertyFromString maps text to
        /// these values and GetConstituentPropertyValue reads the matching field.
        /// </summary>
        internal enum Properties
        {
            Id = 0,
            Annotation,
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
        /// Only Id is defined, so Execute returns an empty result for any other first part.
        /// </summary>
        internal enum LookupField
        {
            Id
        }

        internal enum LookupFieldOperator
        {
            Equals
        }

        /// <summary>
        /// Each value selects which query class ProcessMatch hands the remaining queue to.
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

        #endregion Enums

        #region Fields

        /// <summary>
        /// Passed to every Constituent and sub-query created here.
        /// </summary>
        private readonly ILogger _logger;
        private readonly RESession _session;

        #endregion Fields

        #region Methods

        /// <summary>
        /// Matching is case-insensitive because the input is upper-cased first. Most names are
        /// accepted with or without a space, so "Birth Date" and "birthdate" both give BirthDate,
        /// while "Record Id" has no spaced form and throws. Null input falls to the default branch.
        /// </summary>
        internal static Properties PropertyFromString(string input)
        {
            switch (input?.ToUpperInvariant())
            {
                case "ID":
                    return Properties.Id;
                case "ANNOTATION":
                    return Properties.Annotation;
                case "BIRTH DATE":
                case "BIRTHDATE":
                    return Properties.BirthDate;
                case "BIRTHPLACE":
                    return Properties.BirthPlace;
                case "DECEASED":
                    return Properties.Deceased;
                case "DECEASEDDATE":
                case "DECEASED DATE":
                    return Properties.DeceasedDate;
                case "ETHNICITY":
                    return Properties.Ethnicity;
                case "FIRST NAME":
                case "FIRSTNAME":
                    return Properties.FirstName;
                case "FULL NAME":
                case "FULLNAME":
                    return Properties.FullName;
                case "GENDER":
                    return Properties.Gender;
                case "INCOME":
                    return Properties.Income;
                case "LAST NAME":
                case "LASTNAME":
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
                case "RECEIPT TYPE":
                case "RECEIPTTYPE":
                    return Properties.ReceiptType;
                case "RECORDID":
                    return Properties.RecordId;
                case "RELIGION":
                    return Properties.Religion;
                case "SUFFIX 1":
                case "SUFFIX1":
                    return Properties.Suffix1;
                case "SUFFIX 2":
                case "SUFFIX2":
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
                    // A plain Exception; since FormatLookupResult calls this for each placeholder,
                    // one unknown placeholder aborts the whole result.
                    throw new Exception($"Constituent return field '{input}' is not supported");
            }
        }

        /// <summary>
        /// No spaced variants here, so "Preferred Address" throws. The SubQueryException type lets
        /// a caller tell this failure apart from the plain Exception thrown for return fields.
        /// </summary>
        internal static SubQueries SubQueryFromString(string input)
        {
            switch (input?.ToUpperInvariant())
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
                    throw new SubQueryException($"Constituent return field '{input}' is not supported");
            }
        }

        /// <summary>
        /// Only "id", in any case, is accepted.
        /// </summary>
        internal static LookupField LookupFieldFromString(string input)
        {
            switch (input?.ToUpperInvariant())
            {
                case "ID":
                    return LookupField.Id;
                default:
                    throw new Exception($"Find constituent using field '{input}' is not supported");
            }
        }

        /// <summary>
        /// Only "equals", in any case, is accepted.
        /// </summary>
        internal static LookupFieldOperator LookupFieldComparisonFromString(string input)
        {
            switch (input?.ToUpperInvariant())
            {
                case "EQUALS":
                    return LookupFieldOperator.Equals;
                default:
                    throw new Exception($"Find constituent using comparison '{input}' is not supported");
            }
        }

        public ConstituentQuery(ILogger logger, RESession session)
        {
            _logger = logger;
            _session = session;
        }

        /// <summary>
        /// The first part is dequeued even when it is not a QueryPart&lt;LookupField&gt;; the as
        /// cast then gives null, which reaches the default branch and yields an empty sequence.
        /// </summary>
        public IEnumerable<LookupResult> Execute(LookupQuery query)
        {
            // Determine which method we should use to search for constituent
            QueryPart<LookupField> part = query.QueryParts.Dequeue() as QueryPart<LookupField>;

            switch (part?.Value)
            {
                case LookupField.Id:
                    return QueryById(query);

                default:
                    return Enumerable.Empty<LookupResult>();
            }
        }

        /// <summary>
        /// Expects the queue to continue with an operator part and then a string value part, for
        /// example [Id, Equals, "1042", ...]. Both are dequeued before the check, so they are
        /// consumed even when the lookup is abandoned.
        /// </summary>
        private IEnumerable<LookupResult> QueryById(LookupQuery query)
        {
            QueryPart<LookupFieldOperator> opPart = query.QueryParts.Dequeue() as QueryPart<LookupFieldOperator>;
            QueryPart<string> valuePart = query.QueryParts.Dequeue() as QueryPart<string>;

            if (opPart == null || valuePart == null || opPart.Value != LookupFieldOperator.Equals)
            {
                return Enumerable.Empty<LookupResult>();
            }

            // The constituent is disposed when this block exits, after ProcessMatch has returned
            // its sequence.
            using (Constituent constituent = new Constituent(_logger, _session))
            {
                // The value part is used as the constituent ID, not the numeric record id.
                constituent.LoadByConstituentId(valuePart.Value);
                return ProcessMatch(constituent, query);
            }
        }

        /// <summary>
        /// Reached with the lookup parts already consumed; whatever remains decides between
        /// formatting the constituent itself and delegating to a sub-query.
        /// </summary>
        private IEnumerable<LookupResult> ProcessMatch(Constituent constituent, LookupQuery query)
        {
            // if we have no query parts then return formatted result
            if (query.QueryParts.Count == 0)
            {
                // An empty remainder means the query ends at the constituent, so exactly one
                // result is returned.
                return new LookupResult[] { FormatLookupResult(constituent, query) };
            }

            // determine type of sub query
            QueryPart<SubQueries> part = query.QueryParts.Dequeue() as QueryPart<SubQueries>;

            // A next part that is not a QueryPart<SubQueries> is consumed and gives an empty
            // result.
            if (part != null)
            {
                switch (part.Value)
                {
                    case SubQueries.Attribute:
                        // Each sub-query receives the same queue and continues consuming parts
                        // from where this method stopped.
                        return new AttributeQuery(_logger, _session).Execute(constituent.Attributes, query);

                    case SubQueries.Appeal:
                        // Appeals and constituent codes are turned into typed lists via
                        // REApiUtil.UICollectionToList before being passed on; the other
                        // collections go as they are.
                        return new ConstituentAppealQuery(_logger, _session).Execute(REApiUtil.UICollectionToList<BBREAPI7.CConstitAppeal>(constituent.Appeals), query);

                    case SubQueries.Codes:
                        return new ConstituentCodesQuery(_logger, _session).Execute(REApiUtil.UICollectionToList<BBREAPI7.CConstituentCode>(constituent.ConstituentCodes), query);

                    case SubQueries.PreferredAddress:
                        // The address query gets the whole constituent rather than one of its
                        // collections.
                        return new AddressQuery(_logger, _session).Execute(constituent, query);

                    case SubQueries.AssignedSolicitor:
                        return new AssignedSolicitorQuery(_logger, _session).Execute(constituent.AssignedSolicitors, query);

                    case SubQueries.Tribute:
                        return new TributeQuery(_logger, _session).Execute(constituent.Tributes, query);
                }
            }
            // Also reached for a SubQueries value without a case above.
            return Enumerable.Empty<LookupResult>();
        }

        /// <summary>
        /// Replaces every {Name} placeholder in both formats with the constituent's value for that
        /// property. The pattern needs at least one character between the braces and stops at the
        /// first '}', so "{}" and a lone '{' stay as written. For example "{Id} / {RecordId}"
        /// becomes the constituent ID, " / ", then the numeric record id. Both format strings must
        /// be non-null, because Regex.Replace throws ArgumentNullException on null input.
        /// </summary>
        private LookupResult FormatLookupResult(Constituent constituent, LookupQuery query)
        {
            // Group 1 holds the text between the braces; it is parsed per match, so the same name
            // may appear several times.
            MatchEvaluator matchEval = (match) => GetConstituentPropertyValue(constituent, PropertyFromString(match.Groups[1].Value));

            return new LookupResult()
            {
                DisplayValue = Regex.Replace(query.DisplayValueFormat, @"\{([^\}]+)\}", matchEval, RegexOptions.IgnoreCase),
                HiddenValue = Regex.Replace(query.HiddenValueFormat, @"\{([^\}]+)\}", matchEval, RegexOptions.IgnoreCase)
            };
        }

        /// <summary>
        /// Each case reads one field from the constituent's DataObject. The as string and as
        /// DateTime? casts give null when the stored value has another type. All 25 Properties
        /// values have a case, so the default branch is reached only by a value cast from an
        /// undefined number.
        /// </summary>
        private string GetConstituentPropertyValue(Constituent constituent, Properties property)
        {
            switch (property)
            {
                case Properties.Id:
                    // Id is the constituent ID string, the same value QueryById loads by.
                    return constituent.ConstituentId;

                case Properties.RecordId:
                    // RecordId is the numeric Id rendered as text, which differs from the
                    // constituent ID.
                    return constituent.Id.ToString();

                case Properties.Annotation:
                    return constituent.DataObject[BBREAPI7.ERECORDSFields.RECORDS_fld_ANNOTATION] as string;

                case Properties.FullName:
                    return constituent.DataObject[BBREAPI7.ERECORDSFields.RECORDS_fld_FULL_NAME] as string;

                case Properties.FirstName:
                    return constituent.DataObject[BBREAPI7.ERECORDSFields.RECORDS_fld_FIRST_NAME] as string;

                case Properties.MiddleName:
                    return constituent.DataObject[BBREAPI7.ERECORDSFields.RECORDS_fld_MIDDLE_NAME] as string;

                case Properties.LastName:
                    return constituent.DataObject[BBREAPI7.ERECORDSFields.RECORDS_fld_LAST_NAME] as string;

                case Properties.MaidenName:
                    return constituent.DataObject[BBREAPI7.ERECORDSFields.RECORDS_fld_MAIDEN_NAME] as string;

                case Properties.Nickname:
                    return constituent.DataObject[BBREAPI7.ERECORDSFields.RECORDS_fld_NICKNAME] as string;

                case Properties.Gender:
                    // The Gender placeholder reads the field named SEX.
                    return constituent.DataObject[BBREAPI7.ERECORDSFields.RECORDS_fld_SEX] as string;

                case Properties.BirthDate:
                    DateTime? birthDate = constituent.DataObject[BBREAPI7.ERECORDSFields.RECORDS_fld_BIRTH_DATE] as DateTime?;
                    // Formatted with the current culture's short date pattern; a missing or
                    // non-date value gives null.
                    return birthDate?.ToShortDateString();

                case Properties.MaritalStatus:
                    return constituent.DataObject[BBREAPI7.ERECORDSFields.RECORDS_fld_MARITAL_STATUS] as string;

                case Properties.BirthPlace:
                    return constituent.DataObject[BBREAPI7.ERECORDSFields.RECORDS_fld_BIRTHPLACE] as string;

                case Properties.Religion:
                    return constituent.DataObject[BBREAPI7.ERECORDSFields.RECORDS_fld_RELIGION] as string;

                case Properties.Ethnicity:
                    return constituent.DataObject[BBREAPI7.ERECORDSFields.RECORDS_fld_ETHNICITY] as string;

                case Properties.Target:
                    return constituent.DataObject[BBREAPI7.ERECORDSFields.RECORDS_fld_TARGET] as string;

                case Properties.Income:
                    return constituent.DataObject[BBREAPI7.ERECORDSFields.RECORDS_fld_INCOME] as string;

                case Properties.ReceiptType:
                    return constituent.DataObject[BBREAPI7.ERECORDSFields.RECORDS_fld_RECEIPT_TYPE] as string;

                case Properties.Title1:
                    return constituent.DataObject[BBREAPI7.ERECORDSFields.RECORDS_fld_TITLE_1] as string;

                case Properties.Title2:
                    return constituent.DataObject[BBREAPI7.ERECORDSFields.RECORDS_fld_TITLE_2] as string;

                case Properties.Suffix1:
                    return constituent.DataObject[BBREAPI7.ERECORDSFields.RECORDS_fld_SUFFIX_1] as string;

                case Properties.Suffix2:
                    return constituent.DataObject[BBREAPI7.ERECORDSFields.RECORDS_fld_SUFFIX_2] as string;

                case Properties.Deceased:
                    // The stored flag is converted to Int16 and then to bool through VariantBool,
                    // so the placeholder renders "Yes" or "No" rather than a number.
                    return Common.VariantBool.ToBool(Convert.ToInt16(constituent.DataObject[BBREAPI7.ERECORDSFields.RECORDS_fld_DECEASED])) ? "Yes" : "No";

                case Properties.DeceasedDate:
                    DateTime? deceasedDate = constituent.DataObject[BBREAPI7.ERECORDSFields.RECORDS_fld_DECEASED_DATE] as DateTime?;
                    // Same null handling and culture-dependent format as the birth date.
                    return deceasedDate?.ToShortDateString();

                case Properties.NoValidAddresses:
                    // Rendered as "Yes" or "No" through the same Int16 and VariantBool conversion
                    // as Deceased.
                    return Common.VariantBool.ToBool(Convert.ToInt16(constituent.DataObject[BBREAPI7.ERECORDSFields.RECORDS_fld_NO_VALID_ADDRESSES])) ? "Yes" : "No";

                default:
                    return null;
            }
        }

        #endregion Methods
    }
}

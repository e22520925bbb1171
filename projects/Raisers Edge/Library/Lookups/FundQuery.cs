/*
 * Answers a lookup query against Raiser's Edge funds and formats each matched fund into display
 * and hidden strings. The query is a queue of parts, and the order they are consumed in matters.
 * Execute takes the field to search on, then QueryById or QueryFunds takes an operator and a
 * value, and ProcessMatch may take a sub-query. An appeal sub-query hands the remaining queue and
 * the fund's appeals to AppealQuery. FormatLookupResult fills `{Name}` tokens in the query's two
 * format strings through GetFundPropertyValue. Appeal and campaign IDs are resolved through the
 * session's utility code.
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
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdge.Library.Lookups
{
    internal class FundQuery
    {
        private readonly ILogger _logger;
        /// <summary>
        /// Provides the utility code and user preferences used when resolving IDs, and is passed on
        /// to Fund and AppealQuery.
        /// </summary>
        private readonly RESession _session;

        #region Property helpers

        internal enum Properties
        {
            Id,
            Category,
            DefaultAppeal,
            DefaultAppealId,
            DefaultCampaign,
            DefaultCampaignId,
            Description,
            EndDate,
            StartDate,
            Type
        };

        /// <summary>
        /// Matching ignores case because of ToUpperInvariant, and both joined and spaced forms are
        /// accepted, so "default appeal id" gives DefaultAppealId. Any other name throws, and the
        /// throw ends the whole Regex.Replace in FormatLookupResult.
        /// </summary>
        internal static Properties PropertyFromString(string input)
        {
            var property = input.NonNull().ToUpperInvariant();
            switch (property)
            {
                case "ID":
                    return Properties.Id;
                case "CATEGORY":
                    return Properties.Category;
                case "DEFAULTAPPEALID":
                case "DEFAULT APPEAL ID":
                    return Properties.DefaultAppealId;
                case "DEFAULTAPPEAL":
                case "DEFAULT APPEAL":
                    return Properties.DefaultAppeal;
                case "DEFAULTCAMPAIGNID":
                case "DEFAULT CAMPAIGN ID":
                    return Properties.DefaultCampaignId;
                case "DEFAULTCAMPAIGN":
                case "DEFAULT CAMPAIGN":
                    return Properties.DefaultCampaign;
                case "DESCRIPTION":
                    return Properties.Description;
                case "ENDDATE":
                case "END DATE":
                    return Properties.EndDate;
                case "STARTDATE":
                case "START DATE":
                    return Properties.StartDate;
                case "TYPE":
                    return Properties.Type;
                default:
                    throw new Exception($"Fund return field '{input}' is not supported");
            }
        }

        internal enum SubQueries
        {
            Appeal
        }

        /// <summary>
        /// Unlike the other parsers, this one throws SubQueryException rather than a plain
        /// Exception, so callers can catch an unsupported sub-item on its own.
        /// </summary>
        internal static SubQueries SubQueryFromString(string input)
        {
            var subQuery = input.NonNull().ToUpperInvariant();

            switch (subQuery)
            {
                case "APPEAL":
                    return SubQueries.Appeal;
                default:
                    throw new SubQueryException($"Find fund sub item '{input}' is not supported");
            }
        }

        internal enum LookupField
        {
            Id,
        }

        internal static LookupField LookupFieldFromString(string input)
        {
            var field = input.NonNull().ToUpperInvariant();

            switch (field)
            {
                case "ID":
                    return LookupField.Id;
                default:
                    throw new Exception($"Find fund using field '{input}' is not supported");
            }
        }

        internal enum LookupFieldOperator
        {
            Equals
        }

        internal static LookupFieldOperator LookupFieldComparisonFromString(string input)
        {
            var comparison = input.NonNull().ToUpperInvariant();

            switch (comparison)
            {
                case "EQUALS":
                    return LookupFieldOperator.Equals;
                default:
                    throw new Exception($"Find fund using comparison '{input}' is not supported");
            }
        }

        #endregion

        public FundQuery(ILogger logger, RESession session)
        {
            _logger = logger;
            _session = session;
        }

        /// <summary>
        /// Each call consumes parts from the shared queue, so the same LookupQuery must not be run
        /// twice. When no funds are given the fund is loaded by ID. When funds are given, as from
        /// an appeal sub-query, they are searched in memory instead.
        /// </summary>
        public IEnumerable<LookupResult> Execute(LookupQuery query, IEnumerable<CFund> funds = null)
        {
            // With nothing left to filter on, every supplied fund is formatted. If funds is null
            // the method returns null, not an empty sequence.
            if (query.QueryParts.Count == 0)
            {
                return funds?.Select(fund => FormatLookupResult(fund, query));
            }

            // The first remaining part must be a LookupField. Any other part type is consumed and
            // the result is empty.
            switch (query.QueryParts.Dequeue())
            {
                case QueryPart<LookupField> lookupFieldPart:
                    var lookupField = lookupFieldPart.Value;
                    switch (lookupField)
                    {
                        case LookupField.Id:
                            return funds != null ? QueryFunds(funds, EfundFields.fund_fld_FUND_ID, query) : QueryById(query);
                    }
                    break;
            }

            return Enumerable.Empty<LookupResult>();
        }

        /// <summary>
        /// Expects the next two parts to be an operator and then a string value. For example, a
        /// queue of Id, Equals, "GEN" loads the fund whose ID is "GEN".
        /// </summary>
        private IEnumerable<LookupResult> QueryById(LookupQuery query)
        {
            switch (query.QueryParts.Dequeue())
            {
                // The when clause dequeues the value only after the operator part has matched. If
                // that value is not a string part it is still consumed, and the case falls through
                // to the empty result.
                case QueryPart<LookupFieldOperator> operatorPart when query.QueryParts.Dequeue() is QueryPart<string> valuePart:
                    var op = operatorPart.Value;
                    switch (op)
                    {
                        case LookupFieldOperator.Equals:
                        {
                            // The Fund wrapper is disposed as soon as ProcessMatch returns.
                            using (var fund = new Fund(_logger, _session))
                            {
                                fund.LoadById(valuePart.Value);
                                return ProcessMatch(fund.DataObject as CFund, query);
                            }
                        }
                    }
                    break;
            }

            return Enumerable.Empty<LookupResult>();
        }

        /// <summary>
        /// Returns results for the first fund only whose field equals the value, ignoring case
        /// under the current culture. Later matches are never considered.
        /// </summary>
        private IEnumerable<LookupResult> QueryFunds(IEnumerable<CFund> funds, EfundFields field, LookupQuery query)
        {
            switch (query.QueryParts.Dequeue())
            {
                case QueryPart<LookupFieldOperator> operatorPart when
                    query.QueryParts.Dequeue() is QueryPart<string> valuePart:
                    var op = operatorPart.Value;
                    switch (op)
                    {
                        case LookupFieldOperator.Equals:
                        {
                            foreach (var fund in funds)
                            {
                                if (string.Equals(fund[(int) field] as string, valuePart.Value,
                                    StringComparison.CurrentCultureIgnoreCase))
                                {
                                    return ProcessMatch(fund, query);
                                }
                            }

                            _logger.LogDebug(
                                $"Fund value '{valuePart.Value}' not matched");
                            return Enumerable.Empty<LookupResult>();
                        }
                    }
                    break;
            }

            return Enumerable.Empty<LookupResult>();
        }

        /// <summary>
        /// Any parts still queued after the match decide the outcome. An empty queue yields one
        /// formatted result, while a sub-query part redirects the lookup to related objects. A
        /// non-sub-query part yields nothing.
        /// </summary>
        private IEnumerable<LookupResult> ProcessMatch(CFund fund, LookupQuery query)
        {
            if (query.QueryParts.Count == 0)
            {
                return new[] {FormatLookupResult(fund, query)};
            }

            if (query.QueryParts.Dequeue() is QueryPart<SubQueries> subQueryPart)
            {
                var subQuery = subQueryPart.Value;

                switch (subQuery)
                {
                    case SubQueries.Appeal:
                        // Branch off to querying appeal objects
                        var appealQuery = new AppealQuery(_logger, _session);
                        // AppealQuery receives the same queue. For example, Id, Equals, "GEN",
                        // Appeal leaves it empty, so every appeal linked to fund "GEN" is
                        // formatted by AppealQuery.
                        return appealQuery.Execute(query, fund.Appeals.UICollectionToList<CAppeal>());
                }
            }

            return Enumerable.Empty<LookupResult>();
        }

        /// <summary>
        /// A null fund gives a null entry rather than an empty result.
        /// </summary>
        private LookupResult FormatLookupResult(CFund fund, LookupQuery query)
        {
            if (fund == null)
            {
                _logger.LogWarning("Fund is null");
                return null;
            }

            // Each `{...}` token is replaced with the named property's value, and a null value
            // becomes an empty string. For example, "{Id} - {Start Date}" becomes the fund ID, a
            // dash and the short start date. An unknown name throws from PropertyFromString.
            MatchEvaluator evaluator = match => GetFundPropertyValue(fund, PropertyFromString(match.Groups[1].Value));

            return new LookupResult {
                DisplayValue = Regex.Replace(query.DisplayValueFormat, @"\{([^\}]+)\}", evaluator, RegexOptions.IgnoreCase),
                HiddenValue = Regex.Replace(query.HiddenValueFormat, @"\{([^\}]+)\}", evaluator, RegexOptions.IgnoreCase)
            };
        }

        /// <summary>
        /// Reads fund fields by casting EfundFields members to the integer index of IBBDataObject.
        /// A value that is not of the expected type becomes null.
        /// </summary>
        private string GetFundPropertyValue(IBBDataObject fund, Properties property)
        {
            switch (property)
            {
                case Properties.Id:
                    return fund[(int) EfundFields.fund_fld_FUND_ID] as string;
                case Properties.Description:
                    return fund[(int) EfundFields.fund_fld_DESCRIPTION] as string;
                case Properties.Category:
                    return fund[(int) EfundFields.fund_fld_CATEGORY] as string;
                case Properties.Type:
                    return fund[(int) EfundFields.fund_fld_TYPE] as string;
                case Properties.DefaultAppeal:
                    return fund[(int) EfundFields.fund_fld_DEFAULT_APPEAL] as string;
                case Properties.DefaultAppealId:
                    // The default appeal value read from the fund is turned into an appeal ID
                    // below. An empty value gives null.
                    var description = fund[(int) EfundFields.fund_fld_DEFAULT_APPEAL] as string;
                    if (string.IsNullOrEmpty(description))
                    {
                        return null;
                    }

                    // When appeals are set to use short descriptions, the stored value is returned
                    // unchanged as the ID.
                    if (_session.UtilityCode.AppealUseShortDesc())
                    {
                        return description;
                    }

                    object id = null;
                    _logger.LogDebug($"Lookup up Appeal ID using description '{description}'");
                    // GetAppealID fills id by reference. A result that is not a string is returned
                    // as null.
                    _session.UtilityCode.GetAppealID(description, false, true, ref id);
                    return id as string;
                case Properties.DefaultCampaign:
                    return fund[(int) EfundFields.fund_fld_DEFAULT_CAMPAIGN_ID] as string;
                case Properties.DefaultCampaignId:
                    string campaignDescription = fund[(int) EfundFields.fund_fld_DEFAULT_CAMPAIGN_ID] as string;
                    string campaignFormat = _session.REServices.GetUserPref(EUSERFields.USER_fld_CAMPAIGNFORMAT);
                    if (string.IsNullOrEmpty(campaignDescription))
                    {
                        return null;
                    }

                    // Works the same way as the appeal branch, using the campaign
                    // short-description setting and GetCampaignID.
                    if (_session.UtilityCode.CampaignUseShortDesc())
                    {
                        return campaignDescription;
                    }

                    object cid = null;
                    _logger.LogDebug($"Lookup up Campaign ID using description '{campaignDescription}'");
                    _session.UtilityCode.GetCampaignID(campaignDescription, false, true, ref cid);
                    return cid as string;
                case Properties.StartDate:
                    // Dates are formatted with ToShortDateString, so the text follows the current
                    // culture. A field not holding a DateTime gives null.
                    var startDate = fund[(int) EfundFields.fund_fld_START_DATE] as DateTime?;
                    
                    if (startDate == null)
                    {
                        return null;
                    }

                    return startDate.Value.ToShortDateString();
                case Properties.EndDate:
                    var endDate = fund[(int) EfundFields.fund_fld_END_DATE] as DateTime?;
                    if (endDate == null)
                    {
                        return null;
                    }

                    return endDate.Value.ToShortDateString();
                default:
                    return null;
            }
        }
    }
}

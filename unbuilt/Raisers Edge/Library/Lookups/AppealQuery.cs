/*
 * Answers a lookup query against Raiser's Edge appeals and formats each matched appeal into
 * display and hidden strings. It consumes the query's queue of parts in a fixed order: a field,
 * then an operator and a value, then an optional sub-query. A fund sub-query passes the remaining
 * queue and the appeal's funds to FundQuery. Lookups therefore can chain between the two classes,
 * for example appeal to fund to appeal. `{Name}` tokens in the format strings are filled from
 * appeal fields, and the default fund ID is resolved through the session's utility code.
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
    internal class AppealQuery
    {
        /// <summary>
        /// Serves both for debug logging and as the first argument when creating Appeal wrappers
        /// and FundQuery.
        /// </summary>
        private readonly IContext _applicationContext;
        private readonly RESession _session;

        #region Property helpers

        internal enum Properties
        {
            Id,
            Description,
            DefaultFund,
            DefaultFundId,
            StartDate,
            EndDate
        }

        /// <summary>
        /// Case-insensitive through ToUpperInvariant, and accepts both joined and spaced names such
        /// as "DEFAULT FUND ID". Unsupported names throw, which aborts formatting.
        /// </summary>
        internal static Properties PropertyFromString(string input)
        {
            var property = input.NonNull().ToUpperInvariant();
            switch (property)
            {
                case "ID":
                    return Properties.Id;
                case "DESCRIPTION":
                    return Properties.Description;
                case "DEFAULTFUND":
                case "DEFAULT FUND":
                    return Properties.DefaultFund;
                case "DEFAULTFUNDID":
                case "DEFAULT FUND ID":
                    return Properties.DefaultFundId;
                case "STARTDATE":
                case "START DATE":
                    return Properties.StartDate;
                case "ENDDATE":
                case "END DATE":
                    return Properties.EndDate;
                default:
                    throw new Exception($"Appeal return field '{input}' is not supported");
            }
        }

        internal enum SubQueries
        {
            Fund
        }

        /// <summary>
        /// Throws SubQueryException, not a plain Exception, so callers can catch an unsupported
        /// sub-item separately.
        /// </summary>
        internal static SubQueries SubQueryFromString(string input)
        {
            var subQuery = input.NonNull().ToUpperInvariant();

            switch (subQuery)
            {
                case "FUND":
                    return SubQueries.Fund;
                default:
                    throw new SubQueryException($"Find appeal sub item '{input}' is not supported");
            }
        }

        internal enum LookupField
        {
            Id
        }

        internal static LookupField LookupFieldFromString(string input)
        {
            var field = input.NonNull().ToUpperInvariant();

            switch (field)
            {
                case "ID":
                    return LookupField.Id;
                default:
                    throw new Exception($"Find appeal using field '{input}' is not supported");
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
                    throw new Exception($"Find appeal using comparison '{input}' is not supported");
            }
        }

        #endregion

        public AppealQuery(IContext context, RESession session)
        {
            _applicationContext = context;
            _session = session;
        }

        /// <summary>
        /// Consumes parts from the shared queue. When appeals is supplied, as from a fund
        /// sub-query, they are searched in memory; otherwise the appeal is loaded by ID.
        /// </summary>
        public IEnumerable<LookupResult> Execute(LookupQuery query, IEnumerable<CAppeal> appeals = null)
        {
            if (query.QueryParts.Count == 0)
            {
                // An empty queue formats every supplied appeal. When appeals is null the method
                // returns null rather than an empty sequence.
                return appeals?.Select(fund => FormatLookupResult(fund, query));
            }

            switch (query.QueryParts.Dequeue())
            {
                case QueryPart<LookupField> lookupFieldPart:
                    var lookupField = lookupFieldPart.Value;
                    switch (lookupField)
                    {
                        case LookupField.Id:
                            // The in-memory search compares Appeal_fld_Appeal_ID.
                            return appeals != null ? QueryAppeals(appeals, EAPPEALFields.Appeal_fld_Appeal_ID, query) : QueryById(query);
                    }
                        break;
            }

            return Enumerable.Empty<LookupResult>();
        }

        private IEnumerable<LookupResult> QueryById(LookupQuery query)
        {
            switch (query.QueryParts.Dequeue())
            {
                // The value part is dequeued only after the operator part has matched. It is
                // consumed even when it is not a string part, and then the result is empty.
                case QueryPart<LookupFieldOperator> operatorPart when query.QueryParts.Dequeue() is QueryPart<string> valuePart:
                    var op = operatorPart.Value;
                    switch (op)
                    {
                        case LookupFieldOperator.Equals:
                        {
                            // The Appeal wrapper is disposed once ProcessMatch has returned.
                            using (var appeal = new Appeal(_applicationContext, _session))
                            {
                                appeal.LoadById(valuePart.Value);
                                return ProcessMatch(appeal.DataObject as CAppeal, query);
                            }
                        }
                    }
                    break;
            }

            return Enumerable.Empty<LookupResult>();
        }

        /// <summary>
        /// Stops at the first appeal whose field equals the value, ignoring case under the current
        /// culture. Debug logging runs only when none matches.
        /// </summary>
        private IEnumerable<LookupResult> QueryAppeals(IEnumerable<CAppeal> appeals, EAPPEALFields field, LookupQuery query)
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
                            foreach (var appeal in appeals)
                            {
                                if (string.Equals(appeal[(int) field] as string, valuePart.Value,
                                    StringComparison.CurrentCultureIgnoreCase))
                                {
                                    return ProcessMatch(appeal, query);
                                }
                            }

                            _applicationContext.LogDebugMessage(LogLevel.Debug,
                                $"Appeal value '{valuePart.Value}' not matched");
                            return Enumerable.Empty<LookupResult>();
                        }
                    }
                    break;
            }

            return Enumerable.Empty<LookupResult>();
        }

        /// <summary>
        /// An empty queue gives a single formatted result. A Fund sub-query continues in FundQuery
        /// with the appeal's funds. Any other next part is consumed and gives nothing.
        /// </summary>
        private IEnumerable<LookupResult> ProcessMatch(CAppeal appeal, LookupQuery query)
        {
            if (query.QueryParts.Count == 0)
            {
                return new[] {FormatLookupResult(appeal, query)};
            }

            if (query.QueryParts.Dequeue() is QueryPart<SubQueries> subQueryPart)
            {
                var subQuery = subQueryPart.Value;

                switch (subQuery)
                {
                    case SubQueries.Fund:
                        // Branch off to querying fund objects
                        var fundQuery = new FundQuery(_applicationContext, _session);
                        // Passes the same queue on. For example, Id, Equals, "X", Fund with
                        // nothing after it formats every fund linked to appeal "X".
                        return fundQuery.Execute(query, appeal.Funds.UICollectionToList<CFund>());
                }
            }

            return Enumerable.Empty<LookupResult>();
        }

        private LookupResult FormatLookupResult(CAppeal appeal, LookupQuery query)
        {
            // Each `{...}` token is replaced through GetConstituentPropertyValue, and a null value
            // becomes an empty string. An unknown name throws.
            MatchEvaluator evaluator = match => GetConstituentPropertyValue(appeal, PropertyFromString(match.Groups[1].Value));

            return new LookupResult {
                DisplayValue = Regex.Replace(query.DisplayValueFormat, @"\{([^\}]+)\}", evaluator, RegexOptions.IgnoreCase),
                HiddenValue = Regex.Replace(query.HiddenValueFormat, @"\{([^\}]+)\}", evaluator, RegexOptions.IgnoreCase)
            };
        }

        /// <summary>
        /// Reads appeal fields by their EAPPEALFields key. A value of the wrong type becomes null.
        /// </summary>
        private string GetConstituentPropertyValue(CAppeal appeal, Properties property)
        {
            switch (property)
            {
                case Properties.Id:
                    return appeal[EAPPEALFields.Appeal_fld_ID] as string;
                case Properties.Description:
                    return appeal[EAPPEALFields.Appeal_fld_DESCRIPTION] as string;
                case Properties.DefaultFund:
                    return appeal[EAPPEALFields.APPEAL_fld_DEFAULT_FUND] as string;
                case Properties.DefaultFundId:
                    // The default fund value is resolved to an ID below. An empty value returns
                    // null.
                    string description = appeal[EAPPEALFields.APPEAL_fld_DEFAULT_FUND];
                    if (string.IsNullOrEmpty(description))
                    {
                        return null;
                    }

                    // With fund short descriptions enabled, the stored value itself is the ID.
                    // Otherwise GetFundID fills id by reference, and a non-string result becomes
                    // null.
                    if (_session.UtilityCode.FundUseShortDesc())
                    {
                        return description;
                    }

                    object id = null;
                    _applicationContext.LogDebugMessage(LogLevel.Debug, $"Lookup up Fund ID using description '{description}'");
                    _session.UtilityCode.GetFundID(description, false, true, ref id);
                    return id as string;
                case Properties.StartDate:
                    // A field not holding a DateTime gives null. Otherwise the date text follows
                    // the current culture's short date format.
                    var startDate = appeal[EAPPEALFields.Appeal_fld_START_DATE] as DateTime?;
                    if (startDate == null)
                    {
                        return null;
                    }

                    return startDate.Value.ToShortDateString();
                case Properties.EndDate:
                    var endDate = appeal[EAPPEALFields.Appeal_fld_END_DATE] as DateTime?;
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

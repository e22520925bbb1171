/*
 * Looks up a Raiser's Edge attribute from a parsed query and turns the match into a display and
 * hidden value pair. Execute, QueryAttributes and ProcessMatch each dequeue from the same
 * QueryParts queue in turn. They expect a field, then an operator, then a string value, and
 * nothing after that. The first attribute whose chosen field equals the value, ignoring case, is
 * formatted by replacing {Name} placeholders in the query's two format strings with that
 * attribute's properties. A part of the wrong type yields an empty sequence, while unsupported
 * names or extra parts throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using BBREAPI7;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdge.Library.Lookups
{
    internal class AttributeQuery
    {    
        internal enum Properties
        {
            Category,
            Comments,
            Date,
            Description
        }

        internal enum LookupFieldOperator
        {
            Equals
        }

        private readonly ILogger _logger;
        private readonly RESession _session;

        /// <summary>
        /// Matches ignoring case, so "date" and "DATE" both give Date; null or any other name
        /// throws. FormatLookupResult resolves placeholder names through this, so an unknown
        /// placeholder makes formatting fail.
        /// </summary>
        internal static Properties PropertyFromString(string input)
        {
            switch (input?.ToUpperInvariant())
            {
                case "CATEGORY":
                    return Properties.Category;

                case "COMMENTS":
                    return Properties.Comments;

                case "DATE":
                    return Properties.Date;

                case "DESCRIPTION":
                    return Properties.Description;

                default:
                    throw new Exception($"Field '{input}' is not supported");
            }
        }

        /// <summary>
        /// Only Equals is recognised, compared ignoring case; null or any other text throws.
        /// </summary>
        internal static LookupFieldOperator LookupFieldComparisonFromString(string input)
        {
            switch (input?.ToUpperInvariant())
            {
                case "EQUALS":
                    return LookupFieldOperator.Equals;

                default:
                    throw new Exception($"Find attribute using comparison '{input}' is not supported");
            }
        }

        internal AttributeQuery(ILogger logger, RESession session)
        {
            _logger = logger;
            _session = session;
        }

        /// <summary>
        /// Removes exactly one part before deciding. If that part is not a Properties part, the
        /// field, operator and value search never runs and an empty sequence comes back.
        /// </summary>
        public IEnumerable<LookupResult> Execute(IBBAttributesAPI attributes, LookupQuery query)
        {
            if (query.QueryParts.Dequeue() is QueryPart<Properties> queryField)
            {
                switch (queryField.Value)
                {
                    case Properties.Category:
                        return QueryAttributes(attributes, EattributeFields.Attribute_fld_ATTRIBUTETYPES_ID, query);

                    case Properties.Comments:
                        return QueryAttributes(attributes, EattributeFields.Attribute_fld_COMMENTS, query);

                    case Properties.Date:
                        return QueryAttributes(attributes, EattributeFields.Attribute_fld_ATTRIBUTEDATE, query);

                    case Properties.Description:
                        return QueryAttributes(attributes, EattributeFields.Attribute_fld_VALUE, query);
                }
            }
            return Enumerable.Empty<LookupResult>();
        }

        private IEnumerable<LookupResult> QueryAttributes(IBBAttributesAPI attributes, EattributeFields field, LookupQuery query)
        {
            // Operator and value are dequeued before the Equals check, so a query with another
            // operator still consumes both parts and yields no results. The match compares the
            // field as a string, with a date rendered as its short date, so a field holding any
            // other non-string value never matches.
            if (query.QueryParts.Dequeue() is QueryPart<LookupFieldOperator> operation && query.QueryParts.Dequeue() is QueryPart<string> value && operation.Value == LookupFieldOperator.Equals)
            {
                // The loop returns on the first match, so later attributes holding the same value
                // are never reported.
                foreach (var attribute in attributes.Cast<IBBAttribute>()) 
                {
                    // Rendering the date and comparing the text both use the current culture. The
                    // same query text can therefore match a date field under one culture and miss
                    // it under another.
                    if (string.Equals (attribute[field] switch { DateTime fieldDate => fieldDate.ToShortDateString (), var other => other as string }, value.Value, StringComparison.CurrentCultureIgnoreCase))
                    {
                        return ProcessMatch(attribute, query);
                    }
                }

                _logger.LogDebug ($"Attribute value '{value}' not matched");
                return Enumerable.Empty<LookupResult>();
            }
            return Enumerable.Empty<LookupResult>();
        }


        /// <summary>
        /// A match is formatted only when the value was the last query part. Any further part is
        /// removed and the lookup throws, because looking inside an attribute is not handled.
        /// </summary>
        private IEnumerable<LookupResult> ProcessMatch (IBBAttribute attribute, LookupQuery query)
        {
            if (query.QueryParts.Count == 0)
            {
                return new[] { FormatLookupResult(attribute, query) };
            }
            query.QueryParts.Dequeue();
            throw new Exception ($"Find attribute sub item is not supported"); 
        }


        private LookupResult FormatLookupResult(IBBAttribute attribute, LookupQuery query)
        {
            // Group 1 is the text between the braces, such as "description" in "{Description}".
            // Since the pattern needs at least one character, empty braces "{}" are left
            // untouched. For example, "{Description} ({Date})" becomes the attribute's value text
            // followed by its short date in parentheses.
            var evaluator = new MatchEvaluator(match => {
                return GetAddressPropertyValue (attribute, PropertyFromString(match.Groups[1].Value));
            });

            return new LookupResult
            {
                DisplayValue = Regex.Replace(query.DisplayValueFormat, @"\{([^\}]+)\}", evaluator, RegexOptions.IgnoreCase),

                HiddenValue = Regex.Replace(query.HiddenValueFormat, @"\{([^\}]+)\}", evaluator, RegexOptions.IgnoreCase)
            };
        }

        private string GetAddressPropertyValue(IBBAttribute attribute, Properties property)
        {
            switch (property)
            {
                case Properties.Category:
                    return attribute[EattributeFields.Attribute_fld_ATTRIBUTETYPES_ID] as string;

                case Properties.Comments:
                    return attribute[EattributeFields.Attribute_fld_COMMENTS] as string; 

                // The boxed field is converted to a nullable DateTime, so a missing or non-date
                // value gives null instead of throwing.
                case Properties.Date:
                    var date = attribute[EattributeFields.Attribute_fld_ATTRIBUTEDATE] as DateTime?;
                    return date?.ToShortDateString ();

                case Properties.Description:
                    return attribute[EattributeFields.Attribute_fld_VALUE] as string;
            }
            return null;
        }
    }
}

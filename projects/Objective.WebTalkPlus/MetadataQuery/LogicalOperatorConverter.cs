/*
 * Maps the And/Or enum to the lowercase words used in converted conjunctions, and parses query
 * words back into the enum.
 */
using System;
using PriraTor.Connectors.ObjectiveWebTalkPlus.MetadataQuery.Models;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.MetadataQuery
{
    internal static class LogicalOperatorConverter
    {
		public const string AND = "and";
		public const string OR = "or";
	
        public static string ConvertToString(LogicalOperator input)
        {
            switch (input)
            {
                case LogicalOperator.And:
                    return AND;
					
                case LogicalOperator.Or:
                    return OR;
					
                // Reached only by values other than And and Or, such as a cast integer.
                default:
                    throw new ArgumentException($"Logical operator {input} cannot be converted to string");
            }
        }

        /// <summary>
        /// Matching ignores case under the current culture by default, so "AND", "And" and "and"
        /// all give And; any other word, null included, throws.
        /// </summary>
        public static LogicalOperator ConvertFromString(string input, StringComparison comparison_type = StringComparison.CurrentCultureIgnoreCase)
        {
            if (AND.Equals(input, comparison_type))
            {
                return LogicalOperator.And;
            }
            else if (OR.Equals(input, comparison_type))
            {
                return LogicalOperator.Or;
            }

            throw new ArgumentException($"String is not a logical operator: Value='{input}'");
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using PriraTor.Connectors.ObjectiveWebTalkPlus.MetadataQuery.Exceptions;
using PriraTor.Connectors.ObjectiveWebTalkPlus.MetadataQuery.Models;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.MetadataQuery
{
    /// <summary>
    /// Provides helper methods for parsing logical boolean query strings.
    /// </summary>
    public static class QueryParser
    {
        /// <summary>
        /// Parses a logical boolean query string to a stucture that can be used to query Objective metadata
        /// </summary>
        public static IQueryExpression Parse(string query)
        {
            // A null query makes StringReader throw, while an empty or whitespace-only query fails
            // in ReadConditions with TokenNotFound.
            using (var reader = new StringReader(query))
            {
                var tokeniser = new QueryTokeniser(reader);
                var query_result = ReadConditions(tokeniser);

                // Anything left over, such as an unmatched ')', is rejected here instead of being
                // silently dropped.
                var end_token = tokeniser.Peek();

                if (end_token != null)
                {
                    throw new InvalidToken(end_token, "end of query");
                }

                return query_result;
            }
        }

        /// <summary>
        /// Reads a sub-group of a query
        /// </summary>
        private static IQueryExpression ReadGroup(QueryTokeniser query_reader)
        {
            // Brackets only reorder evaluation; the group's contents are returned as they are,
            // with no extra node.
            var open_paren = query_reader.Read() ?? throw new TokenNotFound("open parenthesis for group");

            if (open_paren.Type != TokenType.StartGroup)
            {
                throw new InvalidToken(open_paren, "open parenthesis for group");
            }

            var conditions = ReadConditions(query_reader);

            // Runs after ReadConditions has stopped at a token that cannot begin a condition,
            // which has to be the closing bracket.
            var close_paren = query_reader.Read() ?? throw new TokenNotFound("close parenthesis for group");

            if (close_paren.Type != TokenType.EndGroup)
            {
                throw new InvalidToken(close_paren, "close parenthesis for group");
            }

            return conditions;
        }

        /// <summary>
        /// Reads a set of conditions and conjunctions from the logical boolean query, e.g. "a" CONTAINS "1" AND "b" CONTAINS "2" AND ("c" IS "3" OR "c" IS "4") AND "d" contains "4"
        /// </summary>
        private static IQueryExpression ReadConditions(QueryTokeniser query_reader)
        {
            // The lists of conditions joined by an logical OR, each list of conditions is joined by a logical AND to the other conditions in its list
            var sub_conjunctions = new List<List<IQueryExpression>>();
            // AND binds tighter than OR: each OR starts a new list, so "a AND b OR c" becomes (a
            // AND b) OR c.
            var conjunctions = new List<IQueryExpression>();

            sub_conjunctions.Add(conjunctions);

            TokenMatch next_token = null;

            // At least one condition is always required, so an empty group "()" raises an error.
            do
            {
                // Read an individual condition or group, depending on the next token in the query string.
                var condition = ReadConditionOrGroup(query_reader);
                conjunctions.Add(condition);

                next_token = query_reader.Peek();

                // If the token after the condition we just read is a string, which could be a logical opertor
                if (next_token != null && next_token.IsQuotedOrUnquotedString)
                {
                    // Read and parse the logical operator. If it's an "or" then create a new conjunction to hold conditions to the right of the OR
                    var logical_operator = ReadLogicalOperator(query_reader);
                    // AND needs no action because the next condition simply joins the current
                    // list.
                    if (logical_operator == LogicalOperator.Or)
                    {
                        conjunctions = new List<IQueryExpression>();
                        sub_conjunctions.Add(conjunctions);
                    }

                    // Next token must be the start of a condition or a group
                    next_token = query_reader.Peek() ?? throw new TokenNotFound("condition expression");

                    // Stops a trailing operator, as in "a IS 1 AND )", from being accepted.
                    if (!IsStartOfConditionOrGroup(next_token))
                    {
                        throw new InvalidToken(next_token, "condition expression");
                    }
                }
            }
            // If a the next token is the start of another condition or a group then go back to the start of the loop
            while (next_token != null && IsStartOfConditionOrGroup(next_token));

            var conjunctions_list = new List<IQueryExpression>();

            foreach (var conjunction in sub_conjunctions)
            {
                // If a conjunction only contains one condition then pass it straight into the list of "OR" conjunctions
                if (conjunction.Count == 1)
                {
                    conjunctions_list.Add(conjunction[0]);
                }
                // Otherwise wrap the set of conditions in a group conjunction so it's evaluated first before being OR'd to the other conditions
                else
                {
                    conjunctions_list.Add(new ConjunctionExpression
                    {
                        Conjunction = LogicalOperator.And,
                        Expressions = conjunction
                    });
                }
            }

            // If the or group only contains one conjunction then return that, otherwise return the OR conjunction
            if (conjunctions_list.Count == 1)
            {
                return conjunctions_list[0];
            }
            else
            {
                return new ConjunctionExpression
                {
                    Conjunction = LogicalOperator.Or,
                    Expressions = conjunctions_list
                };
            }

        }

        /// <summary>
        /// Returns true if the provided token is the start of a query condition or a sub group
        /// </summary>
        private static bool IsStartOfConditionOrGroup(TokenMatch token)
        {
            switch (token.Type)
            {
                case TokenType.StartGroup:
                case TokenType.QuotedText:
                case TokenType.Text:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Reads a condition or a subgroup based on the next token in the query string
        /// </summary>
        /// <exception cref="TokenNotFound"></exception>
        private static IQueryExpression ReadConditionOrGroup(QueryTokeniser query_reader)
        {
            // Peeks so that ReadGroup and ReadCondition can each consume their own first token.
            var next_token = query_reader.Peek() ?? throw new TokenNotFound("condition expression");

            switch (next_token.Type)
            {
                case TokenType.StartGroup:
                    return ReadGroup(query_reader);

                case TokenType.QuotedText:
                case TokenType.Text:
                    return ReadCondition(query_reader);
            }

            throw new InvalidToken(next_token, "condition expression");
        }

        /// <summary>
        /// Reads a condition from the query string and returns it in a model for execution
        /// </summary>
        private static ConditionExpression ReadCondition(QueryTokeniser query_reader)
        {
            // Read the name of the field the condition is operating on
            var field_name_token = query_reader.Read() ?? throw new TokenNotFound("search field");
            if (!field_name_token.IsQuotedOrUnquotedString)
            {
                throw new InvalidToken(field_name_token, "search field");
            }

            // Read the operator for the condition e.g. IS or CONTAINS
            var field_operator_token = query_reader.Read() ?? throw new TokenNotFound("search operator");
            if (!field_operator_token.IsQuotedOrUnquotedString)
            {
                throw new InvalidToken(field_operator_token, "search operator");
            }

            // Read the value to compare the field to
            var field_value_token = query_reader.Read() ?? throw new TokenNotFound("search value");
            if (!field_value_token.IsQuotedOrUnquotedString)
            {
                throw new InvalidToken(field_value_token, "search value");
            }

            return new ConditionExpression
            {
                Field = field_name_token.Text,
                Operator = field_operator_token.Text,
                Value = field_value_token.Text
            };
        }

        /// <summary>
        /// Reads a token from the query string and interprets it as a logical operator (AND or OR)
        /// </summary>
        private static LogicalOperator ReadLogicalOperator(QueryTokeniser query_reader)
        {
            var conjunction_token = query_reader.Read() ?? throw new TokenNotFound("logical operator");

            if (!conjunction_token.IsQuotedOrUnquotedString)
            {
                throw new InvalidToken(conjunction_token, "logical operator");
            }

            // Matching ignores case, so "AND", "And" and "and" are all accepted.
            return LogicalOperatorConverter.ConvertFromString(conjunction_token.Text);
        }
    }
}

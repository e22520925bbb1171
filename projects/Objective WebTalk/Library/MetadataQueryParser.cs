/*
 * Turns a textual metadata query such as a = b AND (c != d OR e = f) into a tree of WebTalk search
 * expressionType objects, with metadataCondition items as leaves. Every helper shares one
 * StringReader, and the reader position is the only state passed between them. PeekToken
 * classifies the next character without consuming it, and each helper consumes only the characters
 * it owns. ReadConditions builds one group and recurses for each bracketed subgroup, ReadCondition
 * reads field, operator and value in that order, and ReadValue extracts one word or quoted string.
 * Syntax errors are raised as plain Exception objects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using PriraTor.Connectors.ObjectiveWebTalk.WebTalk.Search;

namespace PriraTor.Connectors.ObjectiveWebTalk.Library
{
    internal static class MetadataQueryParser
    {
        /// <summary>
        /// Classifies a single peeked character, so a token type tells how the next item begins,
        /// not how long it is.
        /// </summary>
        private enum TokenTypes
        {
            WhiteSpace,
            BracketOpen,
            BracketClose,
            QuotedValue,
            UnquotedValue,
            EndOfString,
            Unknown
        }

        /// <summary>
        /// Parses a WebTalk metdata query into an expressionType object
        /// e.g. a AND (b = c OR d != e)
        /// </summary>
        /// <param name="metadata_query">String to parse</param>
        /// <returns>An expressiontype object</returns>
        internal static expressionType Parse(string metadata_query)
        {
            // Holds the top-level groups in reading order; at the end they are wrapped in one more
            // expressionType.
            var expression_types = new List<expressionType>();

            using (var query_reader = new StringReader(metadata_query))
            {
                // True after a group has been read, meaning the next word must be AND or OR.
                var comparison_expected = false;

                // The operator for the next group, and by default; ReadConditions stamps it on
                // that group's first condition.
                var logical_operator = logicalOperatorType.and;

                TokenTypes next_token;
                while ((next_token = PeekToken(query_reader)) != TokenTypes.EndOfString)
                {
                    switch (next_token)
                    {
                        case TokenTypes.WhiteSpace:
                            ReadToken(query_reader);
                            break;

                        case TokenTypes.QuotedValue:
                        case TokenTypes.UnquotedValue:
                            if (comparison_expected)
                            {
                                logical_operator = ReadLogicalOperator(query_reader);
                                comparison_expected = false;
                            }
                            else
                            {
                                // A bare value starts an unbracketed condition list, which
                                // ReadConditions reads to the end of the string because a close
                                // bracket there throws. So this branch runs at most once.
                                var sub_expression = ReadConditions(query_reader, logical_operator);
                                expression_types.Add(sub_expression);
                                comparison_expected = true;
                            }
                            break;

                        case TokenTypes.BracketOpen:
                            if (comparison_expected)
                            {
                                throw new Exception("Expected logical operator, but found open bracket: " + query_reader.ReadLine());
                            }

                            // The bracket is left unread here; ReadConditions sees it as its first
                            // token, consumes it and reads up to the matching close bracket. For
                            // (a = b) OR (c = d) this gives two groups, with or stamped on c = d.
                            var conditions = ReadConditions(query_reader, logical_operator);
                            expression_types.Add(conditions);
                            comparison_expected = true;
                            break;

                        case TokenTypes.BracketClose:
                            throw new Exception("Close bracket not expected: " + query_reader.ReadLine());

                        case TokenTypes.Unknown:
                            throw new Exception("Unexpected token found: " + query_reader.ReadLine());
                    }
                }
            }

            // Reached for a query that is empty or only spaces; a null query fails earlier, in the
            // StringReader constructor.
            if (expression_types.Count == 0)
            {
                throw new Exception("Metadata query is null or empty");
            }

            // For a = b AND (c = d OR e != f) the result is one expressionType holding one group.
            // That group's Items are the condition a = b and a nested group of c = d (and) and e
            // != f (or).
            var expression_type = new expressionType();
            var subexpressions = expression_types.ToArray();
            expression_type.Items = subexpressions;
            return expression_type;
        }

        /// <summary>
        /// Reads a compound condition
        /// </summary>
        /// <param name="text_reader"></param>
        /// <returns></returns>
        private static expressionType ReadConditions(TextReader text_reader, logicalOperatorType logical_operator = logicalOperatorType.and)
        {
            // A mixed list of metadataCondition leaves and nested expressionType groups, in
            // reading order.
            var sub_expressions = new List<object>();
            // Set when this call consumed an opening bracket; only then may a close bracket end
            // the group.
            var in_brackets = false; 
            var comparison_expected = false;
            var complete = false;

            // The loop also stops at end of input, so a missing close bracket is not reported; the
            // group simply ends with the input.
            while (!complete)
            {
                var next_token = PeekToken(text_reader);
                if (next_token == TokenTypes.EndOfString)
                {
                    break;
                }

                switch (next_token)
                {
                    case TokenTypes.WhiteSpace:
                        ReadToken(text_reader);
                        break;

                    case TokenTypes.QuotedValue:
                    case TokenTypes.UnquotedValue:
                        if (comparison_expected)
                        {
                            // The word after a condition or group must be AND or OR, and it
                            // applies to the next condition or group read.
                            logical_operator = ReadLogicalOperator(text_reader);
                            comparison_expected = false;
                        }
                        else
                        {
                            var condition = ReadCondition(text_reader);
                            // Each condition records the operator before it; the first one in a
                            // group takes the operator passed in.
                            condition.logicalOperator = logical_operator;
                            sub_expressions.Add(condition);
                            comparison_expected = true;
                        }
                        break;

                    case TokenTypes.BracketOpen:
                        // A bracket seen before anything has been read opens this group itself. A
                        // later bracket starts a nested group through recursion, again leaving the
                        // bracket for the callee to consume.
                        if (sub_expressions.Count == 0)
                        {
                            ReadToken(text_reader);
                            in_brackets = true;
                        }
                        else
                        {
                            if (comparison_expected)
                            {
                                throw new Exception("Expected logical operator, but found open bracket: " + text_reader.ReadLine());
                            }

                            // In a AND (b = c OR d != e) the nested call receives and, so b = c is
                            // tagged and while d != e is tagged or.
                            var subexpression = ReadConditions(text_reader, logical_operator);
                            sub_expressions.Add(subexpression);
                            comparison_expected = true;
                        }
                        break;

                    case TokenTypes.BracketClose:
                        if (in_brackets)
                        {
                            ReadToken(text_reader);
                            // The close bracket is consumed so the caller resumes after it.
                            complete = true;
                        }
                        else
                        {
                            throw new Exception("Close bracket not expected: " + text_reader.ReadLine());
                        }
                        break;

                    case TokenTypes.Unknown:
                        throw new Exception("Unexpected token found: " + text_reader.ReadLine());
                }
            }

            var expression = new expressionType
            {
                Items = sub_expressions.ToArray()
            };

            return expression;
        }

        /// <summary>
        /// Reads a logicalOperatorType object from the text reader
        /// </summary>
        /// <param name="text_reader"></param>
        /// <returns></returns>
        private static logicalOperatorType ReadLogicalOperator(TextReader text_reader)
        {
            var value = ReadValue(text_reader);
            // Matching ignores case, so and, AND and And are all accepted; any other word throws.
            switch ((value ?? "").ToLowerInvariant())
            {
                case "and":
                    return logicalOperatorType.and;

                case "or":
                    return logicalOperatorType.or;

                default:
                    throw new Exception("Expected logical operator, but found value '" + value + "'");
            }
        }


        /// <summary>
        /// Reads a metadataCondition object from the text reader
        /// </summary>
        /// <param name="text_reader"></param>
        /// <returns></returns>
        private static metadataCondition ReadCondition(TextReader text_reader)
        {
            // The name ends at the first space or close bracket outside quotes, so parts must be
            // space-separated. In a=b AND c, the field is read as a=b and AND is then taken as the
            // operator.
            var field_name = ReadValue(text_reader);
            // Only a quoted empty string "" can give an empty name, because an unquoted value
            // starts with a letter.
            if (string.IsNullOrEmpty(field_name))
            {
                throw new Exception("Metadata field name is blank");
            }

            // Initializer assignments run in textual order, so the operator is read from the
            // reader before the value.
            var condition = new metadataCondition
            {
                field = field_name,
                @operator = ReadConditionOperator(text_reader),
                value = ReadConditionValue(text_reader)
            };

            return condition;
        }

        /// <summary>
        /// Skips spaces and returns the operator text; any word is accepted because it starts with
        /// a letter, while a symbolic operator must start with = or !.
        /// </summary>
        private static string ReadConditionOperator(TextReader text_reader)
        {
            TokenTypes next_token;
            while ((next_token = PeekToken(text_reader)) != TokenTypes.EndOfString)
            {
                switch (next_token)
                {
                    case TokenTypes.WhiteSpace:
                        ReadToken(text_reader);
                        break;

                    case TokenTypes.QuotedValue:
                    case TokenTypes.UnquotedValue:
                        // The operator is read like any value; "=" or "!=" is classed Unknown and
                        // is read in the default case below.
                        return ReadValue(text_reader).ToString();

                    default:
                        var operator_char = (char) text_reader.Peek();
                        if (operator_char == '=' || operator_char == '!')
                        {
                            return ReadValue(text_reader);
                        }
                        // The offending character is consumed to build the message, so symbols
                        // such as < and brackets are rejected here.
                        throw new Exception(String.Format("Expected condition operator, but found {0} token", (char)text_reader.Read()));
                }
            }

            throw new Exception("Expected condition operator, but found end of query string");
        }

        private static string ReadConditionValue(TextReader text_reader)
        {
            TokenTypes next_token;
            while ((next_token = PeekToken(text_reader)) != TokenTypes.EndOfString)
            {
                switch (next_token)
                {
                    case TokenTypes.WhiteSpace:
                        ReadToken(text_reader);
                        break;

                    // A value must begin with a letter or a quote. An unquoted 5 is classed
                    // Unknown and throws, so numbers have to be quoted.
                    case TokenTypes.UnquotedValue:
                    case TokenTypes.QuotedValue:
                        return ReadValue(text_reader);

                    default:
                        throw new Exception(String.Format("Expected condition value, but found {0} token", (char)text_reader.Read()));
                }
            }

            throw new Exception("Expected condition value, but found end of query string");
        }

        /// <summary>
        /// Consumes one character; the callers use it only to skip spaces and brackets and discard
        /// the returned type.
        /// </summary>
        private static TokenTypes ReadToken(TextReader text_reader)
        {
            var ch = text_reader.Read();
            return GetTokenType(ch);
        }

        private static TokenTypes PeekToken(TextReader text_reader)
        {
            var ch = text_reader.Peek();
            return GetTokenType(ch);
        }
        private static TokenTypes GetTokenType(int value)
        {
            // -1 is the end-of-input result of Peek and Read.
            if (value == -1)
            {
                return TokenTypes.EndOfString;
            }

            var ch = (char) value;
            // Only the space character counts as whitespace, so tabs and line breaks are Unknown
            // and make the parsing methods throw.
            if (ch == ' ')
            {
                return TokenTypes.WhiteSpace;
            }

            if (ch == '(')
            {
                return TokenTypes.BracketOpen;
            }

            if (ch == ')')
            {
                return TokenTypes.BracketClose;
            }

            if (ch == '"')
            {
                return TokenTypes.QuotedValue;
            }

            // char.IsLetter also accepts non-ASCII letters; digits, underscores and symbols fall
            // through to Unknown.
            if (char.IsLetter(ch))
            {
                return TokenTypes.UnquotedValue;
            }

            return TokenTypes.Unknown;
        }

        /// <summary>
        /// Reads one word or quoted string. Inside quotes everything is kept up to the closing
        /// quote, and a doubled quote yields one quote, so "say ""hi""" reads as say "hi".
        /// </summary>
        private static string ReadValue(TextReader text_reader)
        {
            var buffer = new StringBuilder();
            var in_quotes = false;
            var finished = false;
            // An unterminated quoted string raises no error; reading stops at end of input and the
            // collected text is returned.
            while (!finished && text_reader.Peek() > -1)
            {
                var ch = (char) text_reader.Peek();
                switch (ch)
                {
                    case '"':
                    {
                        text_reader.Read();

                        // An opening quote counts only at the very start of the value; a quote
                        // after unquoted characters throws.
                        if (buffer.Length == 0 && !in_quotes)
                        {
                            in_quotes = true;
                            break;
                        }

                        if (!in_quotes)
                        {
                            throw new Exception("Unexpected quote in string literal");
                        }

                        // At end of input Peek gives -1, which casts to a non-quote character, so
                        // a closing quote at the very end finishes the value.
                        var next_char = (char) text_reader.Peek();
                        if (next_char == '"')
                        {
                            buffer.Append(ch);
                            text_reader.Read();
                        }
                        else
                        {
                            finished = true;
                        }
                        break;
                    }
                    // Outside quotes a close bracket ends the value and is left unread, so in
                    // "(a = b)" the value read is "b" and the bracket closes the group.
                    case ' ':
                    case ')':
                        if (in_quotes)
                        {
                            buffer.Append(ch);
                            text_reader.Read();
                        }
                        else
                        {
                            finished = true;
                        }
                        break;

                    default:
                        buffer.Append(ch);
                        text_reader.Read();
                        break;
                }
            }
            return buffer.ToString();
        }
    }
}

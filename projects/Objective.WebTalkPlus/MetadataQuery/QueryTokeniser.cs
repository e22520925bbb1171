using System;
using System.Collections.Generic;
using PriraTor.Connectors.ObjectiveWebTalkPlus.MetadataQuery.Models;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.MetadataQuery
{
    /// <summary>
    /// Reads query text from a query source and splits it into tokens.
    /// </summary>
    internal class QueryTokeniser
    {
        private BufferedTextReader _reader;

        private Queue<TokenMatch> _tokenBuffer;

        public QueryTokeniser(System.IO.TextReader text_reader)
        {
            _reader = new BufferedTextReader(text_reader);
            // The tokeniser reads only one token ahead, so the queue holds at most one token.
            _tokenBuffer = new Queue<TokenMatch>(1);
        }

        /// <summary>
        /// Reads a token from the underlying query text source and stores it in a queue for future retrieval
        /// </summary>
        /// <returns>A value indicating if a token could be read</returns>
        private bool EnsureBuffer()
        {
            // Whitespace is skipped before each token, so only the four listed characters count as
            // separators.
            while (_reader.Peek(out char next_char))
            {
                switch (next_char)
                {
                    // Skip any white space characters
                    case '\t':
                    case '\n':
                    case '\r':
                    case ' ':
                        _reader.Read(out char _);
                        continue;

                    case Chartoken.StartGroup:
                        _tokenBuffer.Enqueue(ReadStartGroup());
                        return true;

                    case Chartoken.EndGroup:
                        _tokenBuffer.Enqueue(ReadEndGroup());
                        return true;

                    case Chartoken.QuotedString:
                        _tokenBuffer.Enqueue(ReadQuotedString());
                        return true;

                    default:
                        // An unquoted term must begin with a letter; a digit or symbol becomes a
                        // one-character Undefined token, which the parser then rejects.
                        if (char.IsLetter(next_char))
                        {
                            _tokenBuffer.Enqueue(ReadUnquotedString());
                            return true;
                        }

                        _tokenBuffer.Enqueue(ReadUndefined());
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Reads the next token in the query string, returns null if there are no more tokens to read
        /// </summary>
        public TokenMatch Peek()
        {
            if (_tokenBuffer.Count == 0 && !EnsureBuffer())
            {
                return null;
            }

            return _tokenBuffer.Peek();
        }

        /// <summary>
        /// Reads the next token in the query string, returns null if there are no more tokens to read
        /// </summary>
        public TokenMatch Read()
        {
            if (_tokenBuffer.Count == 0 && !EnsureBuffer())
            {
                return null;
            }

            return _tokenBuffer.Dequeue();
        }

        /// <summary>
        /// Reads the next token from the query string and interprets it as the start of a query sub group
        /// </summary>
        private TokenMatch ReadStartGroup()
        {
            if (!_reader.Read(out char group_start))
            {
                // Only reached if EnsureBuffer's peek and this read disagree, since the caller has
                // already seen the bracket.
                throw new System.Exception($"Expecting character '{Chartoken.StartGroup}' but got end of stream");
            }

            if (group_start != Chartoken.StartGroup)
            {
                throw new System.Exception($"Expecting character '{Chartoken.StartGroup}' for group start but found '{group_start}'");
            }

            return new TokenMatch
            {
                Type = TokenType.StartGroup,
                CharPosition = _reader.CharPosition,
                Text = group_start.ToString(),
                RawText = group_start.ToString()
            };
        }

        /// <summary>
        /// Reads the next token from the query string and interprets it as the end of a query sub group
        /// </summary>
        private TokenMatch ReadEndGroup()
        {
            if (!_reader.Read(out char group_end))
            {
                throw new Exception($"Expecting character '{Chartoken.EndGroup}' but got end of stream");
            }

            if (group_end != Chartoken.EndGroup)
            {
                throw new Exception($"Expecting character '{Chartoken.EndGroup}' for group start but found '{group_end}'");
            }

            return new TokenMatch
            {
                Type = TokenType.EndGroup,
                CharPosition = _reader.CharPosition,
                Text = group_end.ToString(),
                RawText = group_end.ToString()
            };
        }

        /// <summary>
        /// Reads a quoted string term from the query string.
        /// </summary>
        private TokenMatch ReadQuotedString()
        {
            if (!_reader.Read(out char quote1))
            {
                throw new Exception("Expecting quote character but got end of stream");
            }

            if (quote1 != Chartoken.QuotedString)
            {
                throw new Exception($"Expecting quote character but found '{quote1}'");
            }

            var token = new TokenMatch
            {
                Type = TokenType.QuotedText,
                CharPosition = _reader.CharPosition,
                RawText = quote1.ToString()
            };

            // Text stays null for an empty quoted string "", since nothing is appended before the
            // closing quote.
            while (_reader.Read(out char next_quote))
            {
                token.RawText += next_quote.ToString();

                if (next_quote == Chartoken.QuotedString)
                {
                    // Found a closing quote, or an escaped quote (represented by two quotes ""). Peek at the next char to check if it's a double quote
                    if (_reader.Peek(out char quote2) && quote2 == Chartoken.QuotedString)
                    {
                        // Since there are two quotes then add the second one to the token text, and advance the reader position past it
                        _reader.Read(out next_quote);
                        token.Text += next_quote.ToString();
                        token.RawText += next_quote.ToString();
                    }
                    // Found the closing quote, return the token so far and terminate the loop
                    else
                    {
                        return token;
                    }
                }
                // Append the raw character value to the token instance
                else
                {
                    token.Text += next_quote;
                }
            }

            // A quote that is never closed rejects the whole query.
            throw new Exception("Expecting closing quote but got end of string");
        }

        /// <summary>
        /// Reads an unquoted term from the query string. This is used for logical operators and advanced queries where quotes have been omitted.
        /// </summary>
        private TokenMatch ReadUnquotedString()
        {
            // Example: in AND(x the term ends before '(', giving Text "AND" and leaving the
            // bracket for the next token.
            if (!_reader.Read(out char index))
            {
                throw new Exception("Expecting string literal but got end of stream");
            }

            var text = new TokenMatch
            {
                Type = TokenType.Text,
                CharPosition = _reader.CharPosition,
                Text = index.ToString(),
                RawText = index.ToString()
            };

            while (_reader.Peek(out index))
            {
                switch (index)
                {
					// If we find a quote while in this state then it needs to be an error
                    case Chartoken.QuotedString:
                        // A quote inside an unquoted term, such as ab"c, is an error and is never
                        // joined or split.
                        throw new Exception("Unexpected quote in string literal");

                    // Stop reading the string as it's terminated by whitespace (including delimiting breackets).
                    case '\t':
                    case '\n':
                    case '\r':
                    case ' ':
                    case Chartoken.StartGroup:
                    case Chartoken.EndGroup:
                        return text;
                }
                // Add the character to the output and advance the reader position
                _reader.Read(out index);
                text.Text += index.ToString();
                text.RawText += index.ToString();
            }

            return text;
        }

        /// <summary>
        /// Reads an undefined character from the query string
        /// </summary>
        private TokenMatch ReadUndefined()
        {
            if (!_reader.Read(out char index))
            {
                throw new Exception("Expecting undefined character but got end of stream");
            }

            return new TokenMatch()
            {
                Type = TokenType.Undefined,
                CharPosition = _reader.CharPosition,
                Text = index.ToString(),
                RawText = index.ToString()
            };
        }
    }
}

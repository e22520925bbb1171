/*
 * Splits text from a reader into rows of string fields, one character at a time. Inside
 * double-quoted sections, delimiters and line breaks are kept as data. The delimiter's length
 * picks a matcher: none, one character, two characters, or longer. A delimiter longer than two
 * characters needs the reader wrapped in ReadAheadTextReader, so the matcher can look several
 * characters ahead and give back any that do not match. ParseLines yields rows lazily and reuses
 * shared buffers for each row, returning a new array every time.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using PriraTor.Connectors.Shared.Core.Csv.Delimiters;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;

namespace PriraTor.Connectors.Shared.Core.Csv
{
    internal class CsvParser
    {
        private const int QuoteCode = '"';
        private const int NewLineCode = '\n';
        private const int CrCode = '\r';

        private readonly ILogger _logger;
        private readonly IDelimiterMatcher _delimiterMatcher;
        private readonly TextReader _textReader;
        private readonly StringBuilder _fieldBuffer;
        private readonly List<string> _fields;

        /// <summary>
        /// The char overload always uses a single-character matcher on the caller's reader, with no
        /// read-ahead wrapper.
        /// </summary>
        public CsvParser(ILogger logger, TextReader textReader, char delimiter)
        {
            _logger = logger;
            _fieldBuffer = new StringBuilder();
            _fields = new List<string>();

            _textReader = textReader;
            _delimiterMatcher = new SingleDelimiterMatcher(delimiter);
        }

        public CsvParser(TextReader textReader, char delimiter) : this(NullLogger.Instance, textReader, delimiter)
        {
        }

        public CsvParser(ILogger logger, TextReader textReader, string delimiter)
        {
            _logger = logger;
            _fieldBuffer = new StringBuilder();
            _fields = new List<string>();

            // Only delimiters longer than two characters need the wrapper; the two-character
            // matcher needs just Peek on the plain reader. The matcher is built on _textReader so
            // that it reads from the same stream the parser consumes.
            if (delimiter.Length > 2)
            {
                _textReader = new ReadAheadTextReader(textReader);
            }
            else
            {
                _textReader = textReader;
            }
            _delimiterMatcher = CreateDelimiterMatcher(delimiter, _textReader);
        }

        public CsvParser(TextReader textReader, string delimiter) : this(NullLogger.Instance, textReader, delimiter)
        {
        }

        private static IDelimiterMatcher CreateDelimiterMatcher(string delimiter, TextReader textReader)
        {
            switch (delimiter.Length)
            {
                // An empty delimiter never matches, so every row comes back as a single field.
                case 0:
                    return new NullDelimiterMatcher();
                case 1:
                    return new SingleDelimiterMatcher(delimiter[0]);
                case 2:
                    return new TwoCharDelimiterMatcher(delimiter, textReader);
                default:
                    {
                        if (!(textReader is ReadAheadTextReader readAheadTextReader))
                        {
                            throw new System.ArgumentException("ReadAheadTextReader text reader is required");
                        }

                        return new MultiCharDelimiterMatcher(delimiter, readAheadTextReader);
                    }
            }
        }

        public IEnumerable<string[]> ParseLines()
        {
            // One character is read before each row to detect the end of input. It is passed to
            // ParseLine as the row's first character, so nothing is lost between rows.
            var letterCode = _textReader.Read();
            while (letterCode >= 0)
            {
                yield return ParseLine(letterCode);
                letterCode = _textReader.Read();
            }
        }

        private string[] ParseLine(int letterCode)
        {
            _fields.Clear();
            _fieldBuffer.Clear();

            var isInsideQuote = false;
            
            while (letterCode >= 0)
            {
                // Quote characters stay in the field text and only flip the in-quote state. An
                // escaped pair "" therefore flips twice and leaves the state unchanged; removing
                // the quotes is left to the caller.
                if (letterCode == QuoteCode)
                {
                    _fieldBuffer.Append((char)letterCode);
                    isInsideQuote = !isInsideQuote;
                }
                else if (isInsideQuote)
                {
                    if (MatchesAnyLineEnding(letterCode))
                    {
                        // A line break inside quotes, including a CR LF pair, is stored as
                        // Environment.NewLine.
                        _fieldBuffer.AppendLine();
                    }
                    else
                    {
                        _fieldBuffer.Append((char)letterCode);
                    }
                }
                else if (_delimiterMatcher.IsMatch(letterCode))
                {
                    AppendField();
                }
                else if (MatchesAnyLineEnding(letterCode))
                {
                    // MatchesAnyLineEnding has already consumed the line ending, so the next Read
                    // starts the next row.
                    break;
                }
                else
                {
                    _fieldBuffer.Append((char)letterCode);
                }

                letterCode = _textReader.Read();
            }

            // A last field is added if text is pending or any delimiter was seen. For example,
            // a,b, gives a, b and an empty last field, while an empty line gives an empty array.
            if (_fieldBuffer.Length > 0 || _fields.Any())
            {
                AppendField();
            }

            return _fields.ToArray();
        }

        private bool MatchesAnyLineEnding(int letterCode)
        {
            if (IsLineEndingCode(letterCode))
            {
                ReadOnlyLineEndingPair(letterCode);
                return true;
            }

            return false;
        }

        /// <summary>
        /// CR LF or LF CR counts as one line ending, but two equal codes such as LF LF count as
        /// two, so the second one produces an empty row.
        /// </summary>
        private void ReadOnlyLineEndingPair(int letterCode)
        {
            var nextCode = _textReader.Peek();
            if (IsLineEndingCode(nextCode) && letterCode != nextCode)
            {
                _textReader.Read();
            }
        }

        private bool IsLineEndingCode(int letterCode) => letterCode == NewLineCode || letterCode == CrCode;

        private void AppendField()
        {
            _fields.Add(_fieldBuffer.ToString());
            _fieldBuffer.Clear();
        }
    }
}

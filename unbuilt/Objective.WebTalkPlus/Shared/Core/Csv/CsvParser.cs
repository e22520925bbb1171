/*
 * Splits text from a TextReader into lines of string fields, one character at a time, using an
 * IDelimiterMatcher chosen from the delimiter's length. ParseLines yields lazily, so the reader
 * must stay open while results are enumerated. Fields keep their quote characters for the caller
 * to strip. A double quote toggles quoted mode anywhere in a field, and inside quotes delimiters
 * and line endings are plain text. CR, LF and the pairs CRLF and LFCR each count as one line
 * ending.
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
        private readonly ILogger _logger;
        private readonly TextReader _textReader;
        private readonly IDelimiterMatcher _delimiterMatcher;

        /// <summary>
        /// Shared across lines and cleared by ParseLine; each returned line is a fresh array, so
        /// earlier results are unaffected.
        /// </summary>
        private readonly StringBuilder _fieldBuffer;
        private readonly List<string> _fields;

        private const int QuoteCode = (int)'"';
        private const int NewLineCode = (int)'\n';
        private const int CrCode = (int)'\r';


        public CsvParser(ILogger logger, TextReader text_reader, char delimiter)
        {
            _logger = logger;
            _fieldBuffer = new StringBuilder();
            _fields = new List<string>();
            _textReader = text_reader;
            _delimiterMatcher = new SingleDelimiterMatcher(delimiter);
        }

        public CsvParser(TextReader text_reader, char delimiter) : this(NullLogger.Instance, text_reader, delimiter)
        {
        }
        
        public CsvParser(ILogger logger, TextReader text_reader, string delimiter)
        {
            _logger = logger;
            _fieldBuffer = new StringBuilder();
            _fields = new List<string>();
            // Only delimiters longer than two characters need the wrapper, whose read-ahead buffer
            // lets a partial match give its characters back.
            _textReader = delimiter.Length > 2 ? new ReadAheadTextReader(text_reader) : text_reader;
            _delimiterMatcher = CreateDelimiterMatcher(delimiter, _textReader);
        }

        public CsvParser(TextReader text_reader, string delimiter) : this(NullLogger.Instance, text_reader, delimiter)
        {
        }

        private static IDelimiterMatcher CreateDelimiterMatcher(string delimiter, TextReader text_reader)
        {
            int c = delimiter.Length;
            if (c == 0)
                return new NullDelimiterMatcher();

            if (c == 1)
                return new SingleDelimiterMatcher(delimiter[0]);

            if (c == 2)
                return new TwoCharDelimiterMatcher(delimiter, text_reader);

            // Reached only for three or more characters; the reader must be the
            // ReadAheadTextReader the parser reads from, which the string constructor supplies.
            var two_char_matcher = text_reader as ReadAheadTextReader ?? throw new System.ArgumentException("ReadAheadTextReader text reader is required");

            return new MultiCharDelimiterMatcher(delimiter, two_char_matcher);
        }

        public IEnumerable<string[]> ParseLines()
        {
            // The first character is read here so that end of input stops the sequence without
            // producing an extra empty line.
            var code = _textReader.Read();
            while (code >= 0)
            {
                yield return ParseLine(code);
                code = _textReader.Read();
            }
        }

        private string[] ParseLine(int letter_code)
        {
            _fields.Clear();
            _fieldBuffer.Clear();

            bool quoted = false;

            while (letter_code >= 0)
            {
                if (letter_code == QuoteCode)
                {
                    _fieldBuffer.Append((char)letter_code);
                    quoted = !quoted;
                }
                else if (quoted)
                {
                    if (MatchesAnyLineEnding(letter_code))
                    {
                        // A line ending inside quotes is stored as Environment.NewLine, so CRLF
                        // and a lone LF come out the same.
                        _fieldBuffer.AppendLine();
                    }
                    else
                    {
                        _fieldBuffer.Append((char)letter_code);
                    }
                }
                else if (_delimiterMatcher.IsMatch(letter_code))
                { 
                    AppendField();
                }
                else
                {
                    if (MatchesAnyLineEnding(letter_code))
                    {
                        break;
                    }

                    _fieldBuffer.Append((char)letter_code);
                }

                letter_code = _textReader.Read();
            }

            // Adds the last field; an empty line gives an empty array, while "a," still gives two
            // fields, "a" and an empty one.
            if (_fieldBuffer.Length > 0 || _fields.Any())
            {
                AppendField();
            }

            return _fields.ToArray();
        }

        private bool MatchesAnyLineEnding(int letter_code)
        {
            if (IsLineEndingCode(letter_code))
            {
                ReadOnlyLineEndingPair(letter_code);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Consumes the partner of a CR or LF only if it is the other character, so CRLF is one
        /// ending but CR CR is two.
        /// </summary>
        private void ReadOnlyLineEndingPair(int letter_code)
        {
            var next_code = _textReader.Peek();
            if (IsLineEndingCode(next_code) && letter_code != next_code)
            {
                _textReader.Read();
            }
        }

        private bool IsLineEndingCode(int letter_code)
        {
            return letter_code == NewLineCode || letter_code == CrCode;
        }

        private void AppendField()
        {
            _fields.Add(_fieldBuffer.ToString());
            _fieldBuffer.Clear();
        }
    }
}

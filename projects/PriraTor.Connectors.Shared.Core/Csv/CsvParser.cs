namespace PriraTor.Connectors.Shared.Core.Csv
{
	using System.Collections.Generic;
	using Microsoft.Extensions.Logging;
	using System;
	using System.IO;
	using System.Linq;
	using System.Text;
	using PriraTor.Connectors.Shared.Core.Csv.Delimiters;

	/// <summary>
	/// The CsvParser class.
	/// </summary>
	internal class CsvParser
	{
		/// <summary>
		/// The logger.
		/// </summary>
		private readonly ILogger _logger;

		/// <summary>
		/// The text reader.
		/// </summary>
		private readonly TextReader _textReader;

		/// <summary>
		///  The delimiter to parse with.
		/// </summary>
		private readonly IDelimiterMatcher _delimiterMatcher;

		/// <summary>
		/// The quote code.
		/// </summary>
		private const int QuoteCode = 34;

		/// <summary>
		/// The new line code.
		/// </summary>
		private const int NewLineCode = 10;

		/// <summary>
		/// The carriage return code.
		/// </summary>
		private const int CrCode = 13;

		/// <summary>
		/// Holds on the current field's buffer. We want to avoid initializing
		/// a new StringBuilder for every single field, for performance sake.
		/// The field will be appended to the list of fields upon delimiter reach.
		/// </summary>
		private readonly StringBuilder _fieldBuffer;

		/// <summary>
		/// The fields.
		/// </summary>
		private readonly List<string> _fields;

		/// <summary>
		/// Initializes a new instance of the <see cref="CsvParser" /> class.
		/// </summary>
		/// <param name="logger">The logger.</param>
		/// <param name="text_reader">The text reader.</param>
		/// <param name="delimiter">The delimiter.</param>
		public CsvParser(ILogger logger, TextReader text_reader, char delimiter)
		{
			_logger = logger;
			_fieldBuffer = new StringBuilder();
			_fields = new List<string>();

			_textReader = text_reader;
			_delimiterMatcher = new SingleDelimiterMatcher(delimiter);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CsvParser" /> class.
		/// </summary>
		/// <param name="text_reader">The text reader.</param>
		/// <param name="delimiter">The delimiter.</param>
		public CsvParser(TextReader text_reader, char delimiter)
			: this(Microsoft.Extensions.Logging.Abstractions.NullLogger.Instance, text_reader, delimiter)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CsvParser" /> class.
		/// </summary>
		/// <param name="logger">The logger.</param>
		/// <param name="text_reader">The text reader.</param>
		/// <param name="delimiter">The delimiter.</param>
		public CsvParser(ILogger logger, TextReader text_reader, string delimiter)
		{
			_logger = logger;
			_fieldBuffer = new StringBuilder();
			_fields = new List<string>();

			// Only delimiters longer than two characters need the read-ahead wrapper;
			// CreateDelimiterMatcher throws without it.
			_textReader = delimiter.Length > 2
				? new ReadAheadTextReader(text_reader)
				: text_reader;

			_delimiterMatcher = CreateDelimiterMatcher(delimiter, _textReader);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CsvParser" /> class.
		/// </summary>
		/// <param name="text_reader">The text reader.</param>
		/// <param name="delimiter">The delimiter.</param>
		public CsvParser(TextReader text_reader, string delimiter)
			: this(Microsoft.Extensions.Logging.Abstractions.NullLogger.Instance, text_reader, delimiter)
		{
		}

		/// <summary>
		/// Creates the delimiters.
		/// </summary>
		/// <param name="delimiter">The delimiter.</param>
		/// <param name="text_reader">The text reader.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentException">ReadAheadTextReader text reader is required</exception>
		private static IDelimiterMatcher CreateDelimiterMatcher(string delimiter, TextReader text_reader)
		{
			switch (delimiter.Length)
			{
				// An empty delimiter never matches, so each line becomes a single field.
				case 0:
					return new NullDelimiterMatcher();

				case 1:
					return new SingleDelimiterMatcher(delimiter[0]);

				case 2:
					// The two-char matcher needs only Peek, so the plain reader is enough.
					return new TwoCharDelimiterMatcher(delimiter, text_reader);

				default:
					if (!(text_reader is ReadAheadTextReader read_ahead_text_reader))
						throw new ArgumentException("ReadAheadTextReader text reader is required");
					return new MultiCharDelimiterMatcher(delimiter, read_ahead_text_reader);
			}
		}

		/// <summary>
		/// Parses the lines.
		/// </summary>
		/// <returns></returns>
		public IEnumerable<string[]> ParseLines()
		{
			// Parsing is lazy; the reader must stay open until the sequence has been enumerated.
			var nextCode = _textReader.Read();

			while (nextCode >= 0)
			{
				yield return ParseLine(nextCode);

				nextCode = _textReader.Read();
			}
		}

		/// <summary>
		/// Parses the line.
		/// </summary>
		/// <param name="letter_code">The letter code.</param>
		/// <returns></returns>
		private string[] ParseLine(int letter_code)
		{
			// The field list and buffer are shared across lines, so they are reset here and the
			// returned array is a copy.
			_fields.Clear();
			_fieldBuffer.Clear();

			// this is to determine whether we are in string-mode. strings
			// can contain delimiters that we don't want to handle as actual
			// delimiters if they're not part of the actual field data but really
			// part of the string itself.
			var isString = false;

			while (letter_code >= 0)
			{
				// Quotes toggle string mode and are kept in the field; a doubled quote toggles
				// twice, so "" inside a quoted field stays in string mode.
				if (letter_code == QuoteCode)
				{
					// make sure to include quotes themselves in the field data
					// e.g. 123,"coords:""1,3""",789
					// will produce the proper value - coords:"1,3" - quotes are part of the string
					_fieldBuffer.Append((char)letter_code);

					isString = !isString;
				}
				else if (isString)
				{
					if (MatchesAnyLineEnding(letter_code))
					{
						// A line break inside quotes is written as Environment.NewLine, so a CRLF
						// or lone LF in the data comes out as the platform newline.
						_fieldBuffer.AppendLine();
					}
					else
					{
						_fieldBuffer.Append((char)letter_code);
					}
				}
				else // not string
				{
					// The delimiter is checked before line endings, so a delimiter made of CR or
					// LF would split fields instead of ending the line.
					if (_delimiterMatcher.IsMatch(letter_code))
					{
						// marks end of field
						AppendField();
					}
					else
					{
						// An unquoted line ending ends the record; a CRLF pair is consumed
						// together here.
						if (MatchesAnyLineEnding(letter_code))
							break;

						_fieldBuffer.Append((char)letter_code);
					}
				}

				letter_code = _textReader.Read();
			}

			// append the last field, which is empty
			// if the last char on the line is a delimiter
			if (_fieldBuffer.Length > 0 || _fields.Any())
				AppendField();

			return _fields.ToArray();
		}

		/// <summary>
		/// Matches the any line endings indicators
		/// </summary>
		/// <param name="letter_code">The letter code.</param>
		/// <returns></returns>
		private bool MatchesAnyLineEnding(int letter_code)
		{
			if (IsLineEndingCode(letter_code))
			{
				// this is what allows us to keep reading from the text reader
				// even though we are indeed omitting these line endings and not
				// including them in the field data.
				ReadOnlyLineEndingPair(letter_code);

				return true;
			}

			return false;
		}

		/// <summary>
		/// Reads the only line ending pair.
		/// </summary>
		/// <param name="letter_code">The letter code.</param>
		private void ReadOnlyLineEndingPair(int letter_code)
		{
			// peek at the char we are looking at, and if it is a \n
			// or \r character, we should read it so we don't actually include it in
			// the string.
			var nextPeekCode = _textReader.Peek();

			// here we handle scenarios where the line ending is \r\n for example
			// we want to read both characters and we don't include them both
			// in the read field's data
			if (IsLineEndingCode(nextPeekCode) && letter_code != nextPeekCode)
				_textReader.Read(); // discard the peeked character
		}

		/// <summary>
		/// Determines whether the specified letter code is line ending code.
		/// </summary>
		/// <param name="letter_code">The letter code.</param>
		/// <returns>
		/// <c>true</c> if the specified letter code is line ending code; otherwise, <c>false</c>.
		/// </returns>
		private bool IsLineEndingCode(int letter_code)
		{
			return letter_code == NewLineCode
				|| letter_code == CrCode;
		}

		/// <summary>
		/// Appends the field.
		/// </summary>
		private void AppendField()
		{
			_fields.Add(_fieldBuffer.ToString());

			_fieldBuffer.Clear();
		}
	}
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;

using PriraTor.Connectors.Shared.Core.Csv.Delimiters;

namespace PriraTor.Connectors.Shared.Core.Csv
{
	/// <summary>
	/// This class parses lines from a CSV file, where each each record on a new line,
	/// and columns are separated by a common character known as the delimiter (e.g comma, tab, etc...)
	/// </summary>
	class CsvParser
	{
		private readonly ILogger _logger;

		private readonly TextReader _textReader;
		private readonly IDelimiterMatcher _delimiterMatcher;

		private readonly StringBuilder _fieldBuffer;
		private readonly List<string> _fields;

		private const int QuoteCode = '"';
		private const int NewLineCode = '\n';
		private const int CrCode = '\r';

		/// <summary>
		/// Initializes the CSV parser with a single delimiter character
		/// </summary>
		/// <param name="logger">Logger to use while parsing</param>
		/// <param name="text_reader">CSV file text reader</param>
		/// <param name="delimiter">The character used to separate column header names or values in the CSV file</param>
		public CsvParser(ILogger logger, TextReader text_reader, char delimiter)
		{
			_logger = logger;

			_fieldBuffer = new StringBuilder();
			_fields = new List<string>();

			_textReader = text_reader;
			// A single char never needs look-ahead, so the reader is used as given.
			_delimiterMatcher = new SingleDelimiterMatcher(delimiter);
		}

		/// <summary>
		/// Initializes the CSV parser with a single delimiter character
		/// </summary>
		/// <param name="text_reader">CSV file text reader</param>
		/// <param name="delimiter">The character used to separate column header names or values in the CSV file</param>
		public CsvParser(TextReader text_reader, char delimiter)
			: this(NullLogger.Instance, text_reader, delimiter)
		{ }

		/// <summary>
		/// Initializes the CSV parser with a delimiter of any length
		/// </summary>
		/// <param name="logger">Logger to use while parsing</param>
		/// <param name="text_reader">CSV file text reader</param>
		/// <param name="delimiter">The text used to separate column header names or values in the CSV file</param>
		public CsvParser(ILogger logger, TextReader text_reader, string delimiter)
		{
			_logger = logger;

			_fieldBuffer = new StringBuilder();
			_fields = new List<string>();

			// Delimiters longer than two characters need to read ahead
			if(delimiter.Length > 2)
				_textReader = new ReadAheadTextReader(text_reader);
			else
				_textReader = text_reader;

			_delimiterMatcher = CreateDelimiterMatcher(delimiter, _textReader);
		}

		/// <summary>
		/// Initializes the CSV parser with a delimiter of any length
		/// </summary>
		/// <param name="text_reader">CSV file text reader</param>
		/// <param name="delimiter">The text used to separate column header names or values in the CSV file</param>
		public CsvParser(TextReader text_reader, string delimiter)
			: this(NullLogger.Instance, text_reader, delimiter)
		{ }

		/// <summary>
		/// Creates the matcher suited to the length of the <paramref name="delimiter"/>
		/// </summary>
		/// <param name="delimiter">The text used to separate columns</param>
		/// <param name="text_reader">CSV file text reader</param>
		/// <returns>A matcher for the delimiter</returns>
		private static IDelimiterMatcher CreateDelimiterMatcher(string delimiter, TextReader text_reader)
		{
			switch(delimiter.Length)
			{
				case 0:
					// An empty delimiter never matches, so each line becomes a single field.
					return new NullDelimiterMatcher();
				case 1:
					return new SingleDelimiterMatcher(delimiter[0]);
				case 2:
					return new TwoCharDelimiterMatcher(delimiter, text_reader);
				default:
					// This branch relies on the constructor having wrapped the reader; passing a
					// plain reader here throws.
					var read_ahead_reader = text_reader as ReadAheadTextReader
						?? throw new ArgumentException("ReadAheadTextReader text reader is required");
					return new MultiCharDelimiterMatcher(delimiter, read_ahead_reader);
			}
		}

		/// <summary>
		/// Parses records from each line
		/// </summary>
		/// <returns>An Enumerable sequence of column names and values in each record (i.e <c>string[] = {"ID", "250", "Income", "205.44", "Tax", "61.32" }</c>)</returns>
		/// <remarks>This Method uses deferred execution as a result it's OK to pass a reference to it to a <see cref="IEnumerable{T}"/> collection and use it later</remarks>
		public IEnumerable<string[]> ParseLines()
		{
			// The first char is read here and handed to ParseLine, so every line is entered with
			// its first char already consumed. An empty reader yields no lines.
			int letter_code = _textReader.Read();

			while(letter_code >= 0)
			{
				// The shared _fields list is copied by ToArray, so each yielded array stays valid
				// after the next line is parsed.
				yield return ParseLine(letter_code);

				// Read the next letter
				letter_code = _textReader.Read();
			}
		}

		/// <summary>
		/// parses the current record into a of fields
		/// </summary>
		/// <param name="letter_code">The code for the current letter being processed</param>
		/// <remarks>This method contains the parsing logic for each column in a record.</remarks>
		/// <returns>All fields found on the current line</returns>
		private string[] ParseLine(int letter_code)
		{
			_fields.Clear();
			_fieldBuffer.Clear();

			// Flag is an indicator to show if we are currently reading a quote
			bool escaped_text = false;

			// Read the record
			while(letter_code >= 0)
			{
				//keep double-quote-characters in the field
				if(letter_code == QuoteCode)
				{
					// Quote chars are kept in the field; stripping them is left to the caller.
					// Toggling means a doubled quote "" inside quoted text flips out and back in,
					// so the text after it stays quoted.
					_fieldBuffer.Append((char)letter_code);

					// This shows we are about to start/end an escaped section of text
					escaped_text ^= true;
				}
				//do not process any letters inside quoted fields
				else if(escaped_text)
				{
					// hit a new line inside of a field (this is not the end of the record)
					if(MatchesAnyLineEnding(letter_code))
					{
						// just append new line sequence to the field buffer
						_fieldBuffer.AppendLine();
					}
					else
					{
						_fieldBuffer.Append((char)letter_code);
					}
				}
				// we have hit another column
				else if(_delimiterMatcher.IsMatch(letter_code))
				{
					// Add field
					AppendField();
				}
				// this is where it gets tricky the end of the record has been reached
				else if(MatchesAnyLineEnding(letter_code))
				{
					//add the last field
					break;
				}
				//any other character
				else
				{
					_fieldBuffer.Append((char)letter_code);
				}

				// Read the next letter
				letter_code = _textReader.Read();
			}// while the letter is not a delimiter

			// Add the remaining characters to the field
			if(_fieldBuffer.Length > 0 || _fields.Any())
				AppendField();

			return _fields.ToArray();
		}

		/// <summary>
		/// Looks only at the passed letter and if the next letter if it's a valid line return sequence.
		/// So <c>\n</c>, <c>\r</c>, <c>\r\n</c> and <c>\n\r</c>. Will also remove the next letter from the text reader if it is a valid line return sequence.
		/// </summary>
		/// <param name="letter_code"></param>
		/// <returns><c>true</c> if the <paramref name="letter_code"/> matches any line return sequence</returns>
		private bool MatchesAnyLineEnding(int letter_code)
		{
			// hit a new line character
			if(IsLineEndingCode(letter_code))
			{
				// Swallows the second char of \r\n or \n\r so the pair counts as one ending, but
				// not of \n\n or \r\r, which stay two endings and make an empty line.
				ReadOnlyLineEndingPair(letter_code);
				return true;
			}

			return false;
		}

		/// <summary>
		/// Reads the next letter as a line break i.e. <c>\n</c> if <paramref name="letter_code"/> is a <c>\r</c> and the next
		/// code is a <c>\n</c>
		/// </summary>
		/// <param name="letter_code"></param>
		private void ReadOnlyLineEndingPair(int letter_code)
		{
			var next_letter_code = _textReader.Peek();

			if(IsLineEndingCode(next_letter_code)
				&& letter_code != next_letter_code)    //do not read the next letter if it's the same
			{
				_textReader.Read();
			}
		}

		private bool IsLineEndingCode(int letter_code)
		{
			return letter_code == NewLineCode || letter_code == CrCode;
		}

		/// <summary>
		/// Creates a new field based on the contents of <see cref="_fieldBuffer"/>
		/// This should be called if a delimiter or end of line is reached
		/// </summary>
		private void AppendField()
		{
			_fields.Add(_fieldBuffer.ToString());
			_fieldBuffer.Clear();
		}
	}
}

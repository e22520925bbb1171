using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;

namespace PriraTor.Connectors.Shared.Core.Csv
{
	/// <summary>
	/// This class will read a CSV file and then cache it so it can be used later on
	/// or multiple times for different values. It doesn't enforce that CSV file is a set size,
	/// does enforce row order and the separate row format is the same for every line.
	/// This reader assumes there is s separate row with the names of each column.
	/// </summary>
	class CsvReader
	{
		/// <summary>
		/// A quote doubled inside a field stands for one literal quote.
		/// </summary>
		private static readonly string _quote = "\"";
		private static readonly string _escapedQuote = _quote + _quote;
		
		private readonly ILogger _logger;
		private CsvLineData[] _csvLines;

		public string FilePath { get; private set; } = string.Empty;

		/// <summary>
		/// Initializes a <see cref="CsvReader"/>
		/// </summary>
		/// <param name="logger"></param>
		public CsvReader(ILogger logger)
		{
			_logger = logger;

			IgnoreBlankLines = true;
			RemoveQuotes = true;
			FileDelimiter = ",";
		}

		/// <summary>
		/// Specifies the delimiter used to separate columns
		/// </summary>
		public string FileDelimiter { get; set; }

		/// <summary>
		/// Specifies if blank lines in the CSV file should be ignored
		/// </summary>
		public bool IgnoreBlankLines { get; set; }

		/// <summary>
		/// Specifies if double quotes should be removed from each piece of text in the CSV file
		/// </summary>
		public bool RemoveQuotes { get; set; }

		/// <summary>
		/// Specifies the first row contains the column names
		/// </summary>
		public bool HasHeaderRow { get; set; }

		/// <summary>
		/// Gets a <see cref="ICsvLineData"/> representation of the line at the specified <paramref name="index"/>
		/// </summary>
		/// <param name="index">Index of the line</param>
		/// <returns>returns a <see cref="ICsvLineData"/> representation of the line</returns>
		/// <exception cref="NullReferenceException"><see cref="_csvLines"/> is <see langword="null"/></exception>
		public ICsvLineData this[int index]
		{
			get
			{
				// Any index outside the loaded lines, or no file opened yet, raises the same
				// exception.
				var csvLine = _csvLines?.ElementAtOrDefault(index);

				if(csvLine == null)
					throw new NullReferenceException($"{nameof(_csvLines)} is null");

				return csvLine;
			}
		}

		/// <summary>
		/// Opens and parses a CSV file that uses the system's default file encoding
		/// </summary>
		/// <param name="file_path">The full file path of the CSV file (i.e <c>C:\temp\population.csv</c>)</param>
		public void OpenFile(string file_path)
		{
			OpenFile(file_path, Encoding.Default);
		}

		/// <summary>
		/// Opens and parses a CSV file
		/// </summary>
		/// <param name="file_path">The full file path of the CSV file (i.e <c>C:\temp\population.csv</c>)</param>
		/// <param name="encoding">Encoding in the CSV file</param>
		public void OpenFile(string file_path, Encoding encoding)
		{
			FilePath = file_path;

			_logger.LogInformation("Reading lines from file: {0}", file_path);

			// true lets a byte-order mark override the given encoding.
			using(var stream_reader = new StreamReader(file_path, encoding ?? Encoding.Default, true))
			{
				var parser = new CsvParser(stream_reader, FileDelimiter);

				// A line counts as blank only when it has at most one field and that field is
				// whitespace, so "," (two empty fields) is kept.
				var parsed_lines = (IgnoreBlankLines ? parser.ParseLines().Where(l => l.Length > 1 || !string.IsNullOrWhiteSpace(l.FirstOrDefault())) : parser.ParseLines()).ToArray();

				if(RemoveQuotes)
				{
					// Stripping runs before the header is taken, so column names lose their quotes
					// too.
					parsed_lines = parsed_lines.Select(StripSurroundingColumnStringsQuotes).ToArray();
				}

				// Without a header, names are empty, so lines can only be read by index. With a
				// header and no lines, First throws.
				var column_names = HasHeaderRow ? parsed_lines.First() : Array.Empty<string>();

				_csvLines = parsed_lines.Skip(HasHeaderRow ? 1 : 0).Select(l => new CsvLineData(column_names, l)).ToArray();
			}
		}

		private static string[] StripSurroundingColumnStringsQuotes(string[] line)
		{
			return line.Select(StripSurroundingQuotes).ToArray();
		}

		private static string StripSurroundingQuotes(string text)
		{
			if(string.IsNullOrEmpty(text))
			{
				return text;
			}

			// Needs at least two chars so a lone quote is not treated as both ends. Example:
			// "a""b" becomes a"b.
			if(text.Length >= _escapedQuote.Length && text.StartsWith(_quote) && text.EndsWith(_quote))
			{
				text = text.Substring(_quote.Length, text.Length - _escapedQuote.Length);
				return text.Replace(_escapedQuote, _quote);
			}

			return text;
		}

		/// <summary>
 		/// Gets the number of CSV lines
		/// </summary>
		public int LineCount => _csvLines?.Length ?? 0;

		/// <summary>
		/// Gets the lines currently loaded in the CSV reader
		/// </summary>
		public IEnumerable<ICsvLineData> Lines => _csvLines;

		/// <summary>
		/// Static constructor for constructing a new <see cref="CsvReader"/> that reads a given input file
		/// </summary>
		/// <param name="file_path">CSV input file path</param>
		/// <param name="has_header_row">Flag to set if the CSV file first row is a header indicating the name of the columns</param>
		/// <param name="ignore_blank_lines">Ignore any blank lines (i.e new lines with no text or data)</param>
		/// <param name="remove_quotes">remove double quotation marks (i.e <c>""</c>) from any text</param>
		/// <param name="logger">logger to record activity</param>
		/// <returns>An initialized instance of <see cref="CsvReader"/></returns>
		public static CsvReader Open(string file_path, bool has_header_row, bool ignore_blank_lines, bool remove_quotes, ILogger logger)
		{
			var csv_reader = new CsvReader(logger)
			{
				HasHeaderRow = has_header_row,
				IgnoreBlankLines = ignore_blank_lines,
				RemoveQuotes = remove_quotes
			};

			// Uses the default delimiter "," and the system default encoding.
			csv_reader.OpenFile(file_path);

			return csv_reader;
		}
	}
}

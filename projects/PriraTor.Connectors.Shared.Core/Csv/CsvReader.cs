using System.Collections.Generic;
using System.Text;

namespace PriraTor.Connectors.Shared.Core.Csv
{
	using Microsoft.Extensions.Logging;
	using System;
	using System.IO;
	using System.Linq;

	/// <summary>
	/// A class narrowly focused on opening csv files for processing by our applications
	/// It has methods to open files and then loop through values on each line on the file
	/// </summary>
	internal class CsvReader
	{
		/// <summary>
		/// The logger.
		/// </summary>
		private readonly ILogger _logger;

		/// <summary>
		/// The csv lines.
		/// </summary>
		private CsvLineData[]? _csvLines;

		/// <summary>
		/// Gets the full filename of the file.
		/// </summary>
		/// <value>
		/// The full filename of the file.
		/// </value>
		public string FilePath { get; private set; } = string.Empty;

		/// <summary>
		/// Initializes a new instance of the <see cref="CsvReader" /> class.
		/// </summary>
		/// <param name="logger">The logger.</param>
		public CsvReader(ILogger logger)
		{
			_logger = logger;
			IgnoreBlankLines = true;
			RemoveQuotes = true;
			FileDelimiter = ",";
		}

		/// <summary>
		/// Gets or sets the file delimiter.
		/// </summary>
		/// <value>
		/// The file delimiter.
		/// </value>
		public string FileDelimiter { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [ignore blank lines].
		/// </summary>
		/// <value>
		/// true if [ignore blank lines]; otherwise, false.
		/// </value>
		public bool IgnoreBlankLines { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether to remove quotes surrounding fields.
		/// </summary>
		/// <value>
		///  <c>true</c> if [remove quotes]; otherwise, <c>false</c>.
		/// </value>
		public bool RemoveQuotes { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [contains header row].
		/// </summary>
		public bool HasHeaderRow { get; set; }

		/// <summary>
		/// Gets the <see cref="ICsvLineData" /> at the specified index.
		/// </summary>
		/// <value>
		/// The <see cref="ICsvLineData" />.
		/// </value>
		/// <param name="index">The index.</param>
		/// <exception cref="System.NullReferenceException">_csvLines is null</exception>
		public ICsvLineData this[int index]
		{
			get
			{
				CsvLineData[]? lines = _csvLines;
				var line = lines?.ElementAtOrDefault(index);
				// An index past the end also lands here, so this message covers out-of-range as
				// well as an unopened file.
				if (line is null)
					throw new NullReferenceException("_csvLines is null");
				return line;
			}
		}

		/// <summary>
		/// Opens the file.
		/// </summary>
		/// <param name="file_path">The file path.</param>
		public void OpenFile(string file_path)
		{
			OpenFile(file_path, Encoding.Default);
		}

		/// <summary>
		/// Opens the file.
		/// </summary>
		/// <param name="file_path">The file path.</param>
		/// <param name="encoding">The encoding.</param>
		public void OpenFile(string file_path, Encoding encoding)
		{
			this.FilePath = file_path;
			_logger.LogInformation("Reading lines from file: {0}", file_path);

			// The final true lets a byte order mark override the given encoding.
			using var fileStream = new StreamReader(file_path, encoding ?? Encoding.Default, true);

			var parser = new CsvParser(fileStream, FileDelimiter);

			// A blank line parses as zero fields and a whitespace-only line as one, so both are
			// dropped; a line of only delimiters is kept.
			var lines = IgnoreBlankLines
				? parser.ParseLines().Where(l => l.Length > 1 || !string.IsNullOrWhiteSpace(l.FirstOrDefault())).ToArray()
				: parser.ParseLines().ToArray();

			if (RemoveQuotes)
			{
				lines = lines.Select(StripSurroundingColumnStringsQuotes).ToArray();
			}

			// With a header, the first parsed line is treated as names and must exist, or First
			// throws.
			var columnNames = HasHeaderRow ? lines.First() : [];
			var firstLineForValues = HasHeaderRow ? 1 : 0;

			var values = lines
				.Skip(firstLineForValues)
				.Select(l => new CsvLineData(columnNames, l))
				.ToArray();

			_csvLines = values;
		}

		/// <summary>
		/// Strip ouuter quotes from a text field if it has them on both ends
		/// </summary>
		/// <param name="line">The line.</param>
		/// <returns></returns>
		private static string[] StripSurroundingColumnStringsQuotes(string[] line)
		{
			return line.Select(StripSurroundingQuotes).ToArray();
		}

		/// <summary>
		/// The _quote
		/// </summary>
		private static readonly string _quote = "\"";

		/// <summary>
		/// The _escaped quote
		/// </summary>
		private static readonly string _escapedQuote = _quote + _quote;

		/// <summary>
		/// Strip ouuter quotes from a text field if it has them on both ends
		/// </summary>
		/// <param name="text">The text.</param>
		/// <returns></returns>
		private static string StripSurroundingQuotes(string text)
		{
			// A field needs a quote at both ends; a lone quote character is length 1 and is left
			// as is.
			if (!string.IsNullOrEmpty(text) &&
				text.Length >= _escapedQuote.Length &&
				text.StartsWith(_quote) &&
				text.EndsWith(_quote))
			{
				// For "\"a\"\"b\"", the inner text a""b becomes a"b.
				text = text.Substring(_quote.Length, text.Length - _escapedQuote.Length);
				return text.Replace(_escapedQuote, _quote);
			}
			return text;
		}


		public int LineCount => _csvLines?.Length ?? 0;

		public IEnumerable<ICsvLineData> Lines => _csvLines;

		/// <summary>
		/// Opens the csv file at the specified path.
		/// </summary>
		/// <param name="file_path">The file_path.</param>
		/// <param name="has_header_row">if set to <c>true</c> [has_header_row].</param>
		/// <param name="ignore_blank_lines">If set to <c>true</c>[ignore_blank_lines].</param>
		/// <param name="remove_quotes">if set to <c>true</c> [quotes].</param>
		/// <param name="logger">The logger.</param>
		/// <returns></returns>
		public static CsvReader Open(string file_path, bool has_header_row, bool ignore_blank_lines, bool remove_quotes, ILogger logger)
		{
			var reader = new CsvReader(logger)
			{
				HasHeaderRow = has_header_row,
				IgnoreBlankLines = ignore_blank_lines,
				RemoveQuotes = remove_quotes
			};

			reader.OpenFile(file_path);
			return reader;
		}
	}
}

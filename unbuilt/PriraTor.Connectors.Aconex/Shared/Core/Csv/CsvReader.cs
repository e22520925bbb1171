/*
 * Reads a whole delimited file into memory at once. CsvParser splits it into rows; blank rows and
 * surrounding quotes can then be removed, and the first row can become the column names shared by
 * every CsvLineData. Set the properties before OpenFile, because they only take effect while the
 * file is read; the static Open helper does both in that order. Calling OpenFile again replaces
 * all lines read before.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;

namespace PriraTor.Connectors.Shared.Core.Csv
{
    internal class CsvReader
    {
        private static readonly string _quote = "\"";
        private static readonly string _escapedQuote = _quote + _quote;

        private readonly ILogger _logger;

        /// <summary>
        /// Null until a file is opened.
        /// </summary>
        private CsvLineData[] _csvLines;

        public string FilePath { get; private set; } = string.Empty;

        public CsvReader(ILogger logger)
        {
            _logger = logger;
            IgnoreBlankLines = true;
            RemoveQuotes = true;
            FileDelimiter = ",";
        }

        public string FileDelimiter { get; set; }
        public bool IgnoreBlankLines { get; set; }
        public bool RemoveQuotes { get; set; }
        public bool HasHeaderRow { get; set; }

        /// <summary>
        /// An index past the end, or a read before any file is opened, throws
        /// NullReferenceException.
        /// </summary>
        public ICsvLineData this[int index] =>
            _csvLines?.ElementAtOrDefault(index) ?? throw new NullReferenceException($"{nameof(_csvLines)} is null");

        public void OpenFile(string filePath) => OpenFile(filePath, System.Text.Encoding.Default);

        public void OpenFile(string filePath, System.Text.Encoding encoding)
        {
            FilePath = filePath;

            _logger.LogInformation("Reading lines from file: {0}", filePath);

            // The last argument lets a byte order mark in the file override the given encoding.
            using (var reader = new StreamReader(filePath, encoding ?? System.Text.Encoding.Default, true))
            {
                var csvParser = new CsvParser(reader, FileDelimiter);

                // A row is kept if it has more than one field or its one field is not whitespace.
                // So a line holding only a comma (two empty fields) survives, while an empty line
                // is dropped.
                var lines = IgnoreBlankLines
                    ? csvParser.ParseLines()
                        .Where(l => l.Length > 1 || !string.IsNullOrWhiteSpace(l.FirstOrDefault())).ToArray()
                    : csvParser.ParseLines().ToArray();

                // Quotes are stripped before the header row is taken, so the column names are
                // unquoted too.
                if (RemoveQuotes)
                {
                    lines = lines.Select(StripSurroundingColumnStringsQuotes).ToArray();
                }
                
                // With a header row and no rows left after filtering, First throws
                // InvalidOperationException. Without a header, the names are empty, so lookups by
                // name give null.
                var columnNames = HasHeaderRow ? lines.First() : Array.Empty<string>();

                _csvLines = lines
                    .Skip(HasHeaderRow ? 1 : 0) // Skip header row
                    .Select(l => new CsvLineData(columnNames, l))
                    .ToArray();
            }
        }

        /// <summary>
        /// Remove leading and trailing quote characters from all elements in array.
        /// </summary>
        /// <param name="line">Array string values to be parsed.</param>
        /// <returns>Array of string values with outer quote chars removed.</returns>
        private static string[] StripSurroundingColumnStringsQuotes(string[] line) =>
            line.Select(StripSurroundingQuotes).ToArray();

        /// <summary>
        /// Remove leading and/or trailing quote characters from specified string value.
        /// </summary>
        /// <param name="text">The string containing values that may be enclosed in quotes.</param>
        /// <returns>The string with leading/trailing quote chars removed.</returns>
        private static string StripSurroundingQuotes(string text)
        {
            // Only a value that both starts and ends with a quote is changed. For example, "a""b"
            // (six characters) loses its outer pair to give a""b, then doubled quotes collapse to
            // give a"b. A lone quote is too short and stays as it is.
            if (!string.IsNullOrEmpty(text) &&
                text.Length >= _escapedQuote.Length &&
                text.StartsWith(_quote) &&
                text.EndsWith(_quote))
            {
                text = text.Substring(_quote.Length, text.Length - _escapedQuote.Length);
                return text.Replace(_escapedQuote, _quote);
            }
            return text;
        }

        public int LineCount => _csvLines?.Length ?? 0;

        /// <summary>
        /// Null before a file is opened, unlike LineCount, which gives 0.
        /// </summary>
        public IEnumerable<ICsvLineData> Lines => _csvLines;

        public static CsvReader Open(string filePath, bool hasHeaderRow, bool ignoreBlankLines, bool removeQuotes, ILogger logger)
        {
            var reader = new CsvReader(logger)
            {
                HasHeaderRow = hasHeaderRow, 
                IgnoreBlankLines = ignoreBlankLines,
                RemoveQuotes = removeQuotes
            };
            // Uses the default comma delimiter and the default encoding.
            reader.OpenFile(filePath);
            return reader;
        }
    }
}

/*
 * Reads a whole CSV file into memory through CsvParser, then filters blank lines, strips
 * surrounding quotes and splits off a header row as configured. Properties must be set before
 * OpenFile, since each open parses with the settings then in force and replaces all earlier lines.
 * Lines are reached through the indexer or Lines, and all share the same header names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.Shared.Core.Csv
{
    internal class CsvReader
    {
        private static readonly string _quote = "\"";
        private static readonly string _escapedQuote = string.Concat(_quote, _quote);

        private readonly ILogger _logger;

        private CsvLineData[] _csvLines;

        public string FileDelimiter { get; set; }
        public bool IgnoreBlankLines { get; set; }
        public bool RemoveQuotes { get; set; }
        public bool HasHeaderRow { get; set; }
        /// <summary>
        /// An index outside the lines throws this NullReferenceException too, not only a reader
        /// that was never opened.
        /// </summary>
        public ICsvLineData this[int index] => _csvLines?.ElementAtOrDefault(index) ?? throw new NullReferenceException("_csvLines is null");

        public string FilePath { get; private set; } = string.Empty;

        public CsvReader(ILogger logger)
        {
            _logger = logger;
            IgnoreBlankLines = true;
            RemoveQuotes = true;
            FileDelimiter = ",";
        }


        public void OpenFile(string file_path)
        {
            OpenFile(file_path, Encoding.Default);
        }

        public void OpenFile(string file_path, Encoding encoding)
        {
            FilePath = file_path;
            _logger.LogInformation("Reading lines from file: {0}", file_path);

            // The true flag lets a byte order mark override the given encoding; a null encoding
            // falls back to Encoding.Default.
            using (StreamReader stream_reader = new StreamReader(file_path, encoding ?? Encoding.Default, true))
            {
                var parser = new CsvParser(stream_reader, FileDelimiter);

                // A blank line has no fields or a single whitespace field; this runs before quote
                // stripping, so a line holding only "" is kept.
                var lines = IgnoreBlankLines 
                    ? parser.ParseLines().Where(l => l.Length > 1 || !string.IsNullOrWhiteSpace(l.FirstOrDefault())).ToArray()
                    : parser.ParseLines().ToArray();


                if (RemoveQuotes)
                {
                    lines = lines.Select(StripSurroundingColumnStringsQuotes).ToArray();
                }

                // With a header row the file needs at least one line, since First throws
                // otherwise.
                string[] column_names = HasHeaderRow ? lines.First() : Array.Empty<string>();
                _csvLines = lines.Skip(HasHeaderRow ? 1 : 0).Select(l => new CsvLineData(column_names, l)).ToArray();
            }
        }

        private static string[] StripSurroundingColumnStringsQuotes(string[] line)
        {
            return line.Select(StripSurroundingQuotes).ToArray();
        }

        private static string StripSurroundingQuotes(string text)
        {
            // Example: "a,""b""" has 9 characters; Substring(1, 7) gives a,""b"" and Replace turns
            // it into a,"b". A lone quote is shorter than two characters and stays as is.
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

        public IEnumerable<ICsvLineData> Lines => _csvLines;

        public static CsvReader Open(string file_path, bool has_header_row, bool ignore_blank_lines, bool remove_quotes, ILogger logger)
        {
            var reader = new CsvReader(logger) { HasHeaderRow = has_header_row, IgnoreBlankLines = ignore_blank_lines, RemoveQuotes = remove_quotes };
            reader.OpenFile(file_path);
            return reader;
        }
    }
}

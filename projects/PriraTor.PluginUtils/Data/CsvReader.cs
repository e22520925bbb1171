using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using PriraTor.PluginUtils.Common;

namespace PriraTor.PluginUtils.Data
{
    /// <summary>
    /// The lines of a comma separated file; with a header row, line 0 is the header and its names find the
    /// columns of every line.
    /// </summary>
    public class CsvReader
    {
        private readonly CsvLine[] _lines;

        private CsvReader(CsvLine[] lines)
        {
            _lines = lines;
        }

        public int LineCount => _lines.Length;

        public CsvLine this[int index] => _lines[index];

        public static CsvReader Open(string file_path, bool has_header_row, bool ignore_blank_lines, bool remove_quotes, PluginLogger logger)
        {
            logger?.LogInfoDetail("Reading CSV file '{0}'", file_path);
            var rows = File.ReadAllLines(file_path)
                .Where(line => !ignore_blank_lines || line.Trim().Length > 0)
                .Select(line => Split(line, remove_quotes))
                .ToArray();
            var header = has_header_row && rows.Length > 0 ? rows[0] : new string[0];
            return new CsvReader(rows.Select(values => new CsvLine(header, values)).ToArray());
        }

        /// <summary>
        /// Splits at commas outside quotes; a doubled quote inside quotes is one quote. remove_quotes drops the
        /// enclosing quotes.
        /// </summary>
        private static string[] Split(string line, bool remove_quotes)
        {
            var values = new List<string>();
            var value = new StringBuilder();
            var quoted = false;
            for (var i = 0; i < line.Length; i++)
            {
                var c = line[i];
                if (c == '"')
                {
                    if (quoted && i + 1 < line.Length && line[i + 1] == '"')
                    {
                        value.Append(remove_quotes ? "\"" : "\"\"");
                        i++;
                        continue;
                    }
                    quoted = !quoted;
                    if (!remove_quotes) value.Append(c);
                }
                else if (c == ',' && !quoted)
                {
                    values.Add(value.ToString());
                    value.Clear();
                }
                else
                {
                    value.Append(c);
                }
            }
            values.Add(value.ToString());
            return values.ToArray();
        }
    }
}

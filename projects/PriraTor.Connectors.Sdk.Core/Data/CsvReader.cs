using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.Sdk.Data;

/// <summary>A comma separated file read into lines of values (quoted values may hold commas, quotes and line breaks).</summary>
public class CsvReader
{
    readonly List<string[]> _lines;

    readonly string[] _header;

    readonly bool _forceLinesShorterThanHeaderAsNull;

    CsvReader(List<string[]> lines, bool header_row, bool force_lines_shorter_than_header_as_null)
    {
        _lines = lines;
        // With headerRow set but no lines at all, the header is null, and CsvLineData then treats
        // column names as zero-based column numbers.
        _header = header_row && lines.Count > 0 ? lines[0] : null;
        _forceLinesShorterThanHeaderAsNull = force_lines_shorter_than_header_as_null;
    }

    /// <summary>The number of lines, the header row included.</summary>
    public int LineCount => _lines.Count;

    /// <summary>
    /// A new CsvLineData is built on every access. line must lie in 0..LineCount-1, or the list
    /// throws ArgumentOutOfRangeException.
    /// </summary>
    public CsvLineData this[int line] => new CsvLineData(_header, _lines[line], _forceLinesShorterThanHeaderAsNull);

    /// <summary>
    /// Reads the file. headerRow: line 0 names the columns. forceLinesShorterThanHeaderAsNull: a column a line
    /// lacks reads as null (else ""). trailingEmptyColumnAtEndOfEveryLine: every line ends with a delimiter,
    /// whose empty last value is dropped. Blank lines are skipped.
    /// </summary>
    public static CsvReader Open(string path, bool headerRow, bool forceLinesShorterThanHeaderAsNull, bool trailingEmptyColumnAtEndOfEveryLine, IContextBase logger)
    {
        logger.LogDebugMessage(LogLevel.Debug, "Reading CSV file '{0}'", path);
        // Only an empty last value is dropped: "a,b," parses to ["a","b",""] and becomes
        // ["a","b"]. A quoted empty value ("") counts as empty too, while "a,b" is left as it is.
        var lines = Parse(File.ReadAllText(path))
            .Select(values => trailingEmptyColumnAtEndOfEveryLine && values.Length > 0 && values[values.Length - 1].Length == 0 ? values.Take(values.Length - 1).ToArray() : values)
            .ToList();
        logger.LogDebugMessage(LogLevel.Debug, "Read {0} CSV lines", lines.Count);
        return new CsvReader(lines, headerRow, forceLinesShorterThanHeaderAsNull);
    }

    /// <summary>
    /// quoted tracks whether the scan is inside double quotes. Inside quotes, commas and line
    /// breaks are kept as text.
    /// </summary>
    static IEnumerable<string[]> Parse(string text)
    {
        var values = new List<string>();
        var value = new StringBuilder();
        var quoted = false;
        for (var i = 0; i < text.Length; i++)
        {
            var c = text[i];
            if (quoted)
            {
                // A doubled quote inside quotes stands for one quote, so "a""b" yields a"b. The
                // i++ skips the second quote.
                if (c == '"' && i + 1 < text.Length && text[i + 1] == '"')
                {
                    value.Append('"');
                    i++;
                }
                else if (c == '"')
                {
                    // A closing quote does not end the value. Characters after it are still
                    // appended, so "ab"c yields abc.
                    quoted = false;
                }
                else
                {
                    value.Append(c);
                }
            }
            else if (c == '"')
            {
                quoted = true;
            }
            else if (c == ',')
            {
                values.Add(value.ToString());
                value.Clear();
            }
            else if (c == '\r' || c == '\n')
            {
                // CR LF counts as one line break, so it does not produce an empty line between the
                // two characters.
                if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
                {
                    i++;
                }
                // A line with no comma and no characters is skipped as blank. A line of just ","
                // still yields two empty values.
                if (values.Count > 0 || value.Length > 0)
                {
                    values.Add(value.ToString());
                    yield return values.ToArray();
                }
                // values.ToArray copied the row, so clearing the buffers here leaves the yielded
                // array untouched.
                values.Clear();
                value.Clear();
            }
            else
            {
                value.Append(c);
            }
        }
        // Flushes a last line that has no line break after it. An unclosed quote runs to the end
        // of the text as a single value.
        if (values.Count > 0 || value.Length > 0)
        {
            values.Add(value.ToString());
            yield return values.ToArray();
        }
    }
}

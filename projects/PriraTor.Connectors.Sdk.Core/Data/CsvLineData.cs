using System;

namespace PriraTor.Connectors.Sdk.Data;

/// <summary>The values of one CSV line, read by header column name.</summary>
public class CsvLineData
{
    readonly string[] _header;

    readonly string[] _values;

    readonly bool _missingAsNull;

    internal CsvLineData(string[] header, string[] values, bool missing_as_null)
    {
        _header = header;
        _values = values;
        _missingAsNull = missing_as_null;
    }

    /// <summary>
    /// The value in the column of that header name (ignoring case; without a header row the name is a
    /// zero-based column number); null for an unknown column.
    /// </summary>
    public string GetColumnValue(string column_name)
    {
        var index = _header == null
            ? (int.TryParse(column_name, out var number) ? number : -1)
            : Array.FindIndex(_header, name => string.Equals(name.Trim(), column_name?.Trim(), StringComparison.CurrentCultureIgnoreCase));
        if (index < 0)
        {
            return null;
        }
        return index < _values.Length ? _values[index] : (_missingAsNull ? null : "");
    }
}

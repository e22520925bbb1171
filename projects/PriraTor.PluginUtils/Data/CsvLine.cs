using System;

namespace PriraTor.PluginUtils.Data
{
    /// <summary>
    /// One line of a CsvReader.
    /// </summary>
    public class CsvLine
    {
        private readonly string[] _columns;
        private readonly string[] _values;

        internal CsvLine(string[] columns, string[] values)
        {
            _columns = columns;
            _values = values;
        }

        /// <summary>
        /// The value under the header named column_name (any case); "" when there is no such column or the line
        /// is shorter.
        /// </summary>
        public string GetColumnValue(string column_name)
        {
            var index = Array.FindIndex(_columns, c => string.Equals(c.Trim(), column_name?.Trim(), StringComparison.OrdinalIgnoreCase));
            return index >= 0 && index < _values.Length ? _values[index] : "";
        }
    }
}

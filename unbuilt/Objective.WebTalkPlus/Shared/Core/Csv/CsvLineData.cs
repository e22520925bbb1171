/*
 * Gives access to one parsed CSV line by column index or header name. Names match exactly and
 * case-sensitively. An unknown name, a negative or out-of-range index, or null arrays all give
 * null instead of throwing.
 */
using System;
using System.Linq;

namespace PriraTor.Connectors.Shared.Core.Csv
{
    internal class CsvLineData : ICsvLineData
    {
        private readonly string[] _columnNames;
        private readonly string[] _columnValues;

        public CsvLineData(string[] columns, string[] values)
        {
            this._columnNames = columns;
            this._columnValues = values;
        }

        private int ColumnIndex(string column_name)
        {
            if (_columnNames == null)
                return -1;

            return Array.IndexOf(_columnNames, column_name);
        }

        public string ColumnValue(string column_name)
        {
            return ColumnValue(ColumnIndex(column_name));
        }

        public string ColumnValue(int column_index)
        {
            return _columnValues?.ElementAtOrDefault(column_index);
        }
    }
}

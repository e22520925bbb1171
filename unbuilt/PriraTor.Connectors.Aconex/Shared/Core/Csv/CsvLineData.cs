/*
 * Wraps one parsed row together with the shared column-name array, so values can be read by name
 * or by position. An unknown name, a null name array, or an index past the row's end all give null
 * instead of throwing.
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
            _columnNames = columns;
            _columnValues = values;
        }

        private int ColumnIndex(string columnName) =>
            _columnNames == null ? -1 : Array.IndexOf(_columnNames, columnName);

        public string ColumnValue(string columnName) => ColumnValue(ColumnIndex(columnName));
        public string ColumnValue(int columnIndex) => _columnValues?.ElementAtOrDefault(columnIndex);
    }
}

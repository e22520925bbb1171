/*
 * Looks up a CSV row's values by column name or position. A name is mapped to its index in the
 * header names.
 */
using System.Linq;

namespace PriraTor.Connectors.Shared.Core.Csv
{
	using System;
	/// <summary>
	/// Represents a single line in a CSV file
	/// </summary>
	class CsvLineData : ICsvLineData
	{
		private readonly string[] _columnNames;
		private readonly string[] _columnValues;

		public CsvLineData(string[] columns, string[] values)
		{
			_columnNames = columns;
			_columnValues = values;
		}

		private int ColumnIndex(string column_name)
		{
			if(_columnNames == null)
				return -1;
			else
				return Array.IndexOf(_columnNames, column_name);
		}

		public string ColumnValue(string column_name)
		{
			return ColumnValue(ColumnIndex(column_name));
		}

		public string ColumnValue(int column_index)
		{
			// Returns null for an unknown name (index -1), for an index past the row's end, or
			// when there are no values.
			return _columnValues?.ElementAtOrDefault(column_index);
		}
	}
}

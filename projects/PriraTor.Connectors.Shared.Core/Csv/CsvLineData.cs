namespace PriraTor.Connectors.Shared.Core.Csv
{
	using System.Linq;

	/// <summary>
	/// The CsvLineData class.
	/// </summary>
	/// <seealso cref="PriraTor.Connectors.Shared.Core.Csv.ICsvLineData" />
	internal class CsvLineData : ICsvLineData
	{
		/// <summary>
		/// The column names.
		/// </summary>
		private readonly string[] _columnNames;

		/// <summary>
		/// The column values.
		/// </summary>
		private readonly string[] _columnValues;

		/// <summary>
		/// Initializes a new instance of the <see cref="CsvLineData" /> class.
		/// </summary>
		/// <param name="columns">The columns.</param>
		/// <param name="values">The values.</param>
		public CsvLineData(string[] columns, string[] values)
		{
			// The arrays are kept by reference, so later changes to them show through this line.
			_columnNames = columns;
			_columnValues = values;
		}

		/// <summary>
		/// Columns the index.
		/// </summary>
		/// <param name="column_name">Name of the column.</param>
		/// <returns></returns>
		private int ColumnIndex(string column_name)
		{
			// A reader without a header row passes an empty array, so every name lookup gives -1.
			if (_columnNames == null)
				return -1;
			return System.Array.IndexOf(_columnNames, column_name);
		}

		/// <summary>
		/// Returns the value of the cell corresponding to a column name.
		/// Note that this is case sensitive
		/// </summary>
		/// <param name="column_name">Name of column in the header row (case sensitive)</param>
		/// <returns></returns>
		public string ColumnValue(string column_name)
		{
			return ColumnValue(ColumnIndex(column_name));
		}

		/// <summary>
		/// Returns the value of the cell corresponding to a column index.
		/// The first is column is 0
		/// </summary>
		/// <param name="column_index"> 0 based value</param>
		/// <returns></returns>
		public string ColumnValue(int column_index)
		{
			string[]? columns = _columnValues;
			// ElementAtOrDefault returns null for a negative or out-of-range index, so an unknown
			// column name or a short row gives null, not an exception.
			return columns?.ElementAtOrDefault(column_index);
		}
	}
}

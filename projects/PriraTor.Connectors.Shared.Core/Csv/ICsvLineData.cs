namespace PriraTor.Connectors.Shared.Core.Csv;

/// <summary>
/// Default interface for csv line data.
/// </summary>
internal interface ICsvLineData
{
    /// <summary>
    /// Get the data for the matching column name.
    /// </summary>
    string ColumnValue(string column_name);

    /// <summary>
    /// Get the data for the matching column index.
    /// </summary>
    string ColumnValue(int column_index);
}

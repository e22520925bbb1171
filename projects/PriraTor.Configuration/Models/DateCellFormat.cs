namespace PriraTor.Configuration.Models;

/// <summary>
/// A cell that holds a date value.
/// </summary>
public class DateCellFormat : ICellFormat
{
    public static DateCellFormat SharedInstance { get; } = new();

    public CellFormatTypes DataType => CellFormatTypes.Date;

    public string ValidationRegex => string.Empty;
}

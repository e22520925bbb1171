namespace PriraTor.Configuration.Models;

/// <summary>
/// A cell that holds a integer value.
/// </summary>
public class IntegerCellFormat : ICellFormat
{
    public static IntegerCellFormat SharedInstance { get; } = new();

    public CellFormatTypes DataType => CellFormatTypes.Integer;

    public string ValidationRegex => string.Empty;
}

namespace PriraTor.Configuration.Models;

/// <summary>
/// A cell that takes any text.
/// </summary>
public class AnyCellFormat : ICellFormat
{
    public static AnyCellFormat SharedInstance { get; } = new();

    public CellFormatTypes DataType => CellFormatTypes.Any;

    public string ValidationRegex => string.Empty;
}

namespace PriraTor.Configuration.Models;

/// <summary>
/// A cell that holds a decimal value.
/// </summary>
public class DecimalCellFormat : ICellFormat
{
    public static DecimalCellFormat SharedInstance { get; } = new();

    public CellFormatTypes DataType => CellFormatTypes.Decimal;

    public string ValidationRegex => string.Empty;
}

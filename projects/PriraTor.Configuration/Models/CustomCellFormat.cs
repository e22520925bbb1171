namespace PriraTor.Configuration.Models;

/// <summary>
/// A cell whose text must match a regular expression.
/// </summary>
public class CustomCellFormat : ICellFormat
{
    public CustomCellFormat(string validation_regex)
    {
        ValidationRegex = validation_regex ?? string.Empty;
    }

    public CellFormatTypes DataType => CellFormatTypes.Custom;

    public string ValidationRegex { get; }
}

namespace PriraTor.Configuration.Models;

/// <summary>
/// How the values of a grid column are formatted and checked.
/// </summary>
public interface ICellFormat
{
    CellFormatTypes DataType { get; }
    string ValidationRegex { get; }
}

namespace PriraTor.Configuration.Models;

/// <summary>
/// A cell that holds an amount of money with a fixed number of decimal places.
/// </summary>
public class CurrencyCellFormat : ICellFormat
{
    public CurrencyCellFormat(int decimal_places)
    {
        DecimalPlaces = decimal_places;
    }

    public CellFormatTypes DataType => CellFormatTypes.Currency;

    public string ValidationRegex => string.Empty;

    public int DecimalPlaces { get; }
}

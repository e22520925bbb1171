/*
 * Value each ICellFormat class reports as DataType; Any is 0.
 */
namespace PriraTor.Configuration.Models;

public enum CellFormatTypes
{
    Any,
    Currency,
    Custom,
    Date,
    Decimal,
    Integer
}

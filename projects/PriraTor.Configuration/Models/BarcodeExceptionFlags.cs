/*
 * Barcode exception set marked Flags, so values combine with bitwise OR.
 */
namespace PriraTor.Configuration.Models;

[Flags]
public enum BarcodeExceptionFlags
{
}

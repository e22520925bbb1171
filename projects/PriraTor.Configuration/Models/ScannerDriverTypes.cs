/*
 * Two scanner driver kinds; Default, listed first, is the zero value.
 */
namespace PriraTor.Configuration.Models;

public enum ScannerDriverTypes
{
    Default,
    IScan
}

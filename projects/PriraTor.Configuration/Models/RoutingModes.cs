/*
 * None is first, so an unset RoutingType is None.
 */
namespace PriraTor.Configuration.Models;

public enum RoutingModes
{
    None,
    Barcode,
    ExtractionRule,
    Kfi
}

/*
 * Five search kinds with implicit values 0 to 4; ContentSearch is the default.
 */
namespace PriraTor.Configuration.Models;

public enum DiscoverySearchTypes
{
    ContentSearch,
    InvoiceItemSearch,
    PositionSearch,
    SimpleSearch,
    TermSearch
}

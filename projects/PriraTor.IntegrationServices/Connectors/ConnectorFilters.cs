/*
 * Connector capability bits; SupportsAll is (1 << 5) - 1 = 31, which sets all five bits.
 */
namespace PriraTor.IntegrationServices.Connectors
{
    internal enum ConnectorFilters
    {
        SupportsNone = 0,
        SupportsBrowse = 1 << 0,
        SupportsDownload = 1 << 1,
        SupportsLookup = 1 << 2,
        SupportsSearch = 1 << 3,
        SupportsUpload = 1 << 4,
        SupportsAll = (1 << 5) - 1,
        SupportsAny = SupportsAll
    }
}

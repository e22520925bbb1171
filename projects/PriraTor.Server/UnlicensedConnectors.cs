using PriraTor.Connectors.Manifest.Client;
using PriraTor.Integrations.Connectors;
using PriraTor.Integrations.Connectors.Client;
using PriraTor.Integrations.Models;

namespace PriraTor.Server;

/// <summary>
/// What the route server gives the integration runtime for its client connectors: no licence of the product is
/// installed here, so every connector of the catalogue is refused; each gets an empty service collection.
/// </summary>
public class UnlicensedConnectors : IConnectorLicenseQuery, IConnectorServiceCollectionFactory
{
    public ConnectorLicenseInfo Query(IntegrationAssemblyInfo assembly_info, ClientConnectorInfo connector_info)
    {
        return new ConnectorLicenseInfo
        {
            LicensedForBulkImport = false,
            LicensedForOutput = false,
            LicensedForKfi = false,
            LicensedForUpload = false,
            LicensedForRouting = false,
            LicensedForDataSourceLookup = false,
            IsLicensed = false
        };
    }

    public ServiceCollection Create(string connector_id, ILogger logger) => new();
}

/*
 * Derives connector license information from its assembly details and client connector descriptor.
 */
using PriraTor.Connectors.Manifest.Client;
using PriraTor.Integrations.Models;

namespace PriraTor.Integrations.Connectors.Client;

public interface IConnectorLicenseQuery
{
    ConnectorLicenseInfo Query(IntegrationAssemblyInfo assembly_info, ClientConnectorInfo connector_info);
}

/*
 * Adds a filtered view over a connectors manager that yields only the connectors whose
 * MatchesFilter accepts the given filter, and the filter runs lazily as the result is enumerated.
 */
using PriraTor.Integrations.Connectors.Service;

namespace PriraTor.IntegrationServices.Connectors;

using System.Collections.Generic;
using System.Linq;

internal static class IConnectorsManagerExtensions
{
    public static IEnumerable<Connector> IntegrationsFiltered(this IConnectorsManager connectors, ConnectorFilters filter)
    {
        return connectors.Where(connector => connector.MatchesFilter(filter));
    }
}

/*
 * Extension methods on Connector: one builds a ServiceContext from the connector's id, its logger
 * and a caller-supplied service provider, and the other tests the connector's capabilities against
 * a flags filter.
 */
using PriraTor.Integrations.Connectors.Service;
using System;

namespace PriraTor.IntegrationServices.Connectors
{
    internal static class ConnectorExtensions
    {
        public static ServiceContext CreateContext(this Connector connector, IServiceProvider service_provider)
        {
            return new ServiceContext(connector.Id, connector.GetLogger(), service_provider);
        }

        /// <summary>
        /// Matches if any capability the connector supports is also set in the filter; a filter of
        /// SupportsSearch | SupportsUpload matches a connector that supports only upload.
        /// </summary>
        public static bool MatchesFilter(this Connector connector, ConnectorFilters filter)
        {
            if (connector.SupportsBrowse && (filter & ConnectorFilters.SupportsBrowse) == ConnectorFilters.SupportsBrowse)
                return true;
            if (connector.SupportsDownload && (filter & ConnectorFilters.SupportsDownload) == ConnectorFilters.SupportsDownload)
                return true;
            if (connector.SupportsLookup && (filter & ConnectorFilters.SupportsLookup) == ConnectorFilters.SupportsLookup)
                return true;
            if (connector.SupportsSearch && (filter & ConnectorFilters.SupportsSearch) == ConnectorFilters.SupportsSearch)
                return true;
            if (connector.SupportsUpload && (filter & ConnectorFilters.SupportsUpload) == ConnectorFilters.SupportsUpload)
                return true;

            // Reached when no capability the connector supports is set in the filter.
            return false;
        }
    }
}

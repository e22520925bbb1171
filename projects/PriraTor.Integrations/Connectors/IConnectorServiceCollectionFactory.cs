/*
 * Builds a ServiceCollection for the connector with the given ID, with a logger supplied
 * alongside.
 */
using PriraTor.Integrations.Connectors.Client.Grpc;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace PriraTor.Integrations.Connectors;

public interface IConnectorServiceCollectionFactory
{
    ServiceCollection Create(string connector_id, ILogger logger);
}

/*
 * Supplies a ConnectorLogger; IConnectorAdapter inherits this to expose its logger.
 */
using PriraTor.Connectors.Manifest;

namespace PriraTor.Integrations.Connectors;

public interface IConnectorLoggerProvider
{
    ConnectorLogger GetLogger();
}

/*
 * Hands providers an eDocs client for a context and settings; false makes callers return Error.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.AlraVia.eDocs;

namespace PriraTor.Connectors.AlraVia.eDocs.Legacy.Client
{
    public interface IClientConnector
    {
        bool GetOrCreateClient (IContext context, ISettings connection_settings, out IEdocsClient client);
    }
}

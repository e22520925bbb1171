using PriraTor.Connectors.AlraVia.eDocs;
using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.Connectors.AlraVia.eDocs.Legacy.Client
{
    /// <summary>
    /// Hands out an eDocs client configured from the given connection settings, reusing one where
    /// possible.
    /// </summary>
    public interface IClientConnector
    {
        /// <param name="context">
        /// The context to create a client for.
        /// </param>
        /// <param name="connection_settings">
        /// The client connection settings to confgure the repository connection with.
        /// </param>
        bool GetOrCreateClient(IContext context,
            ISettings connection_settings, out IEdocsClient client);
    }
}

using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.VelviNix.Ecm.Settings;

namespace PriraTor.Connectors.VelviNix.Ecm.Client
{
    /// <summary>
    /// Loads the ECM settings (document schema) file the connection settings name; null when there is none.
    /// </summary>
    public interface IDocumentSchemaLoader
    {
        EcmSettings LoadDocumentSchemaOrNull(ISettings connection_settings);
    }
}

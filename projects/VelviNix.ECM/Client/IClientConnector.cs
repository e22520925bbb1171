namespace PriraTor.Connectors.VelviNix.Ecm.Client
{
    /// <summary>
    /// What the actions need of their connector (DAS or CMIS): a signed-in client and the document schema.
    /// </summary>
    public interface IClientConnector : IEcmClientFactory, IDocumentSchemaLoader
    {
    }
}

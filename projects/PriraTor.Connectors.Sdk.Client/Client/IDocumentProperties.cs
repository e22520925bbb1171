namespace PriraTor.Connectors.Sdk.Client;

/// <summary>The named properties the host keeps for a document.</summary>
public interface IDocumentProperties
{
    bool Contains(string name);

    IDocumentProperty ItemByName(string name);
}

namespace PriraTor.Connectors.Sdk.Client;

/// <summary>What the host knows of the document being output or uploaded.</summary>
public interface IDocumentInfo
{
    IDocumentProperties DocumentProperties { get; }
}

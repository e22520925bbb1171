namespace PriraTor.Connectors.Sdk.Client;

/// <summary>One document property.</summary>
public interface IDocumentProperty
{
    object Value { get; }
}

namespace PriraTor.Connectors.Sdk.Client.Actions.Upload;

/// <summary>Whether a field's static list limits its values.</summary>
public enum ValueStaticListTypes
{
    Free,
}

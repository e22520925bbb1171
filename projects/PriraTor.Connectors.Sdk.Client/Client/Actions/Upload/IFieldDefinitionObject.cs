namespace PriraTor.Connectors.Sdk.Client.Actions.Upload;

/// <summary>The definition of an upload field or field set.</summary>
public interface IFieldDefinitionObject
{
    string Name { get; }
}

namespace PriraTor.Connectors.Sdk.Service.Actions.Upload;

/// <summary>Definition of an upload field or field set, named uniquely in its set.</summary>
public interface IFieldDefinitionObject
{
    string Name { get; }
}

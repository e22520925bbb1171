namespace PriraTor.Connectors.Sdk.Service.Actions.Upload;

/// <summary>Read-only view of an upload field or field set definition.</summary>
public interface IReadOnlyFieldDefinitionObject
{
    FieldDefinitionObjectTypes ObjectType { get; }

    string Name { get; }
}

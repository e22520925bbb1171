namespace PriraTor.Connectors.Sdk.Service.Actions.Upload;

/// <summary>Kind of an upload field definition.</summary>
public enum FieldDefinitionObjectTypes
{
    TargetField = 0,
    FieldSet = 1
}

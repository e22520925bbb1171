namespace PriraTor.Connectors.Sdk.Service.Actions.Upload;

/// <summary>Definition of one upload field.</summary>
public interface ITargetFieldDefinition : IFieldDefinitionObject
{
    /// <summary>True for a field the user added (not one the connector defined).</summary>
    bool IsUserCustom { get; }
}

namespace PriraTor.Connectors.Sdk.Service.Actions.Upload;

/// <summary>An item of an upload field set: a target field or a nested field set.</summary>
public interface IFieldObject
{
}

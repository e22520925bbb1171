namespace PriraTor.Connectors.Sdk.Client.Actions.Upload;

/// <summary>How a field's value is selected.</summary>
public enum ValueSelectTypes
{
    None,
}

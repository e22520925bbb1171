namespace PriraTor.Connectors.Sdk.Client.Actions.Upload;

/// <summary>A field or field set of an upload.</summary>
public interface IFieldObject
{
    string Name { get; }

    /// <summary>The field is hidden or disabled in the mapping and must not be uploaded.</summary>
    bool IsIgnored { get; }
}

namespace PriraTor.Connectors.Sdk.Service.Actions.Upload;

/// <summary>Read-only view of a field set definition; TemplateName is the template it was copied from.</summary>
public interface IReadOnlyFieldSetDefinition
{
    string Name { get; }

    string TemplateName { get; }
}

namespace PriraTor.Connectors.Sdk;

/// <summary>Id, display name and description of an action registered with IConnectorActions.RegisterType.</summary>
public sealed class ActionDescription
{
    public ActionDescription()
    {
    }

    public ActionDescription(string id, string displayName, string description = null)
    {
        Id = id;
        DisplayName = displayName;
        Description = description;
    }

    public string Id { get; }

    public string DisplayName { get; }

    public string Description { get; }
}

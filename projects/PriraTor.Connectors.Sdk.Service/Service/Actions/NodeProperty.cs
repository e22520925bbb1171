namespace PriraTor.Connectors.Sdk.Service.Actions;

/// <summary>A property column of browse or search nodes; Id is the key in the nodes' Properties.</summary>
public class NodeProperty
{
    public NodeProperty()
    {
    }

    public NodeProperty(string id, string display_name, NodePropertyTypes type = NodePropertyTypes.String)
    {
        Id = id;
        DisplayName = display_name;
        Type = type;
    }

    public string Id { get; set; }

    public string DisplayName { get; set; }

    public NodePropertyTypes Type { get; set; }
}

using System.Collections.Generic;

namespace PriraTor.Connectors.Sdk.Service.Actions.Browse;

/// <summary>A node of a browse tree, as a connector builds it.</summary>
public class BrowseNode : IBrowseNode
{
    public string Id { get; set; }

    public string Name { get; set; }

    public bool CanSelect { get; set; }

    public bool IsContainer { get; set; }

    public bool HasChildren { get; set; }

    public string ParentId { get; set; }

    public string ParentName { get; set; }

    public Dictionary<string, string> Properties { get; set; } = new Dictionary<string, string>();
}

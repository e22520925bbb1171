using System.Collections.Generic;

namespace PriraTor.Connectors.Sdk.Service.Actions.Browse;

/// <summary>A node of a browse tree.</summary>
public interface IBrowseNode
{
    string Id { get; }

    string Name { get; }

    bool CanSelect { get; }

    bool IsContainer { get; }

    bool HasChildren { get; }

    string ParentId { get; }

    string ParentName { get; }

    /// <summary>Values keyed by NodeProperty.Id.</summary>
    Dictionary<string, string> Properties { get; }
}

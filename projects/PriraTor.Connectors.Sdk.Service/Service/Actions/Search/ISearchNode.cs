/*
 * Read-only shape of one search hit: its id, its name, its place in the tree through parent id and
 * name, and property values keyed by column id.
 */
using System.Collections.Generic;

namespace PriraTor.Connectors.Sdk.Service.Actions.Search;

/// <summary>A search result.</summary>
public interface ISearchNode
{
    string Id { get; }

    string Name { get; }

    bool IsContainer { get; }

    bool HasChildren { get; }

    string ParentId { get; }

    string ParentName { get; }

    /// <summary>Values keyed by NodeProperty.Id.</summary>
    Dictionary<string, string> Properties { get; }
}

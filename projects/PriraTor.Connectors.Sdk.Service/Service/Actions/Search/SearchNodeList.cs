/*
 * Gathers search hits for a result. Both Add overloads store nodes in call order, and enumeration
 * yields them as ISearchNode, so the list can be passed where SearchNodesResult expects its nodes.
 */
using System.Collections;
using System.Collections.Generic;

namespace PriraTor.Connectors.Sdk.Service.Actions.Search;

/// <summary>Search results in the order they were added.</summary>
public class SearchNodeList : IEnumerable<ISearchNode>
{
    readonly List<ISearchNode> _nodes = new List<ISearchNode>();

    public void Add(SearchNode node) => _nodes.Add(node);

    /// <summary>
    /// Returns the new node so the caller can fill its Properties afterwards.
    /// </summary>
    public SearchNode Add(string id, string name, bool is_container, bool has_children, string parent_id, string parent_name)
    {
        var node = new SearchNode
        {
            Id = id,
            Name = name,
            IsContainer = is_container,
            HasChildren = has_children,
            ParentId = parent_id,
            ParentName = parent_name
        };
        _nodes.Add(node);
        return node;
    }

    public IEnumerator<ISearchNode> GetEnumerator() => _nodes.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}

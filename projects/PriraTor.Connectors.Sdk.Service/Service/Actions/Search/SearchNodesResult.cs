/*
 * Carries search hits. The parameterless constructor leaves everything at its default, the error
 * constructors pass status and messages to ActionResult, and the others set Nodes and, optionally,
 * their property columns.
 */
using System.Collections.Generic;

namespace PriraTor.Connectors.Sdk.Service.Actions.Search;

/// <summary>Result of ISearch.SearchNodesAsync: the nodes found and their property columns.</summary>
public class SearchNodesResult : ActionResult
{
    public SearchNodesResult()
    {
    }

    public SearchNodesResult(StatusCodes status, string error) : base(status, error)
    {
    }

    public SearchNodesResult(StatusCodes status, IEnumerable<string> errors) : base(status, errors)
    {
    }

    /// <summary>
    /// DisplayProperties stays null here; the next constructor adds the columns that node
    /// Properties keys refer to.
    /// </summary>
    public SearchNodesResult(StatusCodes status, IEnumerable<ISearchNode> nodes) : base(status)
    {
        Nodes = nodes;
    }

    public SearchNodesResult(StatusCodes status, IEnumerable<NodeProperty> display_properties, IEnumerable<ISearchNode> nodes) : base(status)
    {
        DisplayProperties = display_properties;
        Nodes = nodes;
    }

    public IEnumerable<NodeProperty> DisplayProperties { get; set; }

    public IEnumerable<ISearchNode> Nodes { get; set; }
}

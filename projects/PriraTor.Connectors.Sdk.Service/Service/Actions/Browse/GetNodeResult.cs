/*
 * Carries the result of a single-node request. The error constructors hand status and messages to
 * ActionResult, and the others set the node and, optionally, its property columns.
 */
using System.Collections.Generic;

namespace PriraTor.Connectors.Sdk.Service.Actions.Browse;

/// <summary>Result of IBrowse.GetNodeAsync: the node and its property columns.</summary>
public class GetNodeResult : ActionResult
{
    public GetNodeResult(StatusCodes status, string error) : base(status, error)
    {
    }

    public GetNodeResult(StatusCodes status, IEnumerable<string> errors) : base(status, errors)
    {
    }

    /// <summary>
    /// Leaves DisplayProperties null; use the next constructor to send columns.
    /// </summary>
    public GetNodeResult(StatusCodes status, IBrowseNode node) : base(status)
    {
        Node = node;
    }

    public GetNodeResult(StatusCodes status, IEnumerable<NodeProperty> display_properties, IBrowseNode node) : base(status)
    {
        DisplayProperties = display_properties;
        Node = node;
    }

    public IEnumerable<NodeProperty> DisplayProperties { get; set; }

    public IBrowseNode Node { get; set; }
}

/*
 * Carries the result of a children request. The error constructors pass status and messages to
 * ActionResult, and the others set the child nodes and the property columns their Properties keys
 * refer to.
 */
using System.Collections.Generic;

namespace PriraTor.Connectors.Sdk.Service.Actions.Browse;

/// <summary>Result of IBrowse.GetChildrenAsync: the child nodes and their property columns.</summary>
public class GetChildrenResult : ActionResult
{
    public GetChildrenResult(StatusCodes status, string error) : base(status, error)
    {
    }

    public GetChildrenResult(StatusCodes status, IEnumerable<string> errors) : base(status, errors)
    {
    }

    public GetChildrenResult(StatusCodes status, IEnumerable<NodeProperty> display_properties, IEnumerable<IBrowseNode> children) : base(status)
    {
        DisplayProperties = display_properties;
        Children = children;
    }

    /// <summary>
    /// Same as the constructor above with the arguments in the other order; it forwards to that
    /// constructor.
    /// </summary>
    public GetChildrenResult(StatusCodes status, IEnumerable<IBrowseNode> children, IEnumerable<NodeProperty> display_properties)
        : this(status, display_properties, children)
    {
    }

    public IEnumerable<NodeProperty> DisplayProperties { get; set; }

    public IEnumerable<IBrowseNode> Children { get; set; }
}

using System;
using PriraTor.Connectors.Sdk.Client;
using ProtoBuf;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;

/// <summary>The caller's context sent with each request; ContextId names it in the application's callbacks while the request runs.</summary>
[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class RequestContext
{
    public Guid ContextId { get; set; }

    public int OwnerHwnd { get; set; }

    public DialogFilter AcceptableDialogs { get; set; }

    public DocumentReference[] PreviousDocumentReferences { get; set; }

    public bool RoutingMode { get; set; }

    public bool RunningAsService { get; set; }
}

using System;
using ProtoBuf;

namespace PriraTor.ConnectorHost.Shared.ApplicationServices.Contracts;

/// <summary>Placeholders are replaced from the context of the request that ContextId names.</summary>
[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class ReplacePlaceholdersRequest
{
    public Guid ContextId { get; set; }

    public string InputText { get; set; }

    public bool IncludeSecurePlaceholders { get; set; }
}

/*
 * Request for IConnectorService.IsConnectionTestable; it sends only the context and connector id,
 * with no setting state.
 */
using ProtoBuf;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class IsConnectionTestableRequest
{
    public RequestContext Context { get; set; }

    public string ConnectorId { get; set; }
}

/*
 * Request for IConnectorService.GetConnectionSettings; only the context and connector id are sent,
 * with no setting state.
 */
using ProtoBuf;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class GetConnectionSettingDefinitionsRequest
{
    public RequestContext Context { get; set; }

    public string ConnectorId { get; set; }
}

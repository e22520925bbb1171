/*
 * Asks for one action's setting definitions; it sends no setting values, only the caller's context
 * and the two ids.
 */
using ProtoBuf;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class GetActionSettingDefinitionsRequest
{
    public RequestContext Context { get; set; }

    public string ConnectorId { get; set; }

    public string ActionId { get; set; }
}

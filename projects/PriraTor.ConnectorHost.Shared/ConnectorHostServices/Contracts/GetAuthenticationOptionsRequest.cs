/*
 * Request for IConnectorService.GetAuthenticationOptions; the sign-in it returns is worked out for
 * the connection setting states sent here.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class GetAuthenticationOptionsRequest
{
    public RequestContext Context { get; set; }

    public string ConnectorId { get; set; }

    public List<ConnectorSettingValue> ConnectionSettings { get; set; }
}

/*
 * Input to IPluginService.Connect: the request context and the connection parameters.
 */
using ProtoBuf;

namespace PriraTor.PluginHost.Shared.PluginHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class ConnectRequest
{
    public RequestContext Context { get; set; }

    public UserConfigurableParameter[] Parameters { get; set; }
}

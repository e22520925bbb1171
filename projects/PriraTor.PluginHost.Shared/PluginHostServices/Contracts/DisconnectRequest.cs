/*
 * Input to IPluginService.Disconnect: the request context and the FullDisconnect flag.
 */
using ProtoBuf;

namespace PriraTor.PluginHost.Shared.PluginHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class DisconnectRequest
{
    public RequestContext Context { get; set; }

    public bool FullDisconnect { get; set; }
}

/*
 * The one request shape for every service's Get…Parameters call. Only the context is sent.
 */
using ProtoBuf;

namespace PriraTor.PluginHost.Shared.PluginHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class GetCustomParametersRequest
{
    public RequestContext Context { get; set; }
}

/*
 * Input to IUploadService.GetBuiltinUploadFields, which carries only the request context.
 */
using ProtoBuf;

namespace PriraTor.PluginHost.Shared.PluginHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class GetBuiltInUploadFieldsRequest
{
    public RequestContext Context { get; set; }
}

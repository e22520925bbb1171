/*
 * Input to IUploadService.GetCustomUploadFields: the upload parameters, the current upload fields
 * and the current custom fields, besides the request context.
 */
using ProtoBuf;

namespace PriraTor.PluginHost.Shared.PluginHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class GetCustomUploadFieldsRequest
{
    public RequestContext Context { get; set; }

    public UserConfigurableParameter[] UploadParameters { get; set; }

    public UploadTargetField[] UploadFields { get; set; }

    public UploadTargetField[] CustomFields { get; set; }
}

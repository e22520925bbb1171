/*
 * Output of GetCustomUploadFields: the status code, the custom field list the plugin returns, and
 * user error messages.
 */
using ProtoBuf;

namespace PriraTor.PluginHost.Shared.PluginHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class GetCustomUploadFieldsResult
{
    public int Status { get; set; }

    public UploadTargetField[] CustomFields { get; set; }

    public string[] UserErrorMessages { get; set; }
}

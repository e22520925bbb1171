/*
 * Output of GetBuiltinUploadFields: the plugin's status code and its built-in upload fields.
 */
using ProtoBuf;

namespace PriraTor.PluginHost.Shared.PluginHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class GetBuiltInUploadFieldsResult
{
    public int Status { get; set; }

    public UploadTargetField[] Fields { get; set; }
}

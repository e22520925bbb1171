/*
 * Output of GetUploadFieldTypes: the plugin's status code and the field type names.
 */
using ProtoBuf;

namespace PriraTor.PluginHost.Shared.PluginHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class GetUploadFieldTypesResult
{
    public int Status { get; set; }

    public string[] FieldTypes { get; set; }
}

/*
 * Input to IUploadService.BrowseStaticFieldValue: the field name and its current value, with the
 * upload parameters and upload fields sent alongside as context.
 */
using ProtoBuf;

namespace PriraTor.PluginHost.Shared.PluginHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class BrowseStaticFieldValueRequest
{
    public RequestContext Context { get; set; }

    public string FieldName { get; set; }

    public string CurrentValue { get; set; }

    public UserConfigurableParameter[] UploadParameters { get; set; }

    public UploadTargetField[] UploadFields { get; set; }
}

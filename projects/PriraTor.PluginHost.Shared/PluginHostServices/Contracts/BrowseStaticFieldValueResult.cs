/*
 * Output of IUploadService.BrowseStaticFieldValue: the plugin's status code and the new value.
 */
using ProtoBuf;

namespace PriraTor.PluginHost.Shared.PluginHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class BrowseStaticFieldValueResult
{
    public int Status { get; set; }

    public string NewValue { get; set; }
}

/*
 * Carries the request context and the upload parameters for
 * IUploadService.AllowArbitraryFieldNameEntry.
 */
using ProtoBuf;

namespace PriraTor.PluginHost.Shared.PluginHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class AllowArbitraryFieldNameEntryRequest
{
    public RequestContext Context { get; set; }

    public UserConfigurableParameter[] UploadParameters { get; set; }
}

using ProtoBuf;

namespace PriraTor.PluginHost.Shared.PluginHostServices.Contracts;

/// <summary>The plugin context's owner window and whether dialogs are suppressed, sent with each request.</summary>
[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class RequestContext
{
    public int OwnerHwnd { get; set; }

    public bool SuppressDialogs { get; set; }
}

/*
 * Output of IPluginService.Connect: whether it succeeded, plus any user error messages.
 */
using ProtoBuf;

namespace PriraTor.PluginHost.Shared.PluginHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class ConnectResult
{
    public bool Success { get; set; }

    public string[] UserErrorMessages { get; set; }
}

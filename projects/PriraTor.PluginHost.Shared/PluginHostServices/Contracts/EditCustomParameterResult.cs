/*
 * The output of EditCustomParameter on every service: the plugin's status code, the edited value
 * and user error messages.
 */
using ProtoBuf;

namespace PriraTor.PluginHost.Shared.PluginHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class EditCustomParameterResult
{
    public int Status { get; set; }

    public string NewValue { get; set; }

    public string[] UserErrorMessages { get; set; }
}

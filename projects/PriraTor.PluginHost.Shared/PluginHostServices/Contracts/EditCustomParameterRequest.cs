/*
 * The input to EditCustomParameter on every service. It names the parameter by Id and carries its
 * current value and the full parameter set.
 */
using ProtoBuf;

namespace PriraTor.PluginHost.Shared.PluginHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class EditCustomParameterRequest
{
    public RequestContext Context { get; set; }

    public string ParameterId { get; set; }

    public string CurrentValue { get; set; }

    public UserConfigurableParameter[] Parameters { get; set; }
}

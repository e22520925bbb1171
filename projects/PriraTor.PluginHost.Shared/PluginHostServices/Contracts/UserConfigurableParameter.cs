/*
 * UserConfigurableParameterMapper copies this to and from
 * PriraTor.Interfaces.UserConfigurableParameter, where Id is spelled ID. ParameterType is the
 * interfaces' own enum, sent as it is. On the wire a null LookupValues and an empty one look the
 * same.
 */
using PriraTor.Interfaces;
using ProtoBuf;

namespace PriraTor.PluginHost.Shared.PluginHostServices.Contracts;

/// <summary>A plugin parameter (PriraTor.Interfaces.UserConfigurableParameter) on the wire.</summary>
[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class UserConfigurableParameter
{
    public string Id { get; set; }

    public string DisplayName { get; set; }

    public string Value { get; set; }

    public ParameterType ParameterType { get; set; }

    public string DefaultValue { get; set; }

    public string[] LookupValues { get; set; }

    public string Tooltip { get; set; }

    public bool ChangeRequiresConnection { get; set; }
}

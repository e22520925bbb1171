/*
 * Converts parameter arrays between PriraTor.Interfaces.UserConfigurableParameter and its wire
 * form, property by property, turning ID into Id. The directions handle null differently: ToGrpc
 * passes a null array through as null, while FromGrpc calls Select directly and needs a non-null
 * array.
 */
using System.Linq;
using GrpcUserConfigurableParameter = PriraTor.PluginHost.Shared.PluginHostServices.Contracts.UserConfigurableParameter;
using UserConfigurableParameter = PriraTor.Interfaces.UserConfigurableParameter;

namespace PriraTor.PluginHost.Shared.PluginHostServices.Mappers;

public sealed class UserConfigurableParameterMapper
{
    /// <summary>
    /// Through ?. a null parameters array returns null rather than throwing. An empty array gives
    /// an empty array. LookupValues is copied as it stands, null included.
    /// </summary>
    public GrpcUserConfigurableParameter[] ToGrpc(UserConfigurableParameter[] parameters)
    {
        return parameters?.Select(parameter => new GrpcUserConfigurableParameter
        {
            Id = parameter.ID,
            DisplayName = parameter.DisplayName,
            Value = parameter.Value,
            ParameterType = parameter.ParameterType,
            DefaultValue = parameter.DefaultValue,
            LookupValues = parameter.LookupValues,
            Tooltip = parameter.Tooltip,
            ChangeRequiresConnection = parameter.ChangeRequiresConnection
        }).ToArray();
    }

    /// <summary>Empty lookup lists, which the wire leaves out, come back as empty arrays (as Helper.CreateParameter makes them).</summary>
    public UserConfigurableParameter[] FromGrpc(GrpcUserConfigurableParameter[] parameters)
    {
        // A null parameters array throws ArgumentNullException. Apart from LookupValues, every
        // property is copied as it stands, so a null Value or Tooltip stays null.
        return parameters.Select(parameter => new UserConfigurableParameter
        {
            ID = parameter.Id,
            DisplayName = parameter.DisplayName,
            Value = parameter.Value,
            ParameterType = parameter.ParameterType,
            DefaultValue = parameter.DefaultValue,
            LookupValues = parameter.LookupValues ?? new string[0],
            Tooltip = parameter.Tooltip,
            ChangeRequiresConnection = parameter.ChangeRequiresConnection
        }).ToArray();
    }
}

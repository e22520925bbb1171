/*
 * Reply to ILoggerService.IsEnabled, telling whether the asked level is enabled.
 */
using ProtoBuf;

namespace PriraTor.ConnectorHost.Shared.ApplicationServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class IsLogLevelEnabledResult
{
    public bool IsEnabled { get; set; }
}

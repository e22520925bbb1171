/*
 * Protobuf message asking whether one log level is enabled.
 */
using ProtoBuf;

namespace PriraTor.PluginHost.Shared.ApplicationServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class IsLogLevelEnabledRequest
{
    public LogLevel LogLevel { get; set; }
}

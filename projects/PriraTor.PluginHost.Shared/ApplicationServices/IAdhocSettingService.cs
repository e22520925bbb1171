using PriraTor.PluginHost.Shared.ApplicationServices.Contracts;
using ProtoBuf.Grpc.Configuration;

namespace PriraTor.PluginHost.Shared.ApplicationServices;

/// <summary>The application's ad hoc settings, global or local to the plugin context.</summary>
[Service]
public interface IAdhocSettingService
{
    Result<string> GetSetting(GetAdhocSettingRequest request);

    Result<bool> SetSetting(SetAdhocSettingRequest request);
}

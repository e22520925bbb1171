using PriraTor.ConnectorHost.Shared.ApplicationServices.Contracts;
using ProtoBuf.Grpc.Configuration;

namespace PriraTor.ConnectorHost.Shared.ApplicationServices;

/// <summary>The hosted connector's values kept on this machine (its ILocalSettingsStore).</summary>
[Service]
public interface ILocalSettingService
{
    Result<string> Get(GetLocalSettingRequest request);

    Result<bool> Set(SetLocalSettingRequest request);
}

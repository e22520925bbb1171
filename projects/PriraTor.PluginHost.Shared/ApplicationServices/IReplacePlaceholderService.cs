using PriraTor.PluginHost.Shared.ApplicationServices.Contracts;
using ProtoBuf.Grpc.Configuration;

namespace PriraTor.PluginHost.Shared.ApplicationServices;

/// <summary>Replaces placeholders from the plugin context the application has attached.</summary>
[Service]
public interface IReplacePlaceholderService
{
    Result<string> ReplacePlaceholders(ReplacePlaceholdersRequest request);
}

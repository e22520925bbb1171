using PriraTor.ConnectorHost.Shared.ApplicationServices.Contracts;
using ProtoBuf.Grpc.Configuration;

namespace PriraTor.ConnectorHost.Shared.ApplicationServices;

/// <summary>Replaces placeholders from the caller's context of a request in flight (IContext.ReplacePlaceholders in the host).</summary>
[Service]
public interface IReplacePlaceholderService
{
    Result<string> ReplacePlaceholders(ReplacePlaceholdersRequest request);
}

using PriraTor.PluginHost.Shared.ApplicationServices.Contracts;
using ProtoBuf.Grpc.Configuration;

namespace PriraTor.PluginHost.Shared.ApplicationServices;

/// <summary>The application's document combiner, for a hosted plugin.</summary>
[Service]
public interface IDocumentCombinerService
{
    Result<bool> MergeDocuments(MergeDocumentsRequest request);
}

using PriraTor.ConnectorHost.Shared.ApplicationServices.Contracts;
using ProtoBuf.Grpc.Configuration;

namespace PriraTor.ConnectorHost.Shared.ApplicationServices;

/// <summary>The application's document combiner, for a hosted connector's IDocumentCombiner.</summary>
[Service]
public interface IDocumentCombinerService
{
    Result<bool> MergeDocuments(MergeDocumentsRequest request);
}

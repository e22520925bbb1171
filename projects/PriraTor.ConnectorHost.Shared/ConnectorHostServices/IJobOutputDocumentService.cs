/*
 * The job output action as a code-first gRPC service: IActionProviderService plus one synchronous
 * OutputDocument call that returns a Result-wrapped reply.
 */
using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
using ProtoBuf.Grpc.Configuration;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices;

/// <summary>A hosted IJobOutputDocument action.</summary>
[Service]
public interface IJobOutputDocumentService : IActionProviderService
{
    Result<JobOutputDocumentResult> OutputDocument(JobOutputDocumentRequest request);
}

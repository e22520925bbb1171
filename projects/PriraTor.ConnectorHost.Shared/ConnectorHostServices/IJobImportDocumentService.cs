/*
 * The job import action as a code-first gRPC service; it inherits IActionProviderService and adds
 * one synchronous ImportDocument call.
 */
using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
using ProtoBuf.Grpc.Configuration;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices;

/// <summary>A hosted IJobImportDocument action.</summary>
[Service]
public interface IJobImportDocumentService : IActionProviderService
{
    Result<JobImportDocumentResult> ImportDocument(JobImportDocumentRequest request);
}

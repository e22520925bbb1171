/*
 * The upload action as a code-first gRPC service built on IActionProviderService. Browsing a
 * static value and reading built-in fields are synchronous; reading custom fields and the upload
 * itself are Task-based and cancellable. Each reply is a Result, so call ThrowIfFailed or check
 * IsFailed before using Value.
 */
using System.Threading;
using System.Threading.Tasks;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
using ProtoBuf.Grpc.Configuration;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices;

/// <summary>A hosted upload action (IUploadDocument or IAsyncUploadDocument).</summary>
[Service]
public interface IUploadDocumentService : IActionProviderService
{
    Result<BrowseStaticFieldValueResult> BrowseStaticFieldValue(BrowseStaticFieldValueRequest request);

    Result<GetBuiltInUploadFieldsResult> GetBuiltinUploadFields(GetBuiltInUploadFieldsRequest request);

    Task<Result<GetCustomUploadFieldsResult>> GetCustomUploadFieldsAsync(GetCustomUploadFieldsRequest request, CancellationToken cancellation_token);

    Task<Result<UploadDocumentResult>> UploadDocumentAsync(UploadDocumentRequest request, CancellationToken cancellation_token);
}

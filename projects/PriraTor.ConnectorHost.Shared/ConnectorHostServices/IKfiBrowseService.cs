/*
 * The KFI browse action as a code-first gRPC service built on IActionProviderService. The
 * hidden-data and field-type queries are synchronous, while fetching values and showing the dialog
 * are Task-based and take a CancellationToken. Every reply is a Result, so check IsFailed before
 * reading Value.
 */
using System.Threading;
using System.Threading.Tasks;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
using ProtoBuf.Grpc.Configuration;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices;

/// <summary>A hosted KFI browse action (IKfiBrowse or IAsyncKfiBrowse).</summary>
[Service]
public interface IKfiBrowseService : IActionProviderService
{
    Result<FieldReturnsHiddenDataResult> FieldReturnsHiddenData(FieldReturnsHiddenDataRequest request);

    Task<Result<GetFieldValuesResult>> GetFieldValuesAsync(GetFieldValuesRequest request, CancellationToken cancellation_token);

    Result<GetKfiFieldTypeResult> GetKfiFieldType(GetKfiFieldTypeRequest request);

    Task<Result<ShowBrowseDialogResult>> ShowBrowseDialogAsync(ShowBrowseDialogRequest request, CancellationToken cancellation_token);
}

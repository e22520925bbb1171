/*
 * Code-first gRPC contract for upload. Besides parameters, it serves the field lists an upload
 * works with: the built-in fields, the custom fields for the current parameters and fields, and
 * the type names a field may take. BrowseStaticFieldValue and AllowArbitraryFieldNameEntry cover
 * the entry of a single field. UploadDocument sends the fields and parameters together. Each reply
 * is a Result holding a value or an error.
 */
using PriraTor.PluginHost.Shared.PluginHostServices.Contracts;
using ProtoBuf.Grpc.Configuration;

namespace PriraTor.PluginHost.Shared.PluginHostServices;

/// <summary>The hosted plugin's IUpload.</summary>
[Service]
public interface IUploadService
{
    Result<UserConfigurableParameter[]> GetUploadParameters(GetCustomParametersRequest request);

    Result<bool> AllowArbitraryFieldNameEntry(AllowArbitraryFieldNameEntryRequest request);

    Result<BrowseStaticFieldValueResult> BrowseStaticFieldValue(BrowseStaticFieldValueRequest request);

    Result<EditCustomParameterResult> EditCustomParameter(EditCustomParameterRequest request);

    Result<GetBuiltInUploadFieldsResult> GetBuiltinUploadFields(GetBuiltInUploadFieldsRequest request);

    Result<GetCustomUploadFieldsResult> GetCustomUploadFields(GetCustomUploadFieldsRequest request);

    Result<GetUploadFieldTypesResult> GetUploadFieldTypes(GetUploadFieldTypesRequest request);

    Result<UploadDocumentResult> UploadDocument(UploadDocumentRequest request);
}

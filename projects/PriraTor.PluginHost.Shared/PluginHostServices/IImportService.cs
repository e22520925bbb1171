/*
 * Code-first gRPC contract for import. It reads the import parameters, edits one of them and
 * imports a document. Each reply is a Result that carries a value or an error.
 */
using PriraTor.PluginHost.Shared.PluginHostServices.Contracts;
using ProtoBuf.Grpc.Configuration;

namespace PriraTor.PluginHost.Shared.PluginHostServices;

/// <summary>The hosted plugin's IImport.</summary>
[Service]
public interface IImportService
{
    Result<UserConfigurableParameter[]> GetImportParameters(GetCustomParametersRequest request);

    Result<EditCustomParameterResult> EditCustomParameter(EditCustomParameterRequest request);

    Result<ImportDocumentResult> ImportDocument(ImportDocumentRequest request);
}

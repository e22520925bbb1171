/*
 * Input to IUploadService.UploadDocument: the document path and the index file path, the upload
 * fields and the upload parameters, plus the request context.
 */
using ProtoBuf;

namespace PriraTor.PluginHost.Shared.PluginHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class UploadDocumentRequest
{
    public RequestContext Context { get; set; }

    public string DocumentPath { get; set; }

    public string IndexFilePath { get; set; }

    public UploadTargetField[] UploadFields { get; set; }

    public UserConfigurableParameter[] UploadParameters { get; set; }
}

/*
 * Input to IImportService.ImportDocument: the import folder and the import parameters. The import
 * file types and the delete file types are each carried as one string.
 */
using ProtoBuf;

namespace PriraTor.PluginHost.Shared.PluginHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class ImportDocumentRequest
{
    public RequestContext Context { get; set; }

    public string ImportFolder { get; set; }

    public UserConfigurableParameter[] ImportParameters { get; set; }

    public string ImportFileTypes { get; set; }

    public string DeleteFileTypes { get; set; }
}

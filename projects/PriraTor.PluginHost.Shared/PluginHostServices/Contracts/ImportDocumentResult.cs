using ProtoBuf;

namespace PriraTor.PluginHost.Shared.PluginHostServices.Contracts;

/// <summary>The plugin's status code and the path of the document it imported.</summary>
[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class ImportDocumentResult
{
    public int Status { get; set; }

    public string ReturnedDocumentPath { get; set; }

    public string[] UserErrorMessages { get; set; }
}

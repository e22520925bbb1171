using ProtoBuf;

namespace PriraTor.PluginHost.Shared.PluginHostServices.Contracts;

/// <summary>Whether the plugin uploaded the document, and its last status message.</summary>
[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class UploadDocumentResult
{
    public bool Success { get; set; }

    public string StatusMessage { get; set; }

    public string[] UserErrorMessages { get; set; }
}

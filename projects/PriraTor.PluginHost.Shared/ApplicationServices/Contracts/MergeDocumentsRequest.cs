using ProtoBuf;

namespace PriraTor.PluginHost.Shared.ApplicationServices.Contracts;

/// <summary>Merges SourceFile into TargetFile (the result is written to TargetFile).</summary>
[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class MergeDocumentsRequest
{
    public string SourceFile { get; set; }

    public string TargetFile { get; set; }

    public MergeActions MergeAction { get; set; }
}

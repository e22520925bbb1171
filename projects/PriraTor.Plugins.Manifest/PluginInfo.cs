using ProtoBuf;

namespace PriraTor.Plugins.Manifest;

/// <summary>A classic plugin: how it is named and created, and which of its interfaces it implements.</summary>
[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class PluginInfo
{
    public string Id { get; set; }

    public string DisplayName { get; set; }

    /// <summary>The plugin's connection class's full name in its assembly.</summary>
    public string TypeName { get; set; }

    public bool SupportsJobImport { get; set; }

    public bool SupportsJobOutput { get; set; }

    public bool SupportsKfiBrowse { get; set; }

    public bool SupportsUpload { get; set; }

    public PluginInfo DeepClone()
    {
        return (PluginInfo)MemberwiseClone();
    }
}

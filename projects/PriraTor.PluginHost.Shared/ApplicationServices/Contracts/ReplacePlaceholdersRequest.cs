using ProtoBuf;

namespace PriraTor.PluginHost.Shared.ApplicationServices.Contracts;

/// <summary>Placeholders are replaced from the plugin context the application has attached.</summary>
[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class ReplacePlaceholdersRequest
{
    public string InputText { get; set; }

    public bool IncludeSecurePlaceholders { get; set; }
}

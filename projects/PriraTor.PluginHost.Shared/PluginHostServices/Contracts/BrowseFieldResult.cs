/*
 * Output of IBrowseService.BrowseField: the plugin's status code, the display and hidden values it
 * returns, and user error messages.
 */
using ProtoBuf;

namespace PriraTor.PluginHost.Shared.PluginHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class BrowseFieldResult
{
    public int Status { get; set; }

    public string[] DisplayValues { get; set; }

    public string[] HiddenValues { get; set; }

    public string[] UserErrorMessages { get; set; }
}

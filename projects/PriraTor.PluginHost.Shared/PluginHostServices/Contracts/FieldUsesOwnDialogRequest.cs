/*
 * Input to IBrowseService.FieldUsesOwnDialog: the field's parameters. The answer comes back as a
 * bare int.
 */
using ProtoBuf;

namespace PriraTor.PluginHost.Shared.PluginHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class FieldUsesOwnDialogRequest
{
    public RequestContext Context { get; set; }

    public UserConfigurableParameter[] FieldParameters { get; set; }
}

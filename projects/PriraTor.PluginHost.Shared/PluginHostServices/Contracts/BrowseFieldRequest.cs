/*
 * Input to IBrowseService.BrowseField: the field's parameters with its display and hidden values.
 * The wire leaves out empty arrays, so they arrive as null.
 */
using ProtoBuf;

namespace PriraTor.PluginHost.Shared.PluginHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class BrowseFieldRequest
{
    public RequestContext Context { get; set; }

    public UserConfigurableParameter[] FieldParameters { get; set; }

    public string[] DisplayValues { get; set; }

    public string[] HiddenValues { get; set; }
}

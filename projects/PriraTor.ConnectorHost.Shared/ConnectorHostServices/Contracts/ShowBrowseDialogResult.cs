/*
 * Reply to ShowBrowseDialogAsync, shaped like GetFieldValuesResult: the outcome, display and
 * hidden value arrays, and user messages.
 */
using ProtoBuf;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class ShowBrowseDialogResult
{
    public ActionResult ActionResult { get; set; }

    public string[] DisplayValues { get; set; }

    public string[] HiddenValues { get; set; }

    public string[] UserErrorMessages { get; set; }
}

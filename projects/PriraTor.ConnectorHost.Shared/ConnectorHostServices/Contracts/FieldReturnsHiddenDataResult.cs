/*
 * Reply to IKfiBrowseService.FieldReturnsHiddenData: the action's outcome, the answer flag, and
 * any messages meant for the user.
 */
using ProtoBuf;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class FieldReturnsHiddenDataResult
{
    public ActionResult ActionResult { get; set; }

    public bool ReturnsHiddenData { get; set; }

    public string[] UserErrorMessages { get; set; }
}

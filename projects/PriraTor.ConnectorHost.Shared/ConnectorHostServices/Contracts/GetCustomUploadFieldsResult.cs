/*
 * Reply to GetCustomUploadFieldsAsync: the outcome, the custom fields and field sets returned, and
 * messages for the user.
 */
using ProtoBuf;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class GetCustomUploadFieldsResult
{
    public ActionResult ActionResult { get; set; }

    public CustomFields CustomFields { get; set; }

    public string[] UserErrorMessages { get; set; }
}

/*
 * Reply to GetKfiFieldType: the outcome, the field type as the contract's KfiFieldType enum, and
 * user messages.
 */
using ProtoBuf;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class GetKfiFieldTypeResult
{
    public ActionResult ActionResult { get; set; }

    public KfiFieldType FieldType { get; set; }

    public string[] UserErrorMessages { get; set; }
}

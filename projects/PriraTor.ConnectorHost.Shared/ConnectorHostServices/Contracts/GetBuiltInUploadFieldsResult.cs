/*
 * The action's outcome and a single root field set definition, whose child sets nest through
 * FieldSets.
 */
using ProtoBuf;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class GetBuiltInUploadFieldsResult
{
    public ActionResult ActionResult { get; set; }

    public FieldSetDefinition FieldSetDefinition { get; set; }
}

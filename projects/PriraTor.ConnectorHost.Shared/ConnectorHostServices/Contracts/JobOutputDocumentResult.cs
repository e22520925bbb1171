/*
 * Reply to OutputDocument: the outcome, document references and user messages; unlike the import
 * reply, it returns no path.
 */
using ProtoBuf;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class JobOutputDocumentResult
{
    public ActionResult ActionResult { get; set; }

    public DocumentReference[] DocumentReferences { get; set; }

    public string[] UserErrorMessages { get; set; }
}

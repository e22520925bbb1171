/*
 * Reply to ImportDocument: the outcome, a single DocumentPath, the document references returned,
 * and user messages.
 */
using ProtoBuf;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class JobImportDocumentResult
{
    public ActionResult ActionResult { get; set; }

    public string DocumentPath { get; set; }

    public DocumentReference[] DocumentReferences { get; set; }

    public string[] UserErrorMessages { get; set; }
}

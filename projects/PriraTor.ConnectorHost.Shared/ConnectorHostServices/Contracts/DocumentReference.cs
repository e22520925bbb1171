/*
 * Wire form of a reference to a stored document, with display, barcode and internal values;
 * requests and results carry arrays of it, such as RequestContext.PreviousDocumentReferences.
 */
using PriraTor.Connectors.Sdk.Core;
using ProtoBuf;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class DocumentReference
{
    public string Name { get; set; }

    public string UserDisplayName { get; set; }

    public string UserDisplayValue { get; set; }

    public string BarcodeValue { get; set; }

    public string InternalValue { get; set; }

    public DocumentReferenceTypes ReferenceType { get; set; }
}

using System.Collections.Generic;
using System.Linq;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;

public static class DocumentReferenceMapper
{
    public static DocumentReference[] Map(IDocumentReferenceCollection document_references)
    {
        return document_references.Select(reference => new DocumentReference
        {
            Name = reference.Name,
            UserDisplayName = reference.UserDisplayName,
            UserDisplayValue = reference.UserDisplayValue,
            BarcodeValue = reference.BarcodeValue,
            InternalValue = reference.InternalValue,
            ReferenceType = reference.ReferenceType
        }).ToArray();
    }

    /// <summary>Adds the references to the collection (one whose name it already holds is left as it is).</summary>
    public static void MapTo(IEnumerable<DocumentReference> document_references, IDocumentReferenceCollection target)
    {
        foreach (var reference in document_references)
        {
            target.Add(reference.Name, reference.UserDisplayName, reference.UserDisplayValue, reference.InternalValue, reference.BarcodeValue, reference.ReferenceType);
        }
    }
}

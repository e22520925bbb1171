/*
 * Adds two references to a document: the queue item id, marked as input/output, and the queue id,
 * marked as a reference.
 */
using PriraTor.Connectors.Sdk.Core;
using System;

namespace PriraTor.Connectors.PriraTorServer.Client.Extensions;

internal static class IDocumentReferenceCollectionExtensions
{
    public static void Populate(this IDocumentReferenceCollection document_references,
        Guid queue_id, Guid item_id)
    {
        var item_id_string = item_id.ToString();
        var queue_id_string = queue_id.ToString();
        // Each id is written in the default Guid format and used as the display, internal and
        // barcode value alike.
        document_references.Add(
            name: "ItemId",
            display_name: "Item ID",
            display_value: item_id_string,
            internal_value: item_id_string,
            barcode_value: item_id_string,
            reference_type: DocumentReferenceTypes.InputOutput);
        document_references.Add(
            name: "QueueId",
            display_name: "Queue ID",
            display_value: queue_id_string,
            internal_value: queue_id_string,
            barcode_value: queue_id_string,
            reference_type: DocumentReferenceTypes.Reference);
    }
}

using PriraTor.Connectors.Sdk.Core;
using System;

namespace PriraTor.Connectors.PriraTorServer.Client.Extensions;

/// <summary>
/// Adds the item and queue identifiers as document references so later steps can find the source
/// item.
/// </summary>
internal static class IDocumentReferenceCollectionExtensions
{
    public static void Populate(this IDocumentReferenceCollection document_references,
        Guid queue_id, Guid item_id)
    {
        var item_id_string = item_id.ToString();
        var queue_id_string = queue_id.ToString();
        // The item id is InputOutput while the queue id is only a Reference; both use the default
        // GUID text format.
        document_references.Add(
            key: "ItemId",
            name: "Item ID",
            value: item_id_string,
            routing_value: item_id_string,
            document_value: item_id_string,
            type: DocumentReferenceTypes.InputOutput);
        document_references.Add(
            key: "QueueId",
            name: "Queue ID",
            value: queue_id_string,
            routing_value: queue_id_string,
            document_value: queue_id_string,
            type: DocumentReferenceTypes.Reference);
    }
}

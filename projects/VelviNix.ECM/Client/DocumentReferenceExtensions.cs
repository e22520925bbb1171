/*
 * Fills a document's reference collection. The primary reference always uses the key "DOCID" and
 * takes either the document ID or the document set ID, depending on the chosen type. The plain
 * document ID and document set ID references are then always added. For an unrecognised type no
 * primary reference is added.
 */
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.VelviNix.Ecm.Client
{
    internal static class DocumentReferenceExtensions
    {
        public static void Populate(this IDocumentReferenceCollection document_references, string primary_reference_type, string document_id, string document_set_id)
        {
            // For example, type "Document Set" with document 12 and set 7 gives DOCID=7 as the
            // primary reference, then DocumentId=12 and DocumentSetId=7.
            switch (primary_reference_type)
            {
                case DocumentReferenceTypeNames.DOCUMENT:
                    document_references.Add("DOCID", "Document ID", document_id, document_id, document_id, DocumentReferenceTypes.PrimaryReference);
                    break;

                case DocumentReferenceTypeNames.DOCUMENT_SET:
                    document_references.Add("DOCID", "Document Set ID", document_set_id, document_set_id, document_set_id, DocumentReferenceTypes.PrimaryReference);
                    break;
            }

            document_references.Add("DocumentId", "Document ID", document_id, document_id, document_id);
            document_references.Add("DocumentSetId", "Document Set ID", document_set_id, document_set_id, document_set_id);
        }
    }
}

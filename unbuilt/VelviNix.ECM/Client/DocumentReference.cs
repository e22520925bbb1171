/*
 * Names the two kinds of primary document reference and fills a reference collection from a
 * document ID and a document set ID. Populate always adds both IDs as variables. It also adds a
 * "DOCID" value chosen by the primary type.
 */
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.VelviNix.Ecm.Client
{
    static class DocumentReferenceTypeNames
    {
        public   const string DOCUMENT = "Document";
        public   const string DOCUMENT_SET = "Document Set";
 

        /// <summary>
        /// Returns a new array on each call, so a caller that changes it does not affect later
        /// calls.
        /// </summary>
        public static string[] All()
        {
            return new[] { DOCUMENT, DOCUMENT_SET };
        }
    }

    static class DocumentReferenceExtensions
    {
        public static void Populate(this IDocumentReferenceCollection document_references,
            string primary_reference_type,
            string document_id,
            string document_set_id)
        {
            // The case match is exact and case-sensitive. Null or unknown text adds no "DOCID"
            // entry. For example, "Document Set" with document "D1" and set "S9" gives DOCID = S9
            // labelled "Document Set ID".
            switch (primary_reference_type)
            {
                case DocumentReferenceTypeNames.DOCUMENT:
                    document_references.Add("DOCID", "Document ID", document_id, document_id, document_id, DocumentReferenceTypes.Value);
                    break;

                case DocumentReferenceTypeNames.DOCUMENT_SET:
                    document_references.Add("DOCID", "Document Set ID", document_set_id, document_set_id, document_set_id, DocumentReferenceTypes.Value);
                    break;
            }

            // These two variables are added whatever the type, even when no DOCID entry was added.
            document_references.Add("DocumentId", "Document ID", document_id, document_id, document_id, DocumentReferenceTypes.Variable);
            document_references.Add("DocumentSetId", "Document Set ID", document_set_id, document_set_id, document_set_id, DocumentReferenceTypes.Variable);
        }
    }
}

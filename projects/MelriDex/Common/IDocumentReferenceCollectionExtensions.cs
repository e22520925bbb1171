using PriraTor.Connectors.Sdk.Core;
using Microsoft.Extensions.Logging;
using ILogger = Microsoft.Extensions.Logging.ILogger;

namespace PriraTor.Connectors.MelriDex.Common
{
    /// <summary>
    /// Provides a set of common extension methods for document reference collections.
    /// </summary>
    public static class IDocumentReferenceCollectionExtensions
    {
        /// <summary>
        /// Key under which the uploaded document's id is stored and looked up; both methods below
        /// depend on it.
        /// </summary>
        public const string DOCUMENT_ID = "DocumentId";

        /// <summary>
        /// Adds a document id value to the document reference collection.
        /// </summary>
        /// <param name="collection">The collection to which the document id is to be added.</param>
        /// <param name="document_id">The document id value.</param>
        public static void AddDocumentId(this IDocumentReferenceCollection collection, int document_id)
        {
            // The id is stored as the same string in all three value slots, so whichever one a
            // reader uses gives the same number.
            collection.Add(
                DOCUMENT_ID,
                "Document ID",
                document_id.ToString(),
                document_id.ToString(),
                document_id.ToString(),
                DocumentReferenceTypes.Document);
        }

        /// <summary>
        /// Gets the document id from the document reference collection.
        /// </summary>
        /// <param name="collection">The document reference collection to read the document id from.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="document_id">This value will contain the document id if it is present in the collection.</param>
        /// <returns><c>true</c> if the document id was found, otherwise <c>false</c>.</returns>
        public static bool TryGetDocumentId(this IDocumentReferenceCollection collection, ILogger logger, out int document_id)
        {
            // If the collection doesn't contain a reference to the document id, simply 
            // return 0.
            if (collection.Contains(DOCUMENT_ID))
            {
                // Get document id from document reference.
                var document_id_string = collection[DOCUMENT_ID].InternalValue;
                // The raw value is logged before parsing, so a non-numeric reference can be seen
                // in the log when the method returns false.
                logger.LogInformation($"Parsing document reference: {document_id_string}");

                // A present but non-numeric value also returns false, with document_id set to 0 by
                // TryParse.
                return int.TryParse(document_id_string, out document_id);
            }

            document_id = 0;
            return false;
        }
    }
}

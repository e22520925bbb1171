/*
 * Holds the two primary reference type names; All returns a new array of both on each call.
 */
namespace PriraTor.Connectors.VelviNix.Ecm.Client
{
    internal static class DocumentReferenceTypeNames
    {
        public const string DOCUMENT = "Document";
        public const string DOCUMENT_SET = "Document Set";

        public static string[] All()
        {
            return new[] { DOCUMENT, DOCUMENT_SET };
        }
    }
}

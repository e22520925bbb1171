/*
 * Defines three receipt status strings; All returns a new array per access, so edits to it stay
 * local.
 */
namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Gift.Models
{
    static class GiftReceiptStatus
    {
        public const string Receipted = "RECEIPTED";
        public const string NeedsReceipt = "NEEDSRECEIPT";
        public const string DoNotReceipt = "DONOTRECEIPT";

        public static string[] All => new[] { Receipted, NeedsReceipt, DoNotReceipt };
    }
}

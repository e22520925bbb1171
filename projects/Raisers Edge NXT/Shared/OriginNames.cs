/*
 * Holds a single origin name constant shared within the connector.
 */
namespace PriraTor.Connectors.RaisersEdgeNxt.Shared {
    internal static class OriginNames
    {
        public const string PriraTor = "PriraTor";
    }
}

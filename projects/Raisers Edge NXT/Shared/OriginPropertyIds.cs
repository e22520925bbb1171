/*
 * Holds the property keys used for an origin's name and its source ID.
 */
namespace PriraTor.Connectors.RaisersEdgeNxt.Shared {
    internal static class OriginPropertyIds
    {
        public const string Name = "name";
        public const string SourceId = "source-id";
    }
}

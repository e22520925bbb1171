using System.Collections.Generic;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models
{
    /// <summary>
    /// Values for an action's direction.
    /// </summary>
    internal static class ActionDirections
    {
        public static IEnumerable<string> All => new[] { "Inbound", "Outbound" };
    }
}

using System.Collections.Generic;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models
{
    /// <summary>
    /// Values for an action's outcome.
    /// </summary>
    internal static class ActionOutcomes
    {
        public static IEnumerable<string> All => new[] { "Successful", "Unsuccessful" };
    }
}

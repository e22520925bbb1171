using System.Collections.Generic;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models
{
    /// <summary>
    /// Values for an action's priority.
    /// </summary>
    internal static class ActionPriorities
    {
        public static IEnumerable<string> All => new[] { "Normal", "High", "Low" };
    }
}

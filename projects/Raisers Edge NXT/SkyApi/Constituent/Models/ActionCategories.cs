using System.Collections.Generic;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models
{
    /// <summary>
    /// Values for an action's category.
    /// </summary>
    internal static class ActionCategories
    {
        public static IEnumerable<string> All => new[] { "PhoneCall", "Meeting", "Mailing", "Email", "Task/Other" };
    }
}

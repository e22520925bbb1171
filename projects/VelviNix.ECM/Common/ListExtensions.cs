using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Connectors.VelviNix.Ecm.Common
{
    /// <summary>
    /// The list form of the SDK's NonNull, for callers that keep a list.
    /// </summary>
    public static class ListExtensions
    {
        /// <summary>The items without null ones; an empty list for null.</summary>
        public static IList<T> NonNull<T>(this IList<T> items)
        {
            return items == null ? new List<T>() : items.Where(item => item != null).ToList();
        }
    }
}

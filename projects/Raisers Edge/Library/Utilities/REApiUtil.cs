using System.Collections.Generic;
using BBREAPI7;

namespace PriraTor.Connectors.RaisersEdge.Library.Utilities
{
    internal static class REApiUtil
    {
        /// <summary>
        /// Convert a UICollection to a List of Type
        /// </summary>
        /// <typeparam name="ItemType">Strong type of the item items to store in the List</typeparam>
        /// <param name="ui_collection">The collection object to iterate over</param>
        /// <returns>A List of the UICollection items</returns>
        internal static IList<ItemType> UICollectionToList<ItemType>(this object ui_collection)
        {
            var items = new List<ItemType>();

            if (ui_collection != null)
            {
                var collection = (IBBUICollection)ui_collection;
                for (int i = 1; i <= collection.Count; ++i)
                {
                    // The cast throws if an item is not of ItemType.
                    items.Add((ItemType)collection[i]);
                }
            }

            return items;
        }
    }
}

/*
 * Orders Swagger group names by their position in a fixed list; for example "Connection" at index
 * 1 sorts before "Upload" at index 2.
 */
#nullable enable

using System.Collections.Generic;

namespace PriraTor.IntegrationServices.Swagger
{
    internal class GroupSorter : IComparer<string>
    {
        private readonly List<string> ORDERED_GROUP_NAMES = new List<string>()
        {
            "Integrations",
            "Connection",
            "Upload",
            "UploadTasks"
        };

        public int Compare(string? x, string? y)
        {
            // Null and unlisted names both get -1, so they sort before every listed group and
            // compare equal to each other.
            var x_index = x == null ? -1 : ORDERED_GROUP_NAMES.IndexOf(x);
            var y_index = y == null ? -1 : ORDERED_GROUP_NAMES.IndexOf(y);

            return x_index.CompareTo(y_index);
        }
    }
}

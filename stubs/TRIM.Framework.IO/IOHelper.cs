// Stands in for TRIM.Framework.IO.IOHelper (vendor assembly, not served).
using System.IO;

namespace TRIM.Framework.IO
{
    public static class IOHelper
    {
        /// <summary>
        /// Returns path if no file or folder has that name, otherwise the first free "name (n).ext" beside it.
        /// A name that would make the path longer than maxLength is cut short to fit.
        /// </summary>
        public static string GetNextSuggestedFileName(string path, int maxLength)
        {
            var folder = Path.GetDirectoryName(path) ?? "";
            var name = Path.GetFileNameWithoutExtension(path);
            var extension = Path.GetExtension(path);
            for (var n = 0; ; n++)
            {
                var suffix = n == 0 ? "" : $" ({n})";
                var room = maxLength - Path.Combine(folder, suffix + extension).Length;
                var candidate = Path.Combine(folder, (room > 0 && room < name.Length ? name.Substring(0, room) : name) + suffix + extension);
                if (!File.Exists(candidate) && !Directory.Exists(candidate)) return candidate;
            }
        }
    }
}

using System.IO;

namespace PriraTor.Connectors.Shared.Core.IO
{
    internal static class PathUtil
    {
        /// <summary>
        /// Joins a folder and a name; leading separators on the name are dropped, so the result stays
        /// inside the folder ("C:\In" and "\a.pdf" give "C:\In\a.pdf", not "\a.pdf").
        /// </summary>
        public static string Combine(string folder_path, string file_name)
        {
            return Path.Combine(folder_path, file_name.TrimStart('\\', '/'));
        }
    }
}

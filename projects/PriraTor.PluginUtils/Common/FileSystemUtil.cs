using System;
using System.IO;

namespace PriraTor.PluginUtils.Common
{
    public static class FileSystemUtil
    {
        /// <summary>
        /// Deletes the file if it is there; a failure is logged as a suppressed error, not thrown.
        /// </summary>
        public static void SafeDeleteFile(string file_path, PluginLogger logger)
        {
            try
            {
                if (File.Exists(file_path))
                {
                    File.Delete(file_path);
                }
            }
            catch (Exception ex)
            {
                logger?.LogQuietError(ex);
            }
        }

        /// <summary>
        /// The full path, with a relative path taken from base_folder.
        /// </summary>
        public static string GetFullPath(string path, string base_folder)
        {
            return Path.GetFullPath(Path.IsPathRooted(path) ? path : Path.Combine(base_folder, path));
        }
    }
}

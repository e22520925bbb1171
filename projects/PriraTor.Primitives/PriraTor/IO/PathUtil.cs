using System;
using System.IO;

namespace PriraTor.IO
{
    public static class PathUtil
    {
        public static string Combine(string path1, string path2)
        {
            return Path.Combine(path1, path2);
        }

        /// <summary>
        /// A folder path under root_folder that no other call returns (the folder is not created).
        /// </summary>
        public static string GenerateTempFolderPath(string root_folder)
        {
            return Path.Combine(root_folder, Guid.NewGuid().ToString("N"));
        }
    }
}

using System.IO;
using System.Linq;

namespace PriraTor.ExtensionMethods
{
    public static class DirectoryInfoExtensions
    {
        /// <summary>
        /// A directory counts as empty only when it holds no files and no subdirectories at all.
        /// </summary>
        public static bool IsEmpty(this DirectoryInfo dir)
        {
            return !dir.EnumerateFileSystemInfos().Any();
        }
        // NOTE: 'copy_file_filter' is a callback that provides the filename (with no path) and whether it is a directory as arguments - returns true to copy the file/directory or false to skip it
        public static void CopyRecursively(this DirectoryInfo source, DirectoryInfo target, DirectoryInfoExtensions.FileFilterCallback copy_file_filter)
        {
            // Subdirectories are handled before files. A rejected directory is skipped with its
            // whole subtree, and the target subdirectory is only created for directories the
            // filter accepts.
            foreach (DirectoryInfo dir in source.GetDirectories())
                if (copy_file_filter(dir.Name, true))
                    CopyRecursively(dir, target.CreateSubdirectory(dir.Name), copy_file_filter);
            // CopyTo without the overwrite flag throws if the target file already exists, so the
            // target should not already hold files with these names.
            foreach (FileInfo file in source.GetFiles())
                if (copy_file_filter(file.Name, false))
                    file.CopyTo(Path.Combine(target.FullName, file.Name));
        }
        public delegate bool FileFilterCallback(string filename, bool is_directory); // "string" is the filename (with no path) and "bool" is whether it is a directory - returns true to copy the file/directory or false to skip it
    }
}

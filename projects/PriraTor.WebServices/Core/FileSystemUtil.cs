namespace PriraTor.WebServices.Core
{
    public class FileSystemUtil : IFileSystemUtil
    {
        /// <summary>
        /// The path itself when it is free, else the first free "name{leading_text}n{trailing_text}.ext"
        /// beside it, n counting up from starting_version_number.
        /// </summary>
        public string GenerateUniqueFilePath(string target_file_path, string leading_text, string trailing_text, int starting_version_number = 0)
        {
            var folder = Path.GetDirectoryName(target_file_path) ?? string.Empty;
            var name = Path.GetFileNameWithoutExtension(target_file_path);
            var extension = Path.GetExtension(target_file_path);

            var candidate = target_file_path;
            for (var version = starting_version_number; File.Exists(candidate) || Directory.Exists(candidate); version++)
            {
                candidate = Path.Combine(folder, name + leading_text + version + trailing_text + extension);
            }

            return candidate;
        }

        public string ReplaceFileExtension(string file_path, string new_extension)
        {
            return Path.ChangeExtension(file_path, new_extension);
        }

        public string RemoveInvalidNameCharacters(string original_name)
        {
            return string.Concat(original_name.Where(c => !Path.GetInvalidFileNameChars().Contains(c)));
        }

        /// <summary>
        /// Deletes the open file: it goes when its last handle closes (on Windows the stream must
        /// share delete access).
        /// </summary>
        public bool SetStreamToBeDeletedOnClose(FileStream file_stream)
        {
            try
            {
                File.Delete(file_stream.Name);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}

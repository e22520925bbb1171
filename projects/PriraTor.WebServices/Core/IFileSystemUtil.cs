/*
 * Contract for file helpers: deriving a unique versioned path from a target, swapping an
 * extension, stripping invalid name characters, and marking an open stream for deletion when
 * closed.
 */
using System.IO;


namespace PriraTor.WebServices.Core {
    public interface IFileSystemUtil {
        public string GenerateUniqueFilePath(string target_file_path, string leading_text, string trailing_text, int starting_version_number = 0);

        public string ReplaceFileExtension(string file_path, string new_extension);

        public string RemoveInvalidNameCharacters(string original_name);

        public bool SetStreamToBeDeletedOnClose(FileStream file_stream);
    }
}

using System.IO;
using System.Text;

namespace PriraTor.IO
{
    public static class FileUtil
    {
        /// <summary>
        /// The encoding the file's byte order mark names (UTF-8, UTF-16 or UTF-32, either byte order), or null
        /// when the file starts with none.
        /// </summary>
        public static Encoding DetectEncodingOrNull(string file_path)
        {
            var bom = new byte[4];
            int length;
            using (var stream = File.OpenRead(file_path))
            {
                length = stream.Read(bom, 0, bom.Length);
            }

            // UTF-32 LE is tested before UTF-16 LE, whose mark is its first two bytes.
            if (length >= 4 && bom[0] == 0xFF && bom[1] == 0xFE && bom[2] == 0 && bom[3] == 0) return Encoding.UTF32;
            if (length >= 4 && bom[0] == 0 && bom[1] == 0 && bom[2] == 0xFE && bom[3] == 0xFF) return new UTF32Encoding(true, true);
            if (length >= 3 && bom[0] == 0xEF && bom[1] == 0xBB && bom[2] == 0xBF) return Encoding.UTF8;
            if (length >= 2 && bom[0] == 0xFF && bom[1] == 0xFE) return Encoding.Unicode;
            if (length >= 2 && bom[0] == 0xFE && bom[1] == 0xFF) return Encoding.BigEndianUnicode;
            return null;
        }
    }
}

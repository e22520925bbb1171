using System;
using System.Globalization;

namespace PriraTor.Connectors.VelviNix.Ecm.Utils
{
    /// <summary>
    /// Values of the action settings in the units the clients take.
    /// </summary>
    public static class Converters
    {
        /// <summary>
        /// The Upload Chunk Size setting ("256 KB", "512 KB", "1 MB", "2 MB") in bytes.
        /// </summary>
        public static int GetUploadChunkSizeFromParameters(string value)
        {
            var parts = (value ?? "").Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length != 2 || !int.TryParse(parts[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out int size))
            {
                throw new FormatException($"Upload chunk size '{value}' is not a size such as '512 KB'");
            }

            switch (parts[1].ToUpperInvariant())
            {
                case "KB":
                    return size * 1024;
                case "MB":
                    return size * 1024 * 1024;
                default:
                    throw new FormatException($"Upload chunk size '{value}' is not in KB or MB");
            }
        }
    }
}

using System;
using System.Linq;

namespace PriraTor.Connectors.Microsoft.Office365.Outlook.Types
{
    /// <summary>
    /// The "Download attachments filter" setting's display names of DownloadAttachmentTypes.
    /// </summary>
    internal static class DownloadAttachmentTypesConverter
    {
        private const string IMPORT_TYPES_ONLY = "Import Types Only";
        private const string ALL = "All";

        /// <summary>
        /// Throws on any text other than the display names (matched exactly).
        /// </summary>
        public static DownloadAttachmentTypes FromName(string value)
        {
            return value switch
            {
                IMPORT_TYPES_ONLY => DownloadAttachmentTypes.ImportTypesOnly,
                ALL => DownloadAttachmentTypes.All,
                _ => throw new Exception($"Invalid download attachment type name - {value}")
            };
        }

        public static string ToName(DownloadAttachmentTypes value)
        {
            return value == DownloadAttachmentTypes.All ? ALL : IMPORT_TYPES_ONLY;
        }

        public static string[] GetNames()
        {
            return Enum.GetValues(typeof(DownloadAttachmentTypes)).Cast<DownloadAttachmentTypes>().Select(ToName).ToArray();
        }
    }
}

/*
 * Maps DownloadAttachmentTypes values to and from their display names, and lists the names in enum
 * value order.
 */
using System;
using System.Linq;

namespace Pop3Connector.Types
{
    internal static class DownloadAttachmentTypesConverter
    {
        #region Consts

        private const string ImportTypesOnly = "Import Types Only";
        private const string All = "All";

        #endregion

        #region Internal Methods

        /// <summary>
        /// Names must match exactly, including case and spaces. Anything else, null included,
        /// throws.
        /// </summary>
        internal static DownloadAttachmentTypes FromName(string value)
        {
            switch (value)
            {
                case ImportTypesOnly:
                    return DownloadAttachmentTypes.ImportTypesOnly;
                case All:
                    return DownloadAttachmentTypes.All;
                default:
                    throw new Exception($"Invalid download attachment type name - {value}");
            }
        }

        /// <summary>
        /// Values without a case fall back to the ImportTypesOnly name instead of failing.
        /// </summary>
        internal static string ToName(DownloadAttachmentTypes value)
        {
            switch (value)
            {
                case DownloadAttachmentTypes.ImportTypesOnly:
                    return ImportTypesOnly;
                case DownloadAttachmentTypes.All:
                    return All;
                default:
                    return ImportTypesOnly;
            }
        }

        /// <summary>
        /// Returns one name per enum member. A member without its own case in ToName would add a
        /// duplicate "Import Types Only".
        /// </summary>
        internal static string[] GetNames()
        {
            return Enum.GetValues(typeof(DownloadAttachmentTypes)).Cast<DownloadAttachmentTypes>().Select(ToName).ToArray();
        }

        #endregion
    }
}

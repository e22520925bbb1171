using System;

namespace PriraTor.Connectors.AlraVia.eDocs.Legacy
{
    /// <summary>
    /// The records management names the DM clients use, and the file part status they read.
    /// </summary>
    public static class RecordsManagementUtil
    {
        public const string OBJECT_TYPE_FILE_PART_PROFILE = "PD_FILE_PART_PROF";
        public const string OBJECT_TYPE_RM_SEARCH = "RMSEARCH";
        public const string DOBJ_PROPERTY_ACTIVE_STATUS = "PD_ACTIVE_STATUS";

        /// <summary>
        /// True if the active status ("C", in any case) marks a closed file part; null or any other value is open.
        /// </summary>
        public static bool IsFilePartStatusClosed(object status)
        {
            return string.Equals(Convert.ToString(status), "C", StringComparison.CurrentCultureIgnoreCase);
        }
    }
}

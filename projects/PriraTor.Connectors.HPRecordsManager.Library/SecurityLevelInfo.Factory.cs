/*
 * Converts a TRIM SDK security level into a SecurityLevelInfo that holds only its Uri and name,
 * leaving other properties at their defaults.
 */
namespace PriraTor.Connectors.HPRecordsManager.Library
{
    public partial class SecurityLevelInfo
    {
        /// <summary>A null security level gives null.</summary>
        internal static SecurityLevelInfo FromSecurityLevel(Interop.TRIMSDK.SecurityLevel security_level)
        {
            return security_level == null ? null : new SecurityLevelInfo { Uri = security_level.Uri, Name = security_level.Name };
        }
    }
}
